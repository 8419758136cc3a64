/*
 * Runs a sea urchin enemy made of a main sprite, a back-spine sprite and eight long-spine sprites,
 * and each override here passes position, rotation, visibility, hit flash, color and draw layer on
 * to the extra sprites. The one attack state swings the urchin along a three-node spline, out to
 * the side and down to near the screen bottom, spinning as it goes, then moves it to the top and
 * enters BACKHOME. The first time the main character comes within 300 units during that fall, the
 * long spines slide outward. When the state exits they slide back and turn transparent.
 * CreateEnemy must run first, because Update, Transform and Destroy use the sprites it builds.
 */
using UnityEngine;
using System.Collections.Generic;

public class XEnemySeaUrchin : XEnemyBase
{
	//----------------------------------------------------

	public enum ATTACKSTATE
	{
		NONE = -1,
		FALL,
	}

	//----------------------------------------------------

	private JSprite 								m_spriteBackSpines;


	private const float								ANIM_DURATION = 0.45f;

	private const float								MOVE_DIST_X = 220.0f;
	
	private const float								FALL_SPEED = 260.0f;
	
	private const float								FALL_ROTSPEED = 270.0f;
	
	/// <summary>
	/// Seconds the fall takes, set on attack entry; the update divides elapsed attack time by it to
	/// get the spline parameter.
	/// </summary>
	private float 									m_fallDuration;
	
	/// <summary>
	/// Spin rate for the current fall, set opposite in sign to the sideways direction: moving right
	/// gives -270.
	/// </summary>
	private float									m_fallRotSpeed;

	private const int								NUM_LONGSPINES = 8;

	private const float								MAX_LONGSPINE_OFFSET = 50.0f;

	private const float								LONGSPINE_ACTIVE_DIST = 300.0f;

	/// <summary>
	/// Compared against the squared distance so no square root is needed: 300 * 300 = 90000.
	/// </summary>
	private const float								LONGSPINE_ACTIVE_DIST_SQ = LONGSPINE_ACTIVE_DIST * LONGSPINE_ACTIVE_DIST;
	
	private List<JSprite> 							m_spriteLongSpines = new List<JSprite>();

	/// <summary>
	/// Set once per fall when the character comes close, cleared on attack exit; Update extends the
	/// spines while true and retracts them while false.
	/// </summary>
	private bool m_bLongSpineActivated;

	//----------------------------------------------------

	public XEnemySeaUrchin(JSceneManager sceneManager) : base(sceneManager)
	{

	}

	//----------------------------------------------------

	public override void CreateEnemy(XEnemyInfo enemyInfo)
	{
		base.CreateEnemy(enemyInfo);

		// 外観設定

		// イメージ

		SetSize(96.0f, 96.0f);

		SetUVSize(96, 96);
		
		SetUVFrame(0, 736, 0);
		
		SetUVFrame(1, 736, 96);

		SetUVFrame(2, 736, 192);

		SetUVFrame(3, 736, 288);

		// Sequences get indices 0 to 3 in this order, so PlayAnim(3) in the fall shows frame 0
		// alone.
		AddAnimSequence(ANIM_DURATION, new int[]{0, 1, 0, 2});

		AddAnimSequence(0.0f, new int[]{3});

		AddAnimSequence(0.0f, new int[]{3});
		
		AddAnimSequence(0.0f, new int[]{0});

		// Back-spine sprite on the same sprite managers; Transform picks its frame from the body's
		// frame index modulo 3.
		m_spriteBackSpines = new JSprite(m_sceneManagerRef);
		
		m_spriteBackSpines.Create(m_spriteManagerName, m_spriteManagerHitName);

		m_spriteBackSpines.SetSize(96.0f, 96.0f);

		m_spriteBackSpines.SetUVSize(96, 96);

		m_spriteBackSpines.SetUVFrame(0, 736, 384);
		
		m_spriteBackSpines.SetUVFrame(1, 736, 480);

		m_spriteBackSpines.SetUVFrame(2, 736, 576);

		for( int ii = 0 ; ii < NUM_LONGSPINES ; ++ii )
		{
			JSprite spriteLongSpines = new JSprite(m_sceneManagerRef);

			spriteLongSpines.Create(m_spriteManagerName, m_spriteManagerHitName);

			spriteLongSpines.SetSize(16.0f, 64.0f);

			spriteLongSpines.SetUVSize(16, 64);

			spriteLongSpines.SetUVPos(48, 96);

			// Centres each spine in its own 45 degree slice: ii = 0 gives 22.5, ii = 1 gives 67.5,
			// up to 337.5 for ii = 7.
			spriteLongSpines.SetRotationOffset((360.0f/NUM_LONGSPINES) * ii + (360.0f/NUM_LONGSPINES)/2);

			// Spines start transparent at offset 0, so nothing shows until Update pushes them out.
			spriteLongSpines.SetAlpha(0.0f);

			spriteLongSpines.SetPosOffsetY(0.0f);

			spriteLongSpines.AddCollideBox(new Vector2(0, 0), new Vector2(4.0f, 40.0f), 0.0f);

			m_spriteLongSpines.Add(spriteLongSpines);
		}

		// 当たり判定
		
		AddCollideCircle(new Vector2(0.0f, 0.0f), 31.0f);
		
		// Places the extra sprites at the body's starting transform before the first frame.
		Transform();

		// 基本パラメータ
		
		m_score = 160;
		
		m_iniLife = 12;
		
		m_life = m_iniLife;

		GenerateDropStoneList(new int[]{0, 1, 1, 0, 0});
		
		// 状態強制変更
		
		SetState((int)XEnemyBase.STATE.HIDDEN, true);
	}

