/*
 * Shows an about panel over the title screen: a dimming fade sprite, a title strip, an about image
 * with a version string, and four round buttons. Start places the panel off to the right and
 * enters FADE_IN, which slides it in and raises the dim. INPUT waits for a button or Escape and
 * records a RESULT. Back or Escape leads to FADE_OUT and then HIDDEN, while the other three
 * buttons go to OPEN, which waits for that button's ring effect, opens a link and returns to
 * INPUT. Callers read Result to learn the choice, and it is kept after the panel hides.
 */
using UnityEngine;

public class XTitleOverlayInfo : JScreenObj
{
	public enum STATE
	{
		HIDDEN = 0,
		FADE_IN,
		INPUT,
		OPEN,
		FADE_OUT,
	}

	public enum RESULT
	{
		NONE = 0,
		BACK,
		WEBSITE,
		FACEBOOK,
		MOREGAMES,
	}

	/// <summary>
	/// Dim layer that Transform never repositions, so it stays where Create put it while the rest
	/// of the panel slides.
	/// </summary>
	JSprite				m_spriteFade;
	JSprite				m_spriteTitle;
	JSprite				m_spriteAboutScreen;
	JTextDisplay		m_textVersion;
	XRoundButton		m_buttonBack;
	XRoundButton		m_buttonWebsite;
	XRoundButton		m_buttonMoreGames;
	XRoundButton		m_buttonFacebook;
	/// <summary>
	/// Choice made in INPUT. It is set to NONE on entering INPUT and after OPEN has acted, and
	/// FADE_OUT and HIDDEN leave it alone, so a BACK is still readable after the panel hides.
	/// </summary>
	RESULT				m_result;





	// Public -------------------------------------- //
	public XTitleOverlayInfo( JSceneManager sceneManager ) : base( sceneManager ) {}
	public RESULT Result { get { return m_result; } }

	// Create / Destroy
	//--------------------------------------------------------------
	public override void Create()
	{
		base.Create();

		// A 16x16 patch of the fade atlas is stretched to 640x1136; the fade states drive only its
		// alpha.
		m_spriteFade = new JSprite( m_sceneManagerRef );
		m_spriteFade.Create( "SpriteManager_HUDFade" );
		m_spriteFade.SetSize( 640.0f, 1136.0f );
		m_spriteFade.SetUVSize( 16, 16 );
		m_spriteFade.SetUVPos( 8, 8 );
		m_spriteFade.SetPos( 0.0f, 83.0f );
		m_spriteFade.SetScaleY( 0.608f );

		m_spriteTitle = new JSprite( m_sceneManagerRef );
		m_spriteTitle.Create( "SpriteManager_HUDTitle" );
		// Layer 101 keeps the title above the about image on layer 100 where they overlap.
		m_spriteTitle.SetDrawLayer( 101 );
		m_spriteTitle.SetSize( 384.0f, 48.0f );
		m_spriteTitle.SetUVSize( 384, 48 );
		// The free build reads the title strip from the row 48 texels further on, at V 2000
		// instead of 1952.
		m_spriteTitle.SetUVPos( 608, XGlobal.FREE_VERSION ? 1952+48 : 1952 );

		m_spriteAboutScreen = new JSprite( m_sceneManagerRef );
		m_spriteAboutScreen.Create( "SpriteManager_HUDTitle" );
		m_spriteAboutScreen.SetDrawLayer( 100 );
		m_spriteAboutScreen.SetSize( 512.0f, 512.0f );
		m_spriteAboutScreen.SetUVSize( 512, 512 );
		m_spriteAboutScreen.SetUVPos( 1536, 1536 );

		m_textVersion = new JTextDisplay( m_sceneManagerRef );
		// Only the listed characters have glyphs. A max length of 8 fits a dotted three-number
		// version string.
		m_textVersion.Create( "SpriteManager_HUDGame", "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789.,:-+/*%()!?", new JIntVector2( 512, 992 ), new JIntVector2( 72, 512 ), new JIntVector2( 3, 16 ) );
		m_textVersion.SetDrawLayerOffset( 100 );
		m_textVersion.SetMaxTextLength( 8 );
		m_textVersion.SetSpacing( -0.2f );
		m_textVersion.SetAlignH( HALIGN.LEFT );
		// Narrows the dot to 55% width so the version separators don't leave wide gaps.
		m_textVersion.SetWidthScaleOfCharacter( '.', 0.55f );

		m_buttonBack = new XRoundButton( m_sceneManagerRef, XRoundButton.TYPE.ROUND );
		m_buttonBack.Create( "SpriteManager_HUDGame" );
		m_buttonBack.SetDrawLayer( 100 );
		m_buttonBack.SetUVPos( 0, 1120 );
		m_buttonBack.AddLabel( 192, 40 );

		m_buttonWebsite = new XRoundButton( m_sceneManagerRef, XRoundButton.TYPE.ROUND );
		m_buttonWebsite.Create( "SpriteManager_HUDTitle" );
		m_buttonWebsite.SetDrawLayer( 100 );
		m_buttonWebsite.SetUVPos( 384, 416 );
		m_buttonWebsite.AddLabel( 512, 560 );

		m_buttonMoreGames = new XRoundButton( m_sceneManagerRef, XRoundButton.TYPE.ROUND );
		m_buttonMoreGames.Create( "SpriteManager_HUDTitle" );
		m_buttonMoreGames.SetDrawLayer( 100 );
		m_buttonMoreGames.SetUVPos( 256, 288 );
		m_buttonMoreGames.AddLabel( 512, 640 );

		m_buttonFacebook = new XRoundButton( m_sceneManagerRef, XRoundButton.TYPE.ROUND );
		m_buttonFacebook.Create( "SpriteManager_HUDTitle" );
		m_buttonFacebook.SetDrawLayer( 100 );
		m_buttonFacebook.SetUVPos( 256, 672 );
		m_buttonFacebook.AddLabel( 512, 600 );

		// Entering HIDDEN shows and transforms every child, so all of them must exist before this
		// call.
		SetState( (int)STATE.HIDDEN, true );
	}



