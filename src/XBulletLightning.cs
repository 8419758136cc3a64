/*
 * Builds a lightning bolt from two stacked columns of sprite segments over an invisible zero-size
 * root bullet. Create fills m_spriteLightning with NUM_LIGHTNING_LAYERS lists of numSegments
 * sprites. Transform then copies the root's final position, rotation and scale onto every segment,
 * and Update scrolls each layer's texture vertically at its own speed while the bolt is shown.
 * Collision checks and collision enabling are routed to the segments rather than the root, and the
 * bolt starts hidden.
 */
using UnityEngine;
using System.Collections.Generic;

public class XBulletLightning : XBullet
{
	public const int NUM_LIGHTNING_LAYERS = 2;

	/// <summary>
	/// Indexed [layer][segment]; Update reads segment 0 of each layer, so numSegments must be at
	/// least 1.
	/// </summary>
	private List<List<JSprite>> m_spriteLightning = new List<List<JSprite>>();

	/// <summary>
	/// Scroll speed of the first layer; each later layer runs at 0.6 of the one before, so 500
	/// gives 300 for layer 1.
	/// </summary>
	private float m_effectSpeed = 500.0f;

	public XBulletLightning(JSceneManager sceneManager)
		: base(sceneManager)
	{
	}

	public void Create(string spriteManagerName, int numSegments)
	{
		base.Create(spriteManagerName);

		// The root has no size, so only the segments are seen.
		SetSize(0.0f, 0.0f);
		SetUVSize(0, 0);

		for (int iLayer = 0; iLayer < NUM_LIGHTNING_LAYERS; iLayer++)
		{
			List<JSprite> spriteLayer = new List<JSprite>();

			for (int iSeg = 0; iSeg < numSegments; iSeg++)
			{
				JSprite spriteSeg = new JSprite(m_sceneManagerRef);
				spriteSeg.Create(spriteManagerName);
				spriteSeg.SetSize(48f, 128f);
				spriteSeg.SetUVSize(48, 128);
				spriteSeg.SetUVPos(512, 80);
				// Segments stack end to end: segment 0 is offset 64, half its 128 height, and
				// segment 1 is at 192, so three segments span 0 to 384.
				spriteSeg.SetPosOffsetY(64f + 128f * iSeg);
				spriteSeg.SetUVFlipH(iLayer % 2 == 1);

				if (iLayer == 0)
				{
					// Only layer 0 gets collide boxes, 12 wide and one segment tall, narrower than
					// the 48-wide art.
					spriteSeg.AddCollideBox(new Vector2(0.0f, 0.0f), new Vector2(12.0f, 128.0f), 0.0f);
				}

				spriteLayer.Add(spriteSeg);
			}

			m_spriteLightning.Add(spriteLayer);
		}

		Show(false);
	}

	public override void Destroy()
	{
		for (int iLayer = 0; iLayer < m_spriteLightning.Count; iLayer++)
		{
			for (int iSeg = 0; iSeg < m_spriteLightning[iLayer].Count; iSeg++)
			{
				m_spriteLightning[iLayer][iSeg].Destroy();
				m_spriteLightning[iLayer][iSeg] = null;
			}

			m_spriteLightning[iLayer].Clear();
		}

		m_spriteLightning.Clear();

		base.Destroy();
	}

	public override void Update(float deltaTime)
	{
		base.Update(deltaTime);

		if(Shown)
		{
			float layerEffectSpeed = m_effectSpeed;

			// Layers
			for (int iLayer = 0; iLayer < m_spriteLightning.Count; iLayer++)
			{
				// The layer's offset is read from segment 0, moved by speed times delta and
				// normalized into 0 to 128, one segment height; at 500 and 0.016 s layer 0 moves 8
				// and layer 1 moves 4.8 per frame.
				float offsetY = JTools.NormalizeF(m_spriteLightning[iLayer][0].UVOffset.y - layerEffectSpeed * deltaTime , 0.0f, 128.0f);

				// Segments
				for (int iSeg = 0; iSeg < m_spriteLightning[iLayer].Count; iSeg++)
				{
					// Every segment of a layer gets the same offset, so the layer scrolls as one
					// strip.
					m_spriteLightning[iLayer][iSeg].SetUVOffsetY(offsetY);
					m_spriteLightning[iLayer][iSeg].Update(deltaTime);
				}

				layerEffectSpeed *= 0.6f;
			}
		}
	}

	public override void Transform()
	{
		base.Transform();

		// Layers
		for (int iLayer = 0; iLayer < m_spriteLightning.Count; iLayer++)
		{
			// Segments
			for (int iSeg = 0; iSeg < m_spriteLightning[iLayer].Count; iSeg++)
			{
				// Segments take the root's final values, so moving or rotating the bullet carries
				// the whole bolt.
				m_spriteLightning[iLayer][iSeg].SetPos(m_posFinal);
				m_spriteLightning[iLayer][iSeg].SetRotation(m_rotFinal);
				m_spriteLightning[iLayer][iSeg].SetScale(m_scale);
				m_spriteLightning[iLayer][iSeg].Transform();
			}
		}
	}

	public override void Show (bool bShow)
	{
		base.Show(bShow);

		// Layers
		for (int iLayer = 0; iLayer < m_spriteLightning.Count; iLayer++)
		{
			// Segments
			for (int iSeg = 0; iSeg < m_spriteLightning[iLayer].Count; iSeg++)
			{
				m_spriteLightning[iLayer][iSeg].Show(bShow);
			}
		}
	}

	public override void SetAlpha (float alpha)
	{
		base.SetAlpha(alpha);

		// Layers
		for (int iLayer = 0; iLayer < m_spriteLightning.Count; iLayer++)
		{
			// Segments
			for (int iSeg = 0; iSeg < m_spriteLightning[iLayer].Count; iSeg++)
			{
				m_spriteLightning[iLayer][iSeg].SetAlpha(alpha);
			}
		}
	}
	
	public override bool CheckCollision(JScreenObj screenObj)
	{
		// Layers
		for (int iLayer = 0; iLayer < m_spriteLightning.Count; iLayer++)
		{
			// Segments
			for (int iSeg = 0; iSeg < m_spriteLightning[iLayer].Count; iSeg++)
			{
				// Returns on the first segment that reports a hit.
				if (m_spriteLightning[iLayer][iSeg].CheckCollision(screenObj))
				{
					return true;
				}
			}
		}

		return false;
	}
	
	public override void SetEnableCollision(bool bEnable)
	{
		// Layers
		for (int iLayer = 0; iLayer < m_spriteLightning.Count; iLayer++)
		{
			// Segments
			for (int iSeg = 0; iSeg < m_spriteLightning[iLayer].Count; iSeg++)
			{
				m_spriteLightning[iLayer][iSeg].SetEnableCollision(bEnable);
			}
		}
	}

	public void SetEffectSpeed(float effectSpeed)
	{
		m_effectSpeed = effectSpeed;
	}
}
