/*
 * Shows a sprite that rocks back and forth while it is visible: Update adds up elapsed time and
 * sets a sine-based rotation that completes one swing every WOBBLE_DURATION seconds.
 */
using System;
using UnityEngine;

public class XPopInTrophy : XPopInSprite
{
	private const float WOBBLE_DURATION = 1.5f;

	private const float WOBBLE_ANGLE = 8f;

	public float m_localTime;

	public XPopInTrophy(JSceneManager sceneManager) : base(sceneManager)
	{
		m_spriteManagerName = "SpriteManager_HUDGame";
	}

	public override void Create()
	{
		base.Create();
		SetDrawLayer(800);
		SetSize(144f, 112f);
		SetUVSize(144, 112);
		SetUVPos(784, 1008);
		SetRotation(0f);
	}

	public override void Update(float deltaTime)
	{
		base.Update(deltaTime);
		if (Shown)
		{
			m_localTime += deltaTime;
			float wobbleCycles = m_localTime / WOBBLE_DURATION;
			// Example: at 0.375 seconds the sprite is a quarter cycle in, so sin is 1 and the
			// rotation is the full 8; at 0.75 seconds it is back to 0.
			float rotation = Mathf.Sin(wobbleCycles * ((float)Math.PI * 2f)) * WOBBLE_ANGLE;
			SetRotation(rotation);
		}
	}
}