	// Destroy
	//--------------------------------------------------------------
	public override void Destroy()
	{
		// Each child is destroyed and its reference dropped before the base teardown runs.
		m_spriteFade.Destroy();		m_spriteFade		= null;
		m_spriteTitle.Destroy();	m_spriteTitle		= null;
		m_spriteAboutScreen.Destroy(); m_spriteAboutScreen = null;
		m_textVersion.Destroy();	m_textVersion		= null;
		m_buttonBack.Destroy();		m_buttonBack		= null;
		m_buttonWebsite.Destroy();	m_buttonWebsite		= null;
		m_buttonMoreGames.Destroy();m_buttonMoreGames	= null;
		m_buttonFacebook.Destroy(); m_buttonFacebook	= null;

		base.Destroy();
	}




	// Update
	//--------------------------------------------------------------
	public override void Transform()
	{
		// The base transform runs first so that PosFinal holds this frame's position before the
		// children are placed from it.
		base.Transform();

		m_spriteFade.Transform();

		// The about image must be placed before the title and version text, which read its
		// PosFinal. With the panel at (0,0), the about image lands at (0,124), the title at
		// (0,362) and the version at (6,316).
		m_spriteAboutScreen.SetPos( PosFinal );
		m_spriteAboutScreen.ShiftPos( 0.0f, 124.0f );
		m_spriteAboutScreen.Transform();

		m_spriteTitle.SetPos( m_spriteAboutScreen.PosFinal );
		m_spriteTitle.ShiftPos( 0.0f, 238.0f );
		m_spriteTitle.Transform();

		m_textVersion.SetPos( m_spriteAboutScreen.PosFinal );
		m_textVersion.ShiftPos( 6.0f, 192.0f );
		m_textVersion.Transform();

		// Buttons are offset from the panel, not the about image: Back at (-200,-360), and the
		// other three in a row at y -136, spaced 200 apart.
		m_buttonBack.SetPos( PosFinal );
		m_buttonBack.ShiftPos( -200.0f, -360.0f );
		m_buttonBack.Transform();

		m_buttonWebsite.SetPos( PosFinal );
		m_buttonWebsite.ShiftPos( -200.0f, -136.0f );
		m_buttonWebsite.Transform();

		m_buttonMoreGames.SetPos( PosFinal );
		m_buttonMoreGames.ShiftPos( 0.0f, -136.0f );
		m_buttonMoreGames.Transform();

		m_buttonFacebook.SetPos( PosFinal );
		m_buttonFacebook.ShiftPos( 200.0f, -136.0f );
		m_buttonFacebook.Transform();
	}




