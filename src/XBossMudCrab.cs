/*
 * Drives a boss built from a stack of sprites: a lower shell placed at the boss position, a body
 * and upper shell riding above it on a swaying offset, two antennas, two claws, six legs and a
 * pool of bubble projectiles. Each frame Update moves the shell offset toward its target, updates
 * the parts and recomputes life as the sum of the two antenna lives, while Transform places the
 * parts in dependency order from the lower shell outward. Attacks run as a state machine: the idle
 * state reads the inherited attack counter to pick a scripted next state, and each walk, claw or
 * bubble state steps through sub-state timers before handing control back to idle. Hits go through
 * CheckCollision, which records the struck part, and ProcessHit, which passes damage on only to
 * bubbles and antennas.
 */
using UnityEngine;
using System.Collections.Generic;

public class XBossMudCrab : XBossBase
{
	/// <summary>
	/// Leg rotation range for walking: legs sweep between LEGROT_MIN and LEGROT_MAX, idle and reset
	/// put them back to MIN, and the outermost leg on a side is targeted to LEGROT_ATTACK while
	/// that side's claw attacks.
	/// </summary>
	public const float	LEGROT_MIN					= -4.0f;
	public const float	LEGROT_MAX					= 22.0f;
	public const float	LEGROT_ATTACK				= -6.0f;
	
	public const float	CLAWROT_DURATION			= 0.6f;
	public const float	CLAWROT_OFFSET				= 8.0f;
	/// <summary>
	/// WRISTROT_DURATION also sets the period, in seconds, of the shell sway computed in Update.
	/// </summary>
	public const float	WRISTROT_DURATION			= 1.2f;
	public const float	WRISTROT_OFFSET				= 10.0f;
	
	/// <summary>
	/// Shell offset values: the offset sways between SHELLOFFSET_MIN and SHELLOFFSET_MAX outside
	/// the bubble attack and alternates between the bubble open and close targets during it;
	/// Transform adds half of it to the body and half again to the upper shell.
	/// </summary>
	public const float	SHELLOFFSET_DURATION		= 1.2f;
	public const float	SHELLOFFSET_MAX				= 4.0f;
	public const float	SHELLOFFSET_MIN				= -6.0f;
	public const float	SHELLOFFSET_BUBBLE_OPEN		= 8.0f;
	public const float	SHELLOFFSET_BUBBLE_CLOSE	= -18.0f;
	
	/// <summary>
	/// Walk timing in seconds: each leg sweep lasts STEP_DURATION and successive legs start
	/// STEP_GAP apart, so the third leg finishes at 2 * 0.125 + 0.25 = 0.5 s, which is the hold
	/// time of walk sub-states 0 and 2.
	/// </summary>
	public const float	STEP_DURATION				= 0.25f;
	public const float	STEP_GAP					= 0.125f;
	public const float	STEP_DIST					= 90.5854f;
	
	/// <summary>
	/// Size of the bubble pool built once in Create; _CreateBubble reuses only hidden members and
	/// never grows the list.
	/// </summary>
	public const int	NUM_BUBBLES					= 50;
	
	/// <summary>
	/// Vertical rows the idle script places the boss on before a walk starts.
	/// </summary>
	public const float	POSY_ATTACK_TOP				= 198.0f;
	public const float	POSY_ATTACK_MID				= 12.0f;
	public const float	POSY_ATTACK_BOTTOM			= -174.0f;
	
	public const int	LIFE_ANTENNA					= 90;
	/// <summary>
	/// Number of three-bubble volleys in one bubble attack; the idle script's fallback branch also
	/// writes this value into attack counter slot 0.
	/// </summary>
	public const int	NUM_BUBBLE_ATTACK				= 12;
	
	/// <summary>
	/// Values index the dispatch switches below, MAX becomes m_numAttackStates, and NONE is set
	/// when attacking ends.
	/// </summary>
	public enum ATTACKSTATE
	{
		NONE = -1,
		IDLE = 0,
		MOVE_LEFT,
		MOVE_RIGHT,
		ATTACK_CLAW_SINGLE,
		ATTACK_CLAW_DOUBLE,
		ATTACK_BUBBLE,
		
		MAX,
	};
	
	// local objects ===============================
	// body
	JSprite							m_spriteBody						= null;
	JSprite							m_spriteUpperShell					= null;
	JSprite							m_spriteLoweShell					= null;
	/// <summary>
	/// Index of the body reference point at offset (0, -25) that bubbles spawn from, so spawns
	/// follow the body as the shell sways.
	/// </summary>
	int								m_refPointBubble					= -1;
	/// <summary>
	/// The target is rewritten every frame by the sway in Update except during the bubble attack,
	/// where that state sets it; the current value follows it and is the one Transform reads.
	/// </summary>
	float							m_targetShellOffset					= 0.0f;
	float							m_currentShellOffset				= 0.0f;
	
	// arms and legs
	XMudCrabAntenna[]				m_spriteAntennas					= new XMudCrabAntenna[2];
	/// <summary>
	/// Index 0 is created with the true flag and sits on the negative-x side in Transform; the same
	/// index picks the leg row, arm reference point and antenna on that side.
	/// </summary>
	XMudCrabClaw[]					m_spriteClaws						= new XMudCrabClaw[2];
	/// <summary>
	/// Indexed [side, leg], with the side matching the claw index; leg 0 is the outermost pair at x
	/// ±86, and legs 1 and 2 sit further in at ±75 and ±66 with larger y offsets.
	/// </summary>
	XMudCrabLeg[,]					m_spriteLegs						= new XMudCrabLeg[2,3];
	
	/// <summary>
	/// Reference points on the lower shell where the claws are anchored, at x -124 and +124.
	/// </summary>
	int[]							m_refPointArms						= new int[2];
	
	// bubbles
	List<XMudCrabBubble>			m_spriteBubbles						= new List<XMudCrabBubble>();
	
	// state
	int								m_subState							= -1;
	/// <summary>
	/// Sub-state and its elapsed time are reset on entering each walk, claw or bubble state and are
	/// advanced only by that state's update.
	/// </summary>
	float							m_subStateTime						= 0.0f;
	/// <summary>
	/// Delay before idle moves on, and the state it moves to; both are chosen by
	/// AttackStateEnter_Idle.
	/// </summary>
	float							m_nextWait							= 0.0f;
	ATTACKSTATE						m_nextAttackState					= ATTACKSTATE.NONE;
	
