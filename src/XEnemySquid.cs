/*
 * Runs a squid enemy whose attack loops from MOVE into SHOOT or WAIT and back to MOVE. Each move
 * goes 200 units to one side and 180 down over a fixed time, with x eased by a sine curve and y by
 * an inverse power curve of that same ratio. After a move, the squid leaves if it is below the
 * bottom. Otherwise it fires once per attack if it is well above the character's level and a coin
 * flip allows it, or else it waits 0.9 seconds. While shooting it bobs, fires a laser at a quarter
 * of the 2 second state, and drops the laser when the state exits.
 */
using UnityEngine;

public class XEnemySquid : XEnemyBase
{
	//----------------------------------------------------

	public enum ATTACKSTATE
	{
		NONE = -1,
		MOVE = 0,
		SHOOT,
		WAIT,
	}

	//----------------------------------------------------

	private const float								ANIM_DURATION = 0.45f;

	private const float								WAIT_DURATION = 0.9f;
	
	private const float								MOVE_DIST_X = 200.0f;
	
	private const float								MOVE_DIST_Y = 180.0f;
	
	private const float								MOVE_SPEED = 180.0f;

	private const float								SHOOT_ANIM_DURATION = 0.2f;
	
	private const float								SHOOT_DURATION = 2.0f;
	
	private	const float								SHOOT_UPDOWN_DURATION = 0.2f;
	
	private	const float								SHOOT_UPDOWN_OFFSET = 4.0f;

	private const float								LASER_SIZE = 240.0f;
	
	private const float								LASER_SPEED = 360.0f;

	private const float								LASER_SCALEX = 1.0f;

	//----------------------------------------------------
	
	private float 									m_moveDist;
	
	private float									m_moveDuration;

	private float m_shootPosY;

	private Vector2 m_moveStartPos = Vector2.zero;
	
	private Vector2 m_moveEndPos = Vector2.zero;

	private bool m_bShoot;

	private bool m_bLaserFlag;

	private XBulletLaser m_laserRef;

	//----------------------------------------------------

	public XEnemySquid(JSceneManager sceneManager) : base(sceneManager)
	{
		// Straight length of one move: sqrt(200² + 180²) = sqrt(72400), about 269.1, which at
		// speed 180 takes about 1.5 seconds.
		m_moveDist = Mathf.Sqrt(MOVE_DIST_X * MOVE_DIST_X + MOVE_DIST_Y * MOVE_DIST_Y);
	}

	//----------------------------------------------------

	public override void CreateEnemy(XEnemyInfo enemyInfo)
	{
		base.CreateEnemy(enemyInfo);
		
		// 外観設定

		// イメージ
		
		SetSize(80.0f, 96.0f);

		SetUVSize(80, 96);
		
		SetUVFrame(0, 496, 0);
		
		SetUVFrame(1, 496, 96);

		SetUVFrame(2, 496, 192);
		
		SetUVFrame(3, 496, 288);

		AddAnimSequence(ANIM_DURATION, new int[]{0, 1, 2, 1});

		AddAnimSequence(0.0f, new int[]{3});

		AddAnimSequence(0.0f, new int[]{3});

		// Sequence 3 is the 0.2 second shooting loop; sequence 4 runs the frames in reverse for
		// the wait.
		AddAnimSequence(SHOOT_ANIM_DURATION, new int[]{0, 1, 2, 1});

		AddAnimSequence(ANIM_DURATION, new int[]{1, 2, 1, 0});

		// 当たり判定
		
		AddCollideCircle(new Vector2(0.0f, 0.0f), 30.0f);

		Transform();

		// 基本パラメータ
		
		m_score = 120;

		m_iniLife = 8;
		
		m_life = m_iniLife;

		GenerateDropStoneList(new int[]{1, 0, 1, 0, 0});
		
		// 状態強制変更
		
		SetState((int)XEnemyBase.STATE.HIDDEN, true);
	}

	//----------------------------------------------------

	protected override void AttackBegin()
	{
		// Allows one shot per attack; it is cleared when the shoot state is chosen.
		m_bShoot = true;

		base.AttackBegin();
	}

	//----------------------------------------------------

	protected override void AttackStateEnter_0()
	{
		// 移動状態に入ったら

		m_moveStartPos = m_pos;

		m_moveEndPos = m_pos;

		if( RandomMoveRight(MOVE_DIST_X) == true )
		{
			m_moveEndPos.x += MOVE_DIST_X;
		}
		else
		{
			m_moveEndPos.x -= MOVE_DIST_X;
		}

		m_moveEndPos.y -= MOVE_DIST_Y;

		m_moveDuration = m_moveDist/MOVE_SPEED;

		// Stops the animation because the move update sets the frame itself.
		StopAnim();
	}

