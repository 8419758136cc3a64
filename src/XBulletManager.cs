/*
 * Pools a fixed number of each boss bullet kind, all made once in Create, and hands them out
 * through the Create* methods. A bullet counts as free when it is not shown. Each Create* method
 * scans its pool in a ring from that kind's cursor, starts the first free bullet and leaves the
 * cursor on it, or logs an error and returns null when every bullet is in use. Update forwards to
 * every pooled bullet, Reset hides them all, and Destroy destroys them and empties the lists.
 */
using UnityEngine;
using System.Collections.Generic;

public class XBulletManager
{
	/// <summary>
	/// Pool sizes; asking for more bullets of one kind than these while all are in flight makes the
	/// matching Create* return null.
	/// </summary>
	private const int NUM_DROP = 10;
	private const int NUM_LASER = 10;
	private const int NUM_SMALL_FRONT = 60;
	private const int NUM_TRAIL = 20;
	private const int NUM_FIREBALL = 20;
	
	JSceneManager m_sceneManagerRef;
	
	List<XBulletDrop> m_dropList = new List<XBulletDrop>();
	List<XBulletLaser> m_laserList = new List<XBulletLaser>();
	List<XBulletSmall> m_smallFrontList = new List<XBulletSmall>();
	List<XBulletTrail> m_trailList = new List<XBulletTrail>();
	List<XBulletFireball> m_fireballList = new List<XBulletFireball>();
	
	int m_dropIndex = 0;
	int m_laserIndex = 0;
	int m_smallFrontIndex = 0;
	int m_trailIndex = 0;
	int m_fireballIndex = 0;
	
	public XBulletManager(JSceneManager sceneManager)
	{
		m_sceneManagerRef = sceneManager;
	}
	
	public List<XBulletDrop> DropList {
		get { return m_dropList; }
	}
	
	public List<XBulletLaser> LaserList {
		get { return m_laserList; }
	}
	
	public List<XBulletSmall> SmallFrontList {
		get { return m_smallFrontList; }
	}
	
	public List<XBulletTrail> TrailList {
		get { return m_trailList; }
	}
		
	public List<XBulletFireball> FireballList {
		get { return m_fireballList; }
	}
		
	public void Create()
	{
		// Drop, laser and trail bullets share one running layer counter from 100: drops get 100 to
		// 109, lasers 110 to 119 and trails 120 to 139.
		int drawLayerIndex = 100;
	
		// XBulletDrop
		{
			for(int i=0; i<NUM_DROP; i++)
			{
				XBulletDrop bullet = new XBulletDrop(m_sceneManagerRef);
				bullet.Create(XBossBase.SPRITE_MANAGER);
				bullet.SetDrawLayer(drawLayerIndex++);
				
				m_dropList.Add(bullet);
			}
	
		}
	
		// XBulletLaser
		{
			for(int i=0; i<NUM_LASER; i++)
			{
				XBulletLaser bullet = new XBulletLaser(m_sceneManagerRef);
				bullet.Create(XBossBase.SPRITE_MANAGER);
				bullet.SetDrawLayer(drawLayerIndex++);
				
				m_laserList.Add(bullet);
			}
		}
		
		// Small bullets use a separate counter from 700, giving layers 700 to 759.
		int drawLayerIndexFront = 700;
		
		// XBulletSmall for Front
		{
			for(int i=0; i<NUM_SMALL_FRONT; i++)
			{
				XBulletSmall bullet = new XBulletSmall(m_sceneManagerRef);
				bullet.Create(XBossBase.SPRITE_MANAGER);
				bullet.SetDrawLayer(drawLayerIndexFront++);
				
				m_smallFrontList.Add(bullet);
			}
		}
		
		// XBulletTrail
		{
			for(int i=0; i<NUM_TRAIL; i++)
			{
				XBulletTrail bullet = new XBulletTrail(m_sceneManagerRef);
				bullet.Create(XBossBase.SPRITE_MANAGER);
				bullet.SetDrawLayer(drawLayerIndex++);
				
				m_trailList.Add(bullet);
			}
		}
		
		// XBulletFireball
		{
			for(int i=0; i<NUM_FIREBALL; i++)
			{
				XBulletFireball bullet = new XBulletFireball(m_sceneManagerRef);
				// Fireballs use a different sprite manager and get no draw layer set here.
				bullet.Create("SpriteManager_ParticleBack");
				m_fireballList.Add(bullet);
			}		
		}
	}

	
	
