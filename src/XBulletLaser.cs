/*
 * Drives a falling laser beam as a three-state machine: hidden, extending, then dropping. Start
 * stretches the body sprite's Y scale from zero toward a target length. Once that length is
 * reached the beam moves downward until it passes the game manager's screen limits, then hides
 * itself. Two animated cap sprites ride on the top and bottom ends. The update, transform, show,
 * frame and draw-layer overrides forward the same call to both caps so they stay in step with the
 * body. Create must run before Start, since Start and most overrides dereference the caps.
 */
using UnityEngine;

public class XBulletLaser : XBullet
{
	public enum STATE
	{
		HIDDEN,

		EXTEND,
		DROP
	}

	/// <summary>
	/// Frame timing handed to the body's two-frame animation sequence in Create.
	/// </summary>
	private const float ANIM_DURATION = 0.166666666666666f;

	// Speed at which the laser extends or drops
	private float m_speed;

	// Target length that the laser has to extend to
	private float m_lengthTarget;
	/// <summary>
	/// Grows from 0 toward m_lengthTarget while extending; it is reset on each entry into EXTEND.
	/// </summary>
	private float m_lengthCurrent;

	// Laser caps
	private JAnimSprite m_spriteCapTop;
	private JAnimSprite m_spriteCapBottom;

	public XBulletLaser(JSceneManager sceneManager)
		: base(sceneManager)
	{
	}

	public override void Create()
	{
		base.Create();

		m_spriteCapTop = new JAnimSprite(m_sceneManagerRef);
		m_spriteCapTop.Create(m_spriteManagerName);
		m_spriteCapTop.SetSize(32, 16);
		m_spriteCapTop.SetUVSize(32, 16);
		m_spriteCapTop.SetPosOffsetY(8);
		m_spriteCapTop.SetUVFrame(0, 0, 512);
		m_spriteCapTop.SetUVFrame(1, 32, 512);

		m_spriteCapBottom = new JAnimSprite(m_sceneManagerRef);
		m_spriteCapBottom.Create(m_spriteManagerName);
		m_spriteCapBottom.SetSize(32, 16);
		m_spriteCapBottom.SetUVSize(32, 16);
		m_spriteCapBottom.SetPosOffsetY(-8);
		m_spriteCapBottom.SetUVFrame(0, 0, 448);
		m_spriteCapBottom.SetUVFrame(1, 32, 448);

		SetSize(32, 32);
		SetUVSize(32, 32);
		// The body is drawn below m_pos, and Transform puts the bottom cap at m_pos.y minus the
		// scaled body height, so a taller Y scale lengthens the beam downward from the top cap.
		SetPosOffsetY(-16);
		SetUVFrame(0, 0, 472);
		SetUVFrame(1, 32, 472);
		AddAnimSequence(ANIM_DURATION, new int[2] { 0, 1 });
		// The collide box is 14 wide, narrower than the 32-wide art.
		AddCollideBox(new Vector2(0, 0), new Vector2(14, 32), 0.0f);

		Transform();
		// Starting HIDDEN keeps body and caps invisible until Start is called.
		SetState((int)STATE.HIDDEN, true);
	}

	public override void Destroy()
	{
		m_spriteCapTop.Destroy();
		m_spriteCapTop = null;

		m_spriteCapBottom.Destroy();
		m_spriteCapBottom = null;

		base.Destroy();
	}

	public override void Update(float deltaTime)
	{
		base.Update(deltaTime);

		m_spriteCapTop.Update(deltaTime);
		m_spriteCapBottom.Update(deltaTime);
	}

	public override void Transform()
	{
		base.Transform();

		// The null checks let Transform run while the caps do not exist yet or after Destroy has
		// cleared them.
		if (m_spriteCapTop != null)
		{
			m_spriteCapTop.SetPos(m_pos.x, m_pos.y);
			m_spriteCapTop.Transform();
		}

		if (m_spriteCapBottom != null)
		{
			// Follows the scaled body height, e.g. a 32-high body at Y scale 5 puts the bottom cap
			// 160 below the top cap.
			m_spriteCapBottom.SetPos(m_pos.x, m_pos.y - GetScaledSizeY());
			m_spriteCapBottom.Transform();
		}
	}

	public override void Show(bool bShow)
	{
		base.Show(bShow);

		m_spriteCapTop.Show(bShow);
		m_spriteCapBottom.Show(bShow);
	}

