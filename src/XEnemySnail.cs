/*
 * Runs a snail enemy, plain or red, whose attack loops MOVE_DOWN, WAIT, MOVE_SIDE and back to
 * MOVE_DOWN. The red variant uses other frames and has a higher score, more life, other drops and
 * a longer wait. While it is moving down or waiting, a boomerang hit does no damage: it plays a
 * no-damage sound and restarts the wait timer. The first drop of an attack covers 200 units and
 * later drops 120. A drop that ends below the screen bottom sends it to the top in BACKHOME. Near
 * the character's level the wait becomes zero and sideways moves shrink to 50.
 */
using UnityEngine;

public class XEnemySnail : XEnemyBase
{
	//----------------------------------------------------

	public enum ATTACKSTATE
	{
		NONE = -1,
		MOVE_DOWN = 0,
		WAIT,
		MOVE_SIDE,
	}

	//----------------------------------------------------

	Vector2 m_moveStartPos = Vector2.zero;

	/// <summary>
	/// Start and end points are shared by the down and side moves, and each state's enter method
	/// sets them afresh.
	/// </summary>
	Vector2 m_moveEndPos = Vector2.zero;
	
	/// <summary>
	/// 50 or 200, chosen on entering MOVE_SIDE; it also sets how long that move lasts.
	/// </summary>
	float m_moveSideDist;

	/// <summary>
	/// Height the wait bobs around.
	/// </summary>
	float m_waitPosY;

	private float m_waitTimer;

	private float m_waitDuration;
	
	/// <summary>
	/// Set true in AttackBegin and cleared when the first drop exits, so only that drop uses the
	/// long distance.
	/// </summary>
	bool m_bFirstMoveDown;

	private const float								ANIM_DURATION = 0.45f;

	private const float								MOVEDOWN_DIST_SHORT = 120.0f;
	
	private const float								MOVEDOWN_DIST_LONG = 200.0f;

	private const float								MOVEDOWN_DURATION = 0.75f;

	private const float 							MOVESIDE_DIST_LONG = 200.0f;
	
	private const float								MOVESIDE_DIST_SHORT = 50.0f;

	private const float								MOVESIDE_SPEED = 50.0f;

	private const float								WAIT_DURATION_LONG = 1.0f;

	private const float								WAIT_DURATION_LONG_RED = 1.5f;
	
	private const float								WAIT_DURATION_SHORT = 0.0f;
	
	private bool m_bRed;

	//----------------------------------------------------

	public XEnemySnail(JSceneManager sceneManager, bool bRed) : base(sceneManager)
	{
		m_bRed = bRed;
	}

	//----------------------------------------------------

	public override void CreateEnemy(XEnemyInfo enemyInfo)
	{
		base.CreateEnemy(enemyInfo);

		// 外観設定

		// イメージ

		SetSize(80.0f, 80.0f);

		SetUVSize(80, 80);

		if( m_bRed == false )
		{
			SetUVFrame(0, 256, 0);
			
			SetUVFrame(1, 256, 80);
			
			SetUVFrame(2, 256, 160);
			
			SetUVFrame(3, 256, 240);
			
			SetUVFrame(4, 336, 512);
		}
		else
		{
			SetUVFrame(0, 1296, 0);
			
			SetUVFrame(1, 1296, 80);
			
			SetUVFrame(2, 1296, 160);
			
			SetUVFrame(3, 1296, 240);
			
			SetUVFrame(4, 336, 592);
		}

		AddAnimSequence(ANIM_DURATION, new int[]{0, 1, 0, 2});

		AddAnimSequence(0.0f, new int[]{3});

		AddAnimSequence(0.0f, new int[]{3});

		// Sequence 3, used in the down and wait states, shows frame 4, whose UV position differs
		// between the variants.
		AddAnimSequence(0.0f, new int[]{4});

		// 当たり判定
		
		AddCollideCircle(new Vector2(0.0f, 0.0f), 27.0f);

		Transform();
		
		// 基本パラメータ
		
		if( m_bRed == false )
		{
			m_score = 100;
			
			m_iniLife = 6;
			
			m_life = m_iniLife;

			GenerateDropStoneList(new int[]{0, 2, 0, 0, 0});
		}
		else
		{
			m_score = 140;
			
			m_iniLife = 9;
			
			m_life = m_iniLife;

			GenerateDropStoneList(new int[]{0, 1, 1, 0, 0});
		}
		
		// 状態強制変更
		
		SetState((int)XEnemyBase.STATE.HIDDEN, true);
	}

	//----------------------------------------------------

	public override bool ProcessHit(XBoomerang boomerang)
	{
		// Returns true without calling base.ProcessHit; resetting the timer means repeated hits
		// keep the snail waiting.
		if( m_attackState == (int)ATTACKSTATE.MOVE_DOWN || m_attackState == (int)ATTACKSTATE.WAIT )
		{
			m_sceneManagerRef.AudioManager.PlaySound(((XGameManager)m_sceneManagerRef).AudioEnemyNoDamage, true, 0.0f);

			m_waitTimer = m_waitDuration;

			return true;
		}

		return base.ProcessHit(boomerang);
	}

