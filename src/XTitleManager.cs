/*
 * Runs the title scene as a state machine over menu overlays. Start builds the fade manager, the
 * overlay manager, the scrolling background and any optional debug sprites, then enters FADEIN.
 * Almost every state starts one overlay on entry, then on later frames waits until that overlay's
 * State is HIDDEN and reads its Result to pick the next state. Choices that start play write the
 * game mode, the stage and sometimes the episode into XGlobal, then go to FADEOUT, which loads the
 * Game scene once the screen fade and all audio have stopped.
 */
using System.Collections.Generic;

public class XTitleManager : JSceneManager {
	/// <summary>
	/// Values are cast to int for SetState and compared with m_state. NONE (-1) matches no branch
	/// in the three dispatch methods, so in that state nothing runs.
	/// </summary>
	public enum STATE {
		NONE = -1,
		FADEIN,
		FADEOUT,
		MAIN_MENU,
		EPISODE_SELECT,
		STAGE_SELECT,
		SETTINGS,
		INFO,
		SAVE_SLOT,
		RESET_GAME,
		RESET_DONE,
		STATUS,
		LEADERBOARD,
		SIGNIN,
		PROMO,
	}
	
	private XFadeManager		m_fadeManager;
	private XTitleOverlayManager	m_overlayManager;
	
	private JSprite				m_spriteBackground;
	
	/// <summary>
	/// Exists only when JGlobal.DISPLAY_FPS is on; otherwise it stays null.
	/// </summary>
	private JNumberDisplay	m_numDispFPS;
	
	private List<JScreenObj>		m_screenObjList = new List<JScreenObj>();
	
	/// <summary>
	/// The screen STATUS returns to when its overlay closes. It is set just before entering STATUS
	/// from stage select or settings and is not cleared afterwards, so its NONE value only lasts
	/// until the first such visit.
	/// </summary>
	private STATE				m_stateBeforeStatus = STATE.NONE;
	
	//********************************************************************************
	// 生成・破棄
	//********************************************************************************
	public XTitleManager() {
	}
	
	//********************************************************************************
	// 初期化と更新
	//********************************************************************************
	// 初期化処理
	protected void Start() {
		// Lets this scene run correctly when it is the first scene loaded. The logo scene
		// initializes the globals before loading Title.
		if ( !XGlobal.m_bInitialized ) {
			XGlobal.Initialize();
		}
		// Registers this scene with the leaderboard; OnDestroy clears the registration again.
		XGlobal.Leaderboard.SetSceneManager( this );
		
		// デバッグ情報の表示状態を設定する
		if ( !XGlobal.DISPLAY_DEGUB_LETTERBOX && UnityEngine.GameObject.Find( "SpriteManager_DebugLetterBox" ) != null ) {
			UnityEngine.GameObject.Find( "SpriteManager_DebugLetterBox" ).renderer.enabled = false;
		}
		if ( !XGlobal.DISPLAY_DEBUG_GRID && UnityEngine.GameObject.Find( "SpriteManager_DebugGrid" ) != null ) {
			UnityEngine.GameObject.Find( "SpriteManager_DebugGrid" ).renderer.enabled = false;
		}
		
		base.Start();
		
		AudioManager.MuteSound( !XGlobal.m_bSoundOn );
		AudioManager.MuteMusic( !XGlobal.m_bMusicOn );
		
		// 音声の追加
		AudioManager.AddMusic( "Music/Title", true );
		
		AudioManager.AddSound( "Sound/ButtonDown", false );
		// ResetComplete is played on entering RESET_DONE.
		AudioManager.AddSound( "Sound/ResetComplete", false );
		AudioManager.AddSound( "Sound/SlotSelect", false );

		m_fadeManager = new XFadeManager( this );
		m_fadeManager.Create();
		
		m_overlayManager = new XTitleOverlayManager( this );
		m_overlayManager.Create();
		
		BuildSprites();
		
		JSprite.SortDrawingOrder( "SpriteManager_HUDGame" );
		JSprite.SortDrawingOrder( "SpriteManager_HUDTitle" );
		
		// Entered last, because StateEnter_FadeIn uses m_fadeManager and the later states use
		// m_overlayManager, both of which are created above.
		SetState( (int) STATE.FADEIN );
	}

