using UnityEngine;
using System.Collections.Generic;

public class XGameManager : JSceneManager {

	public enum STATE {
		NONE = -1,
		FADEIN,
		FADEOUT,
		PLAY,
		GAMEOVER,
		PAUSED,
		LEVELUP,
		UPGRADE,
		EPISODE_CLEAR
	};

	//pointers
	private XFadeManager m_fadeManager;
	private XGameHUDManager m_hudManager;
	private XGameEventManager m_eventManager;

	private XParticleManager m_particleManager;
	private XStoneManager m_stoneManager;
	private XMainChara m_mainChara;
	private XRangManager m_rangManager;
	private XBulletManager m_bulletManager;
	private XEnemyManager m_enemyManager;
	private XBossManager m_bossManager;
	private XGetReady m_getReady;
	private XStageClear m_stageClear;
	private XTutorial m_tutorial;
	
	private JNumberDisplay m_numDispFPS;

	private XEpisodeInfo m_episodeInfoRef;
	private XStageInfo m_stageInfoRef;

	//screen limits
	private float m_screenLimitTop;
	private float m_screenLimitBottom;
	private float m_screenLimitLeft;
	private float m_screenLimitRight;
	
	//others
	private List<JScreenObj> m_screenObjList = new List<JScreenObj>();
	private bool m_bShowLevelUpEvent;
	private int m_stageClearCount;
	
	// camera shake
	private bool m_bCameraShake;
	private float m_cameraShakeTime;
	private float m_cameraShakeDuration;
	private float m_cameraShakeMagnitude;
	private Vector3 m_cameraPos = Vector3.zero;

	//audio
	public int AudioButtonDown {get; set;}
	public int AudioRangThrow {get; set;}
	public int AudioRangCatch {get; set;}
	public int AudioPickGem {get; set;}
	public int AudioBonus {get; set;}
	public int AudioPickHeart {get; set;}
	public int AudioEnemyDamage {get; set;}
	public int AudioEnemyNoDamage {get; set;}
	public int AudioEnemyExplode {get; set;}
	public int AudioBossExplodeA {get; set;}
	public int AudioBossExplodeB {get; set;}
	public int AudioSwooshSmall {get; set;}
	public int AudioSwooshBig {get; set;}
	public int AudioRangAcquired {get; set;}
	public int AudioUnlocked {get; set;}
	public int AudioWeaponUpgrade {get; set;}
	public int AudioGunSmall {get; set;}
	public int AudioGunLarge {get; set;}
	public int AudioLaserCharge {get; set;}
	public int AudioLaserLoop {get; set;}
	public int AudioBubble {get; set;}
	public int AudioBubblePop {get; set;}
	public int AudioArmAttack {get; set;}
	public int AudioArmRetreat {get; set;}
	public int AudioShootBullet {get; set;}
	public int AudioShootLaser {get; set;}
	public int AudioSpawn {get; set;}
	public int AudioWing {get; set;}
	public int AudioRoar {get; set;}
	public int AudioFall {get; set;}
	public int AudioFallLong {get; set;}
	public int AudioHeroDeath {get; set;}
	public int AudioHeroDamage {get; set;}
	public int AudioExtendNeedle {get; set;}
	public int AudioTuskTouch {get; set;}
	public int AudioRobotWalk0 {get; set;}
	public int AudioRobotWalk1 {get; set;}
	public int AudioFlamethrower {get; set;}
	public int AudioVoiceOuch {get; set;}
	public int AudioVoiceWarning {get; set;}
	public int AudioVoiceGetReady {get; set;}

	#region GET - SET Functions

	public XGameHUDManager GameHUDManager {
		get {return m_hudManager;}
	}

	public XGameEventManager GameEventManager {
		get {return m_eventManager;}
	}

	public XParticleManager ParticleManager {
		get {return m_particleManager;}
	}

	public XStoneManager StoneManager {
		get {return m_stoneManager;}
	}

	public XMainChara MainChara {
		get {return m_mainChara;}
	}
	
	public XRangManager RangManager {
		get {return m_rangManager;}
	}
	
	public XBulletManager BulletManager {
		get {return m_bulletManager;}
	}

	public XEnemyManager EnemyManager {
		get {return m_enemyManager;}
	}	
	
	public XBossManager BossManager {
		get {return m_bossManager;}
	}

	public XEpisodeInfo EpisodeInfo {
		get {return m_episodeInfoRef;}
	}

	public XStageInfo StageInfo {
		get {return m_stageInfoRef;}
	}

	public float ScreenLimitTop {
		get {return m_screenLimitTop;}
	}
	
	public float ScreenLimitBottom {
		get {return m_screenLimitBottom;}
	}
	
