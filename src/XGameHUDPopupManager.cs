/*
 * Keeps a fixed pool of twenty number pop-ups that slide in from just past the right screen limit
 * and stack into rows above this object's position. AddPopup takes the first hidden pool entry,
 * starts it and appends its index to m_slotList. Each Update drops indices whose pop-up has hidden
 * itself, then re-targets the rest so that list order sets row height. Create must run before any
 * other call, because every other method indexes the pool that Create fills.
 */
using System.Collections.Generic;
using UnityEngine;


public class XGameHUDPopupManager : JScreenObj
{
	private const int NUM_POPUPITEMS = 20;

	private const int LINE_SPACE = 30;

	private XPopupNumber[] m_popupObjList = new XPopupNumber[NUM_POPUPITEMS];

	/// <summary>
	/// Pool indices of listed pop-ups in arrival order; list position i is row i, each row
	/// LINE_SPACE below the one before it.
	/// </summary>
	private List<int> m_slotList = new List<int>();

	public XGameHUDPopupManager(JSceneManager sceneManager) : base(sceneManager)
	{
	}

	public override void Create()
	{
		base.Create();
		for (int i = 0; i < NUM_POPUPITEMS; i++)
		{
			m_popupObjList[i] = new XPopupNumber(m_sceneManagerRef);
			m_popupObjList[i].Create("SpriteManager_HUDGame", "0123456789/-+", new JIntVector2(160, 0), new JIntVector2(24, 416), new JIntVector2(1, 13));
			m_popupObjList[i].SetDrawLayerOffset(550);
			m_popupObjList[i].SetNumDigits(XGlobal.MAX_POPUP_VALUE.ToString().Length);
			m_popupObjList[i].SetShowZero(false);
			m_popupObjList[i].SetPrefixChar('+');
			m_popupObjList[i].SetCharWidth(17f);
			m_popupObjList[i].SetGapWidth(-3f);
			m_popupObjList[i].SetAlignH(JScreenObj.HALIGN.RIGHT);
		}
	}

	public override void Destroy()
	{
		for (int i = 0; i < NUM_POPUPITEMS; i++)
		{
			m_popupObjList[i].Destroy();
			m_popupObjList[i] = null;
		}
		base.Destroy();
	}

	public override void Update(float deltaTime)
	{
		base.Update(deltaTime);
		// Walks backward so that RemoveAt does not skip the entry that shifts into index i.
		for (int i = m_slotList.Count - 1; i >= 0; i--)
		{
			if (!m_popupObjList[m_slotList[i]].Shown)
			{
				m_slotList.RemoveAt(i);
			}
		}
		for (int i = 0; i < m_slotList.Count; i++)
		{
			// Example: with m_pos.y at 200, the third listed pop-up (i = 2) targets y 140;
			// removing an earlier entry moves every later one a row closer to the anchor.
			m_popupObjList[m_slotList[i]].SetTargetPosY(m_pos.y - i * LINE_SPACE);
		}
		for (int i = 0; i < NUM_POPUPITEMS; i++)
		{
			m_popupObjList[i].Update(deltaTime);
		}
	}

	public override void Transform()
	{
		base.Transform();
		for (int i = 0; i < NUM_POPUPITEMS; i++)
		{
			m_popupObjList[i].Transform();
		}
	}

	public void Reset()
	{
		for (int i = 0; i < NUM_POPUPITEMS; i++)
		{
			m_popupObjList[i].Show(false);
		}
		m_slotList.Clear();
	}

	public void AddPopup(int value, bool bBonus)
	{
		int popupIndex = FindAvailableObj();
		// With all twenty pop-ups shown, the value is only logged and never displayed.
		if (popupIndex < 0)
		{
			m_sceneManagerRef.DebugOutput("[ERROR] Pop-up not available");
			return;
		}
		float x = ((XGameManager)m_sceneManagerRef).ScreenLimitRight + 24f;
		m_popupObjList[popupIndex].SetNumber(value);
		// Starts already at the row it will occupy, so the entry moves only sideways toward
		// m_pos.x.
		m_popupObjList[popupIndex].SetPos(x, m_pos.y - m_slotList.Count * LINE_SPACE);
		m_popupObjList[popupIndex].SetTargetPosX(m_pos.x);
		m_popupObjList[popupIndex].SetColor((!bBonus) ? XGlobal.COLOR_POPUP : XGlobal.COLOR_BONUS);
		m_popupObjList[popupIndex].Start(bBonus);
		// A pop-up can hide itself during the item updates after this frame's slot cleanup, so its
		// index may still be listed when it is reused; removing it first keeps each index in the
		// list only once, and the new entry goes last.
		m_slotList.Remove(popupIndex);
		m_slotList.Add(popupIndex);
	}

	private int FindAvailableObj()
	{
		for (int i = 0; i < NUM_POPUPITEMS; i++)
		{
			if (!m_popupObjList[i].Shown)
			{
				return i;
			}
		}
		return -1;
	}
}
