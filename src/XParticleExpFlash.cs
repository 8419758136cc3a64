/*
 * Plays a tinted front-layer flash that grows from zero scale offset while fading out over 0.6
 * seconds of state time, then hides. Create sets its 128x128 cell and color once, so Start only
 * resets scale offset, alpha and the timer.
 */
using UnityEngine;

public class XParticleExpFlash : XParticle {
	const float DURATION = 0.6f;
	
	public XParticleExpFlash( JSceneManager sceneManager ) : base( sceneManager, true )
	{

	}
	
	public override void Create()
	{
		base.Create();
		
		SetSize( 128, 128 );
		SetUVSize( 128, 128 );
		// Texture cell origin at 576, 240.
		SetUVPos( 48 * 12, 48 * 5 );
    SetColor( new Color( 0.8f, 0.6f, 0.4f ) );

    Show( false );
	}
	
	public override void Start()
	{
		SetScaleOffset( 0.0f );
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
			
			float scaleOffset = JTools.InterpolatePowerInv( 0.0f, 1.0f, 2, interpolation );
			float alpha = JTools.InterpolateSinInv( 1.0f, 0.0f, interpolation );
			SetScaleOffset( scaleOffset );
			SetAlpha( alpha );
			Transform();
			
			if( interpolation >= 1.0f )
			{
				Show( false );
			}
		}
	}
}
