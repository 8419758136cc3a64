/*
 * Shows the game-over screen, which slides in from the right over a dimmed, scrolling background,
 * waits for the player to choose retry or exit, then slides out to the left and hides. Start sets
 * which elements are visible by alpha according to the game mode, records a new high score in
 * score-attack mode, and enters FADE_IN. The base class drives the state machine, and the
 * StateEnter, StateExit and StateUpdate overrides route each call to the matching per-state
 * method. While the screen is not hidden, Update animates the children and calls Transform, so
 * every child follows the screen's moving position. Result holds the choice made during INPUT.
 */
using UnityEngine;

public class XGameEventGameOver : JScreenObj
{
	/// <summary>
	/// The states run in the cycle HIDDEN, FADE_IN, INPUT, FADE_OUT and back to HIDDEN, and every
	/// transition is made by SetState in this class.
	/// </summary>
	public enum STATE
	{
		HIDDEN,
		FADE_IN,
		INPUT,
		FADE_OUT
	}

	/// <summary>
	/// The result stays NONE while waiting for input, and entering INPUT resets it to NONE each
	/// time.
	/// </summary>
	public enum RESULT
	{
		NONE,
		RETRY,
		EXIT
	}

	private JSprite				m_spriteHeroBody						=	null;
	private JSprite				m_spriteHeroTail						=	null;
	private JSprite				m_spriteBackground						=	null;
	private XBubbleSprite		m_spriteGameOver						=	null;
	private XBubbleSprite		m_spriteStageFailed						=	null;
	private XGameHUDScore		m_hudScore								=	null;
	private XPopInNewRecord		m_spriteNewRecord						=	null;
	private XPopInTrophy		m_spriteTrophy							=	null;
	private JSprite				m_spriteTimeAtkFailed					=	null;
	private XRoundButton		m_buttonRetry							=	null;
	private XRoundButton		m_buttonExit								=	null;

	private RESULT				m_result								=	RESULT.NONE;
	/// <summary>
	/// Set only by Start in score-attack mode when the score beats the stored high score, and it
	/// gates the new-record and trophy pop-ins during INPUT.
	/// </summary>
	private bool				m_bNewRecord							=	false;
	/// <summary>
	/// A one-shot flag, so the voice line plays once for each visit to INPUT.
	/// </summary>
	private bool				m_bPlayVoice							=	false;

	public	RESULT		Result										{ get { return m_result; } }
	public const	float	FADE_DURATION								=	0.25f;
	/// <summary>
	/// The background's target alpha, which Update also reuses as the divisor of scene time for the
	/// tail swing.
	/// </summary>
	public const	float	BACKFADE_ALPHA								=	0.75f;
	public const	float	PLAYVOICE_DELAY								=	1.50f;

	public XGameEventGameOver( JSceneManager sceneManager ) : base( sceneManager )
	{
	}