	// 更新処理
	protected override void DoUpdate( float deltaTime ) {
		m_fadeManager.Update( deltaTime );
		
		m_overlayManager.Update( deltaTime );
		
		// Scrolls the background texture at 12 units per second on each axis, with y in the
		// opposite direction. At 60 frames per second that is 0.2 per frame.
		m_spriteBackground.ShiftUVOffset( 12.0f * deltaTime, -12.0f * deltaTime );
		m_spriteBackground.Update( deltaTime );
		
		for ( int i=0; i<m_screenObjList.Count; i++ ) {
			m_screenObjList[i].Update( deltaTime );
		}
		
		// Uses the same flag that decided whether BuildSprites created m_numDispFPS, so the
		// display exists here as long as the flag does not change while the scene runs.
		if ( JGlobal.DISPLAY_FPS ) {
			m_numDispFPS.SetNumber( FPS );
			m_numDispFPS.Transform();
		}
	}
	
	//破棄時に呼ばれる
	protected void OnDestroy() {
		// Releases what Start created. The FPS display below is checked separately because it is
		// optional.
		m_fadeManager.Destroy();
		m_fadeManager = null;
		
		m_overlayManager.Destroy();
		m_overlayManager = null;

		m_spriteBackground.Destroy();
		m_spriteBackground = null;

		// The null check is needed because the FPS display is only built when DISPLAY_FPS is on.
		if ( m_numDispFPS != null ) {
			m_numDispFPS.Destroy();
			m_numDispFPS = null;
		}

		for ( int i=0; i<m_screenObjList.Count; i++ ) {
			m_screenObjList[i].Destroy();
			m_screenObjList[i] = null;
		}
		m_screenObjList.Clear();
		
		XGlobal.Leaderboard.SetSceneManager( null );
	}
	
	private void BuildSprites() {
		m_spriteBackground = new JSprite( this );
		m_spriteBackground.Create         ( "SpriteManager_Background" );
		m_spriteBackground.SetSize        ( ViewportSize );
		// The UV size is half the viewport, truncated to int. For example, a 1137 by 640 viewport
		// gives 568 by 320.
		m_spriteBackground.SetUVSize      ( (int) ( ViewportSize.x * 0.5f ), (int) ( ViewportSize.y * 0.5f ) );
		m_spriteBackground.Transform      ();
		
		// FPSを表示するか否か
		if ( JGlobal.DISPLAY_FPS ) {
			m_numDispFPS = new JNumberDisplay( this );
			m_numDispFPS.Create               ( "SpriteManager_HUDGame", "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789.,:-+/*%()!?", new JIntVector2( 512, 992 ), new JIntVector2( 72, 512 ), new JIntVector2( 3, 16 ) );
			m_numDispFPS.SetDrawLayerOffset   ( 5000 );
			m_numDispFPS.SetNumDigits         ( 2 );
			m_numDispFPS.SetShowZero          ( true );
			m_numDispFPS.SetSpacing           ( -0.2f );
			m_numDispFPS.SetAlignH            ( JScreenObj.HALIGN.LEFT );
			// Left-aligned at the viewport's left edge, x = -ViewportSize.x / 2, showing two
			// digits with zeros displayed.
			m_numDispFPS.SetPos               ( ViewportSize.x * -0.5f, -460.0f );
			m_numDispFPS.Show                 ( true );
			m_numDispFPS.Transform            ();
		}
		
		// Builds the same two debug letterbox strips as the logo scene and adds them to
		// m_screenObjList, so DoUpdate updates them and OnDestroy releases them.
		if ( XGlobal.DISPLAY_DEGUB_LETTERBOX && UnityEngine.GameObject.Find( "SpriteManager_DebugLetterBox" ) != null ) {
			JSprite spr0 = new JSprite( this );
			spr0.Create                    ( "SpriteManager_DebugLetterBox" );
			spr0.SetSize                   ( TARGET_SCREEN_X, 88.0f );
			spr0.SetPos                    ( 0.0f, 524.0f );
			spr0.SetAlpha                  ( 0.4f );
			spr0.Transform                 ();
			m_screenObjList.Add            ( spr0 );
			
			JSprite spr1 = new JSprite( this );
			spr1.Create                    ( "SpriteManager_DebugLetterBox" );
			spr1.SetSize                   ( TARGET_SCREEN_X, 88.0f );
			spr1.SetPos                    ( 0.0f, -524.0f );
			spr1.SetAlpha                  ( 0.4f );
			spr1.Transform                 ();
			m_screenObjList.Add            ( spr1 );
		}
	}
	
