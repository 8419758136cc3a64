/*
 * Runs the startup logo scene. It initializes the globals, registers itself with the leaderboard,
 * loads the two logo sounds, and creates a fade manager and the XSpriteLogo animation. Each frame
 * it updates those objects. Once the logo reports finished, it starts a screen fade-out and a
 * silent leaderboard sign-in, then loads the Title scene when the fade is done. OnDestroy releases
 * everything and detaches the scene from the leaderboard.
 */
using System.Collections.Generic;

public class XLogoManager : JSceneManager {
	private XFadeManager	m_fadeManager;
	private XSpriteLogo		m_spriteLogo;
	
	private List<JScreenObj>	m_screenObjList = new List<JScreenObj>();
	
	//********************************************************************************
	// 生成・破棄
	//********************************************************************************
	public XLogoManager() {
	}

	//********************************************************************************
	// 初期化と更新
	//********************************************************************************
	// 初期化処理
	protected void Start() {
		// Initialized unconditionally here, whereas the title scene initializes only while
		// XGlobal.m_bInitialized is false.
		XGlobal.Initialize();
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
		
		// Added before XSpriteLogo is created, because its fade-in and hold states play these
		// clips by name.
		AudioManager.AddSound( "Sound/ZalnonixLogoBase", false );
		AudioManager.AddSound( "Sound/ZalnonixLogoVoice", false );
		m_fadeManager = new XFadeManager( this );
		m_fadeManager.Create();

		m_spriteLogo = new XSpriteLogo( this );
		m_spriteLogo.Create();
		
		BuildSprites();
	}

	// 更新処理
	protected override void DoUpdate( float deltaTime ) {
		m_fadeManager.Update( deltaTime );
		
		m_spriteLogo.Update( deltaTime );
		
		for ( int i=0; i<m_screenObjList.Count; i++ ) {
			m_screenObjList[i].Update( deltaTime );
		}

		// On the first frame after the logo finishes, while the fade manager reports none, the
		// fade-out and the sign-in are requested. A later frame then sees IsDone and switches
		// scene.
		if ( m_spriteLogo.IsFinished() ) {
			if ( m_fadeManager.IsNone() ) {
				XGlobal.Leaderboard.SilentAuthenticate();
				m_fadeManager.StartFadeOut( 0.0f );
			}
			else if ( m_fadeManager.IsDone() ) {
				// Cleared so that the title scene's fade-in leads to its main menu rather than to
				// stage select.
				XGlobal.m_bShowStageSelect = false;
				UnityEngine.Application.LoadLevel( "Title" );
			}
		}
	}
	
	//破棄時に呼ばれる
	protected void OnDestroy() {
		m_fadeManager.Destroy();
		m_fadeManager = null;
		
		m_spriteLogo.Destroy();
		m_spriteLogo = null;
		
		for ( int i=0; i<m_screenObjList.Count; i++ ) {
			m_screenObjList[i].Destroy();
			m_screenObjList[i] = null;
		}
		m_screenObjList.Clear();
		
		// Detaches so the leaderboard no longer holds this destroyed scene.
		XGlobal.Leaderboard.SetSceneManager( null );
	}
	
	private void BuildSprites() {
		// デバッグ用レターボックスを表示するか否か
		if ( XGlobal.DISPLAY_DEGUB_LETTERBOX && UnityEngine.GameObject.Find( "SpriteManager_DebugLetterBox" ) != null ) {
			JSprite spr0 = new JSprite( this );
			spr0.Create                    ( "SpriteManager_DebugLetterBox" );
			// Builds two translucent strips, each 88 high and as wide as the target screen,
			// centred at y 524 and y -524.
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
}