	public float ScreenLimitLeft {
		get {return m_screenLimitLeft;}
	}
	
	public float ScreenLimitRight {
		get {return m_screenLimitRight;}
	}
	
	public int StageClearCount {
		get {return m_stageClearCount;}
	}

	#endregion

	#region Init

	protected void Start() {
		// Check whether XGlobal has been initialized. If not, initialize it
		// This is useful when testing game stages directly in Unity
		if(!XGlobal.m_bInitialized) {
			XGlobal.Initialize();
		}

		// Set game manager instance on leaderboard
		XGlobal.Leaderboard.SetSceneManager(this);

		// Enable/disable debug letterboxes and/or grid
		if(!XGlobal.DISPLAY_DEGUB_LETTERBOX && GameObject.Find("SpriteManager_DebugLetterBox") != null) {
			GameObject.Find("SpriteManager_DebugLetterBox").renderer.enabled = false;
		}
		if(!XGlobal.DISPLAY_DEBUG_GRID && GameObject.Find("SpriteManager_DebugGrid") != null) {
			GameObject.Find("SpriteManager_DebugGrid").renderer.enabled = false;
		}

		base.Start();

		// game-specifics
		m_cameraPos = Camera.main.transform.position;
		m_screenLimitTop = 618f;
		m_screenLimitBottom = -618f;
		m_screenLimitLeft = -370f;
		m_screenLimitRight = 370f;

		// initialize audio
		AudioManager.MuteSound(!XGlobal.m_bSoundOn);
		AudioManager.MuteMusic(!XGlobal.m_bMusicOn);

		AudioManager.AddMusic("Music/Game", true);
		AudioManager.AddMusic("Music/Boss", true);

		AudioButtonDown = AudioManager.AddSound("Sound/ButtonDown", false);
		AudioRangThrow = AudioManager.AddSound("Sound/RangThrow", false);
		AudioRangCatch = AudioManager.AddSound("Sound/RangCatch", false);
		AudioPickGem = AudioManager.AddSound("Sound/PickGem", false);
		AudioBonus = AudioManager.AddSound("Sound/Bonus", false);
		AudioPickHeart = AudioManager.AddSound("Sound/PickHeart", false);
		AudioEnemyDamage = AudioManager.AddSound("Sound/EnemyDamage", false);
		AudioEnemyNoDamage = AudioManager.AddSound("Sound/EnemyNoDamage", false);
		AudioEnemyExplode = AudioManager.AddSound("Sound/EnemyExplode", false);
		AudioBossExplodeA = AudioManager.AddSound("Sound/BossExplodeA", false);
		AudioBossExplodeB = AudioManager.AddSound("Sound/BossExplodeB", false);
		AudioSwooshSmall = AudioManager.AddSound("Sound/SwooshSmall", false);
		AudioSwooshBig = AudioManager.AddSound("Sound/SwooshBig", false);
		AudioRangAcquired = AudioManager.AddSound("Sound/RangAcquired", false);
		AudioUnlocked = AudioManager.AddSound("Sound/Unlocked", false);
		AudioWeaponUpgrade = AudioManager.AddSound("Sound/WeaponUpgrade", false);
		AudioGunSmall = AudioManager.AddSound("Sound/GunSmall", false);
		AudioGunLarge = AudioManager.AddSound("Sound/GunLarge", false);
		AudioLaserCharge = AudioManager.AddSound("Sound/LaserCharge", false);
		AudioLaserLoop = AudioManager.AddSound("Sound/LaserLoop", true);
		AudioBubble = AudioManager.AddSound("Sound/Bubble", false);
		AudioBubblePop = AudioManager.AddSound("Sound/BubblePop", false);
		AudioArmAttack = AudioManager.AddSound("Sound/ArmAttack", false);
		AudioArmRetreat = AudioManager.AddSound("Sound/ArmRetreat", true);
		AudioShootBullet = AudioManager.AddSound("Sound/ShootBullet", false);
		AudioShootLaser = AudioManager.AddSound("Sound/ShootLaser", false);
		AudioSpawn = AudioManager.AddSound("Sound/Spawn", false);
		AudioWing = AudioManager.AddSound("Sound/Wing", false);
		AudioRoar = AudioManager.AddSound("Sound/Roar", false);
		AudioFall = AudioManager.AddSound("Sound/Fall", false);
		AudioFallLong = AudioManager.AddSound("Sound/FallLong", false);
		AudioHeroDeath = AudioManager.AddSound("Sound/HeroDeath", false);
		AudioHeroDamage = AudioManager.AddSound("Sound/HeroDamage", false);
		AudioExtendNeedle = AudioManager.AddSound("Sound/ExtendNeedle", false);
		AudioTuskTouch = AudioManager.AddSound("Sound/TuskTouch", false);
		AudioRobotWalk0 = AudioManager.AddSound("Sound/RobotWalk0", false);
		AudioRobotWalk1 = AudioManager.AddSound("Sound/RobotWalk1", false);
		AudioFlamethrower = AudioManager.AddSound("Sound/Flamethrower", false);
		AudioVoiceOuch = AudioManager.AddSound("Sound/VoiceOuch", false);
		AudioVoiceWarning = AudioManager.AddSound("Sound/VoiceWarning", false);
		AudioVoiceGetReady = AudioManager.AddSound("Sound/VoiceGetReady", false);
		AudioManager.AddSound("Sound/VoiceEpisodeComplete", false);
		AudioManager.AddSound("Sound/VoiceTimeComplete", false);
		AudioManager.AddSound("Sound/VoiceScoreComplete", false);
		AudioManager.AddSound("Sound/VoiceLevelUp", false);
		AudioManager.AddSound("Sound/VoiceGameOver", false);
		AudioManager.AddSound("Sound/VoiceStageFailed", false);
		AudioManager.AddSound("Sound/VoiceCongrats", false);
		AudioManager.AddSound("Sound/GameOver", false);
		AudioManager.AddSound("Sound/LevelUp", false);
		AudioManager.AddSound("Sound/LevelUpBack", false);
		AudioManager.AddSound("Sound/EpisodeComplete", false);
		AudioManager.AddSound("Sound/Congrats", false);

		//create managers and objects
		//base manager
		m_fadeManager = new XFadeManager(this);
		m_fadeManager.Create();

		//game managers
		m_hudManager = new XGameHUDManager(this);
		m_hudManager.Create();
		m_eventManager = new XGameEventManager(this);
		m_eventManager.Create();
		
		//game objects
		m_particleManager = new XParticleManager(this);
		m_particleManager.Create();
		m_rangManager = new XRangManager(this);
		m_rangManager.Create();
		m_mainChara = new XMainChara(this);
		m_mainChara.Create();
		m_stoneManager = new XStoneManager(this);
		m_stoneManager.Create();
		m_bulletManager = new XBulletManager(this);
		m_bulletManager.Create();
		m_getReady = new XGetReady(this);
		m_getReady.Create();

		//event
		m_stageClear = new XStageClear(this);
		m_stageClear.Create();

		//tutorial
		if(XGlobal.m_bShowTutorial) {
			// Show tutorial
			m_tutorial = new XTutorial(this);
			m_tutorial.Create();
		}
		else {
			m_tutorial = null;
			
			// Disable tutorial sprites if not showing tutorial
			if(GameObject.Find("SpriteManager_Tutorial") != null) {
				GameObject.Find("SpriteManager_Tutorial").renderer.enabled = false;
			}
		}

		//create enemy managers
		m_enemyManager = new XEnemyManager(this);
		m_bossManager = new XBossManager(this);

		//build sprites
		BuildSprites();
		//load background
		LoadBackground(XGlobal.m_episode);

		//sort sprite managers
		JSprite.SortDrawingOrder("SpriteManager_HUDGame");

		//initialize variables
		ResetForNewStage();

		//set state
		SetState((int)STATE.FADEIN);
	}

