/*
 * Owns the eight boomerangs and the list of objects they test for hits, and derives the shared
 * throw stats from XGlobal.m_statusRang. In that array, index 0 is size, 1 speed, 2 power and 3
 * distance. Create builds the boomerangs and applies the status, and Update forwards each frame.
 * Throwing always takes the first held boomerang in list order. Other code must fill the collision
 * list through the add methods and empty it with ResetCollideCheckObjList.
 */
using UnityEngine;
using System.Collections.Generic;

//=============================================================================
public class XRangManager
{
	//-------------------------------------------------------------------------
	public const float DEFAULT_DISTANCE = 440.0f;
	public const float DEFAULT_SPEED = 700.0f;

	/// <summary>
	/// These tables are indexed by status level, so the size, speed and power levels must stay
	/// within 0-4.
	/// </summary>
	public static int[] STATUS_POWER = new int[] { 3, 4, 5, 6, 7 };
	public static float[] STATUS_SPEED = new float[] { 1.0f, 1.3f, 1.6f, 2.0f, 2.4f };
	public static float[] STATUS_SIZESCALE = new float[] { 0.8f, 1.0f, 1.2f, 1.4f, 1.6f };

	//-------------------------------------------------------------------------
	private JSceneManager m_sceneManagerRef;
	private List<XBoomerang> m_boomerangList = new List<XBoomerang>();
	private List<JScreenObj> m_collideCheckObjList = new List<JScreenObj>();

	//-------------------------------------------------------------------------
	public List<XBoomerang> BoomerangList { get { return m_boomerangList; } }
	public List<JScreenObj> CollideCheckObjList { get { return m_collideCheckObjList; } }

	/// <summary>
	/// For example, level 0 gives 3, but ResetStatus passes the raw level rather than this value to
	/// SetPower.
	/// </summary>
	public int Power	{ get { return STATUS_POWER[XGlobal.m_statusRang[2]]; } }
	/// <summary>
	/// Each distance level adds 80, so level 2 gives 600.
	/// </summary>
	public float Distance	{ get { return DEFAULT_DISTANCE + XGlobal.m_statusRang[3] * 80.0f; } }
	/// <summary>
	/// For example, speed level 3 gives 1400.
	/// </summary>
	public float Speed		{ get { return DEFAULT_SPEED * STATUS_SPEED[XGlobal.m_statusRang[1]]; } }
	public int Size			{ get { return XGlobal.m_statusRang[0]; } }

	//-------------------------------------------------------------------------
	public XRangManager(JSceneManager sceneManager) : base()
	{
		m_sceneManagerRef = sceneManager;
	}
	
	//-------------------------------------------------------------------------
	public void Create()
	{
		// List position equals the rang index, so hands alternate and each hand gets four
		// boomerangs.
		for (int i = 0; i < 8; i++)
        {
            XBoomerang _boomerang = new XBoomerang(m_sceneManagerRef);
            _boomerang.Create(i);
            _boomerang.SetState((int)XBoomerang.STATE.HIDDEN, true);
            m_boomerangList.Add(_boomerang);
        }
        // ResetStatus needs the filled list, so it must come after the loop.
        ResetStatus();
	}

	//-------------------------------------------------------------------------
	public void Destroy()
	{
        for (int i = 0; i < m_boomerangList.Count; ++i) {
            m_boomerangList[i].Destroy();
            m_boomerangList[i] = null;
        }
        m_boomerangList.Clear();
        // The collision list is cleared as well, so none of its objects stay referenced.
        ResetCollideCheckObjList();
    }

    //-------------------------------------------------------------------------
    public void Update(float deltaTime)
	{
        for (int i = 0; i < m_boomerangList.Count; ++i) {
            m_boomerangList[i].Update(deltaTime);
        }
    }

	//-------------------------------------------------------------------------
	public bool IsBoomerangAvailable()
	{
		for (int i = 0; i < m_boomerangList.Count; ++i) {
			if (m_boomerangList[i].State == (int)XBoomerang.STATE.HOLD) {
				return true;
			}
		}
		return false;
	}

