/*
 * Shows a count of up to eight icons in a row. All eight sprites always exist, and the count only
 * controls which of them are visible. Transform steps along the row from the object's final
 * position, going rightward, or leftward when aligned right, and makes the first m_numRangs icons
 * opaque and the rest transparent. Create must run before the other calls.
 */
using UnityEngine;

public class XHUDStatusRangCount : JScreenObj {
	// constants /////////////////////////////////////////////////////////////
	public const float RANG_WIDTH = 14.0f;
	/// <summary>
	/// Each icon takes one slot RANG_WIDTH wide. Half of it is stepped before placing an icon and
	/// half after, so the icon is centred in its slot.
	/// </summary>
	public const float RANG_WIDTH_HALF = RANG_WIDTH * 0.5f;

	// members ///////////////////////////////////////////////////////////////
	private JSprite[] m_spriteRangs = new JSprite[ 8 ];
	private int m_numRangs = 0;

	// inherited funcs ///////////////////////////////////////////////////////
	public XHUDStatusRangCount( JSceneManager sceneManager ) : base( sceneManager ) {
	}
	public override void Create() {
		base.Create();

		for( int i = 0; i < 8; ++i ) {
			m_spriteRangs[ i ] = new JSprite( m_sceneManagerRef );
			m_spriteRangs[ i ].Create( "SpriteManager_HUDGame" );
			m_spriteRangs[ i ].SetSize( 48.0f, 32.0f );
			m_spriteRangs[ i ].SetUVSize( 48, 32 );
			m_spriteRangs[ i ].SetUVPos( 832, 1808 );
			// The rotation turns each icon on its side.
			m_spriteRangs[ i ].SetRotation( -90.0f );
			// Icons start transparent until a Transform sets their alpha from the count.
			m_spriteRangs[ i ].SetAlpha( 0.0f );
		}
	}
	public override void Destroy() {
		for( int i = 0; i < 8; ++i ) {
			m_spriteRangs[ i ].Destroy();
			m_spriteRangs[ i ] = null;
		}
		base.Destroy();
	}
	public override void Update( float deltaTime ) {
		base.Update( deltaTime );

		for( int i = 0; i < 8; ++i ) {
			m_spriteRangs[ i ].Update( deltaTime );
		}
	}
	public override void Show( bool bShow ) {
		base.Show( bShow );

		for( int i = 0; i < 8; ++i ) {
			m_spriteRangs[ i ].Show( bShow );
		}
	}
	public override void Transform() {
		base.Transform();

		if( m_bShown ) {
			Vector2 posFinal = PosFinal;
			float curPosX = posFinal.x;

			// With left or centre alignment, icon centres fall at x+7, x+21, x+35 and so on. With
			// right alignment they fall at x-7, x-21 and so on.
			for( int i = 0; i < 8; ++i ) {
				if( m_alignH == HALIGN.RIGHT ) {
					curPosX -= RANG_WIDTH_HALF;
				} else {
					curPosX += RANG_WIDTH_HALF;
				}


				m_spriteRangs[ i ].SetPos( curPosX, PosFinal.y );
				// A count of 8 or more shows every icon, and 0 or less shows none.
				m_spriteRangs[ i ].SetAlpha( i >= m_numRangs ? 0.0f : 1.0f );
				m_spriteRangs[ i ].Transform();


				if( m_alignH == HALIGN.RIGHT ) {
					curPosX -= RANG_WIDTH_HALF;
				} else {
					curPosX += RANG_WIDTH_HALF;
				}
			}
		}
	}
	
	
	// funcs /////////////////////////////////////////////////////////////////
	public void SetDrawLayer( int drawLayer ) {
		for( int i = 0; i < 8; ++i ) {
			m_spriteRangs[ i ].SetDrawLayer( drawLayer );
		}
	}
	public void SetNumRangs( int numRangs ) {
		// Stored only, and applied at the next Transform while shown.
		m_numRangs = numRangs;
	}
}
