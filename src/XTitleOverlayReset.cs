/*
 * Shows a slide-in popup that asks the player to confirm a progress reset by holding the reset
 * button for RESET_HOLDDOWN_DURATION seconds, or to leave with the back button or Escape. Create
 * builds the sprites and parks the overlay in HIDDEN. Start rearms it and enters FADE_IN, which
 * slides it from x 640 to 0 while raising the fade alpha. INPUT records the choice in m_result.
 * FADE_OUT slides it to -640 and returns to HIDDEN. StateEnter, StateExit and StateUpdate route to
 * the per-state handlers by m_state, and the fades time themselves from m_stateTime.
 */
using UnityEngine;

public class XTitleOverlayReset : JScreenObj
{
	public enum RESULT
	{
		NONE = 0,
		BACK,
		RESET,
	}

	public enum STATE
	{
		HIDDEN = 0,
		FADE_IN,
		INPUT,
		FADE_OUT,
	}

	/// <summary>
	/// This is the required hold time in seconds. It is also the divisor that turns the hold time
	/// into the progress bar's rate, so the bar fills exactly when the reset triggers.
	/// </summary>
	public const float RESET_HOLDDOWN_DURATION	= 5.0f;
	/// <summary>
	/// Serves both as the blink half-period of the deleting label and as the length of the fade-in
	/// and fade-out slides.
	/// </summary>
	public const float FLASH_DURATION			= 0.25f;

	// ----------------------------------------
	// members

	JSprite m_spriteFade;

	XBubbleSprite m_spriteReset;
	XRoundButton m_buttonBack;

	JSprite m_spriteDescription;
	JSprite m_spriteDeleting;
	XRoundButton m_buttonReset;
	XHUDProgressBar m_hudProgressBar;

	/// <summary>
	/// Set to NONE on entering INPUT and to BACK or RESET once a choice is made. It keeps that
	/// value through FADE_OUT and HIDDEN, so Result can be read after the overlay has closed.
	/// </summary>
	RESULT m_result;

	// ----------------------------------------
	// functions

	public XTitleOverlayReset( JSceneManager sceneManager ) : base( sceneManager )
	{

	}

	public RESULT Result
	{
		get
		{
			return m_result;
		}
	}

	public override void Create()
	{
		base.Create();

		// create screen fade sprite
		m_spriteFade = new JSprite( m_sceneManagerRef );
		m_spriteFade.Create( "SpriteManager_HUDFade" );
		m_spriteFade.SetSize( 640.0f, 1136.0f );
		m_spriteFade.SetUVSize( 16, 16 );
		m_spriteFade.SetUVPos( 8, 8 );
		m_spriteFade.SetPos( 0.0f, 0.0f );
		m_spriteFade.SetScaleY( 0.381f );

		// create reset popup sprite
		m_spriteReset = new XBubbleSprite( m_sceneManagerRef );
		m_spriteReset.Create( "SpriteManager_HUDGame" );
		m_spriteReset.SetDrawLayer( 100 );
		m_spriteReset.SetSize( 407.0f, 80.0f );
		m_spriteReset.SetUVSize( 407, 80 );
		m_spriteReset.SetUVPos( 0, 1648 );

		// create back button
		m_buttonBack = new XRoundButton( m_sceneManagerRef, XRoundButton.TYPE.ROUND );
		m_buttonBack.Create( "SpriteManager_HUDGame" );
		m_buttonBack.SetDrawLayer( 100 );
		m_buttonBack.SetUVPos( 0, 1120 );
		m_buttonBack.AddLabel( 192, 40 );

		// create description sprite
		m_spriteDescription = new JSprite( m_sceneManagerRef );
		m_spriteDescription.Create( "SpriteManager_HUDTitle" );
		m_spriteDescription.SetDrawLayer( 100 );
		m_spriteDescription.SetSize( 608.0f, 112.0f );
		m_spriteDescription.SetUVSize( 608, 112 );
		// Description strips are 112 pixels tall, one per language, stacked upward from v 1936. A
		// language value of 1 selects v 1824.
		m_spriteDescription.SetUVPos( 0, 1936 - (int)XGlobal.m_language * 112 );

		// create deleting sprite
		m_spriteDeleting = new JSprite( m_sceneManagerRef );
		m_spriteDeleting.Create( "SpriteManager_HUDTitle" );
		m_spriteDeleting.SetDrawLayer( 100 );
		m_spriteDeleting.SetSize( 144.0f, 32.0f );
		m_spriteDeleting.SetUVSize( 144, 32 );
		m_spriteDeleting.SetUVPos( 0, 0 );

		// create reset button
		m_buttonReset = new XRoundButton( m_sceneManagerRef, XRoundButton.TYPE.ROUND );
		m_buttonReset.Create( "SpriteManager_HUDTitle" );
		m_buttonReset.SetDrawLayer( 100 );
		m_buttonReset.SetUVPos( 256, 416 );
		m_buttonReset.SetDisabledColor( Color.white );
		m_buttonReset.SetInputDisableDurationAfterClick( 0.0f );

		// create hud progress bar
		m_hudProgressBar = new XHUDProgressBar( m_sceneManagerRef );
		m_hudProgressBar.Create();
		m_hudProgressBar.SetDrawLayer( 100 );

		SetState( (int)STATE.HIDDEN, true );
	}

