/*
 * Shows a laser flash as three tinted 80 by 80 sprite layers at one point under an invisible
 * zero-size root. It has no animation sequence. Instead, each Update while shown picks a random
 * frame and a random rotation for every layer. Transform sets only position and scale, so the
 * random rotation is kept.
 */
using UnityEngine;
using System.Collections.Generic;

public class XEffectLaserFlash : JSprite
{
	private List<JSprite> m_spriteFlash = new List<JSprite>();

	public XEffectLaserFlash(JSceneManager sceneManager)
		: base(sceneManager)
	{
	}

	public override void Create(string spriteManagerName)
	{
		base.Create(spriteManagerName);

		SetSize(0, 0);
		SetUVSize(0, 0);

		for (int iLayer = 0; iLayer < 3; iLayer++)
		{
			JSprite spriteFlash = new JSprite(m_sceneManagerRef);
			spriteFlash.Create(m_spriteManagerName);
			spriteFlash.SetSize(80, 80);
			spriteFlash.SetUVSize(80, 80);

			if (iLayer == 0)
			{
				spriteFlash.SetColor(REFPOINT_ALPHA, 0.6f, 1.0f);
			}
			else if (iLayer == 1)
			{
				spriteFlash.SetColor(0.4f, 0.55f, 1.0f);
			}
			else
			{
				spriteFlash.SetColor(0.5f, 0.5f, 1.0f);
			}

			for (int iFrame = 0; iFrame < 16; iFrame++)
			{
				// The 16 frames start at column 8 of the row at Y 784 and wrap to the next row:
				// frame 0 is (640, 784), frame 3 is (880, 784), frame 4 is (0, 704) and frame 15
				// is (880, 704).
				int frameX = ((iFrame + 8) % 12) * 80;
				int frameY = 784 - ((iFrame + 8) / 12) * 80;

				spriteFlash.SetUVFrame(iFrame, frameX, frameY);
			}

			m_spriteFlash.Add(spriteFlash);
		}

		Show(false);
	}

	public override void Destroy()
	{
		for (int iLayer = 0; iLayer < m_spriteFlash.Count; iLayer++)
		{
			m_spriteFlash[iLayer].Destroy();
			m_spriteFlash[iLayer] = null;
		}

		m_spriteFlash.Clear();

		base.Destroy();
	}
	
	public override void Update(float deltaTime)
	{
		base.Update(deltaTime);

		if (Shown)
		{
			for (int iLayer = 0; iLayer < m_spriteFlash.Count; iLayer++)
			{
				m_spriteFlash[iLayer].SetUVFrameIndex(JTools.RandomI(0, m_spriteFlash[iLayer].GetNumUVFrames()), false);
				// Rotation is chosen here rather than in Transform, which never changes it.
				m_spriteFlash[iLayer].SetRotation(JTools.RandomF(0, 360));
				m_spriteFlash[iLayer].Update(deltaTime);			
			}
		}
	}

	public override void Transform()
	{
		base.Transform();

		for (int iLayer = 0; iLayer < m_spriteFlash.Count; iLayer++)
		{
			m_spriteFlash[iLayer].SetPos(m_posFinal);
			m_spriteFlash[iLayer].SetScale(m_scale.x);
			m_spriteFlash[iLayer].Transform();
		}
	}

	public override void Show(bool bShow)
	{
		base.Show(bShow);

		for (int iLayer = 0; iLayer < m_spriteFlash.Count; iLayer++)
		{
			m_spriteFlash[iLayer].Show(bShow);
		}
	}

	public override void SetAlpha(float alpha)
	{
		base.SetAlpha(alpha);
		
		for (int iLayer = 0; iLayer < m_spriteFlash.Count; iLayer++)
		{
			m_spriteFlash[iLayer].SetAlpha(alpha);
		}
	}
}
