/*
 * Holds a fixed pool of 40 stones, created once and hidden. CreateStone reuses the next hidden
 * one, searching round-robin from a cursor. Update ticks every stone and recomputes AllHidden.
 * Reset sends them all back to HIDDEN.
 */
using UnityEngine;
using System.Collections.Generic;

public class XStoneManager{
	const int STONE_COUNT=40;
	
	JSceneManager   m_sceneManagerRef;
	List<XStone>    m_stoneList=new List<XStone>();
	/// <summary>
	/// The cursor is left on the stone just started, which is no longer HIDDEN, so the next search
	/// moves past it.
	/// </summary>
	int             m_stoneIndex=0;
	
	
	public XStoneManager( JSceneManager sceneManager ){
		m_sceneManagerRef=sceneManager;
	}
	
	bool m_bAllHidden=false;
	public bool AllHidden{
		get{return m_bAllHidden;}
	}
	
	
	public void Create(){
		for(int i=0; i<STONE_COUNT; i++){
			//create and store a new stone
			XStone stone=new XStone(m_sceneManagerRef);
			stone.Create("SpriteManager_GameChara");
			stone.Show(false);
			m_stoneList.Add(stone);
		}
	}
	
	public void Destroy(){
		for(int i=0; i<m_stoneList.Count; i++){
			m_stoneList[i].Destroy();
			m_stoneList[i]=null;
		}
		m_stoneList.Clear();
	}
	
	public void Update(float deltaTime){
		// AllHidden describes the state at the last Update, not stones started since.
		m_bAllHidden=true;
		for(int i=0; i<m_stoneList.Count; i++){
			m_stoneList[i].Update(deltaTime);
			if( m_stoneList[i].State!=(int)XStone.STATE.HIDDEN){
				m_bAllHidden=false;
			}
		}
	}
	
	public void Reset(){
		m_bAllHidden=true;
		for(int i=0; i<m_stoneList.Count; i++){
			m_stoneList[i].SetState((int)XStone.STATE.HIDDEN,true);
		}
	}
	
	/// <summary>
	/// Only return null when overflow
	/// </summary>
	public XStone CreateHeart(Vector2 pos, Vector2 dir){
		// Hearts use type 5 and start with no delay.
		return CreateStone(5,pos,dir,0);
	}
	
	/// <summary>
	/// Only return null when overflow
	/// </summary>
	public XStone CreateStone(int type, Vector2 pos, Vector2 dir, float delayTimer){
		//find the next available slot
		bool bFound=false;
		// Checks at most Count slots, wrapping from the end back to the start, e.g. from 39 to 0.
		for(int j=0; j<m_stoneList.Count; j++){
			if( m_stoneList[m_stoneIndex].State==(int)XStone.STATE.HIDDEN){
				bFound=true;
				break;
			}
			m_stoneIndex=(m_stoneIndex+1) % m_stoneList.Count;
		}
		
		//overflow error
		if(!bFound){
			m_sceneManagerRef.DebugOutput("[ERROR] No available XStone");
			return null;
		}
		
		//found, do it
		m_stoneList[m_stoneIndex].Start(type,pos,dir,delayTimer);
		return m_stoneList[m_stoneIndex];
	}
}
