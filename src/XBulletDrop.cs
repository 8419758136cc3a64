/*
 * Bullet that falls straight down at a set speed with a looping two-frame animation and hides
 * itself once it leaves the screen limits.
 */
using UnityEngine;

public class XBulletDrop : XBullet
{
	private const float ANIM_DURATION = 0.16666666666666666666666666666667f;
	
	/// <summary>
	/// Downward speed in units per second; Update subtracts speed times deltaTime from Y.
	/// </summary>
	private float m_speed;
	
	public XBulletDrop(JSceneManager sceneManager) : base(sceneManager)
	{
	}
	
	public override void Create()
	{
		base.Create();
		
		SetSize(32, 48);
		SetUVSize(32, 48);
		
		SetUVFrame(0, 0, 400);
		SetUVFrame(1, 32, 400);
		
		AddAnimSequence(ANIM_DURATION, new int[]{0, 1});
		AddCollideBox(new Vector2(0, 0), new Vector2(12, 26), 0.0f);
		
		// Starts hidden, so XBulletManager treats it as free.
		Show(false);
		Transform();
	}
	
	//---------------------------------------------
	// Functions
	//---------------------------------------------
	public void Start(Vector2 pos, float speed)
	{
		m_speed = speed;
		PlayAnim(0, true, true);
		SetPos(pos);
		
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
			ShiftPosY(-m_speed * deltaTime);
			
			Transform();
			
			// Leaving any side of the screen hides it, which returns it to the pool.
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