	public void Destroy()
	{
		for(int i=0; i<m_dropList.Count; i++)
		{
			m_dropList[i].Destroy();
			m_dropList[i] = null;
		}
		m_dropList.Clear();
		
		for(int i=0; i<m_laserList.Count; i++)
		{
			m_laserList[i].Destroy();
			m_laserList[i] = null;
		}
		m_laserList.Clear();
		
		for(int i=0; i<m_smallFrontList.Count; i++)
		{
			m_smallFrontList[i].Destroy();
			m_smallFrontList[i] = null;
		}
		m_smallFrontList.Clear();
		
		for(int i=0; i<m_trailList.Count; i++)
		{
			m_trailList[i].Destroy();
			m_trailList[i] = null;
		}
		m_trailList.Clear();
		
		for(int i=0; i<m_fireballList.Count; i++)
		{
			m_fireballList[i].Destroy();
			m_fireballList[i] = null;
		}
		m_fireballList.Clear();
	}
	
	public void Update( float deltaTime )
	{
		// Every pooled bullet is updated each frame, shown or not; each bullet's own Update skips
		// its movement while hidden.
		for(int i=0; i<m_dropList.Count; i++)
		{
			m_dropList[i].Update(deltaTime);
		}
		
		for(int i=0; i<m_laserList.Count; i++)
		{
			m_laserList[i].Update(deltaTime);
		}
		
		for(int i=0; i<m_smallFrontList.Count; i++)
		{
			m_smallFrontList[i].Update(deltaTime);
		}
		
		for(int i=0; i<m_trailList.Count; i++)
		{
			m_trailList[i].Update(deltaTime);
		}
		
		for(int i=0; i<m_fireballList.Count; i++)
		{
			m_fireballList[i].Update(deltaTime);
		}
	}
	
	public void Reset()
	{
		for(int i=0; i<m_dropList.Count; i++)
		{
			m_dropList[i].Show(false);
			m_dropList[i].Transform();
		}
		
		for(int i=0; i<m_laserList.Count; i++)
		{
			// Lasers are reset by setting their HIDDEN state instead of calling Show(false).
			m_laserList[i].SetState((int)XBulletLaser.STATE.HIDDEN, true);
			m_laserList[i].Transform();
		}
		
		for(int i=0; i<m_smallFrontList.Count; i++)
		{
			m_smallFrontList[i].Show(false);
			m_smallFrontList[i].Transform();
		}
		
		for(int i=0; i<m_trailList.Count; i++)
		{
			m_trailList[i].Show(false);
			m_trailList[i].Transform();
		}
		
		for(int i=0; i<m_fireballList.Count; i++)
		{
			m_fireballList[i].Show(false);
			m_fireballList[i].Transform();
		}
	}
	
	public XBulletDrop CreateDrop(Vector2 pos, float speed)
	{
		// Checks at most Count slots from the cursor, wrapping: with 10 drops and the cursor at 8
		// it tries 8, 9, 0 and so on up to 7. The cursor stays on the slot it finds, so the next
		// call tries that slot first. An empty pool, as before Create, logs the error and returns
		// null.
		bool bFound = false;
		for(int i=0; i<m_dropList.Count; i++)
		{
			if (m_dropList[m_dropIndex].Shown == false)
			{
				bFound = true;
				break;
			}
			m_dropIndex = (m_dropIndex + 1) % m_dropList.Count;
		}
		
		if (bFound == false)
		{
			m_sceneManagerRef.DebugOutput("[ERROR] No available XBulletDrop");
			return null;
		}
		
		m_dropList[m_dropIndex].Start(pos, speed);
		return m_dropList[m_dropIndex];
	}
	