	/// <summary>
	/// Builds every child from the sprite atlases. Draw layers 600 to 604 stack the hero body under
	/// its tail, the titles above both and the buttons on top. It ends in HIDDEN, so nothing shows
	/// until Start.
	/// </summary>
	public override void Create()
	{
		base.Create();

		m_spriteHeroBody = new JSprite( m_sceneManagerRef );
		m_spriteHeroBody.Create( "SpriteManager_HUDGame" );
		m_spriteHeroBody.SetDrawLayer( 600 );
		m_spriteHeroBody.SetSize( 576.0f, 384.0f );
		m_spriteHeroBody.SetUVSize( 576, 384 );
		m_spriteHeroBody.SetUVPos( 960, 1664 );

		m_spriteHeroTail = new JSprite( m_sceneManagerRef );
		m_spriteHeroTail.Create( "SpriteManager_HUDGame" );
		m_spriteHeroTail.SetDrawLayer( 601 );
		m_spriteHeroTail.SetSize( 112.0f, 192.0f );
		m_spriteHeroTail.SetUVSize( 112, 192 );
		m_spriteHeroTail.SetPosOffset( 0.0f, 85.0f );
		// The five tail frames sit side by side in the row at V 800, each 112 wide to match the
		// sprite width, and Update picks index 0 to 4.
		m_spriteHeroTail.SetUVFrame( 0, 0, 800 );
		m_spriteHeroTail.SetUVFrame( 1, 112, 800 );
		m_spriteHeroTail.SetUVFrame( 2, 224, 800 );
		m_spriteHeroTail.SetUVFrame( 3, 336, 800 );
		m_spriteHeroTail.SetUVFrame( 4, 448, 800 );

		m_spriteBackground = new JSprite( m_sceneManagerRef );
		m_spriteBackground.Create( "SpriteManager_HUDFade" );
		m_spriteBackground.SetSize( m_sceneManagerRef.ViewportSize );
		// The UV area is half the viewport on each axis; a 1280x720 viewport gives a 640x360
		// region.
		m_spriteBackground.SetUVSize( (int)(m_sceneManagerRef.ViewportSize.x * 0.5f), (int)(m_sceneManagerRef.ViewportSize.y * 0.5f) );

		m_spriteGameOver = new XBubbleSprite( m_sceneManagerRef );
		m_spriteGameOver.Create( "SpriteManager_HUDGame" );
		m_spriteGameOver.SetDrawLayer( 602 );
		m_spriteGameOver.SetSize( 384.0f, 80.0f );
		m_spriteGameOver.SetUVSize( 384, 80 );
		m_spriteGameOver.SetUVPos( 448, 1888 );

		m_spriteStageFailed = new XBubbleSprite( m_sceneManagerRef );
		m_spriteStageFailed.Create( "SpriteManager_HUDGame" );
		m_spriteStageFailed.SetDrawLayer( 602 );
		m_spriteStageFailed.SetSize( 446.0f, 80.0f );
		m_spriteStageFailed.SetUVSize( 446, 80 );
		m_spriteStageFailed.SetUVPos( 0, 1888 );

		m_hudScore = new XGameHUDScore( m_sceneManagerRef, true );
		m_hudScore.Create();

		m_spriteNewRecord = new XPopInNewRecord( m_sceneManagerRef );
		m_spriteNewRecord.Create();

		m_spriteTrophy = new XPopInTrophy( m_sceneManagerRef );
		m_spriteTrophy.Create();

		m_spriteTimeAtkFailed = new JSprite( m_sceneManagerRef );
		m_spriteTimeAtkFailed.Create( "SpriteManager_HUDGame" );
		m_spriteTimeAtkFailed.SetDrawLayer( 602 );
		m_spriteTimeAtkFailed.SetSize( 372.0f, 48.0f );
		m_spriteTimeAtkFailed.SetUVSize( 372, 48 );
		int	iIndexLang	=	(int)XGlobal.m_language;
		// V moves up 48 pixels for each language index, so language 0 reads at 944, 1 at 896 and 2
		// at 848.
		m_spriteTimeAtkFailed.SetUVPos( 832, 944 - (iIndexLang * 48) );

		m_buttonRetry = new XRoundButton( m_sceneManagerRef, XRoundButton.TYPE.ROUND );
		m_buttonRetry.Create( "SpriteManager_HUDGame" );
		m_buttonRetry.SetDrawLayer( 603 );
		m_buttonRetry.SetUVPos( 384, 992 );
		m_buttonRetry.AddLabel( 192, 80 );

		m_buttonExit = new XRoundButton( m_sceneManagerRef, XRoundButton.TYPE.ROUND );
		m_buttonExit.Create( "SpriteManager_HUDGame" );
		m_buttonExit.SetDrawLayer( 604 );
		m_buttonExit.SetUVPos( 0, 1120 );
		m_buttonExit.AddLabel( 192, 0 );

		SetState( (int)STATE.HIDDEN, true );
	}

	/// <summary>
	/// Releases every child and then the base. The fields are null afterwards, so Update, Transform
	/// and Show must not run again.
	/// </summary>
	public override void Destroy()
	{
		m_spriteHeroBody.Destroy();
		m_spriteHeroBody	=	null;

		m_spriteHeroTail.Destroy();
		m_spriteHeroTail	=	null;

		m_spriteBackground.Destroy();
		m_spriteBackground	=	null;

		m_spriteGameOver.Destroy();
		m_spriteGameOver	=	null;

		m_spriteStageFailed.Destroy();
		m_spriteStageFailed	=	null;

		m_hudScore.Destroy();
		m_hudScore	=	null;

		m_spriteNewRecord.Destroy();
		m_spriteNewRecord	=	null;

		m_spriteTrophy.Destroy();
		m_spriteTrophy	=	null;

		m_spriteTimeAtkFailed.Destroy();
		m_spriteTimeAtkFailed	=	null;

		m_buttonRetry.Destroy();
		m_buttonRetry	=	null;

		m_buttonExit.Destroy();
		m_buttonExit	=	null;

		base.Destroy();
	}

