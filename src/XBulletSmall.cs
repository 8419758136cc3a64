/*
 * Small spinning bullet that travels in a straight line at constant speed, plays one of two
 * two-frame animations chosen by type, and hides once it leaves the screen limits.
 */
using UnityEngine;

public class XBulletSmall : XBullet
{
	public enum TYPE
	{
		ROUND_RED,
		OVAL_RED
	}

	/// <summary>
	/// 432 degrees per second, subtracted from the rotation in Update.
	/// </summary>
	private const float ROT_SPEED = 360.0f * 1.2f;
	private const float ANIM_DURATION = 0.16666666666666666666666666666667f;
	
	private Vector2 m_dir = Vector2.zero;
	private float m_speed;
	
	public XBulletSmall(JSceneManager sceneManager) : base(sceneManager)
	{
	}
	
	public override void Create()
	{
		base.Create();
		
		SetSize(32, 32);
		SetUVSize(32, 32);
		
		SetUVFrame(0, 0, 336);
		SetUVFrame(1, 32, 336);
		
		SetUVFrame(2, 0, 368);
		SetUVFrame(3, 32, 368);

		AddAnimSequence(ANIM_DURATION, new int[]{0, 1});
		AddAnimSequence(ANIM_DURATION, new int[]{2, 3});
		
		AddCollideCircle(new Vector2(0, 0), 9);
		
		Show(false);
		Transform();
	}
	
	//---------------------------------------------
	// Functions
	//---------------------------------------------
	public void Start(TYPE type, Vector2 pos, float angle, float speed)
	{
		m_dir = JTools.ConvertRotToDir(angle);
		m_speed = speed;
		
		// Any type other than ROUND_RED plays the second sequence.
		if (type == TYPE.ROUND_RED)
		{
			PlayAnim(0, true, true);
		}
		else
		{
			PlayAnim(1, true, true);
		}
		
		SetPos(pos);
		
		// Rotation is reset so each reuse starts from the same orientation, since Update keeps
		// turning it.
		SetRotation(0.0f);
		
		Show(true);
		
		
		Transform();
	}
	
	//---------------------------------------------
	// JSceneObj Override
	//---------------------------------------------
	public override void Update(float deltaTime)
	{
		base.Update(deltaTime);
		
		if (Shown)
		{
			// Moves speed times deltaTime along the angle's direction: speed 200 at 60 frames per
			// second moves about 3.3 units per frame.
			ShiftPos(m_dir * m_speed * deltaTime);
			ShiftRotation(-ROT_SPEED * deltaTime);
			
			Transform();
			
			if (m_pos.y < ((XGameManager)m_sceneManagerRef).ScreenLimitBottom
				|| m_pos.y > ((XGameManager)m_sceneManagerRef).ScreenLimitTop
				|| m_pos.x < ((XGameManager)m_sceneManagerRef).ScreenLimitLeft
				|| m_pos.x > ((XGameManager)m_sceneManagerRef).ScreenLimitRight)
			{
				Show(false);
			}
		}
	}
}