	//********************************************************************************
	// ステート関数
	//********************************************************************************
	protected override void StateEnter() {
		// Each STATE value maps to one enter handler. A new state needs matching branches here, in
		// StateExit and in StateUpdate.
		if ( m_state == (int) XTitleManager.STATE.FADEIN ) {
			StateEnter_FadeIn();
		}
		else if ( m_state == (int) XTitleManager.STATE.FADEOUT ) {
			StateEnter_FadeOut();
		}
		else if ( m_state == (int) XTitleManager.STATE.MAIN_MENU ) {
			StateEnter_MainMenu();
		}
		else if ( m_state == (int) XTitleManager.STATE.EPISODE_SELECT ) {
			StateEnter_EpisodeSelect();
		}
		else if ( m_state == (int) XTitleManager.STATE.STAGE_SELECT ) {
			StateEnter_StageSelect();
		}
		else if ( m_state == (int) XTitleManager.STATE.SETTINGS ) {
			StateEnter_Settings();
		}
		else if ( m_state == (int) XTitleManager.STATE.INFO ) {
			StateEnter_Info();
		}
		else if ( m_state == (int) XTitleManager.STATE.SAVE_SLOT ) {
			StateEnter_SaveSlot();
		}
		else if ( m_state == (int) XTitleManager.STATE.RESET_GAME ) {
			StateEnter_ResetGame();
		}
		else if ( m_state == (int) XTitleManager.STATE.RESET_DONE ) {
			StateEnter_ResetDone();
		}
		else if ( m_state == (int) XTitleManager.STATE.STATUS ) {
			StateEnter_Status();
		}
		else if ( m_state == (int) XTitleManager.STATE.LEADERBOARD ) {
			StateEnter_Leaderboard();
		}
		else if ( m_state == (int) XTitleManager.STATE.SIGNIN ) {
			StateEnter_SignIn();
		}
		else if ( m_state == (int) XTitleManager.STATE.PROMO ) {
			StateEnter_Promo();
		}
	}

	protected override void StateExit() {
		if ( m_state == (int) XTitleManager.STATE.FADEIN ) {
			StateExit_FadeIn();
		}
		else if ( m_state == (int) XTitleManager.STATE.FADEOUT ) {
			StateExit_FadeOut();
		}
		else if ( m_state == (int) XTitleManager.STATE.MAIN_MENU ) {
			StateExit_MainMenu();
		}
		else if ( m_state == (int) XTitleManager.STATE.EPISODE_SELECT ) {
			StateExit_EpisodeSelect();
		}
		else if ( m_state == (int) XTitleManager.STATE.STAGE_SELECT ) {
			StateExit_StageSelect();
		}
		else if ( m_state == (int) XTitleManager.STATE.SETTINGS ) {
			StateExit_Settings();
		}
		else if ( m_state == (int) XTitleManager.STATE.INFO ) {
			StateExit_Info();
		}
		else if ( m_state == (int) XTitleManager.STATE.SAVE_SLOT ) {
			StateExit_SaveSlot();
		}
		else if ( m_state == (int) XTitleManager.STATE.RESET_GAME ) {
			StateExit_ResetGame();
		}
		else if ( m_state == (int) XTitleManager.STATE.RESET_DONE ) {
			StateExit_ResetDone();
		}
		else if ( m_state == (int) XTitleManager.STATE.STATUS ) {
			StateExit_Status();
		}
		else if ( m_state == (int) XTitleManager.STATE.LEADERBOARD ) {
			StateExit_Leaderboard();
		}
		else if ( m_state == (int) XTitleManager.STATE.SIGNIN ) {
			StateExit_SignIn();
		}
		else if ( m_state == (int) XTitleManager.STATE.PROMO ) {
			StateExit_Promo();
		}
	}