	//-------------------------------------------------------------------------
	public void ThrowAvailableBoomerang()
	{
		// Lower indices are thrown first, and the flash uses the position before the throw state
		// begins.
		for (int i = 0; i < m_boomerangList.Count; ++i) {
			if (m_boomerangList[i].State == (int)XBoomerang.STATE.HOLD) {
				
				((XGameManager)m_sceneManagerRef).ParticleManager.CreateRangFlash(m_boomerangList[i].Pos);
				m_boomerangList[i].SetState((int)XBoomerang.STATE.THROW, true);
				break;
			}
		}
	}

	//-------------------------------------------------------------------------
	public int GetNextAvailableBoomerangIndex(bool bLeft)
	{
		// The return value is both a list position and a rang index, or -1 if that hand holds
		// none.
		for (int i = 0; i < m_boomerangList.Count; ++i) {
			if (m_boomerangList[i].IsLeftHand() == bLeft &&
				m_boomerangList[i].State == (int)XBoomerang.STATE.HOLD) {
				return i;
			}
		}
		return -1;
	}

	//-------------------------------------------------------------------------
	public void ResetToHold()
	{
        for (int i = 0; i < m_boomerangList.Count; ++i) {
            // XGlobal.m_bHasBoomerang is indexed the same way, and zero means that boomerang is
            // not owned.
            if (XGlobal.m_bHasBoomerang[i] != 0) {
                m_boomerangList[i].ResetToHold();
            } else {
                m_boomerangList[i].ResetToHidden();
            }
        }
    }

	//-------------------------------------------------------------------------
	public void FadeOutAllBoomerangs()
	{
        for (int i = 0; i < m_boomerangList.Count; ++i) {
            // Boomerangs that are already hidden or fading are skipped, and only those in flight
            // or captured get a hit flash before fading.
            if (m_boomerangList[i].State != (int)XBoomerang.STATE.HIDDEN &&
                m_boomerangList[i].State != (int)XBoomerang.STATE.FADING) {

				// hit flash
				if (m_boomerangList[i].State == (int)XBoomerang.STATE.THROW ||
					m_boomerangList[i].State == (int)XBoomerang.STATE.RETURN ||
					m_boomerangList[i].State == (int)XBoomerang.STATE.HITRETURN ||
					m_boomerangList[i].State == (int)XBoomerang.STATE.CAPTURED) {
					((XGameManager)m_sceneManagerRef).ParticleManager.CreateRangHitFlash(m_boomerangList[i].Pos);
				}
				
				m_boomerangList[i].SetState((int)XBoomerang.STATE.FADING, true);
            }
        }
    }

	//-------------------------------------------------------------------------
	public void ResetStatus()
	{
		for (int i = 0; i < m_boomerangList.Count; ++i) {
			m_boomerangList[i].SetPower(XGlobal.m_statusRang[2]);
			// Boomerangs keep their frame and scale, so this must run again after the status
			// values change.
			m_boomerangList[i].SetSize(XGlobal.m_statusRang[0], STATUS_SIZESCALE[XGlobal.m_statusRang[0]]);
		}
	}

    //-------------------------------------------------------------------------
    public void ResetCollideCheckObjList()
    {
        for (int i = 0; i < m_collideCheckObjList.Count; ++i) {
            m_collideCheckObjList[i] = null;
        }
        m_collideCheckObjList.Clear();
    }

    //-------------------------------------------------------------------------
    public void AddToCollideCheckObjList(JScreenObj screenObj)
    {
        // A null single object is ignored, while the list overload adds every element in order.
        if (screenObj != null) {
            m_collideCheckObjList.Add(screenObj);
        }
    }

    //-------------------------------------------------------------------------
    public void AddToCollideCheckObjList<T>(List<T> screenObjList) where T : JScreenObj
    {
        for (int i = 0; i < screenObjList.Count; ++i) {
            m_collideCheckObjList.Add(screenObjList[i]);
        }
    }
}