	public override void Destroy()
	{
		m_spriteFade.Destroy();
		m_spriteFade = null;

		m_spriteReset.Destroy();
		m_spriteReset = null;

		m_buttonBack.Destroy();
		m_buttonBack = null;

		m_spriteDescription.Destroy();
		m_spriteDescription = null;

		m_spriteDeleting.Destroy();
		m_spriteDeleting = null;

		m_buttonReset.Destroy();
		m_buttonReset = null;

		m_hudProgressBar.Destroy();
		m_hudProgressBar = null;

		base.Destroy();
	}

	public override void Transform()
	{
		base.Transform();

		m_spriteFade.Transform();

		// this part is bubble
		m_spriteReset.SetPos( PosFinal );
		// The layout is chained. The bubble sits 150 above the origin and the description 130
		// below the bubble. The reset button and progress bar sit 143 below the description, 120
		// right and 100 left of it. The deleting label sits 42 below the bar. Moving the bubble
		// moves everything under it.
		m_spriteReset.ShiftPos( 0.0f, 150.0f );
		m_spriteReset.Transform();

		// back button sprite
		m_buttonBack.SetPos( PosFinal );
		m_buttonBack.ShiftPos( -200f, -360.0f );
		m_buttonBack.Transform();

		// these part is under bubble
		m_spriteDescription.SetPos( m_spriteReset.PosFinal );
		m_spriteDescription.ShiftPos( 0.0f, -130.0f );
		m_spriteDescription.Transform();

		m_buttonReset.SetPos( m_spriteDescription.PosFinal );
		m_buttonReset.ShiftPos( 120.0f, -143.0f );
		m_buttonReset.Transform();

		m_hudProgressBar.SetPos( m_spriteDescription.PosFinal );
		m_hudProgressBar.ShiftPos( -100.0f, -143.0f );
		m_hudProgressBar.Transform();

		m_spriteDeleting.SetPos( m_hudProgressBar.PosFinal );
		m_spriteDeleting.ShiftPos( 0.0f, -42.0f );
		m_spriteDeleting.Transform();
	}

	public override void Show( bool bShow )
	{
		base.Show( bShow );

		m_spriteFade.Show( bShow );

		m_spriteReset.Show( bShow );
		m_buttonBack.Show( bShow );
		m_spriteDescription.Show( bShow );
		m_spriteDeleting.Show( bShow );
		m_buttonReset.Show( bShow );
		m_hudProgressBar.Show( bShow );
	}

	public override void Update( float deltaTime )
	{
		base.Update( deltaTime );

		// While hidden, no child is updated and no layout runs.
		if( m_state != (int)STATE.HIDDEN )
		{
			m_spriteFade.Update( deltaTime );
			m_spriteReset.Update( deltaTime );
			m_buttonBack.Update( deltaTime );
			m_spriteDescription.Update( deltaTime );
			m_spriteDeleting.Update( deltaTime );
			m_buttonReset.Update( deltaTime );
			m_hudProgressBar.Update( deltaTime );

			// For example, holding for 2.5 seconds gives a rate of 0.5, a half-filled bar.
			float rate = m_buttonReset.GetButtonDownDuration() / RESET_HOLDDOWN_DURATION;
			m_hudProgressBar.SetProgressRate( rate );

			// deleting sprite, alpha and flashing
			if( m_buttonReset.GetButtonDownDuration() <= 0.0f )
			{
				m_spriteDeleting.SetAlpha( 0.0f );
			}
			else
			{
				m_spriteDeleting.SetAlpha( 1.0f );
				// The colour flips every FLASH_DURATION. For example, 0.6 seconds held gives a
				// count of 2 and yellow, while 0.3 seconds gives 1 and dark yellow.
				int blinkCount = (int)( m_buttonReset.GetButtonDownDuration() / FLASH_DURATION );
				if( blinkCount % 2 == 0 )
				{
					m_spriteDeleting.SetColor( XGlobal.COLOR_YELLOW );
				}
				else
				{
					m_spriteDeleting.SetColor( XGlobal.COLOR_YELLOW_DARK );
				}
			}

			// Layout is redone every frame because the fade states move the overlay with SetPosX.
			Transform();
		}
	}

