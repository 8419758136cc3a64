/*
 * A touch button built on a sprite. Each Update while shown, it counts how long it has been held
 * and eases its scale toward the target for its state (up, down or disabled). It then reads touch
 * 0 from the scene manager's input and starts a cooldown after a click. A press holds only while a
 * touch that began on the sprite stays on it. The edge queries compare the current and previous
 * down flags, which SetButtonDown keeps. Frame, colour and sounds follow the enabled and down
 * flags.
 */
using UnityEngine;

public class JSpriteButton : JSprite
{
	private bool m_bButtonDown = false;
	private bool m_bButtonDownPrev = false;
	private float m_buttonDownDuration = 0.0f;
	/// <summary>
	/// True while the current touch started on this button; once the touch leaves or ends it is
	/// cleared, so sliding back onto the button does not press it again.
	/// </summary>
	private bool m_bButtonInitialPush = false;
	
	/// <summary>
	/// Seconds left during which _ProcessInput ignores touches; counts down to zero.
	/// </summary>
	private float m_inputDisableTimer = 0.0f;
	
	/// <summary>
	/// A negative index leaves the current UV frame in place for that state, because
	/// _UpdateFrameIndex skips values below zero.
	/// </summary>
	protected int m_frameIndexUp = -1;
	protected int m_frameIndexDown = -1;
	protected int m_frameIndexDisabled = -1;
	
	protected float m_scaleOffsetUp = 1.0f;
	protected float m_scaleOffsetDown = 1.0f;
	protected float m_scaleOffsetDisabled = 1.0f;
	
	protected Color m_disabledColor = new Color(0.4f, 0.4f, 0.4f);

	protected int m_audioIndexUp = -1;
	protected int m_audioIndexDown = -1;
	
	protected float m_inputDisableDurationAfterClick = 0.5f;
	
	private bool m_bEnabled = true;
	private bool m_bInputEnabled = true;
	
	public JSpriteButton(JSceneManager sceneManager) : base(sceneManager)
	{
	}

	public override void Update(float deltaTime)
	{
		base.Update(deltaTime);
		
		if (Shown)
		{
			// This reads the down flag from the previous frame, since _ProcessInput runs later in
			// this method, so the held duration lags input by one frame.
			if (IsButtonDown())
			{
				m_buttonDownDuration += deltaTime;
			}
			else
			{
				m_buttonDownDuration = 0.0f;
			}
			
			float newScaleOffset = 1.0f;
			
			if (!m_bEnabled)
			{
				newScaleOffset = m_scaleOffsetDisabled;
			}
			else if (m_bButtonDown)
			{
				newScaleOffset = m_scaleOffsetDown;
			}
			else
			{
				newScaleOffset = m_scaleOffsetUp;
			}
			
			// The current x component of the scale offset is the starting point, so a state change
			// animates over several frames rather than snapping.
			float smoothScaleOffset = JTools.TranslateSmooth(ScaleOffset.x, newScaleOffset, 26.0f, 0.01f, deltaTime);
			
			SetScaleOffset(smoothScaleOffset);
			
			_ProcessInput(deltaTime);
			
			// A click starts the cooldown (0.5 s by default), so a quick second tap within that
			// time is ignored.
			if (IsClicked())
			{
				m_inputDisableTimer = m_inputDisableDurationAfterClick;
			}
		}
	}
	
	public void SetEnable(bool bEnabled)
	{
		m_bEnabled = bEnabled;
		
		if (m_bEnabled)
		{
			SetColor(1.0f, 1.0f, 1.0f);
		}
		else
		{
			SetColor(m_disabledColor);
		}
		_UpdateFrameIndex();
	}
	
	public void SetInputEnabled(bool bInputEnabled)
	{
		m_bInputEnabled = bInputEnabled;
	}
	
	public bool IsButtonDown()
	{
		return m_bButtonDown;
	}
	
	public bool IsPressed()
	{
		return m_bEnabled && m_bButtonDown && !m_bButtonDownPrev;
	}
	
	public bool IsReleased()
	{
		return m_bEnabled && !m_bButtonDown && m_bButtonDownPrev;
	}

