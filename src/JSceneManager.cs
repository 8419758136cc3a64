/*
 * Sets up a fixed-width 2D view and runs a per-frame update loop with an integer state machine for
 * scenes built on it. Start fits the main camera to the screen, adds a black background camera,
 * and creates the input, audio and debug-circle helpers. Update then advances those helpers and
 * the timers in a fixed order before calling the DoUpdate and StateUpdate hooks. Subclasses change
 * state through SetState, which calls StateExit before the change and StateEnter after it. A P-key
 * debug pause can freeze the loop or step it one frame at a time.
 */
using UnityEngine;

public class JSceneManager : MonoBehaviour
{
	public const float TARGET_SCREEN_X = 640.0f;
	public const float TARGET_SCREEN_Y_MIN = 960.0f;
	public const float TARGET_SCREEN_Y_MAX = 1136.0f;
	/// <summary>
	/// Width over height is about 0.563 at 640x1136 and about 0.667 at 640x960. Screens between
	/// these show the full 640 width with a variable height.
	/// </summary>
	public const float ASPECTRATIO_MIN = TARGET_SCREEN_X / TARGET_SCREEN_Y_MAX;
	public const float ASPECTRATIO_MAX = TARGET_SCREEN_X / TARGET_SCREEN_Y_MIN;
	public const int MAX_DEBUGCIRCLES = 500;

	private const float FPS_UPDATE_INTERVAL = 0.5f;

	/// <summary>
	/// Seconds since the last SetState. It stays frozen while m_state is negative.
	/// </summary>
	protected float m_stateTime;
	/// <summary>
	/// Seconds since Start. It advances on every unpaused frame, whatever the state.
	/// </summary>
	protected float m_sceneTime;

	private JInput m_input;
	private JAudioManager m_audioManager;
	private JDebugCircleManager m_debugCircleManager;
	private float m_fpsAccum;
	private int m_fpsNumFrames;
	private float m_fpsTimeleft;
	private int m_fps;
	private bool m_bDebugPause;
	/// <summary>
	/// Holds whether UpArrow reported GetKeyDown on the previous paused frame, so a single step
	/// runs on the frame after the press.
	/// </summary>
	private bool m_bDebugStepKeyDownPrev;
	private Vector2 m_viewportSize = Vector2.zero;
	private Vector2 m_viewportMinPos = Vector2.zero;
	private Vector2 m_viewportMaxPos = Vector2.zero;
	private Camera m_backgroundCamera;
	private GameObject m_spritePrefab;
	private int m_debugOutputLineCount;
	private GUIText m_debugOutputGUI;

	/// <summary>
	/// Stays -1 until the first SetState. Any negative value stops state time from advancing.
	/// </summary>
	protected int m_state = -1;
	protected int m_statePrev = -1;

	public int State { get { return m_state; } }
	public int StatePrev { get { return m_statePrev; } }
	public float StateTime { get { return m_stateTime; } }
	public float SceneTime { get { return m_sceneTime; } }
	public JInput Input { get { return m_input; } }
	public JAudioManager AudioManager { get { return m_audioManager; } }
	public Vector2 ViewportSize { get { return m_viewportSize; } }
	public Vector2 ViewportMinPos { get { return m_viewportMinPos; } }
	public Vector2 ViewportMaxPos { get { return m_viewportMaxPos; } }
	public int FPS { get { return m_fps; } }
	public GameObject SpritePrefab { get { return m_spritePrefab; } }