	protected override void StateUpdate( float deltaTime ) {
		if ( m_state == (int) XTitleManager.STATE.FADEIN ) {
			StateUpdate_FadeIn( deltaTime );
		}
		else if ( m_state == (int) XTitleManager.STATE.FADEOUT ) {
			StateUpdate_FadeOut( deltaTime );
		}
		else if ( m_state == (int) XTitleManager.STATE.MAIN_MENU ) {
			StateUpdate_MainMenu( deltaTime );
		}
		else if ( m_state == (int) XTitleManager.STATE.EPISODE_SELECT ) {
			StateUpdate_EpisodeSelect( deltaTime );
		}
		else if ( m_state == (int) XTitleManager.STATE.STAGE_SELECT ) {
			StateUpdate_StageSelect( deltaTime );
		}
		else if ( m_state == (int) XTitleManager.STATE.SETTINGS ) {
			StateUpdate_Settings( deltaTime );
		}
		else if ( m_state == (int) XTitleManager.STATE.INFO ) {
			StateUpdate_Info( deltaTime );
		}
		else if ( m_state == (int) XTitleManager.STATE.SAVE_SLOT ) {
			StateUpdate_SaveSlot( deltaTime );
		}
		else if ( m_state == (int) XTitleManager.STATE.RESET_GAME ) {
			StateUpdate_ResetGame( deltaTime );
		}
		else if ( m_state == (int) XTitleManager.STATE.RESET_DONE ) {
			StateUpdate_ResetDone( deltaTime );
		}
		else if ( m_state == (int) XTitleManager.STATE.STATUS ) {
			StateUpdate_Status( deltaTime );
		}
		else if ( m_state == (int) XTitleManager.STATE.LEADERBOARD ) {
			StateUpdate_Leaderboard( deltaTime );
		}
		else if ( m_state == (int) XTitleManager.STATE.SIGNIN ) {
			StateUpdate_SignIn( deltaTime );
		}
		else if ( m_state == (int) XTitleManager.STATE.PROMO ) {
			StateUpdate_Promo( deltaTime );
		}
	}
	
	private void StateEnter_FadeIn() {
		// Starts the screen fade-in with argument 0.3. No menu opens until the fade reports done.
		m_fadeManager.StartFadeIn( 0.3f );
	}
	
	private void StateExit_FadeIn() {
	}
	
	private void StateUpdate_FadeIn( float deltaTime ) {
		// The title music starts only after the fade completes. m_bShowStageSelect decides whether
		// stage select reopens or the main menu appears; the logo scene clears this flag before
		// loading this scene.
		if ( m_fadeManager.IsDone() ) {
			AudioManager.PlayMusic( "Music/Title" );
			
			if ( XGlobal.m_bShowStageSelect ) {
				SetState   ( (int) STATE.STAGE_SELECT );
			}
			else {
				SetState   ( (int) STATE.MAIN_MENU );
			}
		}
	}
	
	private void StateEnter_FadeOut() {
		// Music and sounds fade over 0.5 while the screen fade starts. StateUpdate_FadeOut waits
		// for all three to finish.
		AudioManager.FadeOutMusic( 0.5f );
		AudioManager.FadeOutAllSounds( 0.5f );
		m_fadeManager.StartFadeOut( 0.0f );
	}

	private void StateExit_FadeOut() {
	}
	