	// Draw 
	//--------------------------------------------------------------
	public override void Show( bool bShow )
	{
		base.Show( bShow );

		m_spriteFade.Show( bShow );
		m_spriteTitle.Show( bShow );
		m_spriteAboutScreen.Show( bShow );
		m_textVersion.Show( bShow );
		m_buttonBack.Show( bShow );
		m_buttonWebsite.Show( bShow );
		m_buttonMoreGames.Show( bShow );
		m_buttonFacebook.Show( bShow );
	}




	// Update
	//--------------------------------------------------------------
	public override void Update( float deltaTime )
	{
		base.Update( deltaTime );

		// While HIDDEN, only the base update runs; children are neither updated nor re-placed.
		if( m_state != (int)STATE.HIDDEN )
		{
			m_spriteFade.Update( deltaTime );
			m_spriteTitle.Update( deltaTime );
			m_spriteAboutScreen.Update( deltaTime );
			m_textVersion.Update( deltaTime );
			m_buttonBack.Update( deltaTime );
			m_buttonWebsite.Update( deltaTime );
			m_buttonMoreGames.Update( deltaTime );
			m_buttonFacebook.Update( deltaTime );

			Transform();
		}
	}




	// Play
	//--------------------------------------------------------------
	public void Start()
	{
		// The version text is written again on every Start.
		m_textVersion.SetText( string.Format( "{0}.{1}.{2}", 1, 1, 0 ) );	// Version

		// The off-screen pose (x 640, alpha 0) is applied by Transform before FADE_IN begins. This
		// makes the first visible frame start from there and not from wherever the panel was last
		// left.
		m_spriteFade.SetAlpha( 0.0f );
		SetPos( 640.0f, 0.0f );
		Show( true );
		Transform();
		SetState( (int)STATE.FADE_IN, true );
	}





	// Protected ----------------------------------- //
	protected override void StateEnter()
	{
		// Each hook maps the int state to its handler; a value outside the enum does nothing.
		if( m_state == (int)STATE.HIDDEN ) { StateEnter_Hidden();
		} else if( m_state == (int)STATE.FADE_IN ) { StateEnter_FadeIn();
		} else if( m_state == (int)STATE.INPUT ) { StateEnter_Input();
		} else if( m_state == (int)STATE.OPEN ) { StateEnter_Open();
		} else if( m_state == (int)STATE.FADE_OUT ) { StateEnter_FadeOut(); }
	}

	protected override void StateExit()
	{
		if( m_state == (int)STATE.HIDDEN ) { StateExit_Hidden();
		} else if( m_state == (int)STATE.FADE_IN ) { StateExit_FadeIn();
		} else if( m_state == (int)STATE.INPUT ) { StateExit_Input();
		} else if( m_state == (int)STATE.OPEN ) { StateExit_Open();
		} else if( m_state == (int)STATE.FADE_OUT ) { StateExit_FadeOut(); }
	}

	protected override void StateUpdate( float deltaTime )
	{
		if( m_state == (int)STATE.HIDDEN ) { StateUpdate_Hidden( deltaTime );
		} else if( m_state == (int)STATE.FADE_IN ) { StateUpdate_FadeIn( deltaTime );
		} else if( m_state == (int)STATE.INPUT ) { StateUpdate_Input( deltaTime );
		} else if( m_state == (int)STATE.OPEN ) { StateUpdate_Open( deltaTime );
		} else if( m_state == (int)STATE.FADE_OUT ) { StateUpdate_FadeOut( deltaTime ); }
	}




	// HIDDEN
	//--------------------------------------------------------------
	void StateEnter_Hidden()
	{
		Show( false );
		Transform();
	}

	void StateExit_Hidden(){}

	void StateUpdate_Hidden( float deltaTime ){}




	// FADE IN
	//--------------------------------------------------------------
	void StateEnter_FadeIn(){}

	void StateExit_FadeIn(){}