	// attack - in state
	float							m_fixedToePosX						= 0.0f;
	/// <summary>
	/// m_fixedToePosX above holds the toe x captured at the end of walk sub-state 0;
	/// m_firstClawToAttack is the claw picked by JTools.RandomI(0, 2), and the other claw is (index
	/// + 1) % 2.
	/// </summary>
	int								m_firstClawToAttack					= 0;
	/// <summary>
	/// Volleys left in the current bubble attack, counted down from NUM_BUBBLE_ATTACK.
	/// </summary>
	int								m_bubbleCounter						= 0;
	
	public XBossMudCrab(JSceneManager sceneManager) : base(sceneManager)
	{
	}
	
	public override void Create()
	{
		base.Create();
		
		// create body
		m_spriteBody	= new JSprite(m_sceneManagerRef);
		// Draw layers set in Create stack the parts: legs at 306, 303 and DRAWLAYER_BASE, body
		// 310, lower shell 311, upper shell 312, antennas 313, claws 315 and 340, and bubbles from
		// 365 upward.
		m_spriteBody.Create(SPRITE_MANAGER, SPRITE_MANAGER_HIT);
		m_spriteBody.SetDrawLayer(310);
		m_spriteBody.SetSize(224.0f, 128.0f);
		m_spriteBody.SetUVSize(224, 128);
		m_spriteBody.SetUVPos(1008, 1328);
		m_refPointBubble = m_spriteBody.AddRefPoint(new Vector2(0.0f, -25.0f));
		
		// create upper shell
		m_spriteUpperShell	= new JSprite(m_sceneManagerRef);
		m_spriteUpperShell.Create(SPRITE_MANAGER, SPRITE_MANAGER_HIT);
		m_spriteUpperShell.SetDrawLayer(312);
		m_spriteUpperShell.SetSize(272.0f, 128.0f);
		m_spriteUpperShell.SetUVSize(272, 128);
		m_spriteUpperShell.SetUVPos(672, 1152);
		// Hit shape is a set of circles mirrored about the centre; CheckCollision tests the lower
		// shell before this one.
		m_spriteUpperShell.AddCollideCircle(new Vector2(  0.0f,  0.0f), 55.0f);
		m_spriteUpperShell.AddCollideCircle(new Vector2( 50.0f, -3.0f), 40.0f);
		m_spriteUpperShell.AddCollideCircle(new Vector2(-50.0f, -3.0f), 40.0f);
		m_spriteUpperShell.AddCollideCircle(new Vector2( 90.0f, -25.0f), 25.0f);
		m_spriteUpperShell.AddCollideCircle(new Vector2(-90.0f, -25.0f), 25.0f);
		
		// create lower shell
		m_spriteLoweShell	= new JSprite(m_sceneManagerRef);
		m_spriteLoweShell.Create(SPRITE_MANAGER, SPRITE_MANAGER_HIT);
		m_spriteLoweShell.SetDrawLayer(311);
		m_spriteLoweShell.SetSize(272.0f, 80.0f);
		m_spriteLoweShell.SetUVSize(272, 80);
		m_spriteLoweShell.SetUVPos(400, 1184);
		m_spriteLoweShell.AddCollideCircle(new Vector2(0.0f, 14.0f), 50.0f);
		m_spriteLoweShell.AddCollideCircle(new Vector2( 97.0f,-5.0f), 30.0f);
		m_spriteLoweShell.AddCollideCircle(new Vector2(-97.0f,-5.0f), 30.0f);
		m_spriteLoweShell.AddCollideCircle(new Vector2( 50.0f, 17.0f), 40.0f);
		m_spriteLoweShell.AddCollideCircle(new Vector2(-50.0f, 17.0f), 40.0f);
		m_spriteLoweShell.AddCollideCircle(new Vector2( 85.0f, 28.0f), 25.0f);
		m_spriteLoweShell.AddCollideCircle(new Vector2(-85.0f, 28.0f), 25.0f);
		// Claw anchors are reference points on the lower shell, so the claws move with it but not
		// with the shell offset.
		m_refPointArms[0] = m_spriteLoweShell.AddRefPoint(new Vector2(-124.0f, -10.0f));
		m_refPointArms[1] = m_spriteLoweShell.AddRefPoint(new Vector2( 124.0f, -10.0f));
		
		// create antenna
		m_spriteAntennas[0]	= new XMudCrabAntenna(this, m_sceneManagerRef, true);
		m_spriteAntennas[0].Create(SPRITE_MANAGER, SPRITE_MANAGER_HIT);
		m_spriteAntennas[0].SetDrawLayer(313);
		m_spriteAntennas[1]	= new XMudCrabAntenna(this, m_sceneManagerRef, false);
		m_spriteAntennas[1].Create(SPRITE_MANAGER, SPRITE_MANAGER_HIT);
		m_spriteAntennas[1].SetDrawLayer(313);
		
		// create claws
		m_spriteClaws[0]	= new XMudCrabClaw(this, m_sceneManagerRef, true);
		m_spriteClaws[0].Create(SPRITE_MANAGER, SPRITE_MANAGER_HIT);
		m_spriteClaws[0].SetDrawLayer(315);
		m_spriteClaws[1]	= new XMudCrabClaw(this, m_sceneManagerRef, false);
		m_spriteClaws[1].Create(SPRITE_MANAGER, SPRITE_MANAGER_HIT);
		m_spriteClaws[1].SetDrawLayer(340);
		
		// create legs, left and right in pairs
		m_spriteLegs[0, 0]	= new XMudCrabLeg(this, m_sceneManagerRef, true, 0);
		m_spriteLegs[0, 0].Create(SPRITE_MANAGER, SPRITE_MANAGER_HIT);
		m_spriteLegs[0, 0].SetDrawLayer(306);
		m_spriteLegs[1, 0]	= new XMudCrabLeg(this, m_sceneManagerRef, false, 0);
		m_spriteLegs[1, 0].Create(SPRITE_MANAGER, SPRITE_MANAGER_HIT);
		m_spriteLegs[1, 0].SetDrawLayer(306);
		m_spriteLegs[0, 1]	= new XMudCrabLeg(this, m_sceneManagerRef, true, 1);
		m_spriteLegs[0, 1].Create(SPRITE_MANAGER, SPRITE_MANAGER_HIT);
		m_spriteLegs[0, 1].SetDrawLayer(303);
		m_spriteLegs[1, 1]	= new XMudCrabLeg(this, m_sceneManagerRef, false, 1);
		m_spriteLegs[1, 1].Create(SPRITE_MANAGER, SPRITE_MANAGER_HIT);
		m_spriteLegs[1, 1].SetDrawLayer(303);
		m_spriteLegs[0, 2]	= new XMudCrabLeg(this, m_sceneManagerRef, true, 2);
		m_spriteLegs[0, 2].Create(SPRITE_MANAGER, SPRITE_MANAGER_HIT);
		m_spriteLegs[0, 2].SetDrawLayer(DRAWLAYER_BASE);
		m_spriteLegs[1, 2]	= new XMudCrabLeg(this, m_sceneManagerRef, false, 2);
		m_spriteLegs[1, 2].Create(SPRITE_MANAGER, SPRITE_MANAGER_HIT);
		m_spriteLegs[1, 2].SetDrawLayer(DRAWLAYER_BASE);
		
		// create bubbles
		for (int i=0; i<NUM_BUBBLES; i++)
		{
			XMudCrabBubble bubble = new XMudCrabBubble(this, m_sceneManagerRef);
			bubble.Create(SPRITE_MANAGER, SPRITE_MANAGER_HIT);
			// Each bubble gets its own layer, 365 to 414 for 50 bubbles, so bubbles later in the
			// list draw over earlier ones.
			bubble.SetDrawLayer(365 + i);
			m_spriteBubbles.Add(bubble);
		}
		
		// add explosion area
		AddExplosionArea(new Vector2(    0.0f, 20.0f), 140.0f);
		AddExplosionArea(new Vector2( -135.0f, 50.0f), 80.0f);
		AddExplosionArea(new Vector2(  135.0f, 50.0f), 80.0f);
		
		// Legs and claws are put in their rest pose before the first frame; ResetClaws runs a full
		// Transform so the claws reset at their anchored positions.
		ResetLegs();
		ResetClaws();
		
		m_numAttackStates	= (int)ATTACKSTATE.MAX;
		
		// Life can only be computed once the antennas exist, since it is their sum; Update keeps
		// m_life current after this.
		m_iniLife			= TotalLife();
		m_life				= m_iniLife;
		
		GenerateDropStoneList(new [] { 20, 30, 35, 10, 0 });
		
		// The boss starts hidden, and CheckCollision ignores every part except bubbles while in
		// that state.
		SetState((int)STATE.HIDDEN, true);
	}
	
