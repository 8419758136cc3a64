/*
 * Owns twelve title-screen overlays, each built with the same scene manager. Create builds them,
 * Update ticks them and Destroy tears them down, each walking the overlays in the same fixed
 * order. Each overlay is exposed through a read-only property. Every property returns null before
 * Create and after Destroy. Update and Destroy do not check for null, so they must only run
 * between Create and Destroy.
 */
using UnityEngine;

public class XTitleOverlayManager{
	JSceneManager   m_sceneManagerRef;
	
	XTitleOverlayMain         m_overlayMain;
	XTitleOverlaySettings     m_overlaySettings;
	XTitleOverlayInfo         m_overlayInfo;
	XTitleOverlayEpisode      m_overlayEpisode;
	XTitleOverlayStage        m_overlayStage;
	XTitleOverlaySaveSlot     m_overlaySaveSlot;
	XTitleOverlayStatus       m_overlayStatus;
	XTitleOverlayReset        m_overlayReset;
	XTitleOverlayResetDone    m_overlayResetDone;
	XTitleOverlayLeaderboard  m_overlayLeaderboard;
	XTitleOverlaySignIn       m_overlaySignIn;
	XTitleOverlayPromo        m_overlayPromo;

	/// <summary>
	/// These public constants are not read in this class.
	/// </summary>
	public const float FADE_DURATION=0.25f;
	public const float BACKFADE_ALPHA=0.5f;
	
	public XTitleOverlayManager(JSceneManager sceneManager){
		m_sceneManagerRef=sceneManager;
	}
	
	/// <summary>
	/// Returns null until Create has run.
	/// </summary>
	public XTitleOverlayMain TitleOverlayMain{
		get{return m_overlayMain;}
	}
	public XTitleOverlaySettings TitleOverlaySettings{
		get{return m_overlaySettings;}
	}
	public XTitleOverlayInfo TitleOverlayInfo{
		get{return m_overlayInfo;}
	}
	public XTitleOverlayEpisode TitleOverlayEpisode{
		get{return m_overlayEpisode;}
	}
	public XTitleOverlayStage TitleOverlayStage{
		get{return m_overlayStage;}
	}
	public XTitleOverlaySaveSlot TitleOverlaySaveSlot{
		get{return m_overlaySaveSlot;}
	}
	public XTitleOverlayStatus TitleOverlayStatus{
		get{return m_overlayStatus;}
	}
	public XTitleOverlayReset TitleOverlayReset{
		get{return m_overlayReset;}
	}
	public XTitleOverlayResetDone TitleOverlayResetDone{
		get{return m_overlayResetDone;}
	}
	public XTitleOverlayLeaderboard TitleOverlayLeaderboard{
		get{return m_overlayLeaderboard;}
	}
	public XTitleOverlaySignIn TitleOverlaySignIn{
		get{return m_overlaySignIn;}
	}
	public XTitleOverlayPromo TitleOverlayPromo{
		get{return m_overlayPromo;}
	}
	
	/// <summary>
	/// Each overlay is constructed and its Create called before the next one is made, in the same
	/// order that Update and Destroy later use.
	/// </summary>
	public void Create(){
		m_overlayMain=new XTitleOverlayMain(m_sceneManagerRef);
		m_overlayMain.Create();
		
		m_overlaySettings=new XTitleOverlaySettings(m_sceneManagerRef);
		m_overlaySettings.Create();
		
		m_overlayInfo=new XTitleOverlayInfo(m_sceneManagerRef);
		m_overlayInfo.Create();
		
		m_overlayEpisode=new XTitleOverlayEpisode(m_sceneManagerRef);
		m_overlayEpisode.Create();
		
		m_overlayStage=new XTitleOverlayStage(m_sceneManagerRef);
		m_overlayStage.Create();
		
		m_overlaySaveSlot=new XTitleOverlaySaveSlot(m_sceneManagerRef);
		m_overlaySaveSlot.Create();
		
		m_overlayStatus=new XTitleOverlayStatus(m_sceneManagerRef);
		m_overlayStatus.Create();
		
		m_overlayReset=new XTitleOverlayReset(m_sceneManagerRef);
		m_overlayReset.Create();

		m_overlayResetDone=new XTitleOverlayResetDone(m_sceneManagerRef);
		m_overlayResetDone.Create();
		
		m_overlayLeaderboard=new XTitleOverlayLeaderboard(m_sceneManagerRef);
		m_overlayLeaderboard.Create();
		
		m_overlaySignIn=new XTitleOverlaySignIn(m_sceneManagerRef);
		m_overlaySignIn.Create();
		
		m_overlayPromo=new XTitleOverlayPromo(m_sceneManagerRef);
		m_overlayPromo.Create();
	}
	
	/// <summary>
	/// Every overlay is destroyed and its field set to null, so a second Destroy call throws a
	/// NullReferenceException on the first overlay.
	/// </summary>
	public void Destroy(){
		m_overlayMain.Destroy();
		m_overlayMain=null;
		
		m_overlaySettings.Destroy();
		m_overlaySettings=null;
		
		m_overlayInfo.Destroy();
		m_overlayInfo=null;
		
		m_overlayEpisode.Destroy();
		m_overlayEpisode=null;
		
		m_overlayStage.Destroy();
		m_overlayStage=null;
		
		m_overlaySaveSlot.Destroy();
		m_overlaySaveSlot=null;
		
		m_overlayStatus.Destroy();
		m_overlayStatus=null;
		
		m_overlayReset.Destroy();
		m_overlayReset=null;
		
		m_overlayResetDone.Destroy();
		m_overlayResetDone=null;
		
		m_overlayLeaderboard.Destroy();
		m_overlayLeaderboard=null;
		
		m_overlaySignIn.Destroy();
		m_overlaySignIn=null;
		
		m_overlayPromo.Destroy();
		m_overlayPromo=null;
	}
	
	/// <summary>
	/// All twelve overlays are ticked every frame, in a fixed order, whether or not they are
	/// showing.
	/// </summary>
	public void Update(float deltaTime){
		m_overlayMain.Update(deltaTime);
		m_overlaySettings.Update(deltaTime);
		m_overlayInfo.Update(deltaTime);
		m_overlayEpisode.Update(deltaTime);
		m_overlayStage.Update(deltaTime);
		m_overlaySaveSlot.Update(deltaTime);
		m_overlayStatus.Update(deltaTime);
		m_overlayReset.Update(deltaTime);
		m_overlayResetDone.Update(deltaTime);
		m_overlayLeaderboard.Update(deltaTime);
		m_overlaySignIn.Update(deltaTime);
		m_overlayPromo.Update(deltaTime);
	}
}