	// Update is called once per frame
	protected override void DoUpdate(float deltaTime) {
		//update event manager now since we can receive input while fading out or game is paused
		m_eventManager.Update(deltaTime);

		//regular update
		m_fadeManager.Update(deltaTime);
		m_hudManager.Update(deltaTime);

		int i;
		for(i = 0 ; i < m_screenObjList.Count ; i++) {
			m_screenObjList[i].Update(deltaTime);
		}

		//update camera shake
		UpdateCameraShake(deltaTime);

		// Enable control bar only while playing and the character has control
		bool bEnableControlBar = (m_state == (int)STATE.PLAY  &&  m_mainChara.State == (int)XMainChara.STATE.NORMAL);
		m_hudManager.ControlBar.SetEnable(bEnableControlBar);

		// update FPS display
		if(JGlobal.DISPLAY_FPS) {
			m_numDispFPS.SetNumber(FPS);
			m_numDispFPS.Transform();
		}
	}

	protected void OnDestroy() {
		//destroy base manager
		m_fadeManager.Destroy();
		m_fadeManager = null;

		//destroy game managers
		m_hudManager.Destroy();
		m_hudManager = null;
		m_eventManager.Destroy();
		m_eventManager = null;

		//destroy game objects
		m_particleManager.Destroy();
		m_particleManager = null;
		m_stoneManager.Destroy();
		m_stoneManager = null;
		m_mainChara.Destroy();
		m_mainChara = null;
		m_rangManager.Destroy();
		m_rangManager = null;
		m_enemyManager.Destroy();
		m_enemyManager = null;
		m_bossManager.Destroy();
		m_bossManager = null;
		m_bulletManager.Destroy();
		m_bulletManager = null;
		m_getReady.Destroy();
		m_getReady = null;

		//destroy event
		m_stageClear.Destroy();
		m_stageClear = null;

		//destroy tutorial
		if(m_tutorial != null) {
			m_tutorial.Destroy();
			m_tutorial = null;
		}

		//destroy debug
		if(m_numDispFPS != null) {
			m_numDispFPS.Destroy();
			m_numDispFPS = null;
		}

		int i = 0;		
		for(i = 0 ; i < m_screenObjList.Count ; i++) {
			m_screenObjList[i].Destroy();
			m_screenObjList[i] = null;
		}
		m_screenObjList.Clear();

		m_episodeInfoRef = null;
		m_stageInfoRef = null;

		// Remove scene manager instance from leaderboard
		XGlobal.Leaderboard.SetSceneManager(null);
	}