	protected void Start()
	{
		// デバッグ時だけ表示
		if (JGlobal.DISPLAY_OUTPUT)
		{
			if (GameObject.Find("_DebugOutput") != null)
			{
				m_debugOutputGUI = GameObject.Find("_DebugOutput").GetComponent<GUIText>();
				m_debugOutputGUI.text = string.Empty;
				m_debugOutputLineCount = 0;
			}
		}
		else	
		{
			if (GameObject.Find("_DebugOutput") != null)
			{
				GameObject.Find("_DebugOutput").guiText.enabled = false;
			}
		}

		// DebugCircle, DebubBoxを表示しない
		if (!JGlobal.DISPLAY_COLLIDEOBJ &&
			!JGlobal.DISPLAY_DEBUGCIRCLE &&
			GameObject.Find("SpriteManager_DebugCircle") != null)
		{
			GameObject.Find("SpriteManager_DebugCircle").renderer.enabled = false;
		}
		if (!JGlobal.DISPLAY_COLLIDEOBJ &&
			GameObject.Find("SpriteManager_DebugBox") != null)
		{
			GameObject.Find("SpriteManager_DebugBox").renderer.enabled = false;
		}

		// カメラ設定
		float screenAspect = Camera.main.aspect;
		// The screen is taller than 640x1136, so the viewport height shrinks and is centred
		// vertically. For aspect 0.5 the rect height is 0.5/0.563 ≈ 0.888 with 0.056 above and
		// below. Orthographic size 568 gives 1136 units of height.
		if (screenAspect < ASPECTRATIO_MIN)
		{
			float aspectWidth = screenAspect / ASPECTRATIO_MIN;
			float yOffset = (1.0f - aspectWidth) * 0.5f;

			Camera.main.rect = new Rect(0.0f, yOffset, 1.0f, aspectWidth);
			Camera.main.orthographicSize = TARGET_SCREEN_Y_MAX * 0.5f;
		}
		else if (screenAspect > ASPECTRATIO_MAX)
		{
			// The screen is wider than 640x960, so the viewport narrows and is centred
			// horizontally. For aspect 0.75 the rect width is 0.667/0.75 ≈ 0.889 at x offset
			// 0.056, and 960 units of height are shown.
			float aspectHeight = ASPECTRATIO_MAX / screenAspect;
			float xOffset = (1.0f - aspectHeight) * 0.5f;

			Camera.main.rect = new Rect(xOffset, 0.0f, aspectHeight, 1.0f);
			Camera.main.orthographicSize = TARGET_SCREEN_Y_MIN * 0.5f;
		}
		else
		{
			// In range, the width stays 640 units and the height follows the aspect, so aspect 0.6
			// gives 640/0.6 ≈ 1067 units.
			float screenSizeY = TARGET_SCREEN_X / screenAspect;
			Camera.main.orthographicSize = screenSizeY * 0.5f;
		}

		// ビューポートは設定されたサイズで固定
		float viewportSizeY = Camera.main.orthographicSize * 2.0f;
		// Camera.main.aspect now follows the reduced rect, so in both clipped cases the width
		// works out to 640 units. The viewport is centred on the origin.
		float viewportSizeX = viewportSizeY * Camera.main.aspect;
		m_viewportSize = new Vector2(viewportSizeX, viewportSizeY);
		m_viewportMinPos = new Vector2(-viewportSizeX * 0.5f, -viewportSizeY * 0.5f);
		m_viewportMaxPos = new Vector2(viewportSizeX * 0.5f, viewportSizeY * 0.5f);

		DebugOutput("ScreenAspect=" + screenAspect);
		DebugOutput("ScreenSize=(" + Screen.width + ", " + Screen.height + ")");
		DebugOutput("CameraAspect=" + Camera.main.aspect);
		DebugOutput("ViewportSize=" + m_viewportSize);

		// 背景用のカメラ作成
		m_backgroundCamera = (new GameObject("Background Camera", typeof(Camera))).camera;
		// The lowest depth makes this camera draw first. It clears the whole screen and culls
		// every layer, so any area outside the main camera rect stays black.
		m_backgroundCamera.depth = int.MinValue;
		m_backgroundCamera.clearFlags = CameraClearFlags.SolidColor;		// 背景色だけをクリア
		m_backgroundCamera.backgroundColor = Color.black;					// 背景は黒
		m_backgroundCamera.cullingMask = 0;									// 何も描画しない

		// 初期化
		m_input = new JInput(m_viewportSize);

		// サウンド管理
		m_audioManager = new JAudioManager(this);
		m_audioManager.Create();

		// スプライト
		m_spritePrefab = new GameObject("Sprite");

		// デバッグ用
		m_debugCircleManager = new JDebugCircleManager(this);
		m_debugCircleManager.Create(MAX_DEBUGCIRCLES);

		// FPS
		m_fpsTimeleft = FPS_UPDATE_INTERVAL;
	}

	/// <summary>
	/// Releases what Start created. The helpers are dereferenced directly, so this relies on Start
	/// having run.
	/// </summary>
	protected void OnDestroy()
	{
		m_input = null;
		m_debugOutputGUI = null;
		m_audioManager.Destroy();
		m_audioManager = null;
		m_debugCircleManager.Destroy();
		m_debugCircleManager = null;
		Destroy(m_spritePrefab);
		m_spritePrefab = null;
	}
	
