/*
 * Owns at most one boss for a stage. Create builds the boss type named in the current stage info
 * and puts it in its warning state, Update passes frame time on to it, and Destroy hides and
 * releases it. Every accessor handles having no boss, because an unrecognised boss type leaves
 * m_boss null.
 */
using System.Collections.Generic;

public class XBossManager {
	public enum TYPE {
		/// <summary>
		/// NONE, and any value outside SHARK to TURBANSHELL, produces no boss. The other values
		/// count up from 0, so a stage boss type of 2 creates the moth.
		/// </summary>
		NONE = -1,
		SHARK,
		CENTIPEDE,
		MOTH,
		MUDCRAB,
		TURBANSHELL,
	}
	
	private JSceneManager		m_sceneManagerRef;
	
	private XBossBase			m_boss;
	
	//********************************************************************************
	// 生成・破棄
	//********************************************************************************
	public XBossManager( JSceneManager sceneManager ) {
		m_sceneManagerRef = sceneManager;
	}
	
	public void Create() {
		m_boss = CreateBoss( StageInfo.m_bossType );
		if ( m_boss != null ) {
			// Only a boss that was actually created is put into WARNING and logged. With no boss,
			// IsHidden reports true and BulletRefList returns null.
			m_boss.SetState( (int) XBossBase.STATE.WARNING, true );
			m_sceneManagerRef.DebugOutput( "Boss: Life=" + m_boss.IniLife + ", Exp=" + m_boss.TotalExp + ", Gems=" + m_boss.NumStones );
		}
	}
	
	public void Destroy() {
		if ( m_boss != null ) {
			// The boss is set to HIDDEN before its own Destroy runs. Clearing m_boss afterwards
			// means a second Destroy call does nothing.
			m_boss.SetState( (int) XBossBase.STATE.HIDDEN, false );
			m_boss.Destroy();
			m_boss = null;
		}
	}
	
	public void Update( float deltaTime ) {
		if ( m_boss != null ) {
			m_boss.Update( deltaTime );
		}
	}
	
	//********************************************************************************
	// アクセサ
	//********************************************************************************
	public XBossBase Boss {
		get {
			return m_boss;
		}
	}
	
	public List<XBullet> BulletRefList {
		get {
			if ( m_boss != null ) {
				return m_boss.BulletRefList;
			}
			// Callers must handle null here, because it is returned whenever there is no boss.
			return null;
		}
	}
	
	protected XEpisodeInfo EpisodeInfo {
		get {
			// Both stage accessors cast the scene manager, so this class only works when it was
			// given an XGameManager; any other type throws InvalidCastException.
			return ( (XGameManager) m_sceneManagerRef ).EpisodeInfo;
		}
	}
	
	protected XStageInfo StageInfo {
		get {
			return ( (XGameManager) m_sceneManagerRef ).StageInfo;
		}
	}
	
	//********************************************************************************
	// ユーティリティ
	//********************************************************************************
	public bool IsHidden() {
		// Reports hidden both when no boss exists and when the boss is in its HIDDEN state.
		if ( m_boss != null && m_boss.State != (int) XBossBase.STATE.HIDDEN ) {
			return false;
		}
		
		return true;
	}

	//********************************************************************************
	// プライベート関数
	//********************************************************************************
	private XBossBase CreateBoss( int bossType ) {
		XBossBase bossRef = null;
		if ( bossType == (int) XBossManager.TYPE.SHARK ) {
			bossRef = new XBossShark( m_sceneManagerRef );
		}
		else if ( bossType == (int) XBossManager.TYPE.CENTIPEDE ) {
			bossRef = new XBossCentipede( m_sceneManagerRef );
		}
		else if ( bossType == (int) XBossManager.TYPE.MOTH ) {
			bossRef = new XBossMoth( m_sceneManagerRef );
		}
		else if ( bossType == (int) XBossManager.TYPE.MUDCRAB ) {
			bossRef = new XBossMudCrab( m_sceneManagerRef );
		}
		else if ( bossType == (int) XBossManager.TYPE.TURBANSHELL ) {
			bossRef = new XBossTurbanShell( m_sceneManagerRef );
		}
		
		// The boss's own Create runs here, before the manager's Create sets the WARNING state on
		// it.
		if ( bossRef != null ) {
			bossRef.Create();
		}
		
		return bossRef;
	}
}
