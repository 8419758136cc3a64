/*
 * Builds and lays out the in-play HUD, including the pause button, the stage label, the
 * mode-specific level, experience, score, time and life displays, boss life, popups and optional
 * debug buttons. Create places the fixed parts from the viewport edges. ResetHUDForNextStage picks
 * which displays show for the current game mode and loads their values from XGlobal. Update feeds
 * live values in each frame and calls Transform. Transform places the life and level displays
 * relative to others, so their neighbours must be transformed first. The scene manager is cast to
 * XGameManager for stage and boss data, so this class only works under that manager.
 */
using UnityEngine;

/** プレイ中のHUDを管理するクラス */
public class XGameHUDManager
{
	private JSceneManager			m_sceneManagerRef;
	private XControlBar				m_controlBar;			// コントロール用バー
	private JSpriteButton			m_buttonPause;			// ポーズボタン
	private XGameHUDStage			m_hudStage;
	private XGameHUDLevel			m_hudLevel;
	private XGameHUDExp				m_hudExp;
	private XGameHUDScore			m_hudScore;
	private XGameHUDTime			m_hudTime;
	private XGameHUDLife			m_hudLife;
	private XGameHUDBossLife		m_hudBossLife;
	private XGameHUDPopupManager	m_hudPopupManager;
	// DebugButton
	private XRoundButton			m_debugButtonInvincible;
	private XRoundButton			m_debugButtonNextStage;
	private XRoundButton			m_debugButtonIncrExp;
	/// <summary>
	/// Create computes this once from the viewport height, and every top-row element is aligned to
	/// it.
	/// </summary>
	private float					m_hudPosY;			// HUDの縦位置

	/** コンストラクタ */
	public XGameHUDManager(JSceneManager sceneManager)
	{
		m_sceneManagerRef = sceneManager;
	}

	/** 画面下部のバー表示を取得する */
	public XControlBar ControlBar
	{
		get {
			return m_controlBar;
		}
	}

	/** ポーズボタンを取得する */
	public JSpriteButton ButtonPause
	{
		get {
			return m_buttonPause;
		}
	}

	/** スコアのHUDを取得する */
	public XGameHUDScore HUDScore
	{
		get {
			return m_hudScore;
		}
	}

	/** 時間のHUDを取得する */
	public XGameHUDTime HUDTime
	{
		get {
			return m_hudTime;
		}
	}

