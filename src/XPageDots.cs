/*
 * Draws a row of page-indicator dots, centred on the object's position, with a highlight dot laid
 * over the selected one. CreatePageDots takes the place of Create: it calls the base Create,
 * builds the dots and stores each one's horizontal offset from the centre. Transform places the
 * base dots first and then moves the highlight onto the dot at the selected index, so that
 * position must already be set in the same call.
 */
using UnityEngine;
using System.Collections.Generic;

public class XPageDots : JScreenObj {
	// constants /////////////////////////////////////////////////////////////
	public const int MAX_DOTS = 10;
	public const float DOT_GAP = 40.0f;
	public const float BASEDOT_ALPHA = 0.65f;
	public const float WHITEDOT_ALPHA = 0.5f;

	// members ///////////////////////////////////////////////////////////////
	private JSprite m_spriteWhiteDot = null;
	private List<JSprite> m_spriteBaseDots = new List<JSprite>();
	private List<float> m_baseDotOffsets = new List<float>();
	private int m_selIndex = 0;

	// inherited funcs ///////////////////////////////////////////////////////
	public XPageDots( JSceneManager sceneManager ) : base( sceneManager ) {
	}
	/// <summary>
	/// For example, numDots = 5 gives a total span of 160 and offsets of -80, -40, 0, 40 and 80. A
	/// single dot gets offset 0.
	/// </summary>
	public void CreatePageDots( int numDots ) {
		base.Create();

		// create white dot
		m_spriteWhiteDot = new JSprite( m_sceneManagerRef );
		m_spriteWhiteDot.Create( "SpriteManager_HUDGame" );
		m_spriteWhiteDot.SetSize( 32.0f, 32.0f );
		m_spriteWhiteDot.SetUVSize( 32, 32 );
		m_spriteWhiteDot.SetUVPos( 128, 752 );
		m_spriteWhiteDot.SetAlpha( WHITEDOT_ALPHA );

		// create base dots
		float totalDotWidth = ( numDots - 1 ) * DOT_GAP;
		float baseDotOffset = totalDotWidth * -0.5f;
		for( int i = 0; i < numDots; ++i ) {
			JSprite baseDot = new JSprite( m_sceneManagerRef );
			baseDot.Create( "SpriteManager_HUDGame" );
			baseDot.SetSize( 32.0f, 32.0f );
			baseDot.SetUVSize( 32, 32 );
			baseDot.SetUVPos( 128, 720 );
			baseDot.SetAlpha( BASEDOT_ALPHA );
			m_spriteBaseDots.Add( baseDot );
			// Offsets are kept in a parallel list indexed like m_spriteBaseDots.
			m_baseDotOffsets.Add( baseDotOffset );
			baseDotOffset += DOT_GAP;
		}
	}
	public override void Destroy() {
		m_spriteWhiteDot.Destroy();
		m_spriteWhiteDot = null;
		
		// clear dot list
		for( int i = 0; i < m_spriteBaseDots.Count; ++i ) {
			m_spriteBaseDots[ i ].Destroy();
			// The list slots are nulled before Clear so the loop leaves no destroyed sprites
			// behind.
			m_spriteBaseDots[ i ] = null;
		}
		m_spriteBaseDots.Clear();
		m_baseDotOffsets.Clear();

		base.Destroy();
	}
	public override void Transform() {
		base.Transform();

		// xfrom base dots
		for( int i = 0; i < m_spriteBaseDots.Count; ++i ) {
			m_spriteBaseDots[ i ].SetPos( PosFinal );
			m_spriteBaseDots[ i ].ShiftPosX( m_baseDotOffsets[ i ] );
			m_spriteBaseDots[ i ].Transform();
		}

		// xform white dot
		m_spriteWhiteDot.SetPos( m_spriteBaseDots[ m_selIndex ].Pos );
		m_spriteWhiteDot.Transform();
	}
	public override void Show( bool bShow ) {
		base.Show( bShow );

		m_spriteWhiteDot.Show( bShow );
		for( int i = 0; i < m_spriteBaseDots.Count; ++i ) {
			m_spriteBaseDots[ i ].Show( bShow );
		}
	}
	public override void Update( float deltaTime ) {
		base.Update( deltaTime );

		m_spriteWhiteDot.Update( deltaTime );
		for( int i = 0; i < m_spriteBaseDots.Count; ++i ) {
			m_spriteBaseDots[ i ].Update( deltaTime );
		}
	}

	// funcs /////////////////////////////////////////////////////////////////
	public void SetDrawLayer( int drawLayer ) {
		// Layered one above the base dots so the highlight is drawn over them.
		m_spriteWhiteDot.SetDrawLayer( drawLayer + 1 ); // since this is to overlay
		for( int i = 0; i < m_spriteBaseDots.Count; ++i ) {
			m_spriteBaseDots[ i ].SetDrawLayer( drawLayer );
		}
	}
	public void SetSelIndex( int index ) {
		// Not range-checked here, and applied at the next Transform.
		m_selIndex = index;
	}
}