	protected void Update()
	{
		float deltaTime = Time.deltaTime;

		// P toggles the pause. The check comes before the pause test, so the same key also
		// unpauses.
		if (UnityEngine.Input.GetKeyDown(KeyCode.P))
		{
			m_bDebugPause = !m_bDebugPause;
		}

		if (m_bDebugPause)
		{
			bool bDebubStepKeyDown = UnityEngine.Input.GetKeyDown(KeyCode.UpArrow);
			// This is true only on the frame after UpArrow was pressed, because GetKeyDown holds
			// for just the press frame.
			bool bDebugStep = (m_bDebugStepKeyDownPrev && !bDebubStepKeyDown);
			m_bDebugStepKeyDownPrev = bDebubStepKeyDown;
			
			if (!bDebugStep)
			{
				// ポーズ状態
				return;
			}

			// ポーズ中なら1フレーム分進める
			deltaTime = 1.0f / 60.0f;
		}

		// FPS更新
		m_fpsTimeleft -= deltaTime;
		// Each frame adds an instantaneous rate of timeScale/deltaTime, so a 1/30 s frame at scale
		// 1 adds 30. Zero-length frames are left out, which also keeps the frame count from being
		// bumped without a sample.
		if (deltaTime > 0.0f)
		{
			m_fpsAccum += Time.timeScale / deltaTime;
			m_fpsNumFrames++;
		}
		// Every 0.5 seconds of scaled time the average is published and the accumulators restart.
		// About 15 frames of 30 give FPS 30.
		if (m_fpsTimeleft <= 0.0f)
		{
			m_fps = (int)(m_fpsAccum / m_fpsNumFrames);
			m_fpsTimeleft = FPS_UPDATE_INTERVAL;
			m_fpsAccum = 0;
			m_fpsNumFrames = 0;
		}

		// デバッグ円リストをリセット
		m_debugCircleManager.Reset();

		// 入力情報の更新
		m_input.Update(deltaTime);

		// サウンド情報の更新
		m_audioManager.Update(deltaTime);

		// シーンは常に更新
		m_sceneTime += deltaTime;

		// ステートが-1のときはステート時間を進めない
		// 例えばトランジション用に使うなど
		if (m_state >= 0)
		{
			m_stateTime += deltaTime;
		}

		// The hooks run after input, audio and the timers, so they see this frame's input and
		// state time. Debug circles added here last until the next frame's Reset.
		DoUpdate(deltaTime);

		// ステートの更新
		StateUpdate(deltaTime);
	}

	protected virtual void DoUpdate(float deltaTime)
	{
	}

	// ディスプレイにテキストを表示
	public void ClearDebugOutput()
	{
		if (m_debugOutputGUI != null)
		{
			m_debugOutputGUI.text = string.Empty;
			m_debugOutputLineCount = 0;
		}
	}

	public void DebugOutput(string text)
	{
		if (m_debugOutputGUI != null)
		{
			m_debugOutputGUI.text = string.Format("{0}{1}\n", m_debugOutputGUI.text, text);
			m_debugOutputLineCount++;
			// Keeps at most 60 lines by dropping the text up to and including the first newline.
			if (m_debugOutputLineCount > 60)
			{
				int lineTop = m_debugOutputGUI.text.IndexOf('\n');
				m_debugOutputGUI.text = m_debugOutputGUI.text.Substring(lineTop + 1);
				m_debugOutputLineCount--;
			}
		}

		// The text is logged through JTools.Log even when no on-screen text object exists.
		JTools.Log(text);
	}

	public void DebugCircle(Vector2 pos, float radius, Color color)
	{
		m_debugCircleManager.Add(pos, radius, color);
	}

	// ステートを変更する時に呼ばれる
	protected virtual void StateEnter()
	{
	}

	// ステートが変更されたときに呼ばれる
	protected virtual void StateExit()
	{
	}

	protected virtual void StateUpdate(float deltaTime)
	{
	}

	// 指定したステートへ変更する
	protected void SetState(int newState)
	{
		// StateExit runs while State still reports the old value. StateEnter runs after the new
		// value and a zeroed StateTime are in place. Setting the current state again always
		// restarts it.
		StateExit();
		m_statePrev = m_state;
		m_state = newState;
		m_stateTime = 0;
		StateEnter();
	}
}