	void StateUpdate_FadeIn( float deltaTime )
	{
		// A state time of 0.25 maps to 1. For example, at 0.125 the interpolation is 0.5 and the
		// dim alpha is 0.25, while x eases from 640 toward 0.
		float interpolation = m_stateTime / 0.25f;

		float fadeAlpha = JTools.InterpolateLinear( 0.0f, 0.5f, interpolation );
		m_spriteFade.SetAlpha( fadeAlpha );

		float posX = JTools.InterpolatePowerInv( 640.0f, 0.0f, 2, interpolation );
		SetPosX( posX );

		// Once the quarter has passed, the panel switches to accepting input.
		if( interpolation >= 1.0f )
		{
			SetState( (int)STATE.INPUT, true );
		}
	}




	// INPUT
	//--------------------------------------------------------------
	void StateEnter_Input()
	{
		// Clearing here means a choice from an earlier visit, or one already acted on in OPEN,
		// cannot fire again.
		m_result = RESULT.NONE;
	}

	void StateExit_Input(){}

	void StateUpdate_Input( float deltaTime )
	{
		// The order of tests sets the priority: Back or Escape wins if pressed on the same frame
		// as another button, then the remaining buttons in the order tested.
		if( m_buttonBack.IsClicked() || Input.GetKeyDown( KeyCode.Escape ) )
		{
			m_result = RESULT.BACK;
		} else if( m_buttonWebsite.IsClicked() ) {
			m_result = RESULT.WEBSITE;
		} else if( m_buttonFacebook.IsClicked() ) {
			m_result = RESULT.FACEBOOK;
		} else if( m_buttonMoreGames.IsClicked() ) {
			m_result = RESULT.MOREGAMES;
		}

		if( m_result != RESULT.NONE )
		{
			// Only BACK closes the panel; the other choices stay in the panel and go to OPEN.
			if( m_result == RESULT.BACK )
			{
				SetState( (int)STATE.FADE_OUT, true );
			} else {
				SetState( (int)STATE.OPEN, true );
			}
		}
	}




	// OPEN
	//--------------------------------------------------------------
	void StateEnter_Open()
	{
		// Input is turned off so no button can be clicked again while the chosen button's ring
		// effect plays; StateExit_Open turns it back on.
		m_buttonBack.SetInputEnabled( false );
		m_buttonWebsite.SetInputEnabled( false );
		m_buttonFacebook.SetInputEnabled( false );
		m_buttonMoreGames.SetInputEnabled( false );
	}

	void StateExit_Open()
	{
		m_buttonBack.SetInputEnabled( true );
		m_buttonWebsite.SetInputEnabled( true );
		m_buttonFacebook.SetInputEnabled( true );
		m_buttonMoreGames.SetInputEnabled( true );
	}

	void StateUpdate_Open( float deltaTime )
	{
		// Waits for the chosen button's ring effect before opening the link, then clears the
		// result. On the next update, NONE falls through to the else branch and returns to INPUT.
		if( m_result == RESULT.WEBSITE )
		{
			if( m_buttonWebsite.IsRingEffectFinished() )
			{
				Application.OpenURL( "http://www.studio.example/" );
				m_result = RESULT.NONE;
			}
		} else if( m_result == RESULT.FACEBOOK ) {
			if( m_buttonFacebook.IsRingEffectFinished() )
			{
				Application.OpenURL( "fb://profile/100000000000000" );
				m_result = RESULT.NONE;
			}
		} else if( m_result == RESULT.MOREGAMES ) {
			if( m_buttonMoreGames.IsRingEffectFinished() )
			{
				Application.OpenURL( "https://play.google.com/store/apps/developer?id=Example+Studio" );
				m_result = RESULT.NONE;
			}
		} else {
			SetState( (int)STATE.INPUT, true );
		}
	}




	// FADE OUT
	//--------------------------------------------------------------
	void StateEnter_FadeOut(){}

	void StateExit_FadeOut(){}

	void StateUpdate_FadeOut( float deltaTime )
	{
		// Mirror of fade-in: the dim goes from 0.5 to 0 and the panel leaves to the left, from x 0
		// to -640 (alpha 0.25 at interpolation 0.5). Reaching 1 enters HIDDEN, which hides
		// everything.
		float interpolation = m_stateTime / 0.25f;

		float fadeAlpha = JTools.InterpolateLinear( 0.5f, 0.0f, interpolation );
		m_spriteFade.SetAlpha( fadeAlpha );

		float posX = JTools.InterpolatePower( 0.0f, -640.0f, 2, interpolation );
		SetPosX( posX );

		if( interpolation >= 1.0f )
		{
			SetState( (int)STATE.HIDDEN, true );
		}
	}
}