	/// <summary>
	/// The reset button is re-enabled because StateUpdate_Input disables it when a reset is chosen.
	/// The label and fade start transparent, and the overlay starts off-screen at x 640 before
	/// FADE_IN slides it in.
	/// </summary>
	public void Start()
	{
		m_buttonReset.SetEnable( true );

		m_spriteDeleting.SetAlpha( 0.0f );

		m_spriteFade.SetAlpha( 0.0f );

		SetPos( 640.0f, 0.0f );
		Show( true );
		Transform();

		SetState( (int)STATE.FADE_IN, true );
	}

	protected override void StateEnter()
	{
		if( m_state == (int)STATE.HIDDEN )
		{
			StateEnter_Hidden();
		}
		else if( m_state == (int)STATE.FADE_IN )
		{
			StateEnter_FadeIn();
		}
		else if( m_state == (int)STATE.INPUT )
		{
			StateEnter_Input();
		}
		else if( m_state == (int)STATE.FADE_OUT )
		{
			StateEnter_FadeOut();
		}
	}

	protected override void StateExit()
	{
		if( m_state == (int)STATE.HIDDEN )
		{
			StateExit_Hidden();
		}
		else if( m_state == (int)STATE.FADE_IN )
		{
			StateExit_FadeIn();
		}
		else if( m_state == (int)STATE.INPUT )
		{
			StateExit_Input();
		}
		else if( m_state == (int)STATE.FADE_OUT )
		{
			StateExit_FadeOut();
		}
	}

	protected override void StateUpdate( float deltaTime )
	{
		if( m_state == (int)STATE.HIDDEN )
		{
			StateUpdate_Hidden( deltaTime );
		}
		else if( m_state == (int)STATE.FADE_IN )
		{
			StateUpdate_FadeIn( deltaTime );
		}
		else if( m_state == (int)STATE.INPUT )
		{
			StateUpdate_Input( deltaTime );
		}
		else if( m_state == (int)STATE.FADE_OUT )
		{
			StateUpdate_FadeOut( deltaTime );
		}
	}

	void StateEnter_Hidden()
	{
		Show( false );
		Transform();
	}

	void StateExit_Hidden()
	{

	}

	void StateUpdate_Hidden( float deltaTime )
	{

	}

	void StateEnter_FadeIn()
	{

	}

	void StateExit_FadeIn()
	{

	}

	void StateUpdate_FadeIn( float deltaTime )
	{
		// Rate reaches 1 after 0.25 seconds. For example, at 0.125 seconds the rate is 0.5 and the
		// fade alpha is 0.25, while x moves from 640 toward 0.
		float rate = m_stateTime / FLASH_DURATION;

		// alpha
		float alpha = JTools.InterpolateLinear( 0.0f, 0.5f, rate );
		m_spriteFade.SetAlpha( alpha );

		// reset popup, move to final position
		float posX = JTools.InterpolatePowerInv( 640.0f, 0.0f, 2, rate );
		SetPosX( posX );

		if( rate >= 1.0f )
		{
			SetState( (int)STATE.INPUT, true );
		}
	}

	void StateEnter_Input()
	{
		m_result = RESULT.NONE;
	}

	void StateExit_Input()
	{

	}

	void StateUpdate_Input( float deltaTime )
	{
		// Back is checked first, so if back and a completed hold happen in the same frame, the
		// result is BACK.
		if( m_buttonBack.IsClicked() || Input.GetKeyDown( KeyCode.Escape ) )
		{
			m_result = RESULT.BACK;
		}
		else if( m_buttonReset.GetButtonDownDuration() >= RESET_HOLDDOWN_DURATION )
		{
			// exit with reset result, disable reset button
			m_buttonReset.SetEnable( false );

			m_result = RESULT.RESET;
		}

		// Either choice leads to the same fade-out. The result stays set for the caller.
		if( m_result != RESULT.NONE )
		{
			SetState( (int)STATE.FADE_OUT, true );
		}
	}

	void StateEnter_FadeOut()
	{

	}

	void StateExit_FadeOut()
	{

	}

	void StateUpdate_FadeOut( float deltaTime )
	{
		// This mirrors the fade-in: the alpha falls from 0.5 to 0 and x moves from 0 to -640 over
		// 0.25 seconds, then the overlay hides.
		float rate = m_stateTime / FLASH_DURATION;

		// alpha
		float alpha = JTools.InterpolateLinear( 0.5f, 0.0f, rate );
		m_spriteFade.SetAlpha( alpha );

		// reset popup, move out of the screen
		float posX = JTools.InterpolatePower( 0.0f, -640.0f, 2, rate );
		SetPosX( posX );

		if( rate >= 1.0f )
		{
			SetState( (int)STATE.HIDDEN, true );
		}
	}
}