	/** 作成 */
	public void Create()
	{
		m_controlBar = new XControlBar(m_sceneManagerRef);
		m_controlBar.Create();
		// The control bar and pause button start disabled here, and this class never enables them.
		m_controlBar.SetEnable(false);
		m_buttonPause = new JSpriteButton(m_sceneManagerRef);
		m_buttonPause.Create("SpriteManager_HUDGame");
		m_buttonPause.SetSize(48, 48);
		m_buttonPause.SetUVSize(48, 48);
		m_buttonPause.SetUVPos(896, 1792);
		m_buttonPause.SetAlpha(0.6f);
		// The collision circle is centred on the button with a size argument of 100, well beyond
		// the 48-pixel sprite, so taps near the button also hit it.
		m_buttonPause.AddCollideCircle(new Vector2(0, 0), 100);
		m_buttonPause.SetEnable(false);
		m_hudStage = new XGameHUDStage(m_sceneManagerRef);
		m_hudStage.Create();
		m_hudLevel = new XGameHUDLevel(m_sceneManagerRef);
		m_hudLevel.Create();
		m_hudExp = new XGameHUDExp(m_sceneManagerRef);
		m_hudExp.Create();
		m_hudScore = new XGameHUDScore(m_sceneManagerRef, false);
		m_hudScore.Create();
		m_hudTime = new XGameHUDTime(m_sceneManagerRef, false);
		m_hudTime.Create();
		m_hudLife = new XGameHUDLife(m_sceneManagerRef);
		m_hudLife.Create();
		m_hudBossLife = new XGameHUDBossLife(m_sceneManagerRef);
		m_hudBossLife.Create();
		m_hudPopupManager = new XGameHUDPopupManager(m_sceneManagerRef);
		m_hudPopupManager.Create();
		// HUDの縦位置
		float scaleY = (m_sceneManagerRef.ViewportSize.y - 960.0f) / (181.0f - 5.0f);
		int offsetY = (int)(20.0f * scaleY);
		// For the examples above, hudPosY comes out at maxY-44 and maxY-6. A height of 960 gives
		// maxY-24.
		m_hudPosY = m_sceneManagerRef.ViewportMaxPos.y - 24.0f - offsetY;
		// ポジションの更新
		float leftPos = m_sceneManagerRef.ViewportMinPos.x;
		leftPos += 10;
		m_hudStage.SetPos(leftPos, m_hudPosY);
		float rightPos = m_sceneManagerRef.ViewportMaxPos.x;
		// This backs off half the button width minus 2, which is 22 for an unscaled 48-pixel
		// button, so the button sits near the right edge.
		rightPos -= m_buttonPause.GetScaledSizeX() * 0.5f - 2;
		m_buttonPause.SetPos(rightPos, m_hudPosY);
		// This backs off another 22 for an unscaled button, so the right-side displays anchor just
		// left of the pause button.
		rightPos -= m_buttonPause.GetScaledSizeX() * 0.5f - 2;
		// Score, time and experience share one anchor. ResetHUDForNextStage shows only the one
		// that fits the current mode.
		m_hudScore.SetPos(rightPos, m_hudPosY);
		m_hudTime.SetPos(rightPos, m_hudPosY);
		m_hudExp.SetPos(rightPos, m_hudPosY);
		m_hudPopupManager.SetPos(rightPos, m_hudPosY - 34);
		// Only the vertical position is set here, 40 below the HUD row.
		m_hudBossLife.SetPosY(m_hudPosY - 40);

		// DEBUG用のボタン
		if (JGlobal.DISPLAY_DEBUGBUTTON == true) {
			m_debugButtonInvincible = new XRoundButton(m_sceneManagerRef, XRoundButton.TYPE.SMALL);
			m_debugButtonInvincible.Create("SpriteManager_HUDGame");
			m_debugButtonInvincible.SetUVPos(880, 1968);
			m_debugButtonInvincible.SetDrawLayer(1000);
			m_debugButtonInvincible.SetAlpha(0.2f);
			m_debugButtonInvincible.SetInputDisableDurationAfterClick(0.1f);
			m_debugButtonNextStage = new XRoundButton(m_sceneManagerRef, XRoundButton.TYPE.SMALL);
			m_debugButtonNextStage.Create("SpriteManager_HUDGame");
			m_debugButtonNextStage.SetUVPos(880, 1968);
			m_debugButtonNextStage.SetDrawLayer(1000);
			m_debugButtonNextStage.SetAlpha(0.2f);
			m_debugButtonNextStage.SetInputDisableDurationAfterClick(0.1f);
			m_debugButtonIncrExp = new XRoundButton(m_sceneManagerRef, XRoundButton.TYPE.SMALL);
			m_debugButtonIncrExp.Create("SpriteManager_HUDGame");
			m_debugButtonIncrExp.SetUVPos(880, 1968);
			m_debugButtonIncrExp.SetDrawLayer(1000);
			m_debugButtonIncrExp.SetAlpha(0.2f);
			// Unlike the other two debug buttons, this one has no input pause after a click.
			m_debugButtonIncrExp.SetInputDisableDurationAfterClick(0);
		}
	}

	/** 破棄 */
	public void Destroy()
	{
		m_controlBar.Destroy();
		m_controlBar = null;
		m_buttonPause.Destroy();
		m_buttonPause = null;
		m_hudStage.Destroy();
		m_hudStage = null;
		m_hudLevel.Destroy();
		m_hudLevel = null;
		m_hudExp.Destroy();
		m_hudExp = null;
		m_hudScore.Destroy();
		m_hudScore = null;
		m_hudTime.Destroy();
		m_hudTime = null;
		m_hudLife.Destroy();
		m_hudLife = null;
		m_hudBossLife.Destroy();
		m_hudBossLife = null;
		m_hudPopupManager.Destroy();
		m_hudPopupManager = null;
		// DEBUG用のボタン
		if (JGlobal.DISPLAY_DEBUGBUTTON == true) {
			m_debugButtonInvincible.Destroy();
			m_debugButtonInvincible = null;
			m_debugButtonNextStage.Destroy();
			m_debugButtonNextStage = null;
			m_debugButtonIncrExp.Destroy();
			m_debugButtonIncrExp = null;
		}
	}