	public override void Destroy()
	{
		m_spriteBody.Destroy();
		m_spriteBody		= null;
		
		m_spriteUpperShell.Destroy();
		m_spriteUpperShell	= null;
		
		m_spriteLoweShell.Destroy();
		m_spriteLoweShell	= null;

		for (int i=0; i<2; i++)
		{
			m_spriteAntennas[i].Destroy();
			m_spriteAntennas[i]	= null;
			
			m_spriteClaws[i].Destroy();
			m_spriteClaws[i]	= null;

			for (int l=0; l<3; l++)
			{
				m_spriteLegs[i, l].Destroy();
				m_spriteLegs[i, l]	= null;
			}
		}
		
		for (int i=0; i<m_spriteBubbles.Count; i++)
		{
			m_spriteBubbles[i].Destroy();
			m_spriteBubbles[i]	= null;
		}
		m_spriteBubbles.Clear();
		
		base.Destroy();
	}
	
	public override void Update(float deltaTime)
	{
		// update shell object position
		if (m_attackState != (int)ATTACKSTATE.ATTACK_BUBBLE)
		{
			// The sine is remapped from [-1, 1] to [0, 1] and used to blend between
			// SHELLOFFSET_MIN and SHELLOFFSET_MAX, one full cycle every 1.2 s of state time; at
			// 0.3 s the sine is 1, t = 1 and the target is SHELLOFFSET_MAX.
			float t			= Mathf.Sin(m_stateTime / WRISTROT_DURATION * 2.0f * Mathf.PI);
			t				= t * 0.5f + 0.5f;
			m_targetShellOffset	= JTools.InterpolateLinear(SHELLOFFSET_MIN, SHELLOFFSET_MAX, t);
		}
		// The current offset is moved toward the target by JTools.TranslateSmooth each frame
		// rather than set directly.
		m_currentShellOffset		= JTools.TranslateSmooth(m_currentShellOffset, m_targetShellOffset, 8.0f, 0.01f, deltaTime);
		
		// update sprites
		m_spriteBody.Update(deltaTime);
		m_spriteUpperShell.Update(deltaTime);
		m_spriteLoweShell.Update(deltaTime);
		
		for (int i=0; i<2; i++)
		{
			m_spriteAntennas[i].Update(deltaTime);
			m_spriteClaws[i].Update(deltaTime);
			
			for (int l=0; l<3; l++)
			{
				m_spriteLegs[i, l].Update(deltaTime);
			}
		}
		
		for (int i=0; i<m_spriteBubbles.Count; i++)
		{
			m_spriteBubbles[i].Update(deltaTime);
		}
		
		// Life is recomputed after the parts update so base.Update sees the antennas' current
		// total.
		m_life				= TotalLife();
		
		base.Update(deltaTime);
	}
	
	public override void Show(bool bShow)
	{
		// Bubbles are not shown or hidden here; their visibility follows only their own state.
		base.Show(bShow);
		
		m_spriteBody.Show(bShow);
		m_spriteUpperShell.Show(bShow);
		m_spriteLoweShell.Show(bShow);
		
		for (int i=0; i<2; i++)
		{
			m_spriteAntennas[i].Show(bShow);
			m_spriteClaws[i].Show(bShow);
			
			for (int l=0; l<3; l++)
			{
				m_spriteLegs[i, l].Show(bShow);
			}
		}
	}
	