	#endregion

	#region Utility Functions

	/// <summary>
	/// Reset this instance in preparation for a new episode. Called from beginning of game.
	/// </summary>
	public void ResetForNewStage() {
		if(XGlobal.IsScoreAttackMode() || XGlobal.IsTimeAttackMode()) {
			// Reset stage number and life for Score Attack and Time Attack modes
			XGlobal.m_stage = 0;
			XGlobal.m_life = 3;
		}
		else {
			// Set life to 1 for Classic mode
			XGlobal.m_life = 1;
		}

		m_stageClearCount = 0;

		//reset variables
		m_episodeInfoRef = XDatabase.GetEpisodeInfo(XGlobal.m_episode);
		m_stageInfoRef = XDatabase.GetStageInfo(XGlobal.m_episode, XGlobal.m_stage);

		BuildEnemies();

		//reset main character
		m_mainChara.ResetForNewStage();

		//reset HUDs
		m_hudManager.ResetHUDForNewStage();

		//reset objects
		m_particleManager.Reset();
		m_stoneManager.Reset();
		m_bulletManager.Reset();
		m_stageClear.Reset();
		if(m_tutorial != null) {
			m_tutorial.Start();
		}
		else {
			m_getReady.Start();
		}
		
		// play music
		PlayGameMusic();
	}
	
	/// <summary>
	/// Reset this instance for next stage in the episode.
	/// </summary>
	private void _ResetForNextStage() {
		// Increase stage clear count for this episode
		m_stageClearCount++;

		//reset variables
		m_stageInfoRef = XDatabase.GetStageInfo(XGlobal.m_episode, XGlobal.m_stage);
		
		BuildEnemies();
		
		//reset HUDs
		m_hudManager.ResetHUDForNextStage();
		
		//reset objects
		m_stageClear.Reset();
		
		m_getReady.Start();
		
		// play music
		PlayGameMusic();
	}
	
	public void ShowLevelUpEvent() {
		m_bShowLevelUpEvent = true;
	}

	public void StartCameraShake(float duration, float magnitude) {
		m_bCameraShake = true;
		m_cameraShakeTime = 0f;
		m_cameraShakeDuration = duration;
		m_cameraShakeMagnitude = magnitude;
	}

	#endregion

	#region Debug Utility Functions

	public void Debug_Invincible() {
		// Main character - Set invincibility timer to 1 day
		m_mainChara.SetInvincibileTimer(JGlobal.SECONDS_IN_DAY);
	}

	public void Debug_ForceStageClear() {
		if(m_mainChara.State == (int)XMainChara.STATE.NORMAL  &&  m_stageClear.State == (int)XStageClear.STATE.HIDDEN) {
			m_stageClear.SetState((int)XStageClear.STATE.END, true);
		}
	}

	public void Debug_IncreaseExp() {
		if(XGlobal.IsRPGMode()) {
			// Increase experience points by 200 to 300
			int expIncreated = JTools.RandomI(200,300);
			XGlobal.m_statusExp = JTools.MinI(XGlobal.m_statusExp+expIncreated, 999999999);
			GameHUDManager.AddPopup(expIncreated, false);
			
			// Process level up if needed
			MainChara.ProcessLevelUp();
		}
	}

	#endregion

	#region Private Functions

