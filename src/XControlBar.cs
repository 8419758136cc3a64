/*
 * Draws the on-screen control strip near the bottom of the viewport and turns touches on it into a
 * horizontal drag distance and a tap flag for other code to read. Create lays eight textured bar
 * segments over a three-piece frame. Update tints everything by enabled state, touch and boomerang
 * availability from the game manager, then recomputes DragDistance and TapDetected. It also
 * scrolls the bar texture by the drag so it appears to slide under the finger. The two public
 * values reflect the latest Update, and they read as zero and false while the bar is disabled.
 */
using UnityEngine;
using System.Collections.Generic;

public class XControlBar : JScreenObj
{
	private const float CONTROLBAR_ALPHA		= 0.55f;

	private const int NUM_BARSEGMENTS			= 8;

	private JSprite m_spriteFrameC;
	private JSprite m_spriteFrameL;
	private JSprite m_spriteFrameR;

	private List<JSprite> m_spriteBars = new List<JSprite>();
	private float m_barPosScaling = 1.0f;
	/// <summary>
	/// Horizontal UV scroll shared by all segments, kept within one 64-texel tile.
	/// </summary>
	private float m_barUVOffset;

	private bool	m_bEnabled = true;

	private float m_dragDistance;

	private bool	m_bTapDetected;

	public XControlBar(JSceneManager sceneManager)
		:base(sceneManager)
	{}

	public float DragDistance
	{
		get
		{ return m_dragDistance; }
	}

	public bool TapDetected
	{
		get
		{ return m_bTapDetected; }
	}

	public override void Create()
	{
		base.Create();

		// Control Bar
		float viewportAdjustFactor = (m_sceneManagerRef.ViewportSize.y - 960f) / 176f;
		// Raises the bar on taller viewports: height 1136 gives (1136 - 960) / 176 * 20 = 20,
		// height 960 gives 0, and the int cast truncates values in between.
		int viewportAdjust = (int)(viewportAdjustFactor * 20f);
		
		float controlBarPosY = m_sceneManagerRef.ViewportMinPos.y + 32 + viewportAdjust;
		float controlBarSegWidth = 72.125f;
		// Leftmost segment centre, chosen so the eight centres are symmetric about x = 0: -3.5 *
		// 72.125 = -252.4375, stepping by 72.125 up to +252.4375.
		float controlBarPosX = (NUM_BARSEGMENTS * 0.5f - 0.5f) * controlBarSegWidth * -1.0f;

		for (int iBar = 0; iBar < NUM_BARSEGMENTS; iBar++)
		{
			JSprite spriteBar = new JSprite(m_sceneManagerRef);
			spriteBar.Create("SpriteManager_HUDGame");
			// Bars draw on layer 401, above the frame pieces on 400.
			spriteBar.SetDrawLayer(401);
			spriteBar.SetSize(controlBarSegWidth, 21f);
			spriteBar.SetUVSize(64, 24);
			spriteBar.SetUVPos(672, 884);
			spriteBar.SetPos(controlBarPosX, controlBarPosY);
			spriteBar.Transform();
			m_spriteBars.Add(spriteBar);
			controlBarPosX += controlBarSegWidth;
		}

		// Control bar frame

		m_spriteFrameC = new JSprite(m_sceneManagerRef);
		m_spriteFrameC.Create("SpriteManager_HUDGame");
		m_spriteFrameC.SetDrawLayer(400);

		m_spriteFrameC.SetSize(512f, 64f);
		m_spriteFrameC.SetUVSize(64, 64);
		m_spriteFrameC.SetUVPos(704, 800);
		m_spriteFrameC.SetPos(0.0f, controlBarPosY);

		m_spriteFrameC.Transform();

		m_spriteFrameL = new JSprite(m_sceneManagerRef);
		m_spriteFrameL.Create("SpriteManager_HUDGame");
		m_spriteFrameL.SetDrawLayer(400);

		m_spriteFrameL.SetSize(64f, 64f);
		m_spriteFrameL.SetUVSize(64, 64);
		m_spriteFrameL.SetUVPos(640, 800);
		m_spriteFrameL.SetAlignH(JScreenObj.HALIGN.RIGHT);
		m_spriteFrameL.SetPos(m_spriteFrameC.Pos);
		// Right-aligned at -256, the left edge of the 512-wide centre piece, so this piece spans
		// -320 to -256; the right piece mirrors it from +256.
		m_spriteFrameL.ShiftPosX(-1.0f * m_spriteFrameC.GetScaledSize().x * 0.5f);

		m_spriteFrameL.Transform();

		m_spriteFrameR = new JSprite(m_sceneManagerRef);
		m_spriteFrameR.Create("SpriteManager_HUDGame");
		m_spriteFrameR.SetDrawLayer(400);

		m_spriteFrameR.SetSize(64f, 64f);
		m_spriteFrameR.SetUVSize(64, 64);
		m_spriteFrameR.SetUVPos(768, 800);
		m_spriteFrameR.SetAlignH(JScreenObj.HALIGN.LEFT);
		m_spriteFrameR.SetPos(m_spriteFrameC.Pos);
		m_spriteFrameR.ShiftPosX(m_spriteFrameC.GetScaledSize().x * 0.5f);

		m_spriteFrameR.Transform();

		// Converts screen drag into texels: each segment shows 64 texels over 72.125 units, about
		// 0.887 texels per unit.
		m_barPosScaling = 64.0f / controlBarSegWidth;

		SetAlpha(CONTROLBAR_ALPHA);
	}