	//----------------------------------------------------

	public override void Destroy()
	{
		// Owned sprites are destroyed before base.Destroy, and the list is emptied so later loops
		// do nothing.
		m_spriteBackSpines.Destroy();
		
		m_spriteBackSpines = null;
		
		for( int ii = 0 ; ii < m_spriteLongSpines.Count ; ++ii )
		{
			m_spriteLongSpines[ii].Destroy();
			
			m_spriteLongSpines[ii] = null;
		}

		m_spriteLongSpines.Clear();
		
		base.Destroy();
	}

	//----------------------------------------------------

	public override void Update(float deltaTime)
	{
		m_spriteBackSpines.Update(deltaTime);

		if( m_bLongSpineActivated == true )
		{
			// 展開中

			for( int ii = 0 ; ii < m_spriteLongSpines.Count ; ++ii )
			{
				m_spriteLongSpines[ii].SetAlpha(GetAlpha());

				// Eases each spine's offset toward 50 at rate 6 and copies the body's alpha, so
				// the spines fade with it.
				m_spriteLongSpines[ii].SetPosOffsetY(JTools.TranslateSmooth(m_spriteLongSpines[ii].PosOffset.y, MAX_LONGSPINE_OFFSET, 6.0f, 0.01f, deltaTime));
			}
		}
		else
		{
			// 待機中
			
			for( int ii = 0 ; ii < m_spriteLongSpines.Count ; ++ii )
			{
				Vector2 posOffset = m_spriteLongSpines[ii].PosOffset;

				// A spine still out retracts at the slower rate 2 and stays visible; once its
				// offset reaches 0 it is made transparent.
				if( posOffset.y > 0.0f )
				{
					// ハリがまだ引っ込み切っていなければ
					m_spriteLongSpines[ii].SetAlpha(GetAlpha());
					
					m_spriteLongSpines[ii].SetPosOffsetY(JTools.TranslateSmooth(m_spriteLongSpines[ii].PosOffset.y, 0.0f, 2.0f, 0.01f, deltaTime));
				}
				else
				{
					// 引っ込み切っていたら透明にする
					m_spriteLongSpines[ii].SetAlpha(0.0f);
				}
			}
		}

		// Spines are updated after their alpha and offset are set for this frame.
		for( int ii = 0 ; ii < m_spriteLongSpines.Count ; ++ii )
		{
			m_spriteLongSpines[ii].Update(deltaTime);
		}

		base.Update(deltaTime);
	}

	//----------------------------------------------------

	public override void Transform()
	{
		base.Transform();

		// Uses the body's final position and rotation from base.Transform; each spine's rotation
		// offset from CreateEnemy fans it out.
		m_spriteBackSpines.SetPos(m_posFinal);

		m_spriteBackSpines.SetRotation(m_rotFinal);

		// Body frame 3, which sequences 1 and 2 show, wraps to back frame 0: 3 % 3 = 0.
		m_spriteBackSpines.SetUVFrameIndex(GetUVFrameIndex() % 3);

		m_spriteBackSpines.Transform();

		for( int ii = 0 ; ii < m_spriteLongSpines.Count ; ++ii )
		{
			m_spriteLongSpines[ii].SetPos(m_posFinal);

			m_spriteLongSpines[ii].SetRotation(m_rotFinal);

			m_spriteLongSpines[ii].Transform();
		}
	}

	//----------------------------------------------------

	public override void Show(bool bShow)
	{
		base.Show(bShow);

		m_spriteBackSpines.Show(bShow);

		for( int ii = 0 ; ii < m_spriteLongSpines.Count ; ++ii )
		{
			m_spriteLongSpines[ii].Show(bShow);
		}
	}

	//----------------------------------------------------

