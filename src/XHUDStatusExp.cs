/*
 * Lays out an experience readout from left to right: a label, a rolling current-exp number, and
 * optionally a slash followed by either the next-exp number or a "MAX" sprite. SetNextExpMax and
 * ShowNextExp only store flags. Show and Transform read those flags to decide which optional parts
 * are visible. Each Transform while shown also re-applies that visibility and records the total
 * width it laid out, which GetDisplayWidth returns for the caller's layout.
 */
using UnityEngine;

public class XHUDStatusExp : JScreenObj {
	// members ///////////////////////////////////////////////////////////////
	private JSprite m_spriteLabel = null;
	private JSprite m_spriteSlash = null;
	private JSprite m_spriteMax = null;
	private JRollNumberDisplay m_numDispExp = null;
	private JNumberDisplay m_numDispExpNext = null;
	/// <summary>
	/// The width from the left edge to the end of the last placed part. It is updated only by a
	/// Transform while shown.
	/// </summary>
	private float m_displayWidth = 0.0f;
	/// <summary>
	/// When set, the "MAX" sprite replaces the next-exp number after the slash.
	/// </summary>
	private bool m_bNextExpMax = false;
	/// <summary>
	/// When cleared, neither the slash section's number nor "MAX" is shown.
	/// </summary>
	private bool m_bShowNextExp = true;
	
