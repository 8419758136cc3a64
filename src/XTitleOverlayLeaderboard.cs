/*
 * Shows a leaderboard menu over the title screen: a dim sprite, a heading bubble and four round
 * buttons, with the same slide-in, input, open and slide-out flow as the about panel. Start calls
 * ProcessSubmit on XGlobal.Leaderboard only when it reports being authenticated, then slides the
 * panel in from the right. In INPUT, a category button leads to OPEN only when the leaderboard is
 * authenticated; otherwise the result becomes SIGNIN and the panel fades out for the caller to
 * handle. OPEN waits for the button's ring effect, asks XGlobal.Leaderboard to show a board, and
 * returns to INPUT.
 */
using UnityEngine;

public class XTitleOverlayLeaderboard : JScreenObj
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
		TIMEATTACK,
		SCOREATTACK,
		SHOWALL,
		SIGNIN,
	}

	JSprite				m_spriteFade;
	XBubbleSprite		m_spriteLeaderboard;
	XRoundButton		m_buttonBack;
	XRoundButton		m_buttonTimeAttack;
	XRoundButton		m_buttonScoreAttack;
	XRoundButton		m_buttonShowAll;
	/// <summary>
	/// Holds the choice for callers. BACK and SIGNIN remain after the panel hides, because only
	/// entering INPUT or acting in OPEN clears it.
	/// </summary>
	RESULT				m_result;





	// Public -------------------------------------- //
	public XTitleOverlayLeaderboard( JSceneManager sceneManager ) : base( sceneManager ) {}
	public RESULT Result { get { return m_result; } }

	// Create / Destroy
	//--------------------------------------------------------------
	public override void Create()
	{
		base.Create();

		m_spriteFade = new JSprite( m_sceneManagerRef );
		m_spriteFade.Create( "SpriteManager_HUDFade" );
		m_spriteFade.SetSize( 640.0f, 1136.0f );
		m_spriteFade.SetUVSize( 16, 16 );
		m_spriteFade.SetUVPos( 8, 8 );
		m_spriteFade.SetPos( 0.0f, 0.0f );
		m_spriteFade.SetScaleY( REFPOINT_ALPHA );

		// Heading bubble, placed 105 above the panel origin in Transform.
		m_spriteLeaderboard = new XBubbleSprite( m_sceneManagerRef );
		m_spriteLeaderboard.Create( "SpriteManager_HUDGame" );
		m_spriteLeaderboard.SetDrawLayer( 100 );
		m_spriteLeaderboard.SetSize( 516.0f, 80.0f );
		m_spriteLeaderboard.SetUVSize( 516, 80 );
		m_spriteLeaderboard.SetUVPos( 352, 1968 );

		m_buttonBack = new XRoundButton( m_sceneManagerRef, XRoundButton.TYPE.ROUND );
		m_buttonBack.Create( "SpriteManager_HUDGame" );
		m_buttonBack.SetDrawLayer( 100 );
		m_buttonBack.SetUVPos( 0, 1120 );
		m_buttonBack.AddLabel( 192, 40 );

		m_buttonTimeAttack = new XRoundButton( m_sceneManagerRef, XRoundButton.TYPE.ROUND );
		m_buttonTimeAttack.Create( "SpriteManager_HUDTitle" );
		m_buttonTimeAttack.SetDrawLayer( 100 );
		// The three category buttons share one button image at (256,544); only their label rows at
		// V 40, 0 and 80 tell them apart.
		m_buttonTimeAttack.SetUVPos( 256, 544 );
		m_buttonTimeAttack.AddLabel( 512, 40 );

		m_buttonScoreAttack = new XRoundButton( m_sceneManagerRef, XRoundButton.TYPE.ROUND );
		m_buttonScoreAttack.Create( "SpriteManager_HUDTitle" );
		m_buttonScoreAttack.SetDrawLayer( 100 );
		m_buttonScoreAttack.SetUVPos( 256, 544 );
		m_buttonScoreAttack.AddLabel( 512, 0 );

		m_buttonShowAll = new XRoundButton( m_sceneManagerRef, XRoundButton.TYPE.ROUND );
		m_buttonShowAll.Create( "SpriteManager_HUDTitle" );
		m_buttonShowAll.SetDrawLayer( 100 );
		m_buttonShowAll.SetUVPos( 256, 544 );
		m_buttonShowAll.AddLabel( 512, 80 );

		SetState( (int)STATE.HIDDEN, true );
	}



	// Destroy
	//--------------------------------------------------------------
	public override void Destroy()
	{
		m_spriteFade.Destroy();			m_spriteFade		= null;
		m_spriteLeaderboard.Destroy();	m_spriteLeaderboard	= null;
		m_buttonBack.Destroy();			m_buttonBack		= null;
		m_buttonTimeAttack.Destroy();	m_buttonTimeAttack	= null;
		m_buttonScoreAttack.Destroy();	m_buttonScoreAttack	= null;
		m_buttonShowAll.Destroy();		m_buttonShowAll		= null;

		base.Destroy();
	}




	// Update
	//--------------------------------------------------------------
	public override void Transform()
	{
		base.Transform();

		m_spriteFade.Transform();

		// Every child except the fade is placed from this frame's PosFinal, which base.Transform
		// has just updated.
		m_spriteLeaderboard.SetPos( PosFinal );
		m_spriteLeaderboard.ShiftPos( 0.0f, 105.0f );
		m_spriteLeaderboard.Transform();

		m_buttonBack.SetPos( PosFinal );
		m_buttonBack.ShiftPos( -200.0f, -360.0f );
		m_buttonBack.Transform();

		// The category buttons share a row at y -44: score attack at x -200, time attack at 0 and
		// show all at 200. With the panel at x 640, score attack sits at x 440.
		m_buttonScoreAttack.SetPos( PosFinal );
		m_buttonScoreAttack.ShiftPos( -200.0f, -44.0f );
		m_buttonScoreAttack.Transform();

		m_buttonTimeAttack.SetPos( PosFinal );
		m_buttonTimeAttack.ShiftPos( 0.0f, -44.0f );
		m_buttonTimeAttack.Transform();

		m_buttonShowAll.SetPos( PosFinal );
		m_buttonShowAll.ShiftPos( 200.0f, -44.0f );
		m_buttonShowAll.Transform();
	}




	// Draw 
	//--------------------------------------------------------------
	public override void Show( bool bShow )
	{
		base.Show( bShow );

		m_spriteFade.Show( bShow );
		m_spriteLeaderboard.Show( bShow );
		m_buttonBack.Show( bShow );
		m_buttonTimeAttack.Show( bShow );
		m_buttonScoreAttack.Show( bShow );
		m_buttonShowAll.Show( bShow );
	}




	// Update
	//--------------------------------------------------------------
	public override void Update( float deltaTime )
	{
		base.Update( deltaTime );

		// Nothing below the base update runs while HIDDEN.
		if( m_state != (int)STATE.HIDDEN )
		{
			m_spriteFade.Update( deltaTime );
			m_spriteLeaderboard.Update( deltaTime );
			m_buttonBack.Update( deltaTime );
			m_buttonTimeAttack.Update( deltaTime );
			m_buttonScoreAttack.Update( deltaTime );
			m_buttonShowAll.Update( deltaTime );

			Transform();
		}
	}




	// Play
	//--------------------------------------------------------------
	public void Start()
	{
		// ProcessSubmit is called only when IsAuthenticated is true; the panel opens either way.
		if( XGlobal.Leaderboard.IsAuthenticated() )
		{
			XGlobal.Leaderboard.ProcessSubmit();
		}

		// The off-screen pose (x 640, no dim) is applied by Transform before FADE_IN starts
		// sliding.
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
		// A state time of 0.25 maps to 1. At 0.125 the dim alpha is 0.25, and x is partway from
		// 640 to 0.
		float interpolation = m_stateTime / 0.25f;

		float fadeAlpha = JTools.InterpolateLinear( 0.0f, 0.5f, interpolation );
		m_spriteFade.SetAlpha( fadeAlpha );

		float posX = JTools.InterpolatePowerInv( 640.0f, 0.0f, 2, interpolation );
		SetPosX( posX );

		if( interpolation >= 1.0f )
		{
			SetState( (int)STATE.INPUT, true );
		}
	}




	// INPUT
	//--------------------------------------------------------------
	void StateEnter_Input()
	{
		// Reset on each entry so a result from OPEN or an earlier visit doesn't fire again.
		m_result = RESULT.NONE;
	}

	void StateExit_Input(){}

	void StateUpdate_Input( float deltaTime )
	{
		// Back or Escape takes priority, then time attack, score attack and show all.
		if( m_buttonBack.IsClicked() || Input.GetKeyDown( KeyCode.Escape ) )
		{
			m_result = RESULT.BACK;
		} else if( m_buttonTimeAttack.IsClicked() ) {
			m_result = RESULT.TIMEATTACK;
		} else if( m_buttonScoreAttack.IsClicked() ) {
			m_result = RESULT.SCOREATTACK;
		} else if( m_buttonShowAll.IsClicked() ) {
			m_result = RESULT.SHOWALL;
		}

		if( m_result != RESULT.NONE )
		{
			if( m_result == RESULT.BACK )
			{
				SetState( (int)STATE.FADE_OUT, true );
			} else if( XGlobal.Leaderboard.IsAuthenticated() ) {
				SetState( (int)STATE.OPEN, true );
			} else {
				m_result = RESULT.SIGNIN;
				SetState( (int)STATE.FADE_OUT, true );
			}
		}
	}




	// OPEN
	//--------------------------------------------------------------
	void StateEnter_Open()
	{
		// Buttons stay disabled while the ring effect plays, so a second click cannot overwrite
		// m_result; StateExit_Open re-enables them.
		m_buttonBack.SetInputEnabled( false );
		m_buttonTimeAttack.SetInputEnabled( false );
		m_buttonScoreAttack.SetInputEnabled( false );
		m_buttonShowAll.SetInputEnabled( false );
	}

	void StateExit_Open()
	{
		m_buttonBack.SetInputEnabled( true );
		m_buttonTimeAttack.SetInputEnabled( true );
		m_buttonScoreAttack.SetInputEnabled( true );
		m_buttonShowAll.SetInputEnabled( true );
	}

	void StateUpdate_Open( float deltaTime )
	{
		// Each branch waits for its own button's ring effect, passes XGlobal.m_episode for the
		// time and score boards, and clears the result so the next update returns to INPUT.
		if( m_result == RESULT.TIMEATTACK )
		{
			if( m_buttonTimeAttack.IsRingEffectFinished() )
			{
				XGlobal.Leaderboard.ShowLeaderboardTime( XGlobal.m_episode );
				m_result = RESULT.NONE;
			}
		} else if( m_result == RESULT.SCOREATTACK ) {
			if( m_buttonScoreAttack.IsRingEffectFinished() )
			{
				XGlobal.Leaderboard.ShowLeaderboardScore( XGlobal.m_episode );
				m_result = RESULT.NONE;
			}
		} else if( m_result == RESULT.SHOWALL ) {
			if( m_buttonShowAll.IsRingEffectFinished() )
			{
				XGlobal.Leaderboard.ShowLeaderboards();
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
		// Reverse of fade-in: alpha goes from 0.5 to 0 and x from 0 to -640. At 1, the HIDDEN
		// state hides all children but keeps m_result.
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
