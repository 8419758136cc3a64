/*
 * Turns the mouse button into a single touch, index 0, with positions centered on the camera's
 * viewport. Update must be called once per frame with the frame time. It derives the start, held
 * and tap flags and keeps a one-second history of positions, so RetrieveTouchMove can measure a
 * recent swipe. While disabled, touches and keys read as absent, and a press that began while
 * disabled is ignored until it is released.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 入力管理
/// マウス(シングルタッチ)をタッチ0として読む。タッチ0のほかにタッチはない
/// 座標はスプライトと同じワールド座標(画面中央が原点、y上向き)で、Camera.main.rectのレターボックスを考慮する
/// 無効の間はタッチもキーも無いことにする
/// </summary>
public class JInput
{
	private const float TAP_DURATION = 0.3f;			// タップとみなす最長のタッチ時間(秒)
	private const float TAP_DISTANCE = 16.0f;			// タップとみなす最大の移動距離
	private const float MOVE_HISTORY_DURATION = 1.0f;	// 移動履歴を残す時間(秒)

	private Vector2 m_viewportSize;
	private bool m_bEnabled = true;

	private bool m_bMouseDownPrev;
	private bool m_bTouched;
	private bool m_bTouchStarted;
	private bool m_bTapDetected;
	private float m_touchTime;
	private float m_touchMoveMax;
	private Vector2 m_touchPos = Vector2.zero;
	private Vector2 m_touchPosPrev = Vector2.zero;
	private Vector2 m_touchStartPos = Vector2.zero;
	private Vector2 m_touchEndPos = Vector2.zero;
	private Vector2 m_lastTapPos = Vector2.zero;

	// 今のタッチの座標履歴(タッチ開始からの時間と座標)
	private List<float> m_moveTimeList = new List<float>();
	private List<Vector2> m_movePosList = new List<Vector2>();

	public JInput(Vector2 viewportSize)
	{
		m_viewportSize = viewportSize;
	}

	public void Update(float deltaTime)
	{
		// 無効の間に押したタッチは離すまで無視する
		bool bMouseDown = UnityEngine.Input.GetMouseButton(0);
		// A press counts only if it continues a touch or begins this frame. A button held through
		// SetEnable(false) and then true stays ignored until released.
		bool bTouched = m_bEnabled && bMouseDown && (m_bTouched || !m_bMouseDownPrev);
		m_bMouseDownPrev = bMouseDown;

		m_bTouchStarted = bTouched && !m_bTouched;
		m_bTapDetected = false;
		m_touchPosPrev = m_touchPos;

		if (bTouched)
		{
			m_touchPos = ConvertScreenToViewport(UnityEngine.Input.mousePosition);

			if (m_bTouchStarted)
			{
				// On a touch's first frame the previous position equals the current one, so that
				// frame's movement is zero.
				m_touchPosPrev = m_touchPos;
				m_touchStartPos = m_touchPos;
				m_touchTime = 0.0f;
				m_touchMoveMax = 0.0f;
				m_moveTimeList.Clear();
				m_movePosList.Clear();
			}
			else
			{
				m_touchTime += deltaTime;
			}

			m_touchEndPos = m_touchPos;
			// The farthest distance from the start during the touch decides whether it can still
			// be a tap, not the distance at the end.
			m_touchMoveMax = JTools.MaxF(m_touchMoveMax, (m_touchPos - m_touchStartPos).magnitude);

			m_moveTimeList.Add(m_touchTime);
			m_movePosList.Add(m_touchPos);
			// Drops samples older than one second before the newest. The newest sample always
			// stays, so the list is never emptied here.
			while (m_moveTimeList[0] < m_touchTime - MOVE_HISTORY_DURATION)
			{
				m_moveTimeList.RemoveAt(0);
				m_movePosList.RemoveAt(0);
			}
		}
		else if (m_bTouched)
		{
			// 離した: 短くてほとんど動かなかったタッチはタップ
			if (m_touchTime <= TAP_DURATION && m_touchMoveMax <= TAP_DISTANCE)
			{
				// For example, 0.25 s held and at most 10 units moved gives a tap; 0.4 s or 20
				// units does not. The time counts frame deltas after the first frame.
				m_bTapDetected = true;
				m_lastTapPos = m_touchEndPos;
			}
		}

		m_bTouched = bTouched;
	}

	public void SetEnable(bool bEnable)
	{
		m_bEnabled = bEnable;

		if (!m_bEnabled)
		{
			m_bTouched = false;
			m_bTouchStarted = false;
			m_bTapDetected = false;
		}
	}

	public bool Touched(int index)
	{
		return index == 0 && m_bTouched;
	}

	public bool TouchStarted(int index)
	{
		return index == 0 && m_bTouchStarted;
	}

	public bool TapDetected(int index)
	{
		return index == 0 && m_bTapDetected;
	}

	public Vector2 TouchPos(int index)
	{
		return m_touchPos;
	}

	public Vector2 TouchPosPrev(int index)
	{
		return m_touchPosPrev;
	}

	public Vector2 TouchStartPos(int index)
	{
		return m_touchStartPos;
	}

	// 離した後も最後の座標が残る
	public Vector2 TouchEndPos(int index)
	{
		return m_touchEndPos;
	}

	public Vector2 LastTapPos(int index)
	{
		return m_lastTapPos;
	}

	/// <summary>
	/// 最後にタッチしていた時から遡ってseconds秒間の移動量(離した後も読める)
	/// </summary>
	public Vector2 RetrieveTouchMove(int index, float seconds)
	{
		int count = m_movePosList.Count;
		if (index != 0 || count == 0)
		{
			return Vector2.zero;
		}

		// 遡った時点の座標は前後の履歴から補間する
		float startTime = m_moveTimeList[count - 1] - seconds;
		// The window is measured back from the newest sample, so it still works after the touch is
		// released.
		int first = count - 1;
		// Walks back while the earlier sample is still within the window, so first ends on the
		// oldest sample at or after startTime.
		while (first > 0 && m_moveTimeList[first - 1] >= startTime)
		{
			first--;
		}

		Vector2 startPos = m_movePosList[first];
		if (first > 0)
		{
			// Example: times 0.0, 0.1, 0.2 with seconds 0.15 give startTime 0.05 and first=1. The
			// ratio is (0.05-0.0)/(0.1-0.0)=0.5, which interpolates between samples 0 and 1.
			float ratio = (startTime - m_moveTimeList[first - 1]) / (m_moveTimeList[first] - m_moveTimeList[first - 1]);
			startPos = JTools.InterpolateLinearV2(m_movePosList[first - 1], m_movePosList[first], ratio);
		}

		return m_movePosList[count - 1] - startPos;
	}

	public bool GetKeyDown(KeyCode key)
	{
		return m_bEnabled && UnityEngine.Input.GetKeyDown(key);
	}

	// スクリーン座標(左下原点のピクセル)をビューポート座標に変換
	Vector2 ConvertScreenToViewport(Vector3 screenPos)
	{
		// Without a main camera, the whole screen is the viewport.
		Rect rect = (Camera.main != null) ? Camera.main.rect : new Rect(0.0f, 0.0f, 1.0f, 1.0f);

		// カメラの描画範囲の中心からのピクセル数を、ビューポートの大きさに合わせる
		float centerX = (rect.x + rect.width * 0.5f) * Screen.width;
		// The center of the camera's rect, in pixels from the bottom left of the screen.
		float centerY = (rect.y + rect.height * 0.5f) * Screen.height;

		// Example: a 640×960 screen, a full rect and viewport size (640,960) map pixel (480,240)
		// to (160,-240).
		return new Vector2(
			(screenPos.x - centerX) * m_viewportSize.x / (rect.width * Screen.width),
			(screenPos.y - centerY) * m_viewportSize.y / (rect.height * Screen.height));
	}
}