	/// <summary>
	/// Places each child relative to this screen's PosFinal. The order matters: the tail reads the
	/// hero body's PosFinal and the trophy reads the score's, so each must come after the Transform
	/// of the element it reads.
	/// </summary>
	public override void Transform()
	{
		base.Transform();

		m_spriteBackground.Transform();

		m_spriteGameOver.SetPos( PosFinal );
		m_spriteGameOver.ShiftPos( 0.0f, 335.0f );
		m_spriteGameOver.Transform();

		m_spriteStageFailed.SetPos( PosFinal );
		m_spriteStageFailed.ShiftPos( 0.0f, 335.0f );
		m_spriteStageFailed.Transform();

		m_spriteHeroBody.SetPos( PosFinal );
		m_spriteHeroBody.ShiftPos( 0.0f, -55.0f );
		m_spriteHeroBody.Transform();

		m_spriteHeroTail.SetPos( m_spriteHeroBody.PosFinal );
		m_spriteHeroTail.ShiftPos( 0.0f, 176.0f );
		m_spriteHeroTail.Transform();

		m_hudScore.SetPos( PosFinal );
		m_hudScore.ShiftPos( m_hudScore.GetDisplayWidth() * 0.5f, 235.0f );
		m_hudScore.Transform();

		m_spriteNewRecord.SetPos( PosFinal );
		m_spriteNewRecord.ShiftPos( 0.0f, 180.0f );
		m_spriteNewRecord.Transform();

		// The trophy's x is the score's final x minus the score's full display width, shifted 64
		// further left, so the trophy moves with the width of the score.
		float	fTrophyX	=	m_hudScore.PosFinal.x - m_hudScore.GetDisplayWidth();
		m_spriteTrophy.SetPos( fTrophyX, PosFinal.y );
		m_spriteTrophy.ShiftPos( -64.0f, 231.0f );
		m_spriteTrophy.Transform();

		m_spriteTimeAtkFailed.SetPos( PosFinal );
		m_spriteTimeAtkFailed.ShiftPos( 0.0f, 235.0f );
		m_spriteTimeAtkFailed.Transform();

		m_buttonExit.SetPos( PosFinal );
		m_buttonExit.ShiftPos( -100.0f, -315.0f );
		m_buttonExit.Transform();

		m_buttonRetry.SetPos( PosFinal );
		m_buttonRetry.ShiftPos( 100.0f, -315.0f );
		m_buttonRetry.Transform();
	}

	public override void Show( bool bShow )
	{
		base.Show( bShow );

		m_spriteHeroBody.Show( bShow );
		m_spriteHeroTail.Show( bShow );
		m_spriteBackground.Show( bShow );
		m_spriteGameOver.Show( bShow );
		m_spriteStageFailed.Show( bShow );
		m_hudScore.Show( bShow );
		m_spriteNewRecord.Show( bShow );
		m_spriteTrophy.Show( bShow );
		m_spriteTimeAtkFailed.Show( bShow );

		m_buttonRetry.Show( bShow );
		m_buttonExit.Show( bShow );
	}

	/// <summary>
	/// Children animate only while the screen is visible. The closing Transform passes the SetPosX
	/// slide of the fade states on to every child.
	/// </summary>
	public override void Update( float deltaTime )
	{
		base.Update( deltaTime );

		if ( m_state != (int)STATE.HIDDEN )
		{
			m_spriteHeroBody.Update( deltaTime );
			m_spriteGameOver.Update( deltaTime );
			m_spriteStageFailed.Update( deltaTime );

			m_hudScore.Update( deltaTime );
			m_spriteNewRecord.Update( deltaTime );
			m_spriteTrophy.Update( deltaTime );
			m_spriteTimeAtkFailed.Update( deltaTime );
			m_buttonRetry.Update( deltaTime );
			m_buttonExit.Update( deltaTime );

			// JTools.NormalizeF of SceneTime over 0.75 is scaled to a full turn. For example, a
			// normalized value of 0.25 gives an angle of pi/2 and a sine of 1.
			float	fAngle		=	JTools.NormalizeF( m_sceneManagerRef.SceneTime / BACKFADE_ALPHA, 0.0f, 1.0f ) * 2.0f * Mathf.PI;
			float	fSin		=	Mathf.Sin( fAngle );
			int		iHeroTailFrame	=	0;

			// In the half turn from pi/2 to 3pi/2 the sine falls from 1 to -1, giving frames 1, 2,
			// 3 as it drops, and frame 4 once it is at or below 0.1 (pi gives frame 4). In the
			// other half a negative sine gives frames 1 to 3 (3pi/2 gives frame 3), and angle 0
			// gives frame 0.
			if ( fAngle >= Mathf.PI * 0.5f && fAngle < Mathf.PI * 1.5f )
			{
				iHeroTailFrame	=	4;

					 if ( fSin >  0.9f )	iHeroTailFrame	=	1;
				else if ( fSin >  0.6f )	iHeroTailFrame	=	2;
				else if ( fSin >  0.1f )	iHeroTailFrame	=	3;
			}
			else
			{
				iHeroTailFrame	=	0;

					 if ( fSin < -0.9f )	iHeroTailFrame	=	3;
				else if ( fSin < -0.6f )	iHeroTailFrame	=	2;
				else if ( fSin < -0.1f )	iHeroTailFrame	=	1;
			}

			m_spriteHeroTail.SetUVFrameIndex( iHeroTailFrame, false );
			// The rotation swings between -30 and 30 with the same sine.
			m_spriteHeroTail.SetRotation( fSin * 30.0f );
			m_spriteHeroTail.Update( deltaTime );

			// Scrolls the fade texture diagonally by 12 UV units per second.
			m_spriteBackground.ShiftUVOffset( 12.0f * deltaTime, -12.0f * deltaTime );
			m_spriteBackground.Update( deltaTime );

			Transform();
		}
	}