	/** 新しいステージ用に初期化する */
	public void ResetHUDForNewStage()
	{
		// This clears values that persist across stages within a run before applying the per-stage
		// setup.
		m_hudPopupManager.Reset();
		m_hudScore.SetScore(0);
		m_hudTime.SetTime(0);

		ResetHUDForNextStage();
	}

	/** 次のステージ用に初期化する */
	public void ResetHUDForNextStage()
	{
		// 現在のエピソードとステージ
		m_hudStage.SetStage(XGlobal.m_episode + 1, XGlobal.m_stage + 1);

		// RPGモードの時とスコアアタックモードの時で表示するHUDの構成を分ける
		m_hudLevel.Show(XGlobal.IsRPGMode());
		m_hudExp.Show(XGlobal.IsRPGMode());
		m_hudScore.Show(XGlobal.IsScoreAttackMode());
		m_hudTime.Show(XGlobal.IsTimeAttackMode());
		// The life display appears in both attack modes, and both load it from XGlobal.m_life.
		m_hudLife.Show(XGlobal.IsScoreAttackMode() || XGlobal.IsTimeAttackMode());
		if (XGlobal.IsScoreAttackMode()) {
			m_hudLife.SetLife(XGlobal.m_life);
		} else if (XGlobal.IsTimeAttackMode()) {
			m_hudLife.SetLife(XGlobal.m_life);
		} else {
			// This branch covers every mode that is neither score attack nor time attack, not only
			// the RPG mode tested above.
			m_hudExp.SetExp(XGlobal.m_statusExp);
			m_hudExp.SetNextExp(XDatabase.GetExpForLevel(XGlobal.m_statusLevel + 1));
			// SetNextExpMax receives true once the level has reached the database maximum.
			m_hudExp.SetNextExpMax(XGlobal.m_statusLevel >= XDatabase.GetMaxLevel());
			m_hudLevel.SetLevel(XGlobal.m_statusLevel);
		}
		// ボスライフ
		XGameManager gameManager = (XGameManager)m_sceneManagerRef;
		if (gameManager.StageInfo.IsBossStage()) {
			// Show is started only when the display is hidden, so consecutive boss stages do not
			// restart it. Hide is likewise started only when it is shown.
			if (m_hudBossLife.IsShown() == false) {
				XBossBase boss = gameManager.BossManager.Boss;
				m_hudBossLife.SetLife(boss.Life, boss.IniLife);
				m_hudBossLife.StartShow();
			}
		} else {
			if (m_hudBossLife.IsShown() == true) {
				m_hudBossLife.StartHide();
			}
		}

		if (JGlobal.DISPLAY_DEBUGBUTTON == true) {
			m_debugButtonInvincible.Show(true);
			m_debugButtonNextStage.Show(true);
			// The experience debug button is shown only in RPG mode.
			m_debugButtonIncrExp.Show(XGlobal.IsRPGMode());
		}

		// Layout is refreshed at once because the stage text and the visible set may have changed
		// widths.
		Transform();
	}

	/** レベルアップ用に表示を更新する */
	public void UpdateForLevelUp()
	{
		m_hudLevel.SetLevel(XGlobal.m_statusLevel);
		m_hudExp.SetNextExp(XDatabase.GetExpForLevel(XGlobal.m_statusLevel + 1));
		m_hudExp.SetNextExpMax(XGlobal.m_statusLevel >= XDatabase.GetMaxLevel());

		Transform();
	}