	private void StateUpdate_FadeOut( float deltaTime ) {
		// All three conditions must hold on the same frame, so the Game scene never loads while
		// title music or a sound is still playing.
		if ( m_fadeManager.IsDone() && AudioManager.MusicStopped() && AudioManager.AllSoundStopped() ) {
			UnityEngine.Application.LoadLevel( "Game" );
		}
	}
	
	private void StateEnter_MainMenu() {
		m_overlayManager.TitleOverlayMain.Start         ();
	}
	
	private void StateExit_MainMenu() {
	}
	
	private void StateUpdate_MainMenu( float deltaTime ) {
		// Acts only once the overlay has closed itself. Until then this state does nothing each
		// frame.
		if ( m_overlayManager.TitleOverlayMain.State == (int) XTitleOverlayMain.STATE.HIDDEN ) {
			if ( m_overlayManager.TitleOverlayMain.Result == XTitleOverlayMain.RESULT.PLAY ) {
				// フリー版であればエピソード選択をスキップ
				if ( XGlobal.FREE_VERSION ) {
					// Episode 0 is written here because this path bypasses EPISODE_SELECT.
					XGlobal.m_episode = 0;
					SetState   ( (int) STATE.STAGE_SELECT );
				}
				else {
					SetState   ( (int) STATE.EPISODE_SELECT );
				}
			}
			else if ( m_overlayManager.TitleOverlayMain.Result == XTitleOverlayMain.RESULT.SETTINGS ) {
				SetState   ( (int) STATE.SETTINGS );
			}
			else if ( m_overlayManager.TitleOverlayMain.Result == XTitleOverlayMain.RESULT.INFO ) {
				SetState   ( (int) STATE.INFO );
			}
			else if ( m_overlayManager.TitleOverlayMain.Result == XTitleOverlayMain.RESULT.QUIT ) {
				// Quit is requested and the state is set to -1, which is NONE. No dispatch branch
				// handles that value, so the menu stops reacting.
				UnityEngine.Application.Quit();
				SetState   ( -1 );
			}
			else {
				// Any other result requests MAIN_MENU again.
				SetState   ( (int) STATE.MAIN_MENU );
			}
		}
	}
	
	private void StateEnter_EpisodeSelect() {
		m_overlayManager.TitleOverlayEpisode.Start    ();
	}
	
	private void StateExit_EpisodeSelect() {
	}
	
	private void StateUpdate_EpisodeSelect( float deltaTime ) {
		if ( m_overlayManager.TitleOverlayEpisode.State == (int) XTitleOverlayEpisode.STATE.HIDDEN ) {
			// Only a chosen episode continues to stage select; any other result goes back to the
			// main menu.
			if ( m_overlayManager.TitleOverlayEpisode.Result == XTitleOverlayEpisode.RESULT.EPISODE ) {
				SetState   ( (int) STATE.STAGE_SELECT );
			}
			else {
				SetState   ( (int) STATE.MAIN_MENU );
			}
		}
	}
	
	private void StateEnter_StageSelect() {
		m_overlayManager.TitleOverlayStage.Start      ();
	}
	
	private void StateExit_StageSelect() {
	}
	
