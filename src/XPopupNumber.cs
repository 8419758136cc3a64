/*
 * Displays a number that pops in, holds, then fades out and hides itself. The owner sets target
 * coordinates and calls Start, and each Update eases position and scale toward those targets and
 * drives alpha from m_stateTime. TOTAL_DURATION (2 seconds) equals DISPLAY_DURATION plus
 * FADEOUT_DURATION, so the hide comes as the fade reaches zero.
 */
using UnityEngine;

public class XPopupNumber : JNumberDisplay
{
	public const float BONUS_SCALE = 3.6f;

	private const float DISPLAY_DURATION = 1.7f;

	private const float FADEOUT_DURATION = 0.3f;

	private const float TOTAL_DURATION = 2f;

	private Vector2 m_targetPos = Vector2.zero;

	public XPopupNumber(JSceneManager sceneManager) : base(sceneManager)
	{
	}

	public override void Create(string spriteManagerName, string characterMap, JIntVector2 uvPos, JIntVector2 uvSize, JIntVector2 charGridSize)
	{
		base.Create(spriteManagerName, characterMap, uvPos, uvSize, charGridSize);
	}

	public override void Destroy()
	{
		base.Destroy();
	}

	public override void Update(float deltaTime)
	{
		base.Update(deltaTime);
		if (m_bShown)
		{
			float fadeRise = 0f;
			if (m_stateTime < DISPLAY_DURATION)
			{
				SetAlpha(1f);
			}
			else
			{
				// t runs from 0 to 1 across the fade; at a state time of 1.85, t is 0.5.
				float t = (m_stateTime - DISPLAY_DURATION) / FADEOUT_DURATION;
				float alpha = JTools.InterpolateSinInv(1f, 0f, t);
				SetAlpha(alpha);
				// During the fade the y target is offset by 18, so the number drifts while it
				// disappears.
				fadeRise = 18f;
			}
			float x = JTools.TranslateSmooth(m_pos.x, m_targetPos.x, 8f, 0.01f, deltaTime);
			float y = JTools.TranslateSmooth(m_pos.y, m_targetPos.y + fadeRise, 8f, 0.01f, deltaTime);
			SetPos(x, y);
			// A bonus pop-up starts at BONUS_SCALE (3.6) and eases back down to 1; a normal one
			// stays at 1.
			float scale = JTools.TranslateSmooth(m_scale.x, 1f, 14f, 0.01f, deltaTime);
			SetScale(scale);
			if (m_stateTime >= TOTAL_DURATION)
			{
				Show(false);
			}
		}
	}

	public override void Transform()
	{
		base.Transform();
	}

	public override void SetAlpha(float alpha)
	{
		base.SetAlpha(alpha);
	}

	public override void SetColor(float R, float G, float B)
	{
		base.SetColor(R, G, B);
	}

	public override void SetDrawLayerOffset(int drawLayerOffset)
	{
		base.SetDrawLayerOffset(drawLayerOffset);
	}

	public override void Show(bool bShow)
	{
		base.Show(bShow);
	}

	public void Start(bool bShowBonus)
	{
		// Restarting the clock gives a reused pooled item its full timeline again.
		m_stateTime = 0f;
		if (bShowBonus)
		{
			SetScale(BONUS_SCALE);
		}
		else
		{
			SetScale(1f);
		}
		SetAlpha(1f);
		Show(true);
		// Applies the new scale and alpha at once instead of waiting for the owner's next
		// Transform pass.
		Transform();
	}

	public void SetTargetPosX(float posX)
	{
		m_targetPos.x = posX;
	}

	public void SetTargetPosY(float posY)
	{
		m_targetPos.y = posY;
	}
}