	/// <summary>
	/// Counts drops that are currently shown, that is, in flight.
	/// </summary>
	public int NumDropUsed()
	{
		int numUsed = 0;
		for(int i=0; i<m_dropList.Count; i++)
		{
			if (m_dropList[i].Shown == true)
			{
				numUsed ++;
			}
		}
		
		return numUsed;
	}

	//--------
	public XBulletLaser CreateLaser(Vector2 pos, float speed, float length, float scaleX)
	{
		// Same ring search as CreateDrop, over the laser pool and its own cursor.
		bool bFound = false;
		for(int i=0; i<m_laserList.Count; i++)
		{
			if (m_laserList[m_laserIndex].Shown == false)
			{
				bFound = true;
				break;
			}
			m_laserIndex = (m_laserIndex + 1) % m_laserList.Count;
		}
		
		if (bFound == false)
		{
			m_sceneManagerRef.DebugOutput("[ERROR] No available XBulletLaser");
			return null;
		}
		
		m_laserList[m_laserIndex].Start(pos, speed, length, scaleX);
		return m_laserList[m_laserIndex];
	}
	
	//--------
	public XBulletSmall CreateSmallFront(XBulletSmall.TYPE type, Vector2 pos, float angle, float speed)
	{
		// Same ring search as CreateDrop, over the small bullet pool.
		bool bFound = false;
		for(int i=0; i<m_smallFrontList.Count; i++)
		{
			if (m_smallFrontList[m_smallFrontIndex].Shown == false)
			{
				bFound = true;
				break;
			}
			m_smallFrontIndex = (m_smallFrontIndex + 1) % m_smallFrontList.Count;
		}
		
		if (bFound == false)
		{
			m_sceneManagerRef.DebugOutput("[ERROR] No available XBulletSmall (Front)");
			return null;
		}
		
		m_smallFrontList[m_smallFrontIndex].Start(type, pos, angle, speed);
		return m_smallFrontList[m_smallFrontIndex];
	}
	
	//--------
	public XBulletTrail CreateTrail(XBulletTrail.TYPE type, Vector2 pos, float angle, float speed)
	{
		// Same ring search as CreateDrop, over the trail bullet pool.
		bool bFound = false;
		for(int i=0; i<m_trailList.Count; i++)
		{
			if (m_trailList[m_trailIndex].Shown == false)
			{
				bFound = true;
				break;
			}
			m_trailIndex = (m_trailIndex + 1) % m_trailList.Count;
		}
		
		if (bFound == false)
		{
			m_sceneManagerRef.DebugOutput("[ERROR] No available XBulletTrail");
			return null;
		}
		
		m_trailList[m_trailIndex].Start(type, pos, angle, speed);
		return m_trailList[m_trailIndex];		
	}
	
	//--------
	public XBulletFireball CreateFireball(Vector2 pos, float angle, float distance)
	{
		// Same ring search as CreateDrop, over the fireball pool.
		bool bFound = false;
		for(int i=0; i<m_fireballList.Count; i++)
		{
			if (m_fireballList[m_fireballIndex].Shown == false)
			{
				bFound = true;
				break;
			}
			m_fireballIndex = (m_fireballIndex + 1) % m_fireballList.Count;
		}
		
		if (bFound == false)
		{
			m_sceneManagerRef.DebugOutput("[ERROR] No available XBulletFireball");
			return null;
		}
		
		m_fireballList[m_fireballIndex].Start(pos, angle, distance);
		return m_fireballList[m_fireballIndex];		
	}
}