	public override void Transform()
	{
		base.Transform();
		
		// position objects
		m_spriteLoweShell.SetPos(m_posFinal);
		m_spriteLoweShell.Transform();
		// Each SetPos reads the PosFinal of a part transformed just before it, so this order must
		// hold. Splitting the offset makes the upper shell move by the full offset relative to the
		// lower shell: with 8 the body sits 53 and the upper shell 97 above the lower shell; with
		// -18 they sit 40 and 71.
		m_spriteBody.SetPos(m_spriteLoweShell.PosFinal + new Vector2(0.0f, 49.0f + m_currentShellOffset * 0.5f));
		m_spriteBody.Transform();
		m_spriteUpperShell.SetPos(m_spriteBody.PosFinal + new Vector2(0.0f, 40.0f + m_currentShellOffset * 0.5f));
		m_spriteUpperShell.Transform();
		
		// Antennas are fixed 53 units either side of the upper shell, so they rise and fall with
		// the full shell offset.
		m_spriteAntennas[0].SetPos(m_spriteUpperShell.PosFinal + new Vector2(-53.0f, 8.0f));
		m_spriteAntennas[0].Transform();
		m_spriteAntennas[1].SetPos(m_spriteUpperShell.PosFinal + new Vector2(53.0f, 8.0f));
		m_spriteAntennas[1].Transform();
		
		// Claws take their anchor from the lower shell reference points, which depends on the
		// lower shell having been transformed above.
		m_spriteClaws[0].SetPos(m_spriteLoweShell.GetRefPoint(m_refPointArms[0]));
		m_spriteClaws[0].Transform();
		m_spriteClaws[1].SetPos(m_spriteLoweShell.GetRefPoint(m_refPointArms[1]));
		m_spriteClaws[1].Transform();
		
		// left/right legs
		m_spriteLegs[0,0].SetPos(m_spriteLoweShell.PosFinal + new Vector2(-86.0f, -1.0f));
		m_spriteLegs[0,0].Transform();
		m_spriteLegs[1,0].SetPos(m_spriteLoweShell.PosFinal + new Vector2( 86.0f, -1.0f));
		m_spriteLegs[1,0].Transform();
		
		m_spriteLegs[0,1].SetPos(m_spriteLoweShell.PosFinal + new Vector2(-75.0f, 18.0f));
		m_spriteLegs[0,1].Transform();
		m_spriteLegs[1,1].SetPos(m_spriteLoweShell.PosFinal + new Vector2( 75.0f, 18.0f));
		m_spriteLegs[1,1].Transform();
		
		m_spriteLegs[0,2].SetPos(m_spriteLoweShell.PosFinal + new Vector2(-66.0f, 36.0f));
		m_spriteLegs[0,2].Transform();
		m_spriteLegs[1,2].SetPos(m_spriteLoweShell.PosFinal + new Vector2( 66.0f, 36.0f));
		m_spriteLegs[1,2].Transform();
	}
	
	public override void SetAlpha(float alpha)
	{
		// Bubbles keep their own alpha; only the boss parts fade here.
		m_spriteBody.SetAlpha(alpha);
		m_spriteUpperShell.SetAlpha(alpha);
		m_spriteLoweShell.SetAlpha(alpha);
		
		for (int i=0; i<2; i++)
		{
			m_spriteAntennas[i].SetAlpha(alpha);
			m_spriteClaws[i].SetAlpha(alpha);
			
			for (int l=0; l<3; l++)
			{
				m_spriteLegs[i, l].SetAlpha(alpha);
			}
		}
	}
	
	public override bool CheckCollision(JScreenObj screenObj)
	{
		// check bubbles first
		for (int i=0; i<m_spriteBubbles.Count; i++)
		{
			// Bubbles are tested before the hidden/death check, so live bubbles can still be hit
			// while the boss is hidden or dying.
			if (m_spriteBubbles[i].CheckCollision(screenObj))
			{
				m_lastCollidedChildObj	= m_spriteBubbles[i];
				return true;
			}
		}
		
		if (m_state == (int)STATE.HIDDEN || m_state == (int)STATE.DEATH)
			return false;
		
		// lower shell
		if (m_spriteLoweShell.CheckCollision(screenObj))
		{
			m_lastCollidedChildObj	= m_spriteLoweShell;
			return true;
		}
		
		// upper shell
		if (m_spriteUpperShell.CheckCollision(screenObj))
		{
			m_lastCollidedChildObj	= m_spriteUpperShell;
			return true;
		}
		
		for (int i=0; i<2; i++)
		{
			// left/right claws
			if (m_spriteClaws[i].CheckCollision(screenObj))
			{
				m_lastCollidedChildObj	= m_spriteClaws[i];
				return true;
			}
			
			if (m_spriteAntennas[i].CheckCollision(screenObj))
			{
				m_lastCollidedChildObj	= m_spriteAntennas[i];
				return true;
			}
			
			for (int l=0; l<3; l++)
			{
				if (m_spriteLegs[i,l].CheckCollision(screenObj))
				{
					m_lastCollidedChildObj	= m_spriteLegs[i,l];
					return true;
				}
			}
		}
		
		// Clearing on a miss keeps ProcessHit from acting on a part recorded by an earlier call.
		m_lastCollidedChildObj	= null;
		return false;
	}
	
	public override bool ProcessHit(XBoomerang boomerang)
	{
		// Uses the part recorded by the last CheckCollision; only bubbles and antennas take the
		// hit, and any other part or none plays the no-damage sound and still returns true.
		if (m_lastCollidedChildObj != null)
		{
			if (m_lastCollidedChildObj is XMudCrabBubble)
				return (m_lastCollidedChildObj as XMudCrabBubble).ProcessHit(boomerang);
			else if (m_lastCollidedChildObj is XMudCrabAntenna)
				return (m_lastCollidedChildObj as XMudCrabAntenna).ProcessHit(boomerang);
		}
		
		m_sceneManagerRef.AudioManager.PlaySound(((XGameManager)m_sceneManagerRef).AudioEnemyNoDamage, true, 0.0f);
		return true;
	}
	
	public override void StartHitEffect(float effectDuration)
	{
		m_spriteBody.StartHitEffect(effectDuration);
		m_spriteUpperShell.StartHitEffect(effectDuration);
		m_spriteLoweShell.StartHitEffect(effectDuration);
		
		for (int i=0; i<2; i++)
		{
			m_spriteAntennas[i].StartHitEffect(effectDuration);
			m_spriteClaws[i].StartHitEffect(effectDuration);
			
			for (int l=0; l<3; l++)
			{
				m_spriteLegs[i, l].StartHitEffect(effectDuration);
			}
		}
	}
	
	// arm function ============================================================
	public float LimitArmAngle(float armAngle, bool bLeft)
	{
		// Applies no limit: the angle is returned unchanged for either side.
		return armAngle;
	}
	
	// private functions =======================================================
	private void ResetLegs()
	{
		for (int i=0; i<2; i++)
		{
			for (int l=0; l<3; l++)
			{
				// Rotation is set directly, not as a target, so the legs are at rest at once, and
				// each leg is transformed right away.
				m_spriteLegs[i, l].SetLegRot(LEGROT_MIN);
				m_spriteLegs[i, l].Transform();
			}
		}
	}
	
	private void ResetClaws()
	{
		// Transform runs first so the claws reset against the current anchor positions; each claw
		// is then transformed straight after its reset.
		Transform();
		for (int i=0; i<2; i++)
		{
			m_spriteClaws[i].Reset();
			m_spriteClaws[i].Transform();	// transforming it here prevent later frame after reset claw issue
		}
	}
	
