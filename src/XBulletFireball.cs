/*
 * Fireball bullet that slides in a straight line from a start point to an end point over one
 * non-looping run of its animation, and hides when the animation ends.
 */
using UnityEngine;

public class XBulletFireball : XBullet
{
	private const float ANIM_DURATION = 0.5f;
	
	Vector2 m_startPos = Vector2.zero;
	Vector2 m_endPos = Vector2.zero;
	
	public XBulletFireball(JSceneManager sceneManager) : base(sceneManager)
	{
	}
	
	public override void Create()
	{
		base.Create();
		
		SetSize(64, 64);
		SetUVSize(64, 64);
		
		SetScale(1.6f);
		
		for(int i=0; i<16; i++)
		{
			int posX = (i%8)*64;
			int posY = (i/8)*64+224;
			
			SetUVFrame(i, posX, posY);
		}
		
		AddAnimSequence_FullFrames(ANIM_DURATION, 0);
		
		AddCollideCircle(new Vector2(0, 0), 12);
		
		Show(false);
		Transform();
	}
	
	//---------------------------------------------
	// Functions
	//---------------------------------------------
	public void Start(Vector2 pos, float angle, float distance)
	{
		Vector2 dir = JTools.ConvertRotToDir(angle);
		
		m_startPos = pos;
		// The end point lies distance units along the angle's direction from the start.
		m_endPos = pos + dir * distance;
				
		// Re-enabled on each start because Update turns the collider off late in the flight.
		CollideObjList[0].Enabled = true;
		
		PlayAnim(0, false, true);
		SetRotation(JTools.RandomF(0f, 360f));
		
		SetPos(pos);
		
		Show(true);
		
		Transform();
	}
	
	public override void Update(float deltaTime)
	{
		base.Update(deltaTime);
		
		if (Shown)
		{
			// Progress follows animation time, so 0.25 s of the 0.5 s run puts the fireball
			// halfway.
			float timeRatio = GetAnimTime() / ANIM_DURATION;
			
			Vector2 newPos = JTools.InterpolateLinearV2(m_startPos, m_endPos, timeRatio);
			SetPos(newPos);
			
			Transform();
			
			// Collision is switched off for the last quarter of the flight.
			if (CollideObjList[0].Enabled && timeRatio >= 0.75f)
			{
				CollideObjList[0].Enabled = false;
			}
			
			if (IsAnimPlaying() == false)
			{
				Show(false);
			}
		}
	}
	
	public override bool CheckCollision(JScreenObj screenObj)
	{
		return base.CheckCollision(screenObj);
	}
}