	public override void StartHitEffect(float effectDuration)
	{
		base.StartHitEffect(effectDuration);

		m_spriteBackSpines.StartHitEffect(effectDuration);

		for( int ii = 0 ; ii < m_spriteLongSpines.Count ; ++ii )
		{
			m_spriteLongSpines[ii].StartHitEffect(effectDuration);
		}
	}

	//----------------------------------------------------

	public override void SetAlpha(float alpha)
	{
		// Long spines are left out because Update sets their alpha from GetAlpha every frame.
		base.SetAlpha(alpha);

		m_spriteBackSpines.SetAlpha(alpha);
	}

	//----------------------------------------------------

	public override void SetColor(float R, float G, float B)
	{
		base.SetColor(R, G, B);

		m_spriteBackSpines.SetColor(R, G, B);

		for( int ii = 0 ; ii < m_spriteLongSpines.Count ; ++ii )
		{
			m_spriteLongSpines[ii].SetColor(R, G, B);
		}
	}

	//----------------------------------------------------

	public override void SetDrawLayer(int drawLayer)
	{
		// Draw layers stack as back spines, then long spines, then body: a drawLayer of 5 gives 5,
		// 6 and 7.
		base.SetDrawLayer(drawLayer + 2);

		m_spriteBackSpines.SetDrawLayer(drawLayer);

		for( int ii = 0 ; ii < m_spriteLongSpines.Count ; ++ii )
		{
			m_spriteLongSpines[ii].SetDrawLayer(drawLayer + 1);
		}
	}
	
	//----------------------------------------------------

	public override bool CheckCollision(JScreenObj screenObj)
	{
		// Hidden or dying urchins report no hit, body or spines.
		if( m_state == (int)XEnemyBase.STATE.HIDDEN || m_state == (int)XEnemyBase.STATE.DEATH )
			return false;
		
		if( base.CheckCollision(screenObj) == true )
			return true;

		// Each spine's collide box is tested after the body circle, and the first hit returns
		// true.
		for( int ii = 0 ; ii < m_spriteLongSpines.Count ; ++ii )
		{
			if( m_spriteLongSpines[ii].CheckCollision(screenObj) == true )
			{
				return true;	
			}
		}

		return false;
	}

	//----------------------------------------------------

	protected override void AttackStateEnter_0()
	{
		// The middle node sits 220 to one side and 160 lower than the start.
		Vector2 posEnd = m_pos;
		
		if( RandomMoveRight(MOVE_DIST_X) == true )
		{
			posEnd.x += MOVE_DIST_X;

			m_fallRotSpeed = -FALL_ROTSPEED;
		}
		else
		{
			posEnd.x -= MOVE_DIST_X;

			m_fallRotSpeed = FALL_ROTSPEED;
		}

		posEnd.y -= 160.0f;

		Vector2 posTarget = m_pos;

		// The last node keeps the start x and sits 40 above the bottom limit, so the path swings
		// out and comes back under its start.
		posTarget.y = ((XGameManager)m_sceneManagerRef).ScreenLimitBottom - 40.0f;
		
		m_pathSpline.AddNode(m_pos);
		
		m_pathSpline.AddNode(posEnd);
		
		m_pathSpline.AddNode(posTarget);

		// For example, a straight distance of 520 gives 520 / 260 = 2 seconds.
		m_fallDuration = m_pathSpline.GetStraightDistance() / FALL_SPEED;

		PlayAnim(3, true, false);
	}

	//----------------------------------------------------

	protected override void AttackStateExit_0()
	{
		// Empties the spline so the next attack adds its three nodes to a clean path.
		m_pathSpline.Reset();

		m_bLongSpineActivated = false;
	}
	
	//----------------------------------------------------

	protected override void AttackStateUpdate_0(float deltaTime)
	{
		float t = m_attackStateTime/m_fallDuration;

		Vector2 posSpine = m_pathSpline.GetPosition(t);

		SetPos(posSpine);

		ShiftRotation(m_fallRotSpeed * deltaTime);

		if( m_bLongSpineActivated == false )
		{
			// Only the first approach in a fall sets the flag and plays the extend sound.
			if( (((XGameManager)m_sceneManagerRef).MainChara.PosFinal - this.PosFinal).sqrMagnitude < LONGSPINE_ACTIVE_DIST_SQ )
			{
				m_bLongSpineActivated = true;

				m_sceneManagerRef.AudioManager.PlaySound(((XGameManager)m_sceneManagerRef).AudioExtendNeedle, true, 0.0f);
			}
		}

		// At the end of the path the urchin jumps to the top, loses its spin and goes home.
		if( t >= 1.0f )
		{
			SetPosY(((XGameManager)m_sceneManagerRef).ScreenLimitTop);

			SetRotation(0.0f);

			SetState((int)XEnemyBase.STATE.BACKHOME, true);
		}
	}
}
