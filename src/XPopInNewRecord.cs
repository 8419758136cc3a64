/*
 * Shows a sprite that blinks while it is visible: Update adds up elapsed time and switches between
 * bright and dark yellow every FLASH_DURATION seconds.
 */
using UnityEngine;

public class XPopInNewRecord : XPopInSprite
{
	public const float FLASH_DURATION = 0.25f;

	public float m_localTime;

	public XPopInNewRecord(JSceneManager sceneManager) : base(sceneManager)
	{
		m_spriteManagerName = "SpriteManager_HUDGame";
	}

	public override void Create()
	{
		base.Create();
		SetDrawLayer(800);
		SetSize(169f, 32f);
		SetUVSize(169, 32);
		SetUVPos(231, 1536);
		SetColor(XGlobal.COLOR_YELLOW);
	}

	public override void Update(float deltaTime)
	{
		base.Update(deltaTime);
		if (Shown)
		{
			m_localTime += deltaTime;
			// Example: at 0.6 seconds blinkCount is 2, which is even, so the sprite is bright; at
			// 0.3 seconds it is 1, so the sprite is dark.
			int blinkCount = (int)(m_localTime / FLASH_DURATION);
			if (blinkCount % 2 == 0)
			{
				SetColor(XGlobal.COLOR_YELLOW);
			}
			else
			{
				SetColor(XGlobal.COLOR_YELLOW_DARK);
			}
		}
	}
}