	//build enemies
	private void BuildEnemies() {
		//destroy enemies
		m_enemyManager.Destroy();
		//rebuild enemies
		m_enemyManager.Create(false);

		//destroy bosses
		m_bossManager.Destroy();
		//rebuild bosses
		m_bossManager.Create();

		//damageable object for main chara
		m_mainChara.ResetCollideCheckObjList();
		m_mainChara.AddToCollideCheckObjList(m_bossManager.Boss);
		m_mainChara.AddToCollideCheckObjList<XBullet>(m_bossManager.BulletRefList);
		m_mainChara.AddToCollideCheckObjList<XEnemyBase>(m_enemyManager.EnemyList);
		m_mainChara.AddToCollideCheckObjList(m_enemyManager.EnemyCrab);
		m_mainChara.AddToCollideCheckObjList<XBulletDrop>(m_bulletManager.DropList);
		m_mainChara.AddToCollideCheckObjList<XBulletLaser>(m_bulletManager.LaserList);
		m_mainChara.AddToCollideCheckObjList<XBulletSmall>(m_bulletManager.SmallFrontList);
		m_mainChara.AddToCollideCheckObjList<XBulletTrail>(m_bulletManager.TrailList);
		m_mainChara.AddToCollideCheckObjList<XBulletFireball>(m_bulletManager.FireballList);

		//damageable object for rang
		m_rangManager.ResetCollideCheckObjList();
		m_rangManager.AddToCollideCheckObjList(m_bossManager.Boss);
		m_rangManager.AddToCollideCheckObjList<XEnemyBase>(m_enemyManager.EnemyList);
		m_rangManager.AddToCollideCheckObjList(m_enemyManager.EnemyCrab);
		
		//sort sprite managers
		JSprite.SortDrawingOrder("SpriteManager_GameChara");
		JSprite.SortDrawingOrder("SpriteManager_GameCharaHit");
	}

	//init other variables
	private void BuildSprites() {
		JSprite lSp;

		//background
		lSp = new JSprite(this);
		lSp.Create("SpriteManager_Background");
		lSp.SetSize(TARGET_SCREEN_X, TARGET_SCREEN_Y_MAX);
		lSp.SetPos(0, 0);
		lSp.Transform();
		m_screenObjList.Add(lSp);

		//debug
		if(JGlobal.DISPLAY_FPS) {
			m_numDispFPS = new JNumberDisplay(this);
			m_numDispFPS.Create("SpriteManager_HUDGame", "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789.,:-+/*%()!?", new JIntVector2(512,992), new JIntVector2(72,512), new JIntVector2(3,16));
			m_numDispFPS.SetDrawLayerOffset(5000);
			m_numDispFPS.SetNumDigits(2);
			m_numDispFPS.SetShowZero(true);
			m_numDispFPS.SetSpacing(-0.2f);
			m_numDispFPS.SetAlignH(JScreenObj.HALIGN.LEFT);
			m_numDispFPS.SetPos(ViewportSize.x * -0.5f, -460);
			m_numDispFPS.Show(true);
			m_numDispFPS.Transform();
		}

		if(XGlobal.DISPLAY_DEGUB_LETTERBOX && GameObject.Find("SpriteManager_DebugLetterBox") != null) {
			//debug letter box 1
			lSp = new JSprite(this);
			lSp.Create("SpriteManager_DebugLetterBox");
			lSp.SetSize(TARGET_SCREEN_X, 88f);
			lSp.SetPos(0, 524f);
			lSp.SetAlpha(0.5f);
			lSp.Transform();
			m_screenObjList.Add(lSp);
			//debug letter box 2
			lSp = new JSprite(this);
			lSp.Create("SpriteManager_DebugLetterBox");
			lSp.SetSize(TARGET_SCREEN_X, 88f);
			lSp.SetPos(0, -524f);
			lSp.SetAlpha(0.5f);
			lSp.Transform();
			m_screenObjList.Add(lSp);
		}
		if(XGlobal.DISPLAY_DEBUG_GRID && GameObject.Find("SpriteManager_DebugGrid") != null) {
			//debug grid
			lSp = new JSprite(this);
			lSp.Create("SpriteManager_DebugGrid");
			lSp.SetSize(TARGET_SCREEN_X, TARGET_SCREEN_Y_MAX);
			lSp.SetPos(0, 0);
			lSp.SetAlpha(0.75f);
			lSp.Transform();
			m_screenObjList.Add(lSp);
		}
	}

	//load background
	private void LoadBackground(int episode) {
		GameObject backObj = GameObject.Find("SpriteManager_Background");
		string ff = string.Format("Material/MatBack{0:D2}", episode+1);
		JTools.Log("Material name = " + ff);
		Material mm = Resources.Load(ff) as Material;
		if(mm != null) {
			backObj.renderer.material = mm;
			JTools.Log("Background Material changed!");
		}
	}

