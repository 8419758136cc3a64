/*
 * Plays a flipbook explosion on the front layer at a random rotation and hides it once the
 * animation stops. Create adds two sequences over the same 32 frames, 1.1 and 2.2 seconds long,
 * and Start picks one through the write-only Slow flag.
 */
using UnityEngine;

public class XParticleExplosion : XParticle {
  const float DURATION = 1.1f;
  const float DURATION_SLOW = 2.2f;

  bool m_bSlow;

  public XParticleExplosion( JSceneManager sceneManager ) : base( sceneManager, true )
  {

  }

  public bool Slow
  {
    set { m_bSlow = value; }
  }

  public override void Create()
  {
    base.Create();

    SetSize( 80, 80 );
    SetUVSize( 80, 80 );
    for( int i = 0 ; i < 32 ; ++i )
    {
      int xPos = ( i % 12 ) * 80;
      // Rows run downward from 944 in steps of 80; frame 13 sits at x 80, y 864.
      int yPos = ( 944 ) - ( i / 12 ) * 80;
      SetUVFrame( i, xPos, yPos );
    }

    AddAnimSequence_FullFrames( DURATION );
    AddAnimSequence_FullFrames( DURATION_SLOW );

    Show( false );
  }

  public override void Start()
  {
    SetRotation( JTools.RandomF( 0.0f, 360f ) );
    SetAlpha( 1.0f );

    Show( true );
    Transform();

    if( m_bSlow )
    {
      PlayAnim( 1, false, true );
    }
    else
    {
      PlayAnim( 0, false, true );
    }

    m_stateTime = 0.0f;
  }

  public override void Update( float deltaTime )
  {
    base.Update( deltaTime );

    if( Shown && !IsAnimPlaying() )
    {
      Show( false );
    }
  }
}
