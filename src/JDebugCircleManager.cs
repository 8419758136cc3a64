/*
 * Shows a fresh set of debug circles each frame. Reset hides the circles added since the last
 * reset. Add reuses a sprite or creates one for each new circle, up to the cap set by Create. When
 * debug circles are off or the sprite manager is missing, the cap is zero and Add does nothing.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// デバッグ円の管理
/// 毎フレームResetで消して、そのフレームにAddされた円だけを表示する
/// JGlobal.DISPLAY_DEBUGCIRCLEでSpriteManager_DebugCircleがあるときだけ表示する
/// </summary>
public class JDebugCircleManager
{
	private const string SPRITEMANAGER_NAME = "SpriteManager_DebugCircle";

	private JSceneManager m_sceneManagerRef;
	private List<JSprite> m_spriteList = new List<JSprite>();
	private int m_maxCircles;
	private int m_numCircles;

	public JDebugCircleManager(JSceneManager sceneManager)
	{
		m_sceneManagerRef = sceneManager;
	}

	public void Create(int maxCircles)
	{
		m_maxCircles = 0;
		m_numCircles = 0;

		if (JGlobal.DISPLAY_DEBUGCIRCLE && GameObject.Find(SPRITEMANAGER_NAME) != null)
		{
			m_maxCircles = maxCircles;
		}
	}

	public void Destroy()
	{
		for (int i = 0; i < m_spriteList.Count; i++)
		{
			m_spriteList[i].Destroy();
			m_spriteList[i] = null;
		}
		m_spriteList.Clear();

		m_maxCircles = 0;
		m_numCircles = 0;
	}

	public void Reset()
	{
		// Only the first m_numCircles sprites can be visible, so only those are hidden. The
		// sprites stay in the list for reuse.
		for (int i = 0; i < m_numCircles; i++)
		{
			m_spriteList[i].Show(false);
		}
		m_numCircles = 0;
	}

	public void Add(Vector2 pos, float radius, Color color)
	{
		// A cap of 0 from Create makes every Add return here.
		if (m_numCircles >= m_maxCircles)
		{
			return;
		}

		// スプライトは必要になったら作る
		if (m_numCircles == m_spriteList.Count)
		{
			// The list grows by at most one sprite per Add, so it never holds more sprites than
			// the largest count reached.
			JSprite newSprite = new JSprite(m_sceneManagerRef);
			newSprite.Create(SPRITEMANAGER_NAME);
			m_spriteList.Add(newSprite);
		}

		JSprite sprite = m_spriteList[m_numCircles];
		m_numCircles++;

		sprite.SetPos(pos);
		sprite.SetSize(radius * 2.0f, radius * 2.0f);
		sprite.SetColor(color);
		sprite.SetAlpha(color.a);
		sprite.Show(true);
		sprite.Transform();
	}
}