	private void StateUpdate_StageSelect( float deltaTime ) {
		if ( m_overlayManager.TitleOverlayStage.State == (int) XTitleOverlayStage.STATE.HIDDEN ) {
			if ( m_overlayManager.TitleOverlayStage.Result == XTitleOverlayStage.RESULT.STAGE ) {
				// A picked stage starts RPG mode with that stage index. The two attack modes below
				// always use stage 0.
				XGlobal.m_gameMode = (int) XGlobal.GAMEMODE.RPG_MODE;
				XGlobal.m_stage = m_overlayManager.TitleOverlayStage.ClickedStage;
				SetState   ( (int) STATE.FADEOUT );
			}
			else if ( m_overlayManager.TitleOverlayStage.Result == XTitleOverlayStage.RESULT.SCOREATTACK ) {
				XGlobal.m_gameMode = (int) XGlobal.GAMEMODE.SCOREATTACK_MODE;
				XGlobal.m_stage = 0;
				SetState   ( (int) STATE.FADEOUT );
			}
			else if ( m_overlayManager.TitleOverlayStage.Result == XTitleOverlayStage.RESULT.TIMEATTACK ) {
				XGlobal.m_gameMode = (int) XGlobal.GAMEMODE.TIMEATTACK_MODE;
				XGlobal.m_stage = 0;
				SetState   ( (int) STATE.FADEOUT );
			}
			else if ( m_overlayManager.TitleOverlayStage.Result == XTitleOverlayStage.RESULT.RANKING ){
				SetState   ( (int) STATE.LEADERBOARD );
			}
			else if ( m_overlayManager.TitleOverlayStage.Result == XTitleOverlayStage.RESULT.STATUS ) {
				// Records the return target before STATUS opens.
				m_stateBeforeStatus = STATE.STAGE_SELECT;
				SetState   ( (int) STATE.STATUS );
			}
			else if ( m_overlayManager.TitleOverlayStage.Result == XTitleOverlayStage.RESULT.FULLVERSION ) {
				SetState   ( (int) STATE.PROMO );
			}
			else {
				// Backing out retraces the way in: free builds came straight from the main menu,
				// and other builds came from episode select.
				if ( XGlobal.FREE_VERSION ) {
					SetState   ( (int) STATE.MAIN_MENU );
				}
				else {
					SetState   ( (int) STATE.EPISODE_SELECT );
				}
			}
		}
	}
	
	private void StateEnter_Settings() {
		m_overlayManager.TitleOverlaySettings.Start    ();
	}
	
	private void StateExit_Settings() {
	}
	
	private void StateUpdate_Settings( float deltaTime ) {
		if ( m_overlayManager.TitleOverlaySettings.State == (int) XTitleOverlaySettings.STATE.HIDDEN ) {
			if ( m_overlayManager.TitleOverlaySettings.Result == XTitleOverlaySettings.RESULT.SAVESLOT ) {
				SetState   ( (int) STATE.SAVE_SLOT );
			}
			else if ( m_overlayManager.TitleOverlaySettings.Result == XTitleOverlaySettings.RESULT.STATUS ) {
				m_stateBeforeStatus = STATE.SETTINGS;
				SetState   ( (int) STATE.STATUS );
			}
			else if ( m_overlayManager.TitleOverlaySettings.Result == XTitleOverlaySettings.RESULT.RESET ) {
				SetState   ( (int) STATE.RESET_GAME );
			}
			else {
				// Settings are saved only when leaving to the main menu. The sub-screens all
				// return to SETTINGS, so saving waits until the user backs out of settings itself.
				XGlobal.SaveSettings();
				SetState   ( (int) STATE.MAIN_MENU );
			}
		}
	}
	
	private void StateEnter_Info() {
		m_overlayManager.TitleOverlayInfo.Start      ();
	}
	
	private void StateExit_Info() {
	}
	
	private void StateUpdate_Info( float deltaTime ) {
		if ( m_overlayManager.TitleOverlayInfo.State == (int) XTitleOverlayInfo.STATE.HIDDEN ) {
			// Info has no result to read, so closing it always returns to the main menu.
			SetState   ( (int) STATE.MAIN_MENU );
		}
	}
	
	private void StateEnter_SaveSlot() {
		m_overlayManager.TitleOverlaySaveSlot.Start    ();
	}
	
	private void StateExit_SaveSlot() {
	}
	
	private void StateUpdate_SaveSlot( float deltaTime ) {
		if ( m_overlayManager.TitleOverlaySaveSlot.State == (int) XTitleOverlaySaveSlot.STATE.HIDDEN ) {
			// The save slot screen always returns to settings, whatever its result.
			SetState   ( (int) STATE.SETTINGS );
		}
	}
	
	private void StateEnter_ResetGame() {
		m_overlayManager.TitleOverlayReset.Start        ();
	}
	
	private void StateExit_ResetGame() {
	}
	