	//play game music
	private void PlayGameMusic() {
		if(m_stageInfoRef.IsBossStage()) {
			AudioManager.PlayMusic("Music/Boss");
		}
		else {
			AudioManager.PlayMusic("Music/Game");
		}
	}

	#endregion

	#region Update Functions

	private void UpdateCameraShake(float deltaTime) {
		if(m_bCameraShake) {
			m_cameraShakeTime += deltaTime;
			float progress = m_cameraShakeTime / m_cameraShakeDuration;
			float offset = JTools.InterpolateSin(m_cameraShakeMagnitude, 0, progress);
			float shakeY = Mathf.Sin(m_cameraShakeTime/0.13333333f * (JConst.F_PI * 2f)) * offset * -1;
			Camera.main.transform.position = new Vector3(m_cameraPos.x, m_cameraPos.y + shakeY, m_cameraPos.z);

			if(progress >= 1.0f) {
				Camera.main.transform.position = m_cameraPos;
				m_bCameraShake = false;
			}
		}
	}

	#endregion
	
	#region Event Handlers

	protected override void StateEnter() {
		if( m_state == (int)STATE.FADEIN ) 	{StateEnter_FadeIn();	}
		else if( m_state == (int)STATE.FADEOUT ) 	{StateEnter_FadeOut();	}
		else if( m_state == (int)STATE.PLAY ) 	{StateEnter_Play();	}
		else if( m_state == (int)STATE.GAMEOVER ) 	{StateEnter_GameOver();	}
		else if( m_state == (int)STATE.PAUSED ) 	{StateEnter_Paused();	}
		else if( m_state == (int)STATE.LEVELUP ) 	{StateEnter_LevelUp();	}
		else if( m_state == (int)STATE.UPGRADE ) 	{StateEnter_Upgrade();	}
		else if( m_state == (int)STATE.EPISODE_CLEAR ) 	{StateEnter_EpisodeClear();	}
	}

	protected override void StateExit() {
		if( m_state == (int)STATE.FADEIN ) 	{StateExit_FadeIn();	}
		else if( m_state == (int)STATE.FADEOUT ) 	{StateExit_FadeOut();	}
		else if( m_state == (int)STATE.PLAY ) 	{StateExit_Play();	}
		else if( m_state == (int)STATE.GAMEOVER ) 	{StateExit_GameOver();	}
		else if( m_state == (int)STATE.PAUSED ) 	{StateExit_Paused();	}
		else if( m_state == (int)STATE.LEVELUP ) 	{StateExit_LevelUp();	}
		else if( m_state == (int)STATE.UPGRADE ) 	{StateExit_Upgrade();	}
		else if( m_state == (int)STATE.EPISODE_CLEAR ) 	{StateExit_EpisodeClear();	}
	}

	protected override void StateUpdate(float deltaTime) {
		if( m_state == (int)STATE.FADEIN ) 	{StateUpdate_FadeIn(deltaTime);	}
		else if( m_state == (int)STATE.FADEOUT ) 	{StateUpdate_FadeOut(deltaTime);	}
		else if( m_state == (int)STATE.PLAY ) 	{StateUpdate_Play(deltaTime);	}
		else if( m_state == (int)STATE.GAMEOVER ) 	{StateUpdate_GameOver(deltaTime);	}
		else if( m_state == (int)STATE.PAUSED ) 	{StateUpdate_Paused(deltaTime);	}
		else if( m_state == (int)STATE.LEVELUP ) 	{StateUpdate_LevelUp(deltaTime);	}
		else if( m_state == (int)STATE.UPGRADE ) 	{StateUpdate_Upgrade(deltaTime);	}
		else if( m_state == (int)STATE.EPISODE_CLEAR ) 	{StateUpdate_EpisodeClear(deltaTime);	}
	}
	
	#endregion

	#region STATE - FADEIN

	void StateEnter_FadeIn() {
		// Fade in for 0.3 seconds
		m_fadeManager.StartFadeIn(0.3f);
	}

	void StateExit_FadeIn() {
		// nothing to do
	}

	void StateUpdate_FadeIn(float deltaTime) {
		if(m_fadeManager.IsDone()) {
			// Set state to PLAY
			SetState((int)STATE.PLAY);
		}
	}

	#endregion

	#region STATE - FADEOUT

	void StateEnter_FadeOut() {
		// Fade out immediately
		m_fadeManager.StartFadeOut(0.0f);

		// Fade out music and sound - This is configurable
		AudioManager.FadeOutMusic(0.5f);
		AudioManager.FadeOutAllSounds(0.5f);
	}

	void StateExit_FadeOut() {
		// nothing to do
	}