	//----------------------------------------------------

	protected override void AttackStateExit_0()
	{
	}

	//----------------------------------------------------

	protected override void AttackStateUpdate_0(float deltaTime)
	{
		float t = m_attackStateTime/m_moveDuration;

		// Both axes follow this eased ratio, and y bends it further with power 3, so the path
		// curves.
		float xRatio = JTools.InterpolateSin(0.0f, 1.0f, t);

		float xCur = JTools.InterpolateLinear(m_moveStartPos.x, m_moveEndPos.x, xRatio);
		
		float yCur = JTools.InterpolatePowerInv(m_moveStartPos.y, m_moveEndPos.y, 3, xRatio);
		
		SetPos(xCur, yCur);

		int frameIndex;

		// The frame depends on progress: below 0.7 it is 2, from 0.7 to under 0.8 it is 1, then 0.
		if( t >= 0.8f )
		{
			frameIndex = 0;
		}
		else if( t >= 0.7f )
		{
			frameIndex = 1;
		}
		else
		{
			frameIndex = 2;
		}

		SetUVFrameIndex(frameIndex);

		if( t >= 1.0f )
		{
			if( m_pos.y < ((XGameManager)m_sceneManagerRef).ScreenLimitBottom )
			{
				// 画面下まで来たら退場

				SetPosY(((XGameManager)m_sceneManagerRef).ScreenLimitTop);
				
				SetState((int)XEnemyBase.STATE.BACKHOME, true);
			}
			else if( m_bShoot == true && m_pos.y > TouchHeroPosYLimit(100.0f) && JTools.RandomB() == true )
			{
				m_bShoot = false;

				SetAttackState((int)ATTACKSTATE.SHOOT);
			}
			else
			{
				SetAttackState((int)ATTACKSTATE.WAIT);
			}
		}
	}

	//----------------------------------------------------

	protected override void AttackStateEnter_1()
	{
		// 発射状態に入ったら

		m_bLaserFlag = false;

		m_laserRef = null;

		// Height the shooting bob centres on.
		m_shootPosY = m_pos.y;

		PlayAnim(3, true, false);
	}

	//----------------------------------------------------

	protected override void AttackStateExit_1()
	{
		// 発射状態を抜けたらレーザー消去
		if( m_laserRef != null )
		{
			// Drops the laser when the squid leaves the shoot state, so no laser is left behind.
			m_laserRef.Drop();
			
			m_laserRef = null;
		}
	}

	//----------------------------------------------------

	protected override void AttackStateUpdate_1(float deltaTime)
	{
		// 発射状態

		float t = m_attackStateTime/SHOOT_DURATION;

		// Bobs 4 units up and down, a full cycle every 0.2 seconds.
		float posOffsetY = Mathf.Sin(m_attackStateTime/SHOOT_UPDOWN_DURATION * Mathf.PI * 2.0f) * SHOOT_UPDOWN_OFFSET;
		
		SetPosY(m_shootPosY + posOffsetY);

		// Fires once, at 0.25 of 2 seconds, which is 0.5 seconds into the state.
		if( m_bLaserFlag == false && t >= 0.25f )
		{
			// 発射

			m_sceneManagerRef.AudioManager.PlaySound(((XGameManager)m_sceneManagerRef).AudioShootLaser, true, 0.0f);

			m_laserRef = ((XGameManager)m_sceneManagerRef).BulletManager.CreateLaser(m_pos, LASER_SPEED, LASER_SIZE, LASER_SCALEX);

			m_bLaserFlag = true;
		}
		
		if( t >= 1.0f )
		{
			// 移動状態に戻る

			SetAttackState((int)ATTACKSTATE.MOVE);
		}
	}

	//----------------------------------------------------

	protected override void AttackStateEnter_2()
	{
		// 待機状態に入ったら

		PlayAnim(4, true, true);
	}

	//----------------------------------------------------

	protected override void AttackStateExit_2()
	{
	}

	//----------------------------------------------------

	protected override void AttackStateUpdate_2(float deltaTime)
	{
		if( m_attackStateTime >= WAIT_DURATION )
		{
			SetAttackState((int)ATTACKSTATE.MOVE);
		}
	}
}
