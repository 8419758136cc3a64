/*
 * Owns the five in-game event objects: level up, weapon upgrade, pause, game over and episode
 * clear. It creates them together, updates them each frame in a fixed order and destroys them
 * together. Callers reach each event through its read-only property, which returns null before
 * Create and after Destroy.
 */
using UnityEngine;

public class XGameEventManager
{
	// 参照
	private JSceneManager			m_sceneManagerRef;

	private XGameEventLevelUp		m_eventLevelUp;
	private XGameEventWeaponUpgrade	m_eventUpgrade;
	private XGameEventPaused		m_eventPaused;
	private XGameEventGameOver		m_eventGameOver;
	private XGameEventEpisodeClear	m_eventEpisdoeClear;

	/** コンストラクタ */
	public XGameEventManager(JSceneManager sceneManager)
	{
		m_sceneManagerRef = sceneManager;
	}

	/** レベルアップイベントを取得する */
	public XGameEventLevelUp GameEventLevelUp
	{
		get { return m_eventLevelUp; }
	}

	/** アップグレードイベントを取得する */
	public XGameEventWeaponUpgrade GameEventWeaponUpgrade
	{
		get { return m_eventUpgrade; }
	}

	/** ポーズイベントを取得する */
	public XGameEventPaused GameEventPaused
	{
		get { return m_eventPaused; }
	}

	/** ゲームオーバーイベントを取得する */
	public XGameEventGameOver GameEventGameOver
	{
		get { return m_eventGameOver; }
	}

	/** エピソードクリアイベントを取得する */
	public XGameEventEpisodeClear GameEventEpisodeClear
	{
		get { return m_eventEpisdoeClear; }
	}

	/** 作成する */
	public void Create()
	{
		// Every event receives the same scene manager reference that was given to this manager's
		// constructor.
		m_eventLevelUp = new XGameEventLevelUp(m_sceneManagerRef);
		m_eventLevelUp.Create();
		m_eventUpgrade = new XGameEventWeaponUpgrade(m_sceneManagerRef);
		m_eventUpgrade.Create();
		m_eventPaused = new XGameEventPaused(m_sceneManagerRef);
		m_eventPaused.Create();
		m_eventGameOver = new XGameEventGameOver(m_sceneManagerRef);
		m_eventGameOver.Create();
		m_eventEpisdoeClear = new XGameEventEpisodeClear(m_sceneManagerRef);
		m_eventEpisdoeClear.Create();
	}

	/** 破棄する */
	public void Destroy()
	{
		// Create must have run first, since each event is used without a null check.
		m_eventLevelUp.Destroy();
		m_eventLevelUp = null;
		m_eventUpgrade.Destroy();
		m_eventUpgrade = null;
		m_eventPaused.Destroy();
		m_eventPaused = null;
		m_eventGameOver.Destroy();
		m_eventGameOver = null;
		m_eventEpisdoeClear.Destroy();
		m_eventEpisdoeClear = null;
	}

	/** 更新する */
	public void Update(float deltaTime)
	{
		// The events update in the same order in which they were created.
		m_eventLevelUp.Update(deltaTime);
		m_eventUpgrade.Update(deltaTime);
		m_eventPaused.Update(deltaTime);
		m_eventGameOver.Update(deltaTime);
		m_eventEpisdoeClear.Update(deltaTime);
	}
}
