/*
 * Runs screen transitions with a small state machine that Update advances once per frame.
 * StartFadeIn and StartFadeOut switch on the screen-fade layer, turn input off and set the
 * starting alpha of the fade grid. After the requested delay they start the grid sprites' own
 * fades, then wait until every grid reports done. A final short wait passes before IsDone returns
 * true. A finished fade-in hides the fade layer and turns input back on. A finished fade-out shows
 * the hourglass layer and leaves input off. Create must be called before either Start method,
 * because both use the layer references it finds.
 */
using UnityEngine;
using System.Collections.Generic;

// フェードを管理するクラス
public class XFadeManager
{
	// 定数
	private const float GRIDFADE_DURATION = 0.25f;
	/// <summary>
	/// With a 1x1 grid, BuildSprites makes a single sprite that covers the whole viewport.
	/// </summary>
	private const int GRIDNUM_X = 1;
	private const int GRIDNUM_Y = 1;

	// 状態
	private enum STATE : int
	{
		NONE = 0,
		FADEIN_DELAY,
		FADEIN,
		FADEOUT_DELAY,
		FADEOUT,
		TO_BE_DONE,
		DONE
	};

	private JSceneManager			m_sceneManager;
	private STATE					m_state;
	private float					m_stateTime;
	/// <summary>
	/// Holds the wait for the current delay state, as passed to StartFadeIn or StartFadeOut.
	/// </summary>
	private float					m_delayDuration;
	/// <summary>
	/// Filled row by row in BuildSprites. The index loops below rely on that order.
	/// </summary>
	private List<XSpriteFadeGrid>	m_spriteFadeList = new List<XSpriteFadeGrid>();
	private JSprite					m_spriteHourGlass;
	private GameObject				m_layerHourGlassRef;
	private GameObject				m_layerScreenFadeRef;

	// コンストラクタ
	public XFadeManager(JSceneManager sceneManager)
	{
		m_sceneManager = sceneManager;
	}

	// 作成
	public void Create()
	{
		// Both layers must exist in the scene, since the renderer is read straight from the Find
		// result. They start hidden until a fade begins.
		m_layerHourGlassRef = GameObject.Find("SpriteManager_HourGlass");
		m_layerHourGlassRef.GetComponent<Renderer>().enabled = false;
		m_layerScreenFadeRef = GameObject.Find("SpriteManager_ScreenFade");
		m_layerScreenFadeRef.GetComponent<Renderer>().enabled = false;
		BuildSprites();
	}

	// 破棄
	public void Destroy()
	{
		for (int i = 0; i < m_spriteFadeList.Count; i++) {
			m_spriteFadeList[i].Destroy();
			m_spriteFadeList[i] = null;
		}
		m_spriteFadeList.Clear();

		if (m_spriteHourGlass != null) {
			m_spriteHourGlass.Destroy();
			m_spriteHourGlass = null;
		}

		m_layerHourGlassRef = null;
		m_layerScreenFadeRef = null;
	}

	// 更新
	public void Update(float deltaTime)
	{
		// This accumulates in every state, and each transition below resets it to zero.
		m_stateTime += deltaTime;

		// The grids advance before the state checks, so a grid that finishes this frame is seen as
		// done in the same frame.
		for (int i = 0; i < m_spriteFadeList.Count; i++) {
			m_spriteFadeList[i].Update(deltaTime);
		}

		if (m_state == STATE.FADEIN_DELAY) {
			// 少し待ってからフェードインする
			if (m_stateTime >= m_delayDuration) {
				StartSpriteFadeIn();
				// The hourglass stays visible during the delay and is hidden only once the grid
				// actually starts clearing.
				m_layerHourGlassRef.GetComponent<Renderer>().enabled = false;
				m_state = STATE.FADEIN;
				m_stateTime = 0.0f;
			}
		} else if (m_state == STATE.FADEIN) {
			// 表示側のフェードイン終了を待つ
			bool bDone = true;
			for (int i = 0; i < m_spriteFadeList.Count; i++) {
				if (!(m_spriteFadeList[i].IsDone())) {
					bDone = false;
					break;
				}
			}
			if (bDone) {
				// The cover is fully transparent by now, so the fade layer is switched off and
				// input is restored.
				m_layerScreenFadeRef.GetComponent<Renderer>().enabled = false;
				m_sceneManager.Input.SetEnable(true);
				m_state = STATE.TO_BE_DONE;
				m_stateTime = 0.0f;
			}
		} else if (m_state == STATE.FADEOUT_DELAY) {
			// 少し待ってからフェードアウトする
			if (m_stateTime >= m_delayDuration) {
				StartSpriteFadeOut();
				m_state = STATE.FADEOUT;
				m_stateTime = 0.0f;
			}
		} else if (m_state == STATE.FADEOUT) {
			// 表示側のフェードアウト終了を待つ
			bool bDone = true;
			for (int i = 0; i < m_spriteFadeList.Count; i++) {
				if (!(m_spriteFadeList[i].IsDone())) {
					bDone = false;
					break;
				}
			}
			if (bDone) {
				// Input is left off here. Only a finished fade-in turns it back on.
				m_layerHourGlassRef.GetComponent<Renderer>().enabled = true;
				m_state = STATE.TO_BE_DONE;
				m_stateTime = 0.0f;
			}
		} else if (m_state == STATE.TO_BE_DONE) {
			// フレーム遅れを防ぐために少し待ってから、
			// 完了状態にする
			if (m_stateTime >= (1.0f / 20.0f)) {
				m_state = STATE.DONE;
			}
		}
	}