	public bool IsClicked()
	{
		// A release alone is not a click: if the finger slides off the sprite, the button is
		// released while the touch is still held, and that fails the Touched test. The release
		// counts only if the touch ended inside the sprite.
		return IsReleased() && !m_sceneManagerRef.Input.Touched(0) && CheckCollision(m_sceneManagerRef.Input.TouchEndPos(0));
	}
	
	public float GetButtonDownDuration()
	{
		return m_buttonDownDuration;
	}
	
	public void SetupScaleOffset(float scaleOffsetUp, float scaleOffsetDown, float scaleOffsetDisabled)
	{
		m_scaleOffsetUp = scaleOffsetUp;
		m_scaleOffsetDown = scaleOffsetDown;
		m_scaleOffsetDisabled = scaleOffsetDisabled;
	}
	
	public void SetupFrameIndex(int frameIndexUp, int frameIndexDown, int frameIndexDisabled)
	{
		m_frameIndexUp = frameIndexUp;
		m_frameIndexDown = frameIndexDown;
		m_frameIndexDisabled = frameIndexDisabled;
	}
	
	public void SetDisabledColor(Color color)
	{
		m_disabledColor = color;
	}
	
	public void SetDisabledColor(float R, float G, float B)
	{
		SetDisabledColor(new Color(R, G, B));
	}
	
	public void SetAudioUp(string audioFile)
	{
		m_audioIndexUp = m_sceneManagerRef.AudioManager.FindSoundIndex(audioFile);
	}
	
	public void SetAudioDown(string audioFile)
	{
		m_audioIndexDown = m_sceneManagerRef.AudioManager.FindSoundIndex(audioFile);
	}
	
	public void SetInputDisableDurationAfterClick(float duration)
	{
		m_inputDisableDurationAfterClick = duration;
	}
	
	void SetButtonDown(bool bButtonDown)
	{
		// The previous state must be saved before it is overwritten, because IsPressed and
		// IsReleased depend on it.
		m_bButtonDownPrev = m_bButtonDown;
		m_bButtonDown = bButtonDown;
		_UpdateFrameIndex();
	}
	
	void _UpdateFrameIndex()
	{
		if (!m_bEnabled)
		{
			if (m_frameIndexDisabled >= 0)
			{
				SetUVFrameIndex(m_frameIndexDisabled, false);
			}
		}
		else if (m_bButtonDown)
		{
			if (m_frameIndexDown >= 0)
			{
				SetUVFrameIndex(m_frameIndexDown, false);
			}
		}
		else
		{
			if (m_frameIndexUp >= 0)
			{
				SetUVFrameIndex(m_frameIndexUp, false);
			}
		}
	}
	
	void _ProcessInput(float deltaTime)
	{
		m_inputDisableTimer -= deltaTime;
		if (m_inputDisableTimer <= 0.0f)
		{
			m_inputDisableTimer = 0.0f;
		}
		
		if (m_bEnabled && m_bInputEnabled && m_inputDisableTimer <= 0.0f)
		{
			// Only the touch start decides whether this button owns the touch.
			if (m_sceneManagerRef.Input.TouchStarted(0))
			{
				m_bButtonInitialPush = CheckCollision(m_sceneManagerRef.Input.TouchStartPos(0));
			}
			
			bool bButtonDown = false;
			if (m_bButtonInitialPush && m_sceneManagerRef.Input.Touched(0) && CheckCollision(m_sceneManagerRef.Input.TouchPos(0)))
			{
				bButtonDown = true;
			}
			else
			{
				m_bButtonInitialPush = false;
			}
			
			SetButtonDown(bButtonDown);
			
			if (IsPressed())
			{
				m_sceneManagerRef.AudioManager.PlaySound(m_audioIndexDown, true, 0.0f);
			}
			else if (IsReleased())
			{
				m_sceneManagerRef.AudioManager.PlaySound(m_audioIndexUp, true, 0.0f);
			}
		}
		else
		{
			// While disabled, input-blocked or cooling down, the button is forced up, and no up
			// sound plays on this path.
			m_bButtonInitialPush = false;
			SetButtonDown(false);
		}
	}
}