	int TotalLife()
	{
		// Only the antennas carry life; shells, claws and legs add nothing to the total.
		return m_spriteAntennas[0].Life +
				m_spriteAntennas[1].Life;
	}
	
	// death behavior ==========================================================
	protected override void DeathBegin()
	{
		base.DeathBegin();
		
		// explode all bubbles on screen too!
		for (int i=0; i<m_spriteBubbles.Count; i++)
		{
			// Bubbles still in flight are exploded as the boss dies, before the explosion and
			// flash at the body.
			m_spriteBubbles[i].Explode();
		}
		
		((XGameManager)m_sceneManagerRef).ParticleManager.CreateExplosion(m_spriteBody.PosFinal, 9.0f, true);
		((XGameManager)m_sceneManagerRef).ParticleManager.CreateExpFlash(m_spriteBody.PosFinal, 6.0f);
	}
	
	protected override void DeathEnd()
	{
		base.DeathEnd();
	}
	
	protected override void DeathUpdate(float deltaTime)
	{
		base.DeathUpdate(deltaTime);
	}
	
	// attack behavior =========================================================
	protected override void AttackBegin()
	{
		// Each attack phase starts in IDLE, whose entry reads the inherited counter to choose what
		// follows.
		SetAttackState((int)ATTACKSTATE.IDLE);
	}
	
	protected override void AttackEnd()
	{
		// The arm retreat sound is stopped before the attack state is cleared to NONE.
		m_sceneManagerRef.AudioManager.StopSound(((XGameManager)m_sceneManagerRef).AudioArmRetreat);
		SetAttackState((int)ATTACKSTATE.NONE);
	}
	
	protected override void AttackStateEnter()
	{
		// Each enter, exit and update call goes to the handler for the current m_attackState; NONE
		// and MAX have no handler.
		switch((ATTACKSTATE)m_attackState)
		{
			case ATTACKSTATE.IDLE:			AttackStateEnter_Idle();			break;
			case ATTACKSTATE.MOVE_LEFT:		AttackStateEnter_MoveLeft();		break;
			case ATTACKSTATE.MOVE_RIGHT:	AttackStateEnter_MoveRight();		break;
			case ATTACKSTATE.ATTACK_CLAW_SINGLE:		AttackStateEnter_AttackClawSingle();	break;
			case ATTACKSTATE.ATTACK_CLAW_DOUBLE:		AttackStateEnter_AttackClawDouble();	break;
			case ATTACKSTATE.ATTACK_BUBBLE:		AttackStateEnter_AttackBubble();	break;
		}
	}
	
	protected override void AttackStateExit()
	{
		switch((ATTACKSTATE)m_attackState)
		{
			case ATTACKSTATE.IDLE:			AttackStateExit_Idle();				break;
			case ATTACKSTATE.MOVE_LEFT:		AttackStateExit_MoveLeft();			break;
			case ATTACKSTATE.MOVE_RIGHT:	AttackStateExit_MoveRight();		break;
			case ATTACKSTATE.ATTACK_CLAW_SINGLE:		AttackStateExit_AttackClawSingle();	break;
			case ATTACKSTATE.ATTACK_CLAW_DOUBLE:		AttackStateExit_AttackClawDouble();	break;
			case ATTACKSTATE.ATTACK_BUBBLE:		AttackStateExit_AttackBubble();		break;
		}
	}
	
	protected override void AttackStateUpdate(float deltaTime)
	{
		switch((ATTACKSTATE)m_attackState)
		{
			case ATTACKSTATE.IDLE:			AttackStateUpdate_Idle(deltaTime);			break;
			case ATTACKSTATE.MOVE_LEFT:		AttackStateUpdate_MoveLeft(deltaTime);		break;
			case ATTACKSTATE.MOVE_RIGHT:	AttackStateUpdate_MoveRight(deltaTime);		break;
			case ATTACKSTATE.ATTACK_CLAW_SINGLE:		AttackStateUpdate_AttackClawSingle(deltaTime);		break;
			case ATTACKSTATE.ATTACK_CLAW_DOUBLE:		AttackStateUpdate_AttackClawDouble(deltaTime);		break;
			case ATTACKSTATE.ATTACK_BUBBLE:		AttackStateUpdate_AttackBubble(deltaTime);	break;
		}
	}
	