	public override void Destroy()
	{
		for (int iBar = 0; iBar < NUM_BARSEGMENTS; iBar++)
		{
			m_spriteBars[iBar].Destroy();
			m_spriteBars[iBar] = null;
		}

		m_spriteBars.Clear();

		m_spriteFrameC.Destroy();
		m_spriteFrameC = null;

		m_spriteFrameL.Destroy();
		m_spriteFrameL = null;

		m_spriteFrameR.Destroy();
		m_spriteFrameR = null;

		base.Destroy();
	}

	public override void Update(float deltaTime)
	{
		base.Update(deltaTime);

		for (int iBar = 0; iBar < NUM_BARSEGMENTS; iBar++)
		{
			m_spriteBars[iBar].Update(deltaTime);
		}

		m_spriteFrameC.Update(deltaTime);
		m_spriteFrameL.Update(deltaTime);
		m_spriteFrameR.Update(deltaTime);

		// The tint shows state: 0.4 grey when disabled, full brightness when touched, reddish when
		// touched with no boomerang available, and dimmed to 0.65 when untouched.
		if (!m_bEnabled)
		{
			SetColor(0.4f, 0.4f, 0.4f);
		}
		else
		{
			if (ControlBarTouched())
			{
				if (((XGameManager)m_sceneManagerRef).RangManager.IsBoomerangAvailable())
				{
					SetColor(1, 1, 1);
				}
				else
				{
					SetColor(1, 0.45f, 0.45f);
				}
			}
			else
			{
				if (((XGameManager)m_sceneManagerRef).RangManager.IsBoomerangAvailable())
				{
					SetColor(0.65f, 0.65f, 0.65f);
				}
				else
				{
					SetColor(0.65f, REFPOINT_ALPHA, REFPOINT_ALPHA);
				}
			}
		}
			
		m_dragDistance = FindDragDistance(deltaTime);
		m_bTapDetected = FindTap();

		// Scrolls opposite to the drag; a 10-unit drag changes the offset by about -8.87,
		// normalized back into 0 to 64.
		m_barUVOffset = JTools.NormalizeF(m_barUVOffset - m_dragDistance * m_barPosScaling, 0.0f, 64.0f);

		for (int iBar = 0; iBar < NUM_BARSEGMENTS; iBar++)
		{
			m_spriteBars[iBar].SetUVOffset(m_barUVOffset, 0);
		}
	}

	public override void Show(bool bShow)
	{
		base.Show(bShow);

		for (int iBar = 0; iBar < NUM_BARSEGMENTS; iBar++)
		{
			m_spriteBars[iBar].Show(bShow);
		}

		m_spriteFrameC.Show(bShow);
		m_spriteFrameL.Show(bShow);
		m_spriteFrameR.Show(bShow);
	}

	public void SetAlpha(float alpha)
	{
		for (int iBar = 0; iBar < NUM_BARSEGMENTS; iBar++)
		{
			m_spriteBars[iBar].SetAlpha(alpha);
		}

		m_spriteFrameC.SetAlpha(alpha);
		m_spriteFrameL.SetAlpha(alpha);
		m_spriteFrameR.SetAlpha(alpha);
	}

	public void SetColor(Color color)
	{
		SetColor(color.r, color.g, color.b);
	}

	public void SetColor(float R, float G, float B)
	{
		for (int iBar = 0; iBar < NUM_BARSEGMENTS; iBar++)
		{
			m_spriteBars[iBar].SetColor(R, G, B);
		}
		
		m_spriteFrameC.SetColor(R, G, B);
		m_spriteFrameL.SetColor(R, G, B);
		m_spriteFrameR.SetColor(R, G, B);
	}

	public void SetEnable(bool bEnabled)
	{
		m_bEnabled = bEnabled;
	}

	private bool IsPosOnControlBar(Vector2 checkPos)
	{
		// Only Y is tested, so any position with Y under 40 counts, whatever its X.
		return checkPos.y < 40;
	}

	private bool ControlBarTouched()
	{
		return 	m_sceneManagerRef.Input.Touched(0) &&
				IsPosOnControlBar(m_sceneManagerRef.Input.TouchPos(0));
	}

	private float FindDragDistance(float deltaTime)
	{
		if (m_bEnabled)
		{
			// The frame a touch begins is skipped so no delta is taken against a position from
			// before the touch; otherwise the result is the X change since the previous frame.
			if (ControlBarTouched() && !m_sceneManagerRef.Input.TouchStarted(0))
			{
				float delta2 = 0;
				
				Vector2 touchPos = m_sceneManagerRef.Input.TouchPos(0);
				delta2 += touchPos.x - m_sceneManagerRef.Input.TouchPosPrev(0).x;

				return delta2;
			}
			else if (JGlobal.ENABLE_DEBUGKEY)
			{
				if (UnityEngine.Input.GetKey(KeyCode.LeftArrow))
				{
					return -500.0f * deltaTime;
				}
				else if (UnityEngine.Input.GetKey(KeyCode.RightArrow))
				{
					return 500.0f * deltaTime;
				}
			}
		}

		return 0f;
	}

	private bool FindTap()
	{
		if (m_bEnabled)
		{
			// A tap counts only if its last recorded position lies on the bar; with debug keys on,
			// Space also counts.
			if (m_sceneManagerRef.Input.TapDetected(0) &&
				IsPosOnControlBar(m_sceneManagerRef.Input.LastTapPos(0)))
			{
				return true;
			}
			else if (JGlobal.ENABLE_DEBUGKEY)
			{
				if (UnityEngine.Input.GetKeyDown(KeyCode.Space))
				{
					return true;
				}
			}
		}

		return false;
	}
}