	// inherited funcs ///////////////////////////////////////////////////////
	public XHUDStatusExp( JSceneManager sceneManager ) : base( sceneManager ) {
	}
	public override void Create() {
		base.Create();
		
		m_spriteLabel = new JSprite( m_sceneManagerRef );
		m_spriteLabel.Create( "SpriteManager_HUDGame" );
		m_spriteLabel.SetSize( 50.0f, 32.0f );
		m_spriteLabel.SetUVSize( 50, 32 );
		m_spriteLabel.SetUVPos( 560, 896 );
		m_spriteLabel.SetAlignH( HALIGN.LEFT );
		m_spriteLabel.SetColor( XGlobal.COLOR_HUD );
		
		m_spriteSlash = new JSprite( m_sceneManagerRef );
		m_spriteSlash.Create( "SpriteManager_HUDGame" );
		m_spriteSlash.SetSize( 24.0f, 32.0f );
		m_spriteSlash.SetUVSize( 24, 32 );
		m_spriteSlash.SetUVPos( 160, 320 );
		m_spriteSlash.SetAlignH( HALIGN.LEFT );
		
		m_spriteMax = new JSprite( m_sceneManagerRef );
		m_spriteMax.Create( "SpriteManager_HUDGame" );
		m_spriteMax.SetSize( 99.0f, 32.0f );
		m_spriteMax.SetUVSize( 99, 32 );
		m_spriteMax.SetUVPos( 560, 928 );
		m_spriteMax.SetAlignH( HALIGN.LEFT );
		
		m_numDispExp = new JRollNumberDisplay( m_sceneManagerRef );
		m_numDispExp.Create( "SpriteManager_HUDGame", "0123456789/-+", new JIntVector2( 128, 0 ), new JIntVector2( 32, 520 ), new JIntVector2( 1, 13 ) );
		// The digit count comes from the string length of 999999999, which is 9 digits.
		m_numDispExp.SetNumDigits( ( "" + 999999999 ).Length );
		m_numDispExp.SetShowZero( false );
		m_numDispExp.SetCharWidth( 21.0f );
		m_numDispExp.SetGapWidth( -3.0f );
		m_numDispExp.SetAlignH( HALIGN.LEFT );
		m_numDispExp.SetRollingParams( 2.0f, 25.0f );
		
		m_numDispExpNext = new JNumberDisplay( m_sceneManagerRef );
		m_numDispExpNext.Create( "SpriteManager_HUDGame", "0123456789/-+", new JIntVector2( 160, 0 ), new JIntVector2( 24, 416 ), new JIntVector2( 1, 13 ) );
		m_numDispExpNext.SetNumDigits( ( "" + 999999999 ).Length );
		m_numDispExpNext.SetShowZero( false );
		m_numDispExpNext.SetCharWidth( 17.0f );
		m_numDispExpNext.SetGapWidth( -3.0f );
		m_numDispExpNext.SetAlignH( HALIGN.LEFT );
	}
	public override void Destroy() {
		m_spriteLabel.Destroy();
		m_spriteLabel = null;
		
		m_spriteSlash.Destroy();
		m_spriteSlash = null;
		
		m_spriteMax.Destroy();
		m_spriteMax = null;
		
		m_numDispExp.Destroy();
		m_numDispExp = null;
		
		m_numDispExpNext.Destroy();
		m_numDispExpNext = null;
		
		base.Destroy();
	}
	public override void Update( float deltaTime ) {
		base.Update( deltaTime );
		
		m_spriteLabel.Update( deltaTime );
		m_spriteSlash.Update( deltaTime );
		m_spriteMax.Update( deltaTime );
		m_numDispExp.Update( deltaTime );
		m_numDispExpNext.Update( deltaTime );
	}
	public override void Show( bool bShow ) {
		base.Show( bShow );
		
		m_spriteLabel.Show( bShow );
		m_spriteSlash.Show( bShow );
		// "MAX" appears only when the next-exp section is enabled and the max flag is set. The
		// number on the next line needs the same section enabled with the flag cleared.
		m_spriteMax.Show( m_bShowNextExp && m_bNextExpMax ? bShow : false );
		m_numDispExp.Show( bShow );
		m_numDispExpNext.Show( m_bShowNextExp && !m_bNextExpMax ? bShow : false );
	}
	public override void Transform() {
		base.Transform();
		
		if( m_bShown ) {
			// curPosX walks right as each part is placed. Each part's width is added after it has
			// been transformed.
			float curPosX = m_posFinal.x;
			
			// label
			m_spriteLabel.SetPos( curPosX, m_posFinal.y - 3.0f );
			m_spriteLabel.Transform();
			curPosX += m_spriteLabel.GetScaledSizeX();
			curPosX += 1.0f; // ad huc wat
			
			// exp
			m_numDispExp.SetPos( curPosX, m_posFinal.y );
			m_numDispExp.Transform();
			curPosX += m_numDispExp.GetDisplayWidth();
			
			if( m_bShowNextExp ) {
				// The fixed negative shifts below pull the slash and the next part closer to what
				// precedes them, overlapping the glyph padding.
				curPosX -= 4.0f;
				// slash
				m_spriteSlash.SetPos( curPosX, m_posFinal.y - 4.0f );
				m_spriteSlash.Transform();
				curPosX += m_spriteSlash.GetScaledSizeX();
				
				// Showing or hiding here, each frame, means a change to the flags takes effect on
				// the next Transform without another Show call.
				if( m_bNextExpMax ) {
					curPosX -= 6.0f;
					// "MAX"
					m_numDispExpNext.Show( false );
					m_numDispExpNext.Transform();
					m_spriteMax.SetPos( curPosX, m_posFinal.y - 5.0f );
					m_spriteMax.Show( Shown );
					m_spriteMax.Transform();
					curPosX += m_spriteMax.GetScaledSizeX();
				} else {
					curPosX -= 5.0f;
					// next exp
					m_numDispExpNext.SetPos( curPosX, m_posFinal.y - 4.0f );
					m_numDispExpNext.Show( Shown );
					m_numDispExpNext.Transform();
					m_spriteMax.Show( false );
					m_spriteMax.Transform();
					curPosX += m_numDispExpNext.GetDisplayWidth();
				}
			} else {
				m_numDispExpNext.Show( false );
				m_numDispExpNext.Transform();
				m_spriteMax.Show( false );
				m_spriteMax.Transform();
			}
			
			// For example, if the label's scaled width is 50, the exp width is 100 and the next
			// section is hidden, the result is 50 + 1 + 100 = 151.
			m_displayWidth = curPosX - m_posFinal.x;
		} else {
			// All parts are still transformed while hidden, so that they pick up the hidden state.
			m_spriteLabel.Transform();
			m_spriteSlash.Transform();
			m_spriteMax.Transform();
			m_numDispExp.Transform();
			m_numDispExpNext.Transform();
		}
	}

	// funcs /////////////////////////////////////////////////////////////////
	public void SetDrawLayer( int drawLayer ) {
		m_spriteLabel.SetDrawLayer( drawLayer );
		m_spriteSlash.SetDrawLayer( drawLayer );
		m_spriteMax.SetDrawLayer( drawLayer );
		// The number displays take a layer offset rather than a single layer, since they are built
		// from several glyph sprites.
		m_numDispExp.SetDrawLayerOffset( drawLayer );
		m_numDispExpNext.SetDrawLayerOffset( drawLayer );
	}
	public void SetExp( long exp ) {
		// Jumps straight to the value, whereas RollExp sets a target that the rolling display
		// animates toward.
		m_numDispExp.SetNumber( exp );
	}
	public void RollExp( long exp ) {
		m_numDispExp.SetTargetNumber( exp );
	}
	public void SetNextExp( long nextExp ) {
		m_numDispExpNext.SetNumber( nextExp );
	}
	public void SetNextExpMax( bool bNextExpMax ) {
		// Applied at the next Show or the next Transform while shown.
		m_bNextExpMax = bNextExpMax;
	}
	public void ShowNextExp( bool bShowNextExp ) {
		m_bShowNextExp = bShowNextExp;
	}
	public float GetDisplayWidth() { return m_displayWidth; }
}
