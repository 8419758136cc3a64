/*
 * Draws a horizontal progress bar from two sprites: a fixed frame and a left-aligned fill bar
 * placed inside it. SetProgressRate only sets a target. Update moves the displayed rate toward
 * that target, and Transform sizes and places the bar from the displayed rate. Create must run
 * before any other call, because every method uses both sprites.
 */
using UnityEngine;

public class XHUDProgressBar : JScreenObj {
	// members ///////////////////////////////////////////////////////////////
	private JSprite m_spriteFrame = null;
	private JSprite m_spriteBar = null;
	private float m_targetProgressRate = 0.0f;
	/// <summary>
	/// The rate actually drawn, between 0 and 1. It lags behind m_targetProgressRate while rising.
	/// </summary>
	private float m_currentProgressRate = 0.0f;
	
	// inherited funcs ///////////////////////////////////////////////////////
	public XHUDProgressBar( JSceneManager sceneManager ) : base( sceneManager ) {
	}
	public override void Create() {
		base.Create();
		
		// create sprites
		m_spriteFrame = new JSprite( m_sceneManagerRef );
		m_spriteFrame.Create( "SpriteManager_HUDTitle" );
		m_spriteFrame.SetSize( 240.0f, 32.0f );
		m_spriteFrame.SetUVSize( 240, 32 );
		m_spriteFrame.SetUVPos( 144, 0 );
		
		m_spriteBar = new JSprite( m_sceneManagerRef );
		m_spriteBar.Create( "SpriteManager_HUDTitle" );
		m_spriteBar.SetSize( 16.0f, 32.0f );
		m_spriteBar.SetUVSize( 16, 32 );
		m_spriteBar.SetUVPos( 392, 0 );
		m_spriteBar.SetAlignH( HALIGN.LEFT );
	}
	public override void Destroy() {
		m_spriteFrame.Destroy();
		m_spriteFrame = null;
		
		m_spriteBar.Destroy();
		m_spriteBar = null;
		
		base.Destroy();
	}
	public override void Update( float deltaTime ) {
		base.Update( deltaTime );
		
		// update progress
		if( m_currentProgressRate > m_targetProgressRate ) {
			m_currentProgressRate = m_targetProgressRate; // just update
		} else {
			float increaseRate = 20.0f;
			float smoothTime = 0.05f;
			m_currentProgressRate = JTools.TranslateSmooth( m_currentProgressRate, m_targetProgressRate, increaseRate, smoothTime, deltaTime );
		}


		// update sprites
		m_spriteFrame.Update( deltaTime );
		m_spriteBar.Update( deltaTime );
	}
	public override void Show( bool bShow ) {
		base.Show( bShow );
		
		// show sprites
		m_spriteFrame.Show( bShow );
		m_spriteBar.Show( bShow );
	}
	public override void Transform() {
		base.Transform();

		if( m_bShown ) {
			// transform frame
			m_spriteFrame.SetPos( PosFinal );
			m_spriteFrame.Transform();

			// transform bar
			const float margin = 0.89f;
			// The fill spans 89% of the unscaled frame width. For example, 240 × 0.89 = 213.6, so
			// at rate 0.5 the bar is 106.8 wide.
			float width = m_spriteFrame.GetSize().x * margin;
			float barWidth = width * m_currentProgressRate;
			m_spriteBar.SetPos( m_spriteFrame.PosFinal );
			// The bar is left-aligned, so moving it half the inner width left of the frame centre
			// makes it grow rightward from the inner left edge.
			m_spriteBar.ShiftPosX( -width * 0.5f );
			m_spriteBar.SetSizeX( barWidth );
			m_spriteBar.SetScale( m_spriteFrame.Scale );
			m_spriteBar.SetScaleOffset( m_spriteFrame.ScaleOffset );
			// At rate 0 the bar is hidden outright instead of being drawn with zero width.
			m_spriteBar.SetAlpha( m_currentProgressRate > 0.0f ? 1.0f : 0.0f );
			m_spriteBar.Transform();
		}
	}
	
	
	// funcs /////////////////////////////////////////////////////////////////
	public void SetDrawLayer( int drawLayer ) {
		m_spriteFrame.SetDrawLayer( drawLayer );
		m_spriteBar.SetDrawLayer( drawLayer + 1 ); // to have bar be on top of frame
	}
	public void SetProgressRate( float progressRate ) {
		// Out-of-range input is clamped. For example, 1.3 becomes 1 and -0.2 becomes 0.
		m_targetProgressRate = JTools.ClampF( progressRate, 0.0f, 1.0f );
	}
}
