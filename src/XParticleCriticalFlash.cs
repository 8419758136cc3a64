/*
 * Drives a one-shot front-layer flash that appears at a random rotation and fades out over 0.35
 * seconds of state time, then hides itself. Create loads one fixed 96x96 texture cell and keeps
 * the sprite hidden until Start.
 */
using UnityEngine;

public class XParticleCriticalFlash : XParticle {
  const float DURATION = 0.35f;

  const float ALPHA_START = 1.0f;

  public XParticleCriticalFlash( JSceneManager sceneManager )
    : base( sceneManager, true )
  {
  }

  public override void Create()
  {
    base.Create();

    SetSize( 96, 96 );
    SetUVSize( 96, 96 );
    SetUVPos( 320, 0 );
    
    Show( false );
  }

  public override void Start()
  {
    SetRotation( JTools.RandomF( 0.0f, 360f ) );
    SetAlpha( 1.0f );

    Show( true );
    Transform();

    m_stateTime = 0.0f;
  }

  public override void Update( float deltaTime )
  {
    base.Update( deltaTime );

    if( Shown )
    {
      // Progress fraction: 0.175 seconds of state time gives 0.5.
      float interpolation = m_stateTime / DURATION;

      float alphaOffset = JTools.InterpolateSin( 1.0f, 0.0f, interpolation );
      SetAlpha( alphaOffset );
      Transform();

      if( interpolation >= 1.0f )
      {
        Show( false );
      }
    }
  }
}