	void StateUpdate_FadeOut(float deltaTime) {
		// Wait until fading out is done and then go back to title
		//  Audio needs to be done fading out as well
		if(m_fadeManager.IsDone()  &&  AudioManager.MusicStopped()  &&  AudioManager.AllSoundStopped()) {
			// Save game progress
			XGlobal.SaveProgress();
			
			// Submit score or exp if user is logged into Game Center or Google Play
			// This is done here since either GAMEOVER or EPISODE_CLEAR state can return
			// back to title screen
			
			// Submit Status EXP to Leaderboard above all others
			if(XGlobal.IsRPGMode()) {
				XGlobal.Leaderboard.SetSubmitExp(XGlobal.m_statusExp);
			}
			
			// Process Leaderboard submits if authenticated
			if(XGlobal.Leaderboard.IsAuthenticated()) {
				// Report all score and exp totals
				XGlobal.Leaderboard.ProcessSubmit();
			}
			
			// Return to title
			XGlobal.m_bShowStageSelect = true;
			Application.LoadLevel("Title");
		}
	}

	#endregion

	#region STATE - PLAY

	void StateEnter_Play() {
		// Start timer
		m_hudManager.HUDTime.StartTimer();

		//enable pause button
		m_hudManager.ButtonPause.SetEnable(true);

		// Enable get ready and stage clear sprites
		m_getReady.SetAlpha(1.0f);
		m_stageClear.SetAlpha(1.0f);
	}

	void StateExit_Play() {
		// disable pause button
		m_hudManager.ButtonPause.SetEnable(false);

		// Disable get ready and stage clear sprites
		m_getReady.SetAlpha(0.1f);
		m_stageClear.SetAlpha(0.1f);
	}

	void StateUpdate_Play(float deltaTime) {
		//update objects
		m_getReady.Update(deltaTime);
		m_stageClear.Update(deltaTime);
		m_particleManager.Update(deltaTime);
		m_stoneManager.Update(deltaTime);
		m_bulletManager.Update(deltaTime);

		//update enemies and bosses when get ready event is over
		if(m_getReady.State == (int)XGetReady.STATE.HIDDEN  &&  m_tutorial == null) {
			m_bossManager.Update(deltaTime);
			m_enemyManager.Update(deltaTime);
		}

		//update main chara and rang
		m_mainChara.Update(deltaTime);
		m_rangManager.Update(deltaTime);

		//update tutorial
		if(m_tutorial != null) {
			m_tutorial.Update(deltaTime);

			//tutorial finished
			if(m_tutorial.State == (int)XTutorial.STATE.HIDDEN) {
				m_tutorial.Destroy();
				m_tutorial = null;
				m_getReady.Start();

				XGlobal.m_bShowTutorial = false;
			}
		}

		//check for event
		if(m_bShowLevelUpEvent) {
			m_bShowLevelUpEvent = false;
			SetState((int)STATE.LEVELUP);
		}
		//go to game over
		else if(m_mainChara.State == (int)XMainChara.STATE.DEAD) {
			SetState((int)STATE.GAMEOVER);
		}
		//go to pause
		else if(m_hudManager.ButtonPause.IsClicked()  ||  Input.GetKeyDown(KeyCode.Escape)) {
			SetState((int)STATE.PAUSED);
		}
		//main chara normal, no event playing process game
		else if(m_mainChara.State == (int)XMainChara.STATE.NORMAL) {
			//check for stage clear when playing everything normally
			if(m_stageClear.State == (int)XStageClear.STATE.HIDDEN) {
				if(m_bossManager.IsHidden() && m_enemyManager.AllHidden  &&  m_stoneManager.AllHidden)  {
					m_stageClear.Start();
				}
			}
			//check if stage clear event done
			else if(m_stageClear.State == (int)XStageClear.STATE.END) {
				//go to next stage
				XGlobal.m_stage ++;

				//beat last stage
				if(XGlobal.m_stage >= 12) {
					SetState((int)STATE.EPISODE_CLEAR);
				}
				//next stage
				else {
					//save stage cleared
					if(XGlobal.m_stageUnlocked[XGlobal.m_episode] < XGlobal.m_stage) {
						XGlobal.m_stageUnlocked[XGlobal.m_episode] = XGlobal.m_stage;
					}
					
					//update variables
					_ResetForNextStage();						
				}
			}
		}

		/////////////////////
		//debug key
		/////////////////////
		if(JGlobal.ENABLE_DEBUGKEY) {
			// Camera shake with key 'S'
			if(Input.GetKeyDown(KeyCode.S)) {
				StartCameraShake(6f, 16);
			}
			//damage main chara with key 'D'
			if(Input.GetKeyDown(KeyCode.D)) {
				m_mainChara.ProcessHit(m_mainChara);
			}
			//kill boss chara with key 'K'
			if(Input.GetKeyDown(KeyCode.K) && m_bossManager.Boss != null) {
				m_bossManager.Boss.Kill();
			}
			//level up with key 'L'
			if(Input.GetKeyDown(KeyCode.L)) {
				XGlobal.m_statPoints = JTools.MinI(XGlobal.m_statPoints+1, 3);
				ShowLevelUpEvent();
			}
			//invincible with key 'I'
			if(Input.GetKeyDown(KeyCode.I)) {
				Debug_Invincible();
			}
			//reset stage with 'R'
			if(Input.GetKeyDown(KeyCode.R) && m_mainChara.State == (int)XMainChara.STATE.NORMAL) {
				ResetForNewStage();
			}
			//key 'N' - Go to next stage
			if(Input.GetKeyDown(KeyCode.N)) {
				Debug_ForceStageClear();
			}
			//keypad plus increases experience
			if(Input.GetKeyDown(KeyCode.KeypadPlus)) {
				Debug_IncreaseExp();
			}
		}
	}