	/** 更新 */
	public void Update(float deltaTime)
	{
		m_hudStage.Update(deltaTime);
		m_controlBar.Update(deltaTime);
		m_buttonPause.Update(deltaTime);
		m_hudBossLife.Update(deltaTime);
		m_hudPopupManager.Update(deltaTime);
		// Only the displays for the active mode are updated. In the attack modes, life is copied
		// from XGlobal each frame.
		if (XGlobal.IsScoreAttackMode()) {
			m_hudScore.Update(deltaTime);
			m_hudLife.SetLife(XGlobal.m_life);
			m_hudLife.Update(deltaTime);
		} else if (XGlobal.IsTimeAttackMode()) {
			m_hudTime.Update(deltaTime);
			m_hudLife.SetLife(XGlobal.m_life);
			m_hudLife.Update(deltaTime);
		} else {
			// The current experience goes to RollExp every frame, and then the experience and
			// level displays update.
			m_hudExp.RollExp(XGlobal.m_statusExp);
			m_hudExp.Update(deltaTime);
			m_hudLevel.Update(deltaTime);
		}
		// ボスライフ表示
		XGameManager gameManager = (XGameManager)m_sceneManagerRef;
		// Boss life is resynced each frame while on a boss stage, from the boss's current and
		// initial life.
		if (gameManager.StageInfo.IsBossStage()) {
			XBossBase boss = gameManager.BossManager.Boss;
			m_hudBossLife.SetLife(boss.Life, boss.IniLife);
		}

		// Debug Button
		if (JGlobal.DISPLAY_DEBUGBUTTON == true) {
			// Each debug button updates first, so its click state for this frame is current before
			// it is checked.
			m_debugButtonInvincible.Update(deltaTime);
			if (m_debugButtonInvincible.IsClicked() == true) {
				gameManager.Debug_Invincible();
			}
			m_debugButtonNextStage.Update(deltaTime);
			if (m_debugButtonNextStage.IsClicked() == true) {
				gameManager.Debug_ForceStageClear();
			}
			m_debugButtonIncrExp.Update(deltaTime);
			if (m_debugButtonIncrExp.IsClicked() == true) {
				gameManager.Debug_IncreaseExp();
			}
		}
		
		// Layout runs every frame after all values are set, so width-dependent positions follow
		// changing text.
		Transform();
	}

	/** 位置を更新する */
	public void Transform()
	{
		m_buttonPause.Transform();
		m_hudScore.Transform();
		m_hudTime.Transform();
		m_hudBossLife.Transform();
		m_hudPopupManager.Transform();
		m_hudStage.Transform();
		// The stage must be transformed first, because its Transform produces both PosFinal and
		// the display width. Life goes 9 pixels right of the stage text, on the score display's
		// row.
		m_hudLife.SetPos(m_hudStage.PosFinal.x + m_hudStage.GetDisplayWidth() + 9, m_hudScore.PosFinal.y);
		m_hudLife.Transform();
		m_hudExp.Transform();
		// This goes after the experience Transform. Level sits 8 pixels further left than the
		// experience display's width from its position.
		m_hudLevel.SetPos(m_hudExp.PosFinal.x - m_hudExp.GetDisplayWidth() - 8, m_hudExp.PosFinal.y);
		m_hudLevel.Transform();

		// Debug Button
		if (JGlobal.DISPLAY_DEBUGBUTTON == true) {
			// The debug buttons follow the stage label and experience display, so they move with
			// them.
			m_debugButtonInvincible.SetPos(m_hudStage.PosFinal.x + 200, m_hudStage.PosFinal.y);
			m_debugButtonInvincible.Transform();
			m_debugButtonNextStage.SetPos(m_hudStage.PosFinal.x + 40, m_hudStage.PosFinal.y);
			m_debugButtonNextStage.Transform();
			m_debugButtonIncrExp.SetPos(m_hudExp.PosFinal.x - m_hudExp.GetDisplayWidth() + 40, m_hudExp.PosFinal.y);
			m_debugButtonIncrExp.Transform();
		}
	}

	/** ポップアップ情報を追加する */
	public void AddPopup(int value, bool bBonus)
	{
		m_hudPopupManager.AddPopup(value, bBonus);
	}

	/** ハートリングエフェクトを開始する */
	public void StartHeartRingEffect(int heartPosIndex)
	{
		m_hudLife.StartHeartRingEffect(heartPosIndex);
	}
}
