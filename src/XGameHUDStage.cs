/*
 * Draws the HUD's stage indicator as a label sprite followed by "episode-stage" text, laid out
 * left to right from the object's position. Transform measures the total width, which other HUD
 * code reads through GetDisplayWidth to place neighbours. Text set by SetStage changes the width
 * only after the next Transform.
 */
using UnityEngine;

/** HUDのステージ情報クラス。 */
public class XGameHUDStage : JScreenObj
{
	private JSprite				m_spriteLabel;
	private JTextDisplay		m_textStage;
	/// <summary>
	/// This is recomputed only by a Transform while shown. While hidden it keeps its last value.
	/// </summary>
	private float				m_displayWidth;

	/** コンストラクタ */
	public XGameHUDStage(JSceneManager sceneManager)
			: base(sceneManager)
	{
	}

	/** 作成する */
	public override void Create()
	{
		base.Create();
		
		m_spriteLabel = new JSprite(m_sceneManagerRef);
		m_spriteLabel.Create("SpriteManager_HUDGame");
		m_spriteLabel.SetDrawLayer(520);
		m_spriteLabel.SetSize(77, 32);
		m_spriteLabel.SetUVSize(77, 32);
		m_spriteLabel.SetUVPos(560, 832);
		m_spriteLabel.SetAlignH(JScreenObj.HALIGN.LEFT);
		m_spriteLabel.SetColor(XGlobal.COLOR_HUD);

		m_textStage = new JTextDisplay(m_sceneManagerRef);
		m_textStage.Create("SpriteManager_HUDGame", "0123456789/-+", new JIntVector2(128, 0), new JIntVector2(32, 520), new JIntVector2(1, 13));
		m_textStage.SetDrawLayerOffset(520);
		// This allows up to five characters from the glyph set "0123456789/-+", for example
		// "12-10".
		m_textStage.SetMaxTextLength(5);
		m_textStage.SetCharWidth(21);
		m_textStage.SetGapWidth(-3);
		m_textStage.SetAlignH(JScreenObj.HALIGN.LEFT);
	}

	/** 破棄する */
	public override void Destroy()
	{
		m_spriteLabel.Destroy();
		m_spriteLabel = null;
		m_textStage.Destroy();
		m_textStage = null;

		base.Destroy();
	}

	/** 更新する */
	public override void Update(float deltaTime)
	{
		base.Update(deltaTime);

		m_spriteLabel.Update(deltaTime);
		m_textStage.Update(deltaTime);
	}

	/** 表示を更新する */
	public override void Show(bool bShow)
	{
		base.Show(bShow);

		m_spriteLabel.Show(bShow);
		m_textStage.Show(bShow);
	}

	/** 位置を更新する */
	public override void Transform()
	{
		base.Transform();

		// The layout runs only while shown. A hidden indicator still transforms its children but
		// leaves the width untouched.
		if (m_bShown == true) {
			float posX = m_posFinal.x;
			// label
			m_spriteLabel.SetPos(posX, m_posFinal.y - 3);
			m_spriteLabel.Transform();
			// The text starts one pixel past the label's scaled width. For an unscaled 77-pixel
			// label at x, the text begins at x+78.
			posX += m_spriteLabel.GetScaledSizeX();
			// stage
			posX += 1;
			m_textStage.SetPos(posX, m_posFinal.y);
			m_textStage.Transform();
			posX += m_textStage.GetDisplayWidth();
			// The width spans from the label's left edge to the end of the text.
			m_displayWidth = posX - m_posFinal.x;
		} else {
			m_spriteLabel.Transform();
			m_textStage.Transform();
		}
	}

	/** ステージ情報を設定する */
	public void SetStage(int episode, int stage)
	{
		// Episode 2 and stage 5 become "2-5".
		string textStage = string.Format("{0}-{1}", episode, stage);
		m_textStage.SetText(textStage);
	}

	/** 表示サイズを取得する */
	public float GetDisplayWidth()
	{
		return m_displayWidth;
	}
}