	private void StateUpdate_ResetGame( float deltaTime ) {
		if ( m_overlayManager.TitleOverlayReset.State == (int) XTitleOverlayReset.STATE.HIDDEN ) {
			// Only a confirmed RESET reaches RESET_DONE. Cancelling returns to settings with
			// progress untouched.
			if ( m_overlayManager.TitleOverlayReset.Result == XTitleOverlayReset.RESULT.RESET ) {
				SetState   ( (int) STATE.RESET_DONE );
			}
			else {
				SetState   ( (int) STATE.SETTINGS );
			}
		}
	}
	
	private void StateEnter_ResetDone() {
		// Progress is reset and saved before the confirmation overlay and sound start, so the data
		// is already written when the overlay appears.
		XGlobal.ResetProgress();
		XGlobal.SaveProgress();
		
		m_overlayManager.TitleOverlayResetDone.Start    ();
		AudioManager.PlaySound                       ( "Sound/ResetComplete", true, 0.0f );
	}
	
	private void StateExit_ResetDone() {
	}
	
	private void StateUpdate_ResetDone( float deltaTime ) {
		if ( m_overlayManager.TitleOverlayResetDone.State == (int) XTitleOverlayResetDone.STATE.HIDDEN ) {
			SetState   ( (int) STATE.SETTINGS );
		}
	}
	
	private void StateEnter_Status() {
		m_overlayManager.TitleOverlayStatus.Start      ();
	}
	
	private void StateExit_Status() {
	}
	
	private void StateUpdate_Status( float deltaTime ) {
		if ( m_overlayManager.TitleOverlayStatus.State == (int) XTitleOverlayStatus.STATE.HIDDEN ) {
			// Returns to whichever screen opened STATUS. For example, when STATUS was entered from
			// settings, m_stateBeforeStatus is SETTINGS and closing the status overlay leads back
			// there.
			if ( m_stateBeforeStatus == XTitleManager.STATE.STAGE_SELECT ) {
				SetState   ( (int) STATE.STAGE_SELECT );
			}
			else if ( m_stateBeforeStatus == XTitleManager.STATE.SETTINGS ) {
				SetState   ( (int) STATE.SETTINGS );
			}
			else {
				SetState   ( (int) STATE.MAIN_MENU );
			}
		}
	}
	
	private void StateEnter_Leaderboard() {
		m_overlayManager.TitleOverlayLeaderboard.Start      ();
	}
	
	private void StateExit_Leaderboard() {
	}
	
	private void StateUpdate_Leaderboard( float deltaTime ) {
		if ( m_overlayManager.TitleOverlayLeaderboard.State == (int) XTitleOverlayLeaderboard.STATE.HIDDEN ) {
			// SIGNIN leads to the sign-in overlay, which always returns to the leaderboard; any
			// other result returns to stage select.
			if ( m_overlayManager.TitleOverlayLeaderboard.Result == XTitleOverlayLeaderboard.RESULT.SIGNIN ) {
				SetState   ( (int) STATE.SIGNIN );
			}
			else {
				SetState   ( (int) STATE.STAGE_SELECT );
			}
		}
	}
	
	private void StateEnter_SignIn() {
		m_overlayManager.TitleOverlaySignIn.Start      ();
	}
	
	private void StateExit_SignIn() {
	}
	
	private void StateUpdate_SignIn( float deltaTime ) {
		if ( m_overlayManager.TitleOverlaySignIn.State == (int) XTitleOverlaySignIn.STATE.HIDDEN ) {
			SetState   ( (int) STATE.LEADERBOARD );
		}
	}
	
	private void StateEnter_Promo() {
		m_overlayManager.TitleOverlayPromo.Start      ();
	}
	
	private void StateExit_Promo() {
	}
	
	private void StateUpdate_Promo( float deltaTime ) {
		if ( m_overlayManager.TitleOverlayPromo.State == (int) XTitleOverlayPromo.STATE.HIDDEN ) {
			// The promo screen always returns to stage select, the only state that opens it
			// through FULLVERSION.
			SetState   ( (int) STATE.STAGE_SELECT );
		}
	}
}
