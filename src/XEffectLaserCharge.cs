/*
 * Shows a laser charge effect as three tinted, animated sprite layers stacked at one point under
 * an invisible zero-size root. Each layer plays the same 16-frame loop, faster than the layer
 * before. Transform spreads the layers' rotations 120 degrees apart. Children are updated only
 * while shown, and the effect starts hidden.
 */
using UnityEngine;
using System.Collections.Generic;

public class XEffectLaserCharge : JSprite
{
	private const float DURATION = 0.5f;

	private List<JAnimSprite> m_spriteCharge = new List<JAnimSprite>();

	public XEffectLaserCharge(JSceneManager sceneManager)
		: base(sceneManager)
	{
	}
	
	public override void Create(string spriteManagerName)
	{
		base.Create(spriteManagerName);
		
		SetSize(0, 0);
		SetUVSize(0, 0);

		float layerDuration = 0.5f;

		for (int iLayer = 0; iLayer < 3; iLayer++)
		{
			JAnimSprite spriteCharge = new JAnimSprite(m_sceneManagerRef);
			spriteCharge.Create(m_spriteManagerName);
			spriteCharge.SetSize(80, 80);
			spriteCharge.SetUVSize(80, 80);

			if (iLayer == 0)
			{
				spriteCharge.SetColor(REFPOINT_ALPHA, 0.6f, 1.0f);
			}
			else if (iLayer == 1)
			{
				spriteCharge.SetColor(0.4f, 0.55f, 1.0f);
			}
			else
			{
				spriteCharge.SetColor(0.5f, 0.5f, 1.0f);
			}

			for (int iFrame = 0; iFrame < 16; iFrame++)
			{
				int frameX = (iFrame % 12) * 80;
				// Frames run left to right in rows of 12, 80 texels apart, then move down a row:
				// frame 13 is at (80, 544).
				int frameY = 624 - (iFrame / 12) * 80;
				
				spriteCharge.SetUVFrame(iFrame, frameX, frameY);
			}

			spriteCharge.AddAnimSequence_FullFrames(layerDuration, 0);
			spriteCharge.PlayAnim(0, true, true, 0.0f);

			m_spriteCharge.Add(spriteCharge);

			// Durations come out as 0.5, 0.4 and 0.32 s, so each layer cycles faster than the
			// last.
			layerDuration *= 0.8f;
		}

		Show(false);
	}

	public override void Destroy()
	{
		for (int iLayer = 0; iLayer < m_spriteCharge.Count; iLayer++)
		{
			m_spriteCharge[iLayer].Destroy();
			m_spriteCharge[iLayer] = null;
		}
		
		m_spriteCharge.Clear();
		
		base.Destroy();
	}

	public override void Update(float deltaTime)
	{
		base.Update(deltaTime);

		if (Shown)
		{
			for (int iLayer = 0; iLayer < m_spriteCharge.Count; iLayer++)
			{
				m_spriteCharge[iLayer].Update(deltaTime);			
			}
		}
	}

	public override void Transform()
	{
		base.Transform();

		for (int iLayer = 0; iLayer < m_spriteCharge.Count; iLayer++)
		{
			m_spriteCharge[iLayer].SetPos(m_posFinal);
			// Only the X scale is passed, giving every layer one uniform scale.
			m_spriteCharge[iLayer].SetScale(m_scale.x);
			// Layers sit at 0, 120 and 240 degrees from the root's rotation.
			m_spriteCharge[iLayer].SetRotation(m_rotFinal + iLayer * 120);
			m_spriteCharge[iLayer].Transform();
		}
	}

	public override void Show(bool bShow)
	{
		base.Show(bShow);

		for (int iLayer = 0; iLayer < m_spriteCharge.Count; iLayer++)
		{
			m_spriteCharge[iLayer].Show(bShow);
		}
	}

	public override void SetAlpha(float alpha)
	{
		base.SetAlpha(alpha);
		
		for (int iLayer = 0; iLayer < m_spriteCharge.Count; iLayer++)
		{
			m_spriteCharge[iLayer].SetAlpha(alpha);
		}
	}
}
