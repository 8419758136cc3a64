/*
 * Plays a 16-frame flipbook burst on the front layer, 0.8 seconds long at a random rotation,
 * hiding it once the animation is no longer playing.
 */
using UnityEngine;

public class XParticleFireRingExp : XParticle {
	private const float DURATION = 0.8f;
	
	public XParticleFireRingExp( JSceneManager sceneManager ) : base( sceneManager, true )
	{
		
	}
	
	public override void Create()
	{
		base.Create();
		
		SetSize( 64 * 1, 64 * 1 );
		SetUVSize( 64, 64 );
		for( int i = 0 ; i < 16 ; ++i )
		{
			int xPos = ( i % 8 ) * 64;
			// Two rows of eight 64-pixel cells starting at y 96; frame 9 maps to x 64, y 160.
			int yPos = ( i / 8 ) * 64 + 64 + 32;
			SetUVFrame( i, xPos, yPos );
		}
		
		AddAnimSequence_FullFrames( DURATION );
		
		Show( false );
	}
	
	public override void Start()
	{
		SetRotation( JTools.RandomF( 0.0f, 360f ) );
		SetAlpha( 1.0f );
		
		Show( true );
		Transform();
		PlayAnim( 0, false, true );
		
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