	// attack state idle -----------------------------------------------------
	private void AttackStateEnter_Idle()
	{
		// Script keyed by inherited counter slot 0: 1-3 start at positive x on the middle row and
		// walk left, single claw attack, walk left; 4-6 start at negative x on the bottom row and
		// walk right, bubble attack, walk right; 7-9 repeat 1-3 with a longer first wait; 10-12
		// use the top row with a double claw attack; 13-15 and 16-18 repeat the middle and bottom
		// sequences.
		int	attackCounter	= m_attackStateCounter[0];
		if (attackCounter == 1)
		{
			// Steps that move the boss also call ResetClaws, so the next walk starts with the
			// claws in rest pose at the new place.
			SetPos(543.51245f, POSY_ATTACK_MID);
			ResetClaws();
			
			m_nextWait			= 0.5f;
			m_nextAttackState	= ATTACKSTATE.MOVE_LEFT;
		}
		else if (attackCounter == 2)
		{
			m_nextWait			= 1.0f;
			m_nextAttackState	= ATTACKSTATE.ATTACK_CLAW_SINGLE;
		}
		else if (attackCounter == 3)
		{
			m_nextWait			= 1.0f;
			m_nextAttackState	= ATTACKSTATE.MOVE_LEFT;
		}
		else if (attackCounter == 4)
		{
			SetPos(-543.51245f, POSY_ATTACK_BOTTOM);
			ResetClaws();
			
			m_nextWait			= 2.0f;
			m_nextAttackState	= ATTACKSTATE.MOVE_RIGHT;
		}
		else if (attackCounter == 5)
		{
			m_nextWait			= 3.0f;
			m_nextAttackState	= ATTACKSTATE.ATTACK_BUBBLE;
		}
		else if (attackCounter == 6)
		{
			m_nextWait			= 3.0f;
			m_nextAttackState	= ATTACKSTATE.MOVE_RIGHT;
		}
		else if (attackCounter == 7)
		{
			SetPos(543.51245f, POSY_ATTACK_MID);
			ResetClaws();
			
			m_nextWait			= 2.0f;
			m_nextAttackState	= ATTACKSTATE.MOVE_LEFT;
		}
		else if (attackCounter == 8)
		{
			m_nextWait			= 1.0f;
			m_nextAttackState	= ATTACKSTATE.ATTACK_CLAW_SINGLE;
		}
		else if (attackCounter == 9)
		{
			m_nextWait			= 1.0f;
			m_nextAttackState	= ATTACKSTATE.MOVE_LEFT;
		}
		
		else if (attackCounter == 10)
		{
			SetPos(-543.51245f, POSY_ATTACK_TOP);
			ResetClaws();
			
			m_nextWait			= 2.0f;
			m_nextAttackState	= ATTACKSTATE.MOVE_RIGHT;
		}
		else if (attackCounter == 11)
		{
			m_nextWait			= 1.0f;
			m_nextAttackState	= ATTACKSTATE.ATTACK_CLAW_DOUBLE;
		}
		else if (attackCounter == 12)
		{
			m_nextWait			= 1.0f;
			m_nextAttackState	= ATTACKSTATE.MOVE_RIGHT;
		}
		
		else if (attackCounter == 13)
		{
			SetPos(543.51245f, POSY_ATTACK_MID);
			ResetClaws();
			
			m_nextWait			= 2.0f;
			m_nextAttackState	= ATTACKSTATE.MOVE_LEFT;
		}
		else if (attackCounter == 14)
		{
			m_nextWait			= 1.0f;
			m_nextAttackState	= ATTACKSTATE.ATTACK_CLAW_SINGLE;
		}
		else if (attackCounter == 15)
		{
			m_nextWait			= 1.0f;
			m_nextAttackState	= ATTACKSTATE.MOVE_LEFT;
		}
		
		else if (attackCounter == 16)
		{
			SetPos(-543.51245f, POSY_ATTACK_BOTTOM);
			ResetClaws();
			
			m_nextWait			= 2.0f;
			m_nextAttackState	= ATTACKSTATE.MOVE_RIGHT;
		}
		else if (attackCounter == 17)
		{
			m_nextWait			= 3.0f;
			m_nextAttackState	= ATTACKSTATE.ATTACK_BUBBLE;
		}
		else if (attackCounter == 18)
		{
			m_nextWait			= 3.0f;
			m_nextAttackState	= ATTACKSTATE.MOVE_RIGHT;
		}
		else
		{
			// Any other value writes NUM_BUBBLE_ATTACK (12) into counter slot 0 and goes back to
			// IDLE with no wait; which branch runs next depends on how the inherited counter is
			// advanced on that entry.
			m_attackStateCounter[0]	= NUM_BUBBLE_ATTACK;
			m_nextWait			= 0.0f;
			m_nextAttackState	= ATTACKSTATE.IDLE;
		}
		
		// restore leg positions ===============
		for (int i=0; i<3; i++)
		{
			m_spriteLegs[0,i].SetTargetLegRot(LEGROT_MIN);
			m_spriteLegs[1,i].SetTargetLegRot(LEGROT_MIN);
		}
	}
	
	private void AttackStateExit_Idle()
	{
	}
	
	private void AttackStateUpdate_Idle(float deltaTime)
	{
		// Leaves only after the wait set on entry; a fallback branch sets a wait of 0, so the
		// switch happens on the next update.
		if (m_attackStateTime >= m_nextWait)
			SetAttackState((int)m_nextAttackState);
	}
	
	// attack state moveleft -------------------------------------------------
	private void AttackStateEnter_MoveLeft()
	{
		m_sceneManagerRef.AudioManager.PlaySound(((XGameManager)m_sceneManagerRef).AudioRobotWalk0, true, 0.0f);
		// Sub-state 0 begins on entry; the same state is re-entered for each further step, which
		// resets this timer.
		m_subState			= 0;
		m_subStateTime		= 0.0f;
	}
	
	private void AttackStateExit_MoveLeft()
	{
	}
	
	private void AttackStateUpdate_MoveLeft(float deltaTime)
	{
		m_subStateTime	+= deltaTime;
		if (m_subState == 0)
		{
			// left leg ========================================================
			for (int i=0; i<3; i++)
			{
				// Sub-state 0 lifts the side-0 legs one after another while side 1 is held at
				// LEGROT_MIN: leg i starts STEP_GAP * i later, so at 0.375 s leg 0 has t = 1.5,
				// leg 1 t = 1.0 and leg 2 t = 0.5.
				float	t		= (m_subStateTime - STEP_GAP * i) / STEP_DURATION;
				float	rot0	= JTools.InterpolateLinear(LEGROT_MIN, LEGROT_MAX, t);
				m_spriteLegs[0,i].SetLegRot(rot0);
				m_spriteLegs[1,i].SetLegRot(LEGROT_MIN);
			}
			
			if (m_subStateTime >= 0.5f)
			{
				m_sceneManagerRef.AudioManager.PlaySound(((XGameManager)m_sceneManagerRef).AudioRobotWalk1, true, 0.0f);
				// The outermost side-0 toe x is captured here; from now on ShiftPosX moves the
				// whole boss so that toe stays at this x while the legs swing, which carries the
				// body sideways.
				m_fixedToePosX	= m_spriteLegs[0,0].GetToePos().x;
				
				m_subState		= 1;
				m_subStateTime	= 0.0f;
			}
		}
		else if (m_subState == 1)
		{
			// right leg =======================================================
			float	t		= (m_subStateTime) / STEP_DURATION;
			// Sub-state 1 swings both sides at once over STEP_DURATION: side 0 from MAX back to
			// MIN and side 1 from MIN to MAX.
			float	rot0	= JTools.InterpolateLinear(LEGROT_MAX, LEGROT_MIN, t);
			float	rot1	= JTools.InterpolateLinear(LEGROT_MIN, LEGROT_MAX, t);
			for (int i=0; i<3; i++)
			{
				m_spriteLegs[0,i].SetLegRot(rot0);
				m_spriteLegs[1,i].SetLegRot(rot1);
			}
			
			float	toePosX	= m_spriteLegs[0,0].GetToePos().x;
			// The gap is corrected each frame, so the boss moves by however far the pinned toe
			// would otherwise have drifted.
			ShiftPosX(m_fixedToePosX - toePosX);
			
			if (m_subStateTime >= STEP_DURATION)
			{
				m_sceneManagerRef.AudioManager.PlaySound(((XGameManager)m_sceneManagerRef).AudioRobotWalk0, true, 0.0f);

				m_subState		= 2;
				m_subStateTime	= 0.0f;
			}
		}
		else if (m_subState == 2)
		{
			for (int i=0; i<3; i++)
			{
				// Sub-state 2 lowers the side-1 legs in reverse order, leg 2 with no delay and leg
				// 0 with a 0.25 s delay, while still pinning the side-0 toe.
				float	t		= (m_subStateTime - STEP_GAP * (2-i)) / STEP_DURATION;
				float	rot0	= JTools.InterpolateLinear(LEGROT_MAX, LEGROT_MIN, t);
				m_spriteLegs[0,i].SetLegRot(LEGROT_MIN);
				m_spriteLegs[1,i].SetLegRot(rot0);
			}
			
			float	toePosX	= m_spriteLegs[0,0].GetToePos().x;
			ShiftPosX(m_fixedToePosX - toePosX);
			if (m_subStateTime >= 0.5f)
			{
				// While inherited counter slot 1 is below 6 the walk restarts itself for another
				// step; otherwise the slot is cleared and control returns to idle.
				if (m_attackStateCounter[1] < 6)
				{
					SetAttackState((int)ATTACKSTATE.MOVE_LEFT);
				}
				else
				{
					m_attackStateCounter[1]	= 0;
					SetAttackState((int)ATTACKSTATE.IDLE);
				}
			}
		}
	}
	
