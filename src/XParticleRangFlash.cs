/*
 * Pops a flash out from a fifth of full size to full size while it fades, over 0.18 seconds of
 * state time, then hides it. Start resets scale to 1 so that only the scale offset animates; any
 * scale set before Start is overwritten.
 */
using UnityEngine;

public class XParticleRangFlash : XParticle {
  const float DURATION = 0.18f;

  const float SCALE_START = 0.2f;
  const float SCALE_END = 1.0f;

  public XParticleRangFlash( JSceneManager sceneManager ) : base( sceneManager, true )
  {

  }

  public override void Create()
  {
    base.Create();

    SetSize( 80, 80 );
    SetUVSize( 80, 80 );
    SetUVPos( 48 * 1, 0 );

    Show( false );
  }

  public override void Start()
  {
    SetRotation( JTools.RandomF( 0.0f, 360f ) );
    SetScale( 1.0f );
    // Starting at SCALE_START makes the first drawn frame match where the Update curve begins.
    SetScaleOffset( SCALE_START );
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
      float interpolation = m_stateTime / DURATION;

      float scaleOffset = JTools.InterpolatePowerInv( SCALE_START, SCALE_END, 2, interpolation );
      float alphaOffset = JTools.InterpolateSinInv( 1.0f, 0.0f, interpolation );
      SetScaleOffset( scaleOffset );
      SetAlpha( alphaOffset );
      Transform();

      if( interpolation >= 1.0f )
      {
        Show( false );
      }
    }
  }
}