	/// <summary>
	/// episodeFailed indexes both the high-score array and the leaderboard submission, so it must
	/// be a valid episode index. Score attack shows the game-over title and the score, time attack
	/// shows the game-over title and the time-attack banner, and RPG mode shows the stage-failed
	/// title.
	/// </summary>
	public void Start( int episodeFailed )
	{
		m_bNewRecord	=	false;

		m_spriteBackground.SetAlpha( 0.0f );
		m_spriteGameOver.SetAlpha( (XGlobal.IsScoreAttackMode() || XGlobal.IsTimeAttackMode()) ? 1.0f : 0.0f );
		m_spriteStageFailed.SetAlpha( XGlobal.IsRPGMode() ? 1.0f : 0.0f );
		m_hudScore.SetAlpha( XGlobal.IsScoreAttackMode() ? 1.0f : 0.0f );
		m_spriteTimeAtkFailed.SetAlpha( XGlobal.IsTimeAttackMode() ? 1.0f : 0.0f );
		m_spriteNewRecord.SetAlpha( 0.0f );
		m_spriteTrophy.SetAlpha( 0.0f );

		if ( XGlobal.IsScoreAttackMode() )
		{
			// Reads the final score from the in-game HUD, which requires the scene manager to be
			// an XGameManager. The score is submitted whether or not it is a record.
			int		scoreFinal	=	(m_sceneManagerRef as XGameManager).GameHUDManager.HUDScore.GetScore();
			m_hudScore.SetScore( scoreFinal );
			XGlobal.Leaderboard.SetSubmitScore( episodeFailed, scoreFinal );

			// The test is strict, so a score equal to the high score does not count as a new
			// record.
			if ( scoreFinal > XGlobal.m_highScore[episodeFailed] )
			{
				XGlobal.m_highScore[episodeFailed]	=	scoreFinal;
				m_bNewRecord						=	true;
			}
		}

		// Starts at x 640, off to the right, and FADE_IN slides the screen to 0.
		SetPos( 640.0f, 0.0f );
		Show( true );	
		Transform();

		SetState( (int)STATE.FADE_IN, true );
	}

	protected override void StateEnter()
	{
			 if ( m_state == (int)STATE.HIDDEN )		StateEnter_Hidden();
		else if ( m_state == (int)STATE.FADE_IN )		StateEnter_FadeIn();
		else if ( m_state == (int)STATE.INPUT )			StateEnter_Input();
		else if ( m_state == (int)STATE.FADE_OUT )		StateEnter_FadeOut();
	}

	protected override void StateExit()
	{
			 if ( m_state == (int)STATE.HIDDEN )		StateExit_Hidden();
		else if ( m_state == (int)STATE.FADE_IN )		StateExit_FadeIn();
		else if ( m_state == (int)STATE.INPUT )			StateExit_Input();
		else if ( m_state == (int)STATE.FADE_OUT )		StateExit_FadeOut();		
	}

	protected override void StateUpdate( float deltaTime )
	{
			 if ( m_state == (int)STATE.HIDDEN )		StateUpdate_Hidden( deltaTime );			
		else if ( m_state == (int)STATE.FADE_IN )		StateUpdate_FadeIn( deltaTime );
		else if ( m_state == (int)STATE.INPUT )			StateUpdate_Input( deltaTime );
		else if ( m_state == (int)STATE.FADE_OUT )		StateUpdate_FadeOut( deltaTime );
	}