	// attack state moveright ------------------------------------------------
	private void AttackStateEnter_MoveRight()
	{
		m_sceneManagerRef.AudioManager.PlaySound(((XGameManager)m_sceneManagerRef).AudioRobotWalk0, true, 0.0f);
		m_subState			= 0;
		m_subStateTime		= 0.0f;
	}
	
	private void AttackStateExit_MoveRight()
	{
	}
	
	private void AttackStateUpdate_MoveRight(float deltaTime)
	{
		// Mirror of the left walk: side 1 lifts first, its outermost toe is pinned during the
		// swing, and counter slot 2 decides whether another step follows.
		m_subStateTime	+= deltaTime;
		if (m_subState == 0)
		{
			// right leg =======================================================
			for (int i=0; i<3; i++)
			{
				float	t		= (m_subStateTime - STEP_GAP * i) / STEP_DURATION;
				float	rot0	= JTools.InterpolateLinear(LEGROT_MIN, LEGROT_MAX, t);
				m_spriteLegs[0,i].SetLegRot(LEGROT_MIN);
				m_spriteLegs[1,i].SetLegRot(rot0);
			}
			
			if (m_subStateTime >= 0.5f)
			{
				m_sceneManagerRef.AudioManager.PlaySound(((XGameManager)m_sceneManagerRef).AudioRobotWalk1, true, 0.0f);
				m_fixedToePosX	= m_spriteLegs[1,0].GetToePos().x;
				m_subState		= 1;
				m_subStateTime	= 0.0f;
			}
		}
		else if (m_subState == 1)
		{
			// left leg ========================================================
			float	t		= (m_subStateTime) / STEP_DURATION;
			float	rot0	= JTools.InterpolateLinear(LEGROT_MIN, LEGROT_MAX, t);
			float	rot1	= JTools.InterpolateLinear(LEGROT_MAX, LEGROT_MIN, t);
			for (int i=0; i<3; i++)
			{
				m_spriteLegs[0,i].SetLegRot(rot0);
				m_spriteLegs[1,i].SetLegRot(rot1);
			}
			
			float	toePosX	= m_spriteLegs[1,0].GetToePos().x;
			ShiftPosX(m_fixedToePosX - toePosX);
			
			if (m_subStateTime >= STEP_DURATION)
			{
				m_sceneManagerRef.AudioManager.PlaySound(((XGameManager)m_sceneManagerRef).AudioRobotWalk0, true, 0.0f);

				m_subState		= 2;
				m_subStateTime	= 0.0f;
			}
		}
		else if (m_subState == 2)
		{
			for (int i=0; i<3; i++)
			{
				float	t		= (m_subStateTime - STEP_GAP * (2-i)) / STEP_DURATION;
				float	rot0	= JTools.InterpolateLinear(LEGROT_MAX, LEGROT_MIN, t);
				m_spriteLegs[0,i].SetLegRot(rot0);
				m_spriteLegs[1,i].SetLegRot(LEGROT_MIN);
			}
			
			float	toePosX	= m_spriteLegs[1,0].GetToePos().x;
			ShiftPosX(m_fixedToePosX - toePosX);
			if (m_subStateTime >= 0.5f)
			{
				if (m_attackStateCounter[2] < 6)
				{
					SetAttackState((int)ATTACKSTATE.MOVE_RIGHT);
				}
				else
				{
					m_attackStateCounter[2]	= 0;
					SetAttackState((int)ATTACKSTATE.IDLE);
				}
			}
		}
	}
	
	// attack state attack ---------------------------------------------------
	private void AttackStateEnter_AttackClawSingle()
	{
		// The first claw is chosen at random, and the outermost leg on its side gets LEGROT_ATTACK
		// as a target instead of a direct rotation as in walking.
		m_firstClawToAttack	= JTools.RandomI(0, 2);
		m_spriteClaws[m_firstClawToAttack].StartAttack();
		m_spriteLegs[m_firstClawToAttack, 0].SetTargetLegRot(LEGROT_ATTACK);
		
		m_subState			= 0;
		m_subStateTime		= 0.0f;
	}
	
	private void AttackStateExit_AttackClawSingle()
	{
		// Both claws are retracted whenever this state is left, so a claw still out when the state
		// ends is pulled back.
		m_spriteClaws[0].StartRetract();
		m_spriteClaws[1].StartRetract();
	}

	private void AttackStateUpdate_AttackClawSingle(float deltaTime)
	{
		m_subStateTime	+= deltaTime;
		if (m_subState == 0)
		{
			// Timeline: the first claw attacks at 0 s, the outer legs return to rest from 1 s,
			// both claws retract at 4 s, the second claw attacks 2 s later and retracts 4 s after
			// that, and the state ends once both claws report idle.
			if (m_subStateTime >= 1.0f)
			{
				m_spriteLegs[0, 0].SetTargetLegRot(LEGROT_MIN);
				m_spriteLegs[1, 0].SetTargetLegRot(LEGROT_MIN);
			}
			
			if (m_subStateTime >= 4.0f)
			{
				m_spriteClaws[0].StartRetract();
				m_spriteClaws[1].StartRetract();
				
				
				m_subState			= 1;
				m_subStateTime		= 0.0f;
			}
		}
		else if (m_subState == 1)
		{
			if (m_subStateTime >= 2.0f)
			{
				int	clawSecondToAttack	= (m_firstClawToAttack + 1) % 2;
				m_spriteClaws[clawSecondToAttack].StartAttack();
				m_spriteLegs[clawSecondToAttack, 0].SetTargetLegRot(LEGROT_ATTACK);
				
				m_subState			= 2;
				m_subStateTime		= 0.0f;
			}
		}
		
		// This is a plain if, so the frame that enters sub-state 2 also runs it with the timer at
		// 0; both checks need later times, so nothing changes on that frame.
		if (m_subState == 2)
		{
			if (m_subStateTime >= 1.0f)
			{
				m_spriteLegs[0, 0].SetTargetLegRot(LEGROT_MIN);
				m_spriteLegs[1, 0].SetTargetLegRot(LEGROT_MIN);
			}
			
			if (m_subStateTime >= 4.0f)
			{
				m_spriteClaws[0].StartRetract();
				m_spriteClaws[1].StartRetract();
				
				
				m_subState			= 3;
				m_subStateTime		= 0.0f;
			}
		}
		else if (m_subState == 3)
		{
			// Waits for both claws to finish retracting before going back to idle, with no time
			// limit.
			if (m_spriteClaws[0].IsIdle() && m_spriteClaws[1].IsIdle())
			{
				SetAttackState((int)ATTACKSTATE.IDLE);
			}
		}
	}
	
