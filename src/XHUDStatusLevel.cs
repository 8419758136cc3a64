/*
 * Lays out a level readout as a label sprite followed directly by a number display. Transform
 * places the two parts left to right from the object's final position and records their combined
 * width, which GetDisplayWidth returns so the caller can place neighbouring HUD items. Create must
 * run before the other methods, since they all use the two child objects.
 */
using UnityEngine;

public class XHUDStatusLevel : JScreenObj {
	// members ///////////////////////////////////////////////////////////////
	private JSprite m_spriteLabel = null;
	private JNumberDisplay m_numDispLevel = null;
	private float m_displayWidth = 0.0f;

	// inherited funcs ///////////////////////////////////////////////////////
	public XHUDStatusLevel( JSceneManager sceneManager ) : base( sceneManager ) {
	}
	public override void Create() {
		base.Create();

		m_spriteLabel = new JSprite( m_sceneManagerRef );
		m_spriteLabel.Create( "SpriteManager_HUDGame" );
		m_spriteLabel.SetSize( 73.0f, 32.0f );
		m_spriteLabel.SetUVSize( 73, 32 );
		m_spriteLabel.SetUVPos( 560, 864 );
		m_spriteLabel.SetAlignH( HALIGN.LEFT );
		m_spriteLabel.SetColor( XGlobal.COLOR_HUD );

		m_numDispLevel = new JNumberDisplay( m_sceneManagerRef );
		m_numDispLevel.Create( "SpriteManager_HUDGame", "0123456789/-+", new JIntVector2( 128, 0 ), new JIntVector2( 32, 520 ), new JIntVector2( 1, 13 ) );
		// The digit count is the string length of 10, so two digits.
		m_numDispLevel.SetNumDigits( ("" + 10).Length );
		m_numDispLevel.SetShowZero( false );
		m_numDispLevel.SetCharWidth( 21.0f );
		m_numDispLevel.SetGapWidth( -3.0f );
		m_numDispLevel.SetAlignH( HALIGN.LEFT );
	}
	public override void Destroy() {
		m_spriteLabel.Destroy();
		m_spriteLabel = null;

		m_numDispLevel.Destroy();
		m_numDispLevel = null;

		base.Destroy();
	}
	public override void Update( float deltaTime ) {
		base.Update( deltaTime );

		m_spriteLabel.Update( deltaTime );
		m_numDispLevel.Update( deltaTime );
	}
	public override void Show( bool bShow ) {
		base.Show( bShow );

		m_spriteLabel.Show( bShow );
		m_numDispLevel.Show( bShow );
	}
	public override void Transform() {
		base.Transform();

		if( m_bShown ) {
			float curPosX = m_posFinal.x;

			// label
			m_spriteLabel.SetPos( curPosX, m_posFinal.y - 3.0f );
			m_spriteLabel.Transform();
			curPosX += m_spriteLabel.GetScaledSizeX();

			// level
			m_numDispLevel.SetPos( curPosX, m_posFinal.y );
			m_numDispLevel.Transform();
			// For example, a label of scaled width 73 followed by a number 40 wide gives a display
			// width of 113.
			curPosX += m_numDispLevel.GetDisplayWidth();

			// This is updated only while shown. While hidden, the last measured width is kept.
			m_displayWidth = curPosX - m_posFinal.x;
		} else {
			// The children are still transformed while hidden, so that they pick up the hidden
			// state.
			m_numDispLevel.Transform();
			m_spriteLabel.Transform();
		}
	}


	// funcs /////////////////////////////////////////////////////////////////
	public void SetDrawLayer( int drawLayer ) {
		m_spriteLabel.SetDrawLayer( drawLayer );
		// The number display takes a layer offset rather than a layer, since it draws several
		// glyph sprites.
		m_numDispLevel.SetDrawLayerOffset( drawLayer );
	}
	public void SetLevel( int level ) {
		m_numDispLevel.SetNumber( level );
	}
	public float GetDisplayWidth() { return m_displayWidth; }
}
