/*
 * Runs a starfish enemy with one FALL state. On entry it aims toward the character, with the angle
 * capped at 32. It then moves in a straight line at 280 units per second while spinning, the spin
 * direction set by whether it is heading left or right. Once below the screen bottom it is moved
 * to the top, its rotation is reset, and it enters BACKHOME.
 */
using UnityEngine;

public class XEnemyStarfish : XEnemyBase
{
	//----------------------------------------------------

	public enum ATTACKSTATE
	{
		NONE = -1,
		FALL = 0,
	}

	//----------------------------------------------------

	private const float								ANIM_DURATION = 0.45f;
	
	private const float								FALL_SPEED = 280.0f;
	
	private const float								FALL_ROTSPEED = 432.00003f;
											
	private const float								MAX_FALL_ANGLE = 32.0f;

	//----------------------------------------------------

	Vector2											m_fallDir = Vector2.zero;

	private float									m_fallRotSpeed;

	//----------------------------------------------------

	public XEnemyStarfish(JSceneManager sceneManager) : base(sceneManager)
	{
	}
	
	//----------------------------------------------------

	public override void CreateEnemy(XEnemyInfo enemyInfo)
	{
		base.CreateEnemy(enemyInfo);

		// 外観設定
		
		// イメージ
		
		SetSize(80.0f, 80.0f);
		
		SetUVSize(80, 80);
		
		SetUVFrame(0, 176, 0);
		
		SetUVFrame(1, 176, 80);
		
		SetUVFrame(2, 176, 160);
		
		SetUVFrame(3, 176, 240);

		SetUVFrame(4, 176, 320);
		
		AddAnimSequence(ANIM_DURATION, new int[]{0, 1, 0, 2});
		
		AddAnimSequence(0.0f, new int[]{3});

		AddAnimSequence(0.0f, new int[]{3});

		AddAnimSequence(0.0f, new int[]{4});

		// 当たり判定
		
		AddCollideCircle(new Vector2(0.0f, 0.0f), 27.0f);
		
		Transform();
		
		// 基本パラメータ
		
		m_score = 80;
		
		m_iniLife = 3;
		
		m_life = m_iniLife;
		
		GenerateDropStoneList(new int[]{0, 1, 0, 0, 0});

		// 状態強制変更
		
		SetState((int)XEnemyBase.STATE.HIDDEN, true);
	}

	//----------------------------------------------------

	protected override void AttackStateEnter_0()
	{
		// 落下状態に入ったら

		float rot = _RotToHero(m_pos, 8.0f, MAX_FALL_ANGLE);

		// Direction is fixed for the whole fall; the update scales it by speed and frame time.
		m_fallDir = JTools.ConvertRotToDir(rot);

		// Falling left spins with a positive rate, falling right with a negative one.
		if( m_fallDir.x < 0.0f )
		{
			m_fallRotSpeed = FALL_ROTSPEED;
		}
		else
		{
			m_fallRotSpeed = -FALL_ROTSPEED;
		}

		PlayAnim(3, true, false);
	}

	//----------------------------------------------------

	protected override void AttackStateExit_0()
	{
	}

	//----------------------------------------------------

	protected override void AttackStateUpdate_0(float deltaTime)
	{
		// 落下状態

		// 下へ移動
		
		ShiftPos(m_fallDir * FALL_SPEED * deltaTime);	
		
		ShiftRotation(m_fallRotSpeed * deltaTime);	

		// The bottom check runs every frame after the move, so the starfish leaves as soon as it
		// passes the limit.
		if( m_pos.y < ((XGameManager)m_sceneManagerRef).ScreenLimitBottom )
		{
			// 画面下まで来たら退場
			
			SetPosY(((XGameManager)m_sceneManagerRef).ScreenLimitTop);

			// Clears the spin so it returns home upright.
			SetRotation(0.0f);
			
			SetState((int)XEnemyBase.STATE.BACKHOME, true);
		}
	}
}