	//----------------------------------------------------

	protected override void AttackBegin()
	{
		m_bFirstMoveDown = true;
		
		base.AttackBegin();
	}

	//----------------------------------------------------

	protected override void AttackStateEnter_0()
	{
		// 下へ降りる状態に入ったら

		m_moveStartPos = m_pos;

		m_moveEndPos = m_pos;

		// First drop of an attack: 200 units; every later one: 120.
		m_moveEndPos.y -= (m_bFirstMoveDown == true)? MOVEDOWN_DIST_LONG : MOVEDOWN_DIST_SHORT;

		PlayAnim(3, true, false);
	}

	//----------------------------------------------------

	protected override void AttackStateExit_0()
	{
		m_bFirstMoveDown = false;
	}

	//----------------------------------------------------

	protected override void AttackStateUpdate_0(float deltaTime)
	{
		// 下へ降りる状態

		float t = m_attackStateTime/MOVEDOWN_DURATION;

		// Sine-eased move over 0.75 seconds.
		Vector2 posCur = JTools.InterpolateSinV2(m_moveStartPos, m_moveEndPos, t);
		
		SetPos(posCur);

		if( t >= 1.0f )
		{
			// A drop that ends below the bottom limit leaves the screen; otherwise the snail
			// waits.
			if( m_pos.y < ((XGameManager)m_sceneManagerRef).ScreenLimitBottom )
			{
				// 画面下まで来たら退場

				SetPosY(((XGameManager)m_sceneManagerRef).ScreenLimitTop);
			
				SetState((int)XEnemyBase.STATE.BACKHOME, true);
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
		// 待機状態に入ったら

		if( m_pos.y < TouchHeroPosYLimit(10.0f) )
		{
			// 画面下部まで来たら待ち時間なし
			m_waitDuration = 0.0f;
		}
		else
		{
			// Away from the bottom the wait is 1 second, or 1.5 for the red snail.
			m_waitDuration = (m_bRed == false)? WAIT_DURATION_LONG : WAIT_DURATION_LONG_RED;
		}

		m_waitTimer = m_waitDuration;

		m_waitPosY = m_pos.y;

		PlayAnim(3, true, false);
	}

	//----------------------------------------------------

	protected override void AttackStateExit_1()
	{
	}

	//----------------------------------------------------

	protected override void AttackStateUpdate_1(float deltaTime)
	{
		const float	OSCILLATION_PERIOD = (0.45f * 2) * 1.0f;

		const float OSCILLATION_AMPLITUDE = 5.0f;

		// The sine argument reaches 2π at 0.9 seconds, so the snail bobs 5 units up and down once
		// every 0.9 seconds.
		float yOffset = Mathf.Sin(m_attackStateTime/(OSCILLATION_PERIOD/2) * Mathf.PI) * OSCILLATION_AMPLITUDE;
		
		SetPosY(m_waitPosY + yOffset);

		m_waitTimer -= deltaTime;

		// A zero wait passes to MOVE_SIDE on the first update.
		if( m_waitTimer <= 0.0f )
		{
			SetAttackState((int)ATTACKSTATE.MOVE_SIDE);
		}
	}

	//----------------------------------------------------

	protected override void AttackStateEnter_2()
	{
		// 左右移動状態に入ったら

		if( m_pos.y < TouchHeroPosYLimit(10.0f) )
		{
			// 画面一番下付近では移動距離を短くする

			m_moveSideDist = MOVESIDE_DIST_SHORT;
		}
		else
		{
			m_moveSideDist = MOVESIDE_DIST_LONG;
		}

		m_moveStartPos = m_pos;

		m_moveEndPos = m_pos;

		if( RandomMoveRight(m_moveSideDist) == true )
		{
			m_moveEndPos.x += m_moveSideDist;
		}
		else
		{
			m_moveEndPos.x -= m_moveSideDist;
		}

		PlayAnim(0, true, false);
	}

	//----------------------------------------------------

	protected override void AttackStateExit_2()
	{
	}

	//----------------------------------------------------

	protected override void AttackStateUpdate_2(float deltaTime)
	{
		// 左右移動状態

		float moveDuration = m_moveSideDist/MOVESIDE_SPEED;

		// Duration is distance over 50: 200 units take 4 seconds, 50 units take 1 second.
		float t = m_attackStateTime/moveDuration;

		Vector2 posCur = JTools.InterpolateLinearV2(m_moveStartPos, m_moveEndPos, t);

		SetPos(posCur);

		if( t >= 1.0f )
		{
			SetAttackState((int)ATTACKSTATE.MOVE_DOWN);
		}
	}
}
