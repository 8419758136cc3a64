/*
 * Floating enemy health bar: a frame sprite with a fill sprite drawn above it, whose X scale shows
 * the remaining fraction of life. ShowLife sets the target fraction and starts a visibility timer.
 * Update eases the fill scale toward the target and fades both sprites out over the last half
 * second. They then stay transparent until the next ShowLife. Transform centres both on the
 * object's final position.
 */
using UnityEngine;

public class XEnemyLifeBar : JScreenObj
{
	public const float SHOW_DURATION		= 3.5f;
	public const float SHOW_FADEDURATION	= 0.5f;
	
	public const float SHOW_ALPHA			= 0.85f;

	private JSprite m_spriteFrame;
	private JSprite m_spriteBar;

	public static Color COLOR_FRAME		= new Color(0.1f, 0.70f, 0.10f);
	public static Color COLOR_BAR		= new Color(0.1f, 0.9f, 0.10f);

	private float m_showTimer		= 0.0f;

	/// <summary>
	/// Fraction of life from 0 to 1 that the fill scale moves toward.
	/// </summary>
	private float m_targetLife		= 1.0f;

	public XEnemyLifeBar(JSceneManager sceneManager)
		: base(sceneManager)
	{}

	public override void Create()
	{
		base.Create();

		m_spriteFrame = new JSprite(m_sceneManagerRef);
		m_spriteFrame.Create("SpriteManager_GameChara");
		m_spriteFrame.SetDrawLayer(1100);
		m_spriteFrame.SetSize(64.0f, 16.0f);
		m_spriteFrame.SetUVSize(64, 16);
		m_spriteFrame.SetUVPos(0, 304);
		m_spriteFrame.SetColor(COLOR_FRAME);
		m_spriteFrame.SetAlpha(0f);
		m_spriteFrame.SetPixelPerfect(true);

		m_spriteBar = new JSprite(m_sceneManagerRef);
		m_spriteBar.Create("SpriteManager_GameChara");
		m_spriteBar.SetDrawLayer(1101);
		m_spriteBar.SetSize(42.0f, 16.0f);
		m_spriteBar.SetUVSize(32, 16);
		m_spriteBar.SetUVPos(16, 320);
		// Left-aligned and shifted -21 in Transform, so the 42-wide fill spans -21 to +21 at full
		// scale and shrinks toward its left end.
		m_spriteBar.SetAlignH(HALIGN.LEFT);
		m_spriteBar.SetColor(COLOR_BAR);
		m_spriteBar.SetAlpha(0f);
		m_spriteBar.SetPixelPerfect(true);
	}

	public override void Destroy()
	{
		m_spriteFrame.Destroy();
		m_spriteFrame = null;

		m_spriteBar.Destroy();
		m_spriteBar = null;

		base.Destroy();
	}

	public override void Update(float deltaTime)
	{
		base.Update(deltaTime);

		// Starts from the fill's current scale, so the bar glides to a new value instead of
		// jumping.
		float displayLife = JTools.TranslateSmooth(m_spriteBar.Scale.x, m_targetLife, 8, SHOW_FADEDURATION, deltaTime);
		m_spriteBar.SetScaleX(displayLife);

		if (m_showTimer > 0.0f)
		{
			m_showTimer -= deltaTime;

			float alphaFactor = 1.0f;

			if (m_showTimer < SHOW_FADEDURATION)
			{
				// Linear fade over the last 0.5 s: a timer of 0.25 gives a factor of 0.5 and an
				// alpha of 0.425.
				alphaFactor = JTools.ClampF(m_showTimer / 0.5f, 0, 1);
			}

			m_spriteFrame.SetAlpha(SHOW_ALPHA * alphaFactor);
			m_spriteBar.SetAlpha(SHOW_ALPHA * alphaFactor);
		}
		else
		{
			m_spriteFrame.SetAlpha(0.0f);
			m_spriteBar.SetAlpha(0.0f);
		}
	}

	public override void Show(bool bShow)
	{
		base.Show(bShow);
		m_spriteFrame.Show(bShow);
		m_spriteBar.Show(bShow);
	}

	public override void Transform()
	{
		base.Transform();

		m_spriteFrame.SetPos(m_posFinal);
		m_spriteFrame.Transform();

		m_spriteBar.SetPos(m_posFinal);
		m_spriteBar.ShiftPosX(-21.0f);
		m_spriteBar.Transform();
	}

	public void SetTargetLife(float targetLife)
	{
		m_targetLife = JTools.ClampF(targetLife, 0, 1);
	}

	public void ShowLife(int life, int maxLife)
	{
		// Uses float division, so 30 of 40 gives 0.75, and a maxLife of 0 does not throw but
		// passes infinity or NaN to ClampF.
		SetTargetLife((float)life / (float)maxLife);
		m_showTimer = SHOW_DURATION;
	}
}