	public override void SetUVFrameIndex(int frameIndex, bool bForce)
	{
		base.SetUVFrameIndex(frameIndex, bForce);

		// Body and both caps define frames 0 and 1, so any index the body takes is valid for the
		// caps.
		m_spriteCapTop.SetUVFrameIndex(frameIndex, bForce);
		m_spriteCapBottom.SetUVFrameIndex(frameIndex, bForce);
	}

	public override void SetDrawLayer(int drawLayer)
	{
		base.SetDrawLayer(drawLayer);

		m_spriteCapTop.SetDrawLayer(drawLayer);
		m_spriteCapBottom.SetDrawLayer(drawLayer);
	}

	public void Start(Vector2 pos, float speed, float length, float scaleX)
	{
		m_speed = speed;
		m_lengthTarget = length;
		SetScaleX(scaleX);
		m_spriteCapTop.SetScaleX(scaleX);
		m_spriteCapBottom.SetScaleX(scaleX);

		SetPos(pos);
		// Zero Y scale makes the beam start with no length; StateUpdate_Extend grows it each
		// frame.
		SetScaleY(0.0f);

		PlayAnim(0, true, true, 0.0f);

		SetState((int)STATE.EXTEND, true);
	}

	public void Drop()
	{
		// Only an extending laser can be cut short; in DROP or HIDDEN the call does nothing.
		if (m_state == (int)STATE.EXTEND)
		{
			JTools.Log("Laser dropping before fully extended!");

			SetState((int)STATE.DROP, true);
		}
	}

	////////////////////////////////////////////////////////////////////////////
	// State

	protected override void StateEnter()
	{
		if (m_state == (int)STATE.HIDDEN)
		{
			StateEnter_Hidden();
		}
		else if (m_state == (int)STATE.EXTEND)
		{
			StateEnter_Extend();
		}
		else if (m_state == (int)STATE.DROP)
		{
			StateEnter_Drop();
		}
	}
	
	protected override void StateExit()
	{
		if (m_state == (int)STATE.HIDDEN)
		{
			StateExit_Hidden();
		}
		else if (m_state == (int)STATE.EXTEND)
		{
			StateExit_Extend();
		}
		else if (m_state == (int)STATE.DROP)
		{
			StateExit_Drop();
		}
	}
	
	protected override void StateUpdate(float deltaTime)
	{
		if (m_state == (int)STATE.HIDDEN)
		{
			StateUpdate_Hidden(deltaTime);
		}
		else if (m_state == (int)STATE.EXTEND)
		{
			StateUpdate_Extend(deltaTime);
		}
		else if (m_state == (int)STATE.DROP)
		{
			StateUpdate_Drop(deltaTime);
		}
	}

	// State ENTER/EXIT/UPDATE

	// HIDDEN
	private void StateEnter_Hidden()
	{
		Show(false);
		Transform();
	}

	private void StateExit_Hidden()
	{
		// Leaving HIDDEN is what makes the beam visible again.
		Show(true);
		Transform();
	}

	private void StateUpdate_Hidden(float deltaTime)
	{
	}

	// EXTEND
	private void StateEnter_Extend()
	{
		m_lengthCurrent = 0.0f;
	}

	private void StateExit_Extend()
	{}
		
	private void StateUpdate_Extend(float deltaTime)
	{
		// Growth is clamped to the target: speed 640 over a 0.25 s step adds 160, and with a
		// target of 100 the value stops at 100.
		m_lengthCurrent = JTools.MinF(m_lengthCurrent + m_speed * deltaTime, m_lengthTarget);

		// Y scale is length over the unscaled body height, e.g. 160 / 32 = 5.
		float relLength = m_lengthCurrent / GetSize().y;
		SetScaleY(relLength);
		Transform();

		// Because of the clamp the target is reached exactly, which ends the extension.
		if (m_lengthCurrent >= m_lengthTarget)
		{
			SetState((int)STATE.DROP, true);
		}
	}

	// DROP
	private void StateEnter_Drop()
	{}
	
	private void StateExit_Drop()
	{}
	
	private void StateUpdate_Drop(float deltaTime)
	{
		// The whole beam falls at the same speed it extended with.
		ShiftPosY(-1.0f * m_speed * deltaTime);
		Transform();

		XGameManager gameManager = (XGameManager)m_sceneManagerRef;

		// m_pos is the top end of the beam, so it hides only once that end is below the bottom
		// limit, or once it is past either side.
		if (m_pos.y < gameManager.ScreenLimitBottom ||
			m_pos.x < gameManager.ScreenLimitLeft ||
			m_pos.x > gameManager.ScreenLimitRight)
		{
			SetState((int)STATE.HIDDEN, true);
		}
	}
}