	#endregion

	#region STATE - GAMEOVER

	void StateEnter_GameOver() {
		AudioManager.FadeOutMusic(0.5f);
		AudioManager.FadeOutAllSounds(0.5f);

		// Stop timer
		m_hudManager.HUDTime.StopTimer();

		// Start GameOver event
		m_eventManager.GameEventGameOver.Start(XGlobal.m_episode);
	}

	void StateExit_GameOver() {
		// nothing to do
	}

	void StateUpdate_GameOver(float deltaTime) {
		// Wait for user to select between Retry or Give Up - 2 options
		if(m_eventManager.GameEventGameOver.State == (int)XGameEventGameOver.STATE.HIDDEN) {
			// Retry the game again
			if(m_eventManager.GameEventGameOver.Result == XGameEventGameOver.RESULT.RETRY) {
				XGlobal.SaveProgress();
				SetState((int)STATE.PLAY);
			}
			// Back to Title
			else {
				SetState((int)STATE.FADEOUT);
			}
		}
	}

	#endregion

	#region STATE - PAUSED

	void StateEnter_Paused() {
		// Stop timer
		m_hudManager.HUDTime.StopTimer();

		// Start paused event
		m_eventManager.GameEventPaused.Start();
	}

	void StateExit_Paused() {
		// nothing to do
	}

	void StateUpdate_Paused(float deltaTime) {
		// Wait for user to select between Resume and Give Up - 2 options
		if(m_eventManager.GameEventPaused.State == (int)XGameEventPaused.STATE.HIDDEN) {
			// Resume the game
			if(m_eventManager.GameEventPaused.Result == XGameEventPaused.RESULT.RESUME) {
				SetState((int)STATE.PLAY);
			}
			// Go back to title screen
			else {
				SetState((int)STATE.FADEOUT);
			}
		}
	}

	#endregion

	#region STATE - LEVELUP

	void StateEnter_LevelUp() {
		m_eventManager.GameEventLevelUp.Start();
	}

	void StateExit_LevelUp() {
	}

	void StateUpdate_LevelUp(float deltaTime) {
		//wait until event is done
		if(m_eventManager.GameEventLevelUp.State == (int)XGameEventLevelUp.STATE.HIDDEN) {
			//update HUD
			m_hudManager.UpdateForLevelUp();
			//go to weapon upgrade
			SetState((int)STATE.UPGRADE);
		}
	}

	#endregion

	#region STATE - UPGRADE

	void StateEnter_Upgrade() {
		m_eventManager.GameEventWeaponUpgrade.Start();
	}
	
	void StateExit_Upgrade() {
	}
	
	void StateUpdate_Upgrade(float deltaTime) {
		//wait until event is done
		if(m_eventManager.GameEventWeaponUpgrade.State == (int)XGameEventWeaponUpgrade.STATE.HIDDEN) {
			//back to play state
			SetState((int)STATE.PLAY);
		}
	}
	
	#endregion

	#region STATE - EPISODE_CLEAR

	void StateEnter_EpisodeClear() {
		AudioManager.FadeOutMusic(0.5f);
		AudioManager.FadeOutAllSounds(0.5f);

		// Stop timer
		m_hudManager.HUDTime.StopTimer();

		m_eventManager.GameEventEpisodeClear.Start(XGlobal.m_episode);
	}

	void StateExit_EpisodeClear() {

	}

	void StateUpdate_EpisodeClear(float deltaTime) {
		//wait until event is done
		if(m_eventManager.GameEventEpisodeClear.State == (int)XGameEventEpisodeClear.STATE.HIDDEN) {
			SetState((int)STATE.FADEOUT);
		}
	}

	#endregion
}