	private void StateEnter_Hidden()	{ Show( false ); Transform(); }
	private void StateExit_Hidden()		{}
	private void StateUpdate_Hidden( float deltaTime ) { }

	private void StateEnter_FadeIn()	{m_sceneManagerRef.AudioManager.PlaySound( "Sound/GameOver", true, 0.0f );}
	private void StateExit_FadeIn()		{}
	/// <summary>
	/// fTime counts fade durations. At 0.125 s it is 0.5, so the background alpha is 0.375 and x is
	/// eased toward 0. When fTime reaches 1 the state moves to INPUT.
	/// </summary>
	private void StateUpdate_FadeIn( float deltaTime )
	{
		float	fTime		=	m_stateTime / FADE_DURATION;
		float	fAlpha		=	JTools.InterpolateLinear( 0.0f, BACKFADE_ALPHA, fTime );
		m_spriteBackground.SetAlpha( fAlpha );

		float	fPosX		=	JTools.InterpolatePowerInv( 640.0f, 0.0f, 2, fTime );
		SetPosX( fPosX );

		if ( fTime >= 1.0f )
		{
			SetState( (int)STATE.INPUT, true );
		}
	}

	private void StateEnter_Input()		{ m_bPlayVoice = true; m_result = RESULT.NONE; }
	/// <summary>
	/// Fades out all three sounds over 0.5 s, whichever of them played.
	/// </summary>
	private void StateExit_Input()	
	{ 
		m_sceneManagerRef.AudioManager.FadeOutSound( "Sound/GameOver", 0.5f ); 
		m_sceneManagerRef.AudioManager.FadeOutSound( "Sound/VoiceStageFailed", 0.5f ); 
		m_sceneManagerRef.AudioManager.FadeOutSound( "Sound/VoiceGameOver", 0.5f ); 
	}
	private void StateUpdate_Input( float deltaTime )
	{
		if ( m_bPlayVoice && m_stateTime >= PLAYVOICE_DELAY )
		{
			if ( XGlobal.IsRPGMode() )
				m_sceneManagerRef.AudioManager.PlaySound( "Sound/VoiceStageFailed", true, 0.0f ); 
			else
				m_sceneManagerRef.AudioManager.PlaySound( "Sound/VoiceGameOver", true, 0.0f ); 

			m_bPlayVoice = false;
		}

		if ( m_bNewRecord )
		{
			// The new-record pop-in starts at 0.2 s and the trophy at 0.8 s. The IsStarted checks
			// stop them from restarting on every frame.
			if ( m_stateTime >= 0.2f && !m_spriteNewRecord.IsStarted() )
				m_spriteNewRecord.Start();

			if ( m_stateTime >= 0.8f && !m_spriteTrophy.IsStarted() )
				m_spriteTrophy.Start();
		}

		// Retry takes priority if both buttons report a click in the same frame, and Escape counts
		// as exit.
		if ( m_buttonRetry.IsClicked() )
		{
			m_result = RESULT.RETRY;
		}
		else if ( m_buttonExit.IsClicked() || Input.GetKeyDown( KeyCode.Escape ) )
		{
			m_result = RESULT.EXIT;
		}

		if ( m_result != RESULT.NONE )
		{
			// The stage reset runs at the moment of choice, before the screen fades out.
			if ( m_result == RESULT.RETRY )
				((XGameManager) m_sceneManagerRef).ResetForNewStage();

			SetState( (int)STATE.FADE_OUT, true );
		}
	}

	private void StateEnter_FadeOut()	{}
	private void StateExit_FadeOut()	{}
	/// <summary>
	/// Mirrors the fade-in: the alpha goes from 0.75 to 0 and x moves from 0 to -640 over 0.25 s.
	/// Reaching HIDDEN hides every child through StateEnter_Hidden.
	/// </summary>
	private void StateUpdate_FadeOut( float deltaTime )
	{
		float	fTime		=	m_stateTime / FADE_DURATION;
		float	fAlpha		=	JTools.InterpolateLinear( BACKFADE_ALPHA, 0.0f, fTime );
		m_spriteBackground.SetAlpha( fAlpha );

		float	fPosX		=	JTools.InterpolatePower( 0.0f, -640.0f, 2, fTime );
		SetPosX( fPosX );

		if ( fTime >= 1.0f )
		{
			SetState( (int)STATE.HIDDEN, true );
		}
	}
}
