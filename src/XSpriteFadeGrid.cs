/*
 * Drives one full-screen fade sprite on the screen-fade sprite manager. It moves through an
 * optional delay state and then changes alpha linearly: from 1 to 0 for a fade-in, or from 0 to 1
 * for a fade-out. It uses the inherited state and state timer, and Update must be called each
 * frame for it to advance. IsDone turns true once the fade's normalised time reaches 1.
 */
using UnityEngine;

// フェード用スプライトグリッドクラス
public class XSpriteFadeGrid : JSprite
{
	// 状態
	private enum STATE : int
	{
		NONE = 0,
		FADEIN_DELAY,
		FADEIN,
		FADEOUT_DELAY,
		FADEOUT,
		DONE
	};

	private float				m_delayDuration;
	/// <summary>
	/// This is the fade length until a Start method replaces it.
	/// </summary>
	private float				m_fadeDuration = 1.0f;

	// 作成
	public XSpriteFadeGrid(JSceneManager sceneManager)
			: base(sceneManager)
	{
		// The manager name is set in the constructor, before base Create runs.
		m_spriteManagerName = "SpriteManager_ScreenFade";
		m_bPixelPerfect = false;
	}

	// 作成
	public override void Create()
	{
		base.Create();

		m_state = (int)STATE.NONE;
	}

	// 更新
	public override void Update(float deltaTime)
	{
		base.Update(deltaTime);

		if (m_state == (int)STATE.FADEIN_DELAY) {
			if (m_stateTime >= m_delayDuration) {
				SetState((int)STATE.FADEIN, true);
			}
		} else if (m_state == (int)STATE.FADEIN) {
			// Elapsed state time is divided by the duration. At 0.1 seconds into a 0.25-second
			// fade, fadeTime is 0.4.
			float fadeTime = m_stateTime / m_fadeDuration;
			float alpha = JTools.InterpolateLinear(1.0f, 0.0f, fadeTime);
			SetAlpha(alpha);
			// This is checked after alpha is applied, so the final frame still writes its alpha
			// before the state becomes DONE.
			if (fadeTime >= 1.0f) {
				SetState((int)STATE.DONE, true);
			}
		} else if (m_state == (int)STATE.FADEOUT_DELAY) {
			if (m_stateTime >= m_delayDuration) {
				SetState((int)STATE.FADEOUT, true);
			}
		} else if (m_state == (int)STATE.FADEOUT) {
			float fadeTime = m_stateTime / m_fadeDuration;
			float alpha = JTools.InterpolateLinear(0.0f, 1.0f, fadeTime);
			SetAlpha(alpha);
			if (fadeTime >= 1.0f) {
				SetState((int)STATE.DONE, true);
			}
		}
	}

	// フェードインを開始する
	// fadeDuration  : フェードの長さ
	// delayDuration : フェードを開始するまでの間隔
	public void StartFadeIn(float fadeDuration, float delayDuration)
	{
		m_fadeDuration  = fadeDuration;
		m_delayDuration = delayDuration;
		// Alpha is set to its starting value immediately, so the sprite does not flash its old
		// alpha during the delay.
		SetAlpha(1.0f);
		SetState((int)STATE.FADEIN_DELAY, true);
	}

	// フェードアウトを開始する
	// fadeDuration  : フェードの長さ
	// delayDuration : フェードを開始するまでの間隔
	public void StartFadeOut(float fadeDuration, float delayDuration)
	{
		m_fadeDuration  = fadeDuration;
		m_delayDuration = delayDuration;
		// The fade-out starts fully transparent and stays so through the delay.
		SetAlpha(0.0f);
		SetState((int)STATE.FADEOUT_DELAY, true);
	}

	// 完了したか
	public bool IsDone()
	{
		return m_state == (int)STATE.DONE;
	}
}