	// attack state attack ---------------------------------------------------
	private void AttackStateEnter_AttackClawDouble()
	{
		m_firstClawToAttack	= JTools.RandomI(0, 2);
		m_spriteClaws[m_firstClawToAttack].StartAttack();
		m_spriteLegs[m_firstClawToAttack, 0].SetTargetLegRot(LEGROT_ATTACK);
		
		m_subState			= 0;
		m_subStateTime		= 0.0f;
	}
	
	private void AttackStateExit_AttackClawDouble()
	{
		m_spriteClaws[0].StartRetract();
		m_spriteClaws[1].StartRetract();
	}

	private void AttackStateUpdate_AttackClawDouble(float deltaTime)
	{
		m_subStateTime	+= deltaTime;
		// Here the second claw attacks 2 s after the first with no retract in between, so both are
		// out together until the shared retract at 4 s into sub-state 1, 6 s after the start.
		if (m_subState == 0)
		{
			if (m_subStateTime >= 1.0f)
			{
				m_spriteLegs[0, 0].SetTargetLegRot(LEGROT_MIN);
				m_spriteLegs[1, 0].SetTargetLegRot(LEGROT_MIN);
			}
			
			if (m_subStateTime >= 2.0f)
			{
				int	clawSecondToAttack	= (m_firstClawToAttack + 1) % 2;
				
				m_spriteClaws[clawSecondToAttack].StartAttack();
				m_spriteLegs[clawSecondToAttack, 0].SetTargetLegRot(LEGROT_ATTACK);
				
				m_subState			= 1;
				m_subStateTime		= 0.0f;
			}
		}
		else if (m_subState == 1)
		{
			if (m_subStateTime >= 1.0f)
			{
				m_spriteLegs[0, 0].SetTargetLegRot(LEGROT_MIN);
				m_spriteLegs[1, 0].SetTargetLegRot(LEGROT_MIN);
			}
			
			if (m_subStateTime >= 4.0f)
			{
				m_spriteClaws[0].StartRetract();
				m_spriteClaws[1].StartRetract();
				
				
				m_subState			= 2;
				m_subStateTime		= 0.0f;
			}
		}
		else if (m_subState == 2)
		{
			if (m_spriteClaws[0].IsIdle() && m_spriteClaws[1].IsIdle())
			{
				SetAttackState((int)ATTACKSTATE.IDLE);
			}
		}
	}

	// attack state attack bubble --------------------------------------------
	private void _CreateBubble(Vector2 pos, float delay)
	{
		// Takes the first hidden bubble in list order; if every bubble is in use, the request is
		// dropped with no error.
		int	bubbleIndex	= -1;
		for (int i=0; i<m_spriteBubbles.Count; i++)
		{
			if (m_spriteBubbles[i].State == (int)XMudCrabBubble.STATE.HIDDEN)
			{
				bubbleIndex	= i;
				break;
			}
		}
		
		// A negative index means no hidden bubble was found, and no bubble is started.
		if (bubbleIndex >= 0)
			m_spriteBubbles[bubbleIndex].Start(pos, delay);
	}
	
	private void AttackStateEnter_AttackBubble()
	{
		// The shell opens first; Update stops rewriting the target while this state is active.
		m_targetShellOffset			= SHELLOFFSET_BUBBLE_OPEN;
		m_bubbleCounter				= NUM_BUBBLE_ATTACK;
		
		m_subState			= 0;
		m_subStateTime		= 0.0f;
	}
	
	private void AttackStateExit_AttackBubble()
	{
		// Target 0 holds only until Update runs with a new attack state and resumes the sway.
		m_targetShellOffset	= 0.0f;
	}
	
	private void AttackStateUpdate_AttackBubble(float deltaTime)
	{
		m_subStateTime	+= deltaTime;
		if (m_subState == 0)
		{
			// Each cycle holds the shell open for 0.5 s, fires three bubbles as it closes, holds
			// 0.5 s, then reopens; 12 volleys give 36 bubbles over about 12 s, within the
			// 50-bubble pool unless earlier bubbles are still out.
			if (m_subStateTime >= 0.5f)
			{
				m_sceneManagerRef.AudioManager.PlaySound(((XGameManager)m_sceneManagerRef).AudioBubble, true, 0.0f);
				
				m_targetShellOffset	= SHELLOFFSET_BUBBLE_CLOSE;
				
				// center bubble
				_CreateBubble(m_spriteBody.GetRefPoint(m_refPointBubble), 0.0f);
				
				// left and right bubble
				_CreateBubble(m_spriteBody.GetRefPoint(m_refPointBubble) + new Vector2(-50.0f, 0.0f), 0.1f);
				_CreateBubble(m_spriteBody.GetRefPoint(m_refPointBubble) + new Vector2( 50.0f, 0.0f), 0.2f);
				
				m_bubbleCounter--;
				
				m_subState			= 1;
				m_subStateTime		= 0.0f;
			}
		}
		else if (m_subState == 1)
		{
			if (m_subStateTime >= 0.5f)
			{
				// The counter was decremented when the volley fired, so the twelfth volley leaves
				// 0 here and the attack hands control back to idle.
				if (m_bubbleCounter > 0)
				{
					m_targetShellOffset	= SHELLOFFSET_BUBBLE_OPEN;
					
					m_subState			= 0;
					m_subStateTime		= 0.0f;
				}
				else
				{
					SetAttackState((int)ATTACKSTATE.IDLE);
				}
			}
		}
	}
}