	// 作成
	private void BuildSprites()
	{
		// スプライトを作成する

		// グリッド作成
		float gridSizeX = m_sceneManager.ViewportSize.x / GRIDNUM_X;
		float gridSizeY = m_sceneManager.ViewportSize.y / GRIDNUM_Y;
		// The expression centres cell 0 in its slot. For a 640x960 viewport with one cell,
		// gridSizeX is 640 and gridLeft is -320 + 320 = 0, so the single sprite sits at the
		// origin.
		float gridLeft = -(m_sceneManager.ViewportSize.x * 0.5f) + gridSizeX * 0.5f;
		float gridTop = -(m_sceneManager.ViewportSize.y * 0.5f) + gridSizeY * 0.5f;
		for (int i = 0; i < GRIDNUM_Y; i++) {
			for (int j = 0; j < GRIDNUM_X; j++) {
				float x = (float)(gridLeft + j * gridSizeX);
				float y = (float)(gridTop  + i * gridSizeY);
				XSpriteFadeGrid gridSprite = new XSpriteFadeGrid(m_sceneManager);
				gridSprite.Create();
				gridSprite.SetSize(gridSizeX, gridSizeY);
				gridSprite.SetPos(x, y);
				gridSprite.Transform();
				m_spriteFadeList.Add(gridSprite);
			}
		}

		// 砂時計作成
		m_spriteHourGlass = new JSprite(m_sceneManager);
		m_spriteHourGlass.Create("SpriteManager_HourGlass");
		m_spriteHourGlass.SetPos(0, 0);
		m_spriteHourGlass.Transform();
	}

	// スプライトのアルファ値を設定する
	private void SetSpriteFadeAlpha(float alpha)
	{
		// スプライトのアルファ値を設定する
		for (int i = 0; i < GRIDNUM_Y; i++) {
			for (int j = 0; j < GRIDNUM_X; j++) {
				// Row-major indexing matches the order in which BuildSprites added the sprites.
				int index = i * GRIDNUM_X + j;
				m_spriteFadeList[index].SetAlpha(alpha);
			}
		}
	}

	// スプライトフェードインを開始する
	private void StartSpriteFadeIn()
	{
		// スプライトのフェードインを開始する
		for (int i = 0; i < GRIDNUM_Y; i++) {
			for (int j = 0; j < GRIDNUM_X; j++) {
				int index = i * GRIDNUM_X + j;
				m_spriteFadeList[index].StartFadeIn(GRIDFADE_DURATION, 0);
			}
		}
	}

	// スプライトフェードアウトを開始する
	private void StartSpriteFadeOut()
	{
		// スプライトのフェードアウトを開始する
		for (int i = 0; i < GRIDNUM_Y; i++) {
			for (int j = 0; j < GRIDNUM_X; j++) {
				int index = i * GRIDNUM_X + j;
				m_spriteFadeList[index].StartFadeOut(GRIDFADE_DURATION, 0);
			}
		}
	}

	// 未開始か
	public bool IsNone()
	{
		return m_state == STATE.NONE;
	}

	// 完了しているか
	public bool IsDone()
	{
		return m_state == STATE.DONE;
	}

	// フェードインを開始する
	// delayDuration : フェードを開始するまでの間隔
	public void StartFadeIn(float delayDuration)
	{
		m_delayDuration = delayDuration;
		m_state = STATE.FADEIN_DELAY;
		m_stateTime = 0.0f;
		// Starts from an opaque cover with the hourglass showing, and the grid will later fade
		// from alpha 1 to 0.
		m_layerHourGlassRef.GetComponent<Renderer>().enabled = true;
		m_layerScreenFadeRef.GetComponent<Renderer>().enabled = true;
		m_sceneManager.Input.SetEnable(false);

		// スプライトのアルファ値を設定する
		SetSpriteFadeAlpha(1.0f);
	}

	// フェードアウトを開始する
	// delayDuration : フェードを開始するまでの間隔
	public void StartFadeOut(float delayDuration)
	{
		m_delayDuration = delayDuration;
		m_state = STATE.FADEOUT_DELAY;
		m_stateTime = 0.0f;
		// The hourglass layer is left as it is. The grid starts fully transparent and will fade
		// toward opaque.
		m_layerScreenFadeRef.GetComponent<Renderer>().enabled = true;
		m_sceneManager.Input.SetEnable(false);

		// スプライトのアルファ値を設定する
		SetSpriteFadeAlpha(0.0f);
	}
}
