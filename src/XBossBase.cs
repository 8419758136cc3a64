/*
 * Base boss object that runs a four-state machine (hidden, warning, attack, death) through its
 * overrides of JScreenObj's StateEnter, StateExit and StateUpdate, each of which dispatches to a
 * per-state method. Boomerang hits lower m_life by the rang manager's power, and Update switches
 * to DEATH as soon as life is zero or below. The warning state plays the warning voice three times
 * and moves to ATTACK once the last play stops. The attack state lets subclasses step through
 * numbered attack sub-states with SetAttackState, which counts how often each is entered. The
 * death state shakes the boss, fades it and places explosions at random points in registered
 * circles, dropping stones from the list built by GenerateDropStoneList before the boss returns to
 * HIDDEN.
 */
using UnityEngine;
using System.Collections.Generic;

public class XBossBase : JScreenObj {

	/// <summary>
	/// XBulletManager also passes this sprite manager name when it creates drop, laser, small and
	/// trail bullets.
	/// </summary>
	public const string SPRITE_MANAGER = "SpriteManager_GameChara";
	public const string SPRITE_MANAGER_HIT = "SpriteManager_GameCharaHit";

	public const int DRAWLAYER_BASE = 300;

	
	/// <summary>
	/// Seconds passed to StartHitEffect on each hit that deals damage.
	/// </summary>
	public const float DAMAGE_EFFECT_DURATION = 0.1f;
	/// <summary>
	/// Period in seconds of one full sine cycle of the death shake; DEATH_SHAKE_DISTANCE is its
	/// amplitude in Y.
	/// </summary>
	public const float DEATH_SHAKE_DURATION = 0.133333333f;
	public const float DEATH_SHAKE_DISTANCE = 5.0f;
	/// <summary>
	/// Seconds over which the death fade runs from alpha 1 to 0; the boss can only go hidden after
	/// this time.
	/// </summary>
	public const float DEATH_FADE_DURATION = 12.0f;
	/// <summary>
	/// Half-range in degrees of the random direction given to each dropped stone, so angles fall
	/// between -15 and 15.
	/// </summary>
	public const float MAX_DROPSTONEANGLE = 15.0f;
	
	/// <summary>
	/// Added to the score and shown as a popup once, when the death state begins.
	/// </summary>
	public const int BOSS_SCORE = 20000;
	
	//-------------------------------------------
	// STATE
	//-------------------------------------------
	public enum STATE
	{
		HIDDEN,
		WARNING,
		DEATH,
		ATTACK,
	}
	
	/// <summary>
	/// Starts at -1, and Update forces DEATH whenever life is zero or below outside HIDDEN, so a
	/// subclass must set life before the boss leaves HIDDEN.
	/// </summary>
	protected int m_life = -1;
	protected int m_iniLife = -1;
	/// <summary>
	/// Bullets tied to this boss; Destroy only clears these references and leaves the bullets
	/// themselves alone.
	/// </summary>
	protected List<XBullet> m_bulletRefList = new List<XBullet>();
	
	/// <summary>
	/// Stone type indices still to drop, in shuffled order; DeathUpdate takes them from the front.
	/// </summary>
	protected List<int> m_dropStoneList = new List<int>();
	
	protected JScreenObj m_lastCollidedChildObj;
	
	//-------------------------------------------
	// Attack State
	//-------------------------------------------
	protected int m_attackState = -1;		
	/// <summary>
	/// Sub-state that was current before the latest SetAttackState call.
	/// </summary>
	protected int m_attackStatePrev = -1;
	/// <summary>
	/// Seconds spent in the current attack sub-state; SetAttackState resets it and it only advances
	/// while in ATTACK.
	/// </summary>
	protected float m_attackStateTime;
	/// <summary>
	/// StateEnter_Attack sizes m_attackStateCounter from this, so it must be set before ATTACK is
	/// entered.
	/// </summary>
	protected int m_numAttackStates;
	/// <summary>
	/// How many times SetAttackState has entered each sub-state, refilled with zeros each time
	/// ATTACK begins.
	/// </summary>
	protected List<int> m_attackStateCounter = new List<int>();
	
	//-------------------------------------------
	// Death State
	//-------------------------------------------
	protected List<JCircle> m_explosionAreas = new List<JCircle>();
	/// <summary>
	/// Countdown to the next death explosion.
	/// </summary>
	protected float m_deathExpTimer;
	/// <summary>
	/// Running sum of the areas in m_explosionAreas, used as the range of the weighted pick.
	/// </summary>
	protected float m_totalExplosionArea;	
	/// <summary>
	/// Explosions since death began; stones can only drop on even counts.
	/// </summary>
	protected int m_explosionCounter;
	/// <summary>
	/// Total exp of every stone in the drop list; set by GenerateDropStoneList and not lowered as
	/// stones drop.
	/// </summary>
	protected int m_totalExp;
	/// <summary>
	/// Warning voice plays so far in the current WARNING state, stopping at 3.
	/// </summary>
	protected int m_warningCounter;
	/// <summary>
	/// Countdown to the next warning play; it starts at 0, so the first play happens on the first
	/// update.
	/// </summary>
	protected float m_warningTimer;
	
	//-------------------------------------------
	// XBossBase
	//-------------------------------------------
	public XBossBase(JSceneManager sceneManager) : base(sceneManager)
	{
	}
	
	public List<XBullet> BulletRefList {
		get {
			return m_bulletRefList;
		}
	}
	
	public int Life {
		get {
			return m_life;
		}
	}
	
	public int IniLife {
		get {
			return m_iniLife;
		}
	}
	
	public int AttackState {
		get {
			return m_attackState;
		}
	}

	public float AttackStateTime {
		get {
			return m_attackStateTime;
		}
	}
	
	public int TotalExp {
		get {
			return m_totalExp;
		}
	}
	
	public int NumStones {
		get {
			return m_dropStoneList.Count;
		}
	}
	

	//------------------------------------------------------------
	// JSceneObj Interfaces
	//------------------------------------------------------------
	public override void Create()
	{
		base.Create();
	}
	
	
	public override void Destroy()
	{
		m_bulletRefList.Clear();
		m_attackStateCounter.Clear();
		m_explosionAreas.Clear();
		m_dropStoneList.Clear();
		
		base.Destroy();
	}
	
	
	public override void Update(float deltaTime)
	{
		base.Update(deltaTime);
		
		if (m_state != (int)STATE.HIDDEN)
		{
			Transform();
			
			// The DEATH guard keeps SetState from re-entering DEATH every frame while life stays
			// at zero, and the check catches any change of m_life, not only ProcessHit.
			if ((m_state != (int)STATE.DEATH) && (m_life <= 0))
			{
				SetState((int)STATE.DEATH);
			}
		}
	}
	
	//------------------------------------------------------------
	// Functions
	//------------------------------------------------------------
	public virtual bool ProcessHit(XBoomerang boomerang)
	{
		// Returns true whether or not damage was applied; a boss already at zero life takes no
		// damage and plays no sound.
		if (m_life > 0)
		{
			m_sceneManagerRef.AudioManager.PlaySound(((XGameManager)m_sceneManagerRef).AudioEnemyDamage);
		
			// Damage is the rang manager's current power, clamped at zero: life 5 hit with power 8
			// becomes 0, not -3.
			m_life = JTools.MaxI(0, m_life - ((XGameManager)m_sceneManagerRef).RangManager.Power);
			StartHitEffect(DAMAGE_EFFECT_DURATION);
		}
		
		return true;
	}
	
	/// <summary>
	/// Empty here, so a boss that does not override it shows no hit feedback.
	/// </summary>
	public virtual void StartHitEffect(float effectDuration)
	{
		// nothing
	}
	
	/// <summary>
	/// DeathUpdate calls this every frame with the fade alpha; it is empty here, so the fade only
	/// shows if a subclass overrides it.
	/// </summary>
	public virtual void SetAlpha(float alpha)
	{
		// nothing
	}
	
	//--------------------------------------------
	// Explosion Areas
	//--------------------------------------------
	public void ResetExplosionAreas()
	{
		// The list and the running total are cleared together so the weighted pick stays
		// consistent.
		m_explosionAreas.Clear();
		m_totalExplosionArea = 0.0f;
	}
	
	public void AddExplosionArea(Vector2 pos, float radius)
	{
		JCircle circle = new JCircle(pos, radius);
		m_explosionAreas.Add(circle);
		
		// Keeps the total in step with the list, since GenerateRandomExplosionPos draws its weight
		// from it.
		m_totalExplosionArea += circle.area;
	}
	
	public Vector2 GenerateRandomExplosionPos()
	{
		// With no areas the offset is zero, so callers that add PosFinal place the explosion at
		// the boss position.
		if (m_explosionAreas.Count == 0)
		{
			return Vector2.zero;
		}
		
		// Picks a circle with chance proportional to its area: with areas 10 and 30 and a draw of
		// 25, 25 is not below 10, so it becomes 15, which is below 30, selecting index 1.
		float randWeight = JTools.RandomF(0.0f, m_totalExplosionArea);
		int selectedIndex = 0;
		for(int i=0; i<m_explosionAreas.Count; i++)
		{
			if (randWeight < m_explosionAreas[i].area)
			{
				selectedIndex = i;
				break;
			}
			
			randWeight -= m_explosionAreas[i].area;
		}

		// The distance from the centre is drawn between 10% and 100% of the radius in a random
		// direction, and the result is still relative to the boss.
		float rayR = JTools.RandomF(m_explosionAreas[selectedIndex].radius * 0.1f, m_explosionAreas[selectedIndex].radius);
		float rayAngle = JTools.RandomF(0.0f, 360.0f);
		Vector2 rayDir = rayR * JTools.ConvertRotToDir(rayAngle);
		
		return (m_explosionAreas[selectedIndex].pos + rayDir);
		
	}
	
	//--------------------------------------------
	// Drop Stones
	//--------------------------------------------
	public void GenerateDropStoneList(int[] numDropStones)
	{
		// Builds numDropStones[t] entries of type index t, so {2, 1} gives [0, 0, 1] before
		// shuffling, and sums XStone.GetStoneExp for each entry into m_totalExp.
		m_dropStoneList.Clear();
		
		m_totalExp = 0;
		for(int iType=0; iType<numDropStones.Length; iType++)
		{
			for(int iCount=0; iCount<numDropStones[iType]; iCount++)
			{
				m_dropStoneList.Add(iType);
				m_totalExp += XStone.GetStoneExp(iType);
			}
		}
		
		// Shuffles with one random swap per entry; a draw with equal indices is skipped, so a pass
		// can leave the order unchanged.
		for(int i=0; i<m_dropStoneList.Count; i++)
		{
			int index1 = JTools.RandomI(0, m_dropStoneList.Count);
			int index2 = JTools.RandomI(0, m_dropStoneList.Count);
			
			if (index1 != index2)
			{
				int val = m_dropStoneList[index1];
				m_dropStoneList[index1] = m_dropStoneList[index2];
				m_dropStoneList[index2] = val;
			}
		}
	}
	
	//--------------------------------------------
	// Kill
	//--------------------------------------------
	public void Kill()
	{
		// Zeroing life as well as setting DEATH directly keeps Update's life check consistent and
		// makes later ProcessHit calls deal no damage.
		m_life = 0;
		SetState((int)STATE.DEATH);
	}
	
	//------------------------------------------------------------
	// Implementation of JScreenObj
	//------------------------------------------------------------
	protected override void StateEnter()
	{
		// Values of m_state outside STATE match no case and run no handler.
		switch( m_state )
		{
		case (int)STATE.HIDDEN: 
			StateEnter_Hidden();
			break;
		case (int)STATE.WARNING: 
			StateEnter_Warning();
			break;
		case (int)STATE.DEATH:
			StateEnter_Death();
			break;
		case (int)STATE.ATTACK:
			StateEnter_Attack();
			break;
		}
	}

	protected override void StateExit()
	{
		switch( m_state )
		{
		case (int)STATE.HIDDEN: 
			StateExit_Hidden();
			break;
		case (int)STATE.WARNING: 
			StateExit_Warning();
			break;
		case (int)STATE.DEATH:
			StateExit_Death();
			break;
		case (int)STATE.ATTACK:
			StateExit_Attack();
			break;
		}
	}

	protected override void StateUpdate(float deltaTime)
	{
		switch( m_state )
		{
		case (int)STATE.HIDDEN: 
			StateUpdate_Hidden(deltaTime);
			break;
		case (int)STATE.WARNING: 
			StateUpdate_Warning(deltaTime);
			break;
		case (int)STATE.DEATH:
			StateUpdate_Death(deltaTime);
			break;
		case (int)STATE.ATTACK:
			StateUpdate_Attack(deltaTime);
			break;
		}
	}

	//------------------------------------------------------------
	// State : Hidden
	//------------------------------------------------------------
	private void StateEnter_Hidden()
	{
		Show(false);
		Transform();
	}

	private void StateExit_Hidden()
	{
	}
	
	private void StateUpdate_Hidden(float deltaTime)
	{
	}
	
	//------------------------------------------------------------
	// State : Warning
	//------------------------------------------------------------
	private void StateEnter_Warning()
	{
		// Counter and timer are reset so the warning plays three times on every entry.
		m_warningCounter = 0;
		m_warningTimer = 0.0f;
	}
	
	private void StateExit_Warning()
	{
		// The boss only becomes visible when leaving WARNING, so it stays hidden while the warning
		// plays.
		Show(true);
		Transform();
	}
	
	private void StateUpdate_Warning(float deltaTime)
	{
		// Plays are spaced 0.85 s apart, at about 0, 0.85 and 1.7 s into the state.
		if (m_warningCounter < 3)
		{
			m_warningTimer -= deltaTime;
			if (m_warningTimer <= 0.0f)
			{
				m_sceneManagerRef.AudioManager.PlaySound(((XGameManager)m_sceneManagerRef).AudioVoiceWarning);
				m_warningTimer = 0.850f;
				m_warningCounter ++;
			}
		}
		else
		{
			// Waiting on SoundStopped instead of a fixed time ties the start of ATTACK to the end
			// of the third voice play.
			if (m_sceneManagerRef.AudioManager.SoundStopped(((XGameManager)m_sceneManagerRef).AudioVoiceWarning))
			{
				SetState((int)STATE.ATTACK);
			}
		}
	}

	//------------------------------------------------------------
	// State : Death
	//------------------------------------------------------------
	private void StateEnter_Death()
	{
		DeathBegin();
	}
	
	private void StateExit_Death()
	{
		DeathEnd();
	}
	
	private void StateUpdate_Death(float deltaTime)
	{
		DeathUpdate(deltaTime);
		
		// Debug circles are offset by PosFinal, matching where DeathUpdate places explosions.
		if (JGlobal.DISPLAY_DEBUGCIRCLE)
		{
			for(int i=0; i<m_explosionAreas.Count; i++)
			{
				m_sceneManagerRef.DebugCircle(m_explosionAreas[i].pos + PosFinal, m_explosionAreas[i].radius, new Color(0.0f, 1.0f, 0.0f));
			}
		}
	}
	
	//------------------------------------------------------------
	// Death functions
	//------------------------------------------------------------
	protected virtual void DeathBegin()
	{
		// Zeroing the timer makes the first explosion fire on the first DeathUpdate.
		m_deathExpTimer = 0.0f;
		m_explosionCounter = 0;
		
		((XGameManager)m_sceneManagerRef).StartCameraShake(6.0f, 16.0f);
		
		((XGameManager)m_sceneManagerRef).AudioManager.FadeOutMusic(0.5f);

		((XGameManager)m_sceneManagerRef).GameHUDManager.HUDScore.AddScore(BOSS_SCORE);
		((XGameManager)m_sceneManagerRef).GameHUDManager.AddPopup(BOSS_SCORE, true);
		
		// Both explosion sounds start here and are faded out by DeathEnd when DEATH is left.
		m_sceneManagerRef.AudioManager.PlaySound(((XGameManager)m_sceneManagerRef).AudioBossExplodeA);
		m_sceneManagerRef.AudioManager.PlaySound(((XGameManager)m_sceneManagerRef).AudioBossExplodeB);
	}
	
	protected virtual void DeathEnd()
	{
		m_sceneManagerRef.AudioManager.FadeOutSound(((XGameManager)m_sceneManagerRef).AudioBossExplodeA, 0.5f);
		m_sceneManagerRef.AudioManager.FadeOutSound(((XGameManager)m_sceneManagerRef).AudioBossExplodeB, 0.5f);
	}
	
	protected virtual void DeathUpdate(float deltaTime)
	{
		// Shaking
		{
			// Vertical shake from a sine of state time over the period: at 1/30 s, a quarter of
			// 0.1333 s, the offset is +5.
			float shakeDelta = Mathf.Sin(m_stateTime / DEATH_SHAKE_DURATION * 2.0f * Mathf.PI);
			SetPosOffsetY(shakeDelta * DEATH_SHAKE_DISTANCE);
		}
		
		// Explosions
		m_deathExpTimer -= deltaTime;
		// One explosion every 0.05 s at most; a long frame still makes only one, because the timer
		// is set rather than added to.
		if (m_deathExpTimer <= 0.0f)
		{
			Vector2 pos = GenerateRandomExplosionPos() + PosFinal;
			((XGameManager)m_sceneManagerRef).ParticleManager.CreateExplosion(pos, 3.5f, false);
			
			// Stones drop only in RPG or score-attack mode, one on every second explosion, so
			// about one per 0.1 s.
			if (XGlobal.IsRPGMode() || XGlobal.IsScoreAttackMode())
			{
				if (m_explosionCounter % 2 == 0 && m_dropStoneList.Count > 0)
				{
					// Drop stones
					int type = m_dropStoneList[0];
					// Taking from the front shrinks the list, so NumStones counts down as stones
					// drop.
					m_dropStoneList.RemoveAt(0);
					
					Vector2 moveDir = JTools.ConvertRotToDir(JTools.RandomF(-MAX_DROPSTONEANGLE, MAX_DROPSTONEANGLE));
					((XGameManager)m_sceneManagerRef).StoneManager.CreateStone(type, pos, moveDir, 0.0f);
				}
			}
			
			m_deathExpTimer = 0.05f;
			m_explosionCounter ++;
		}

		// Fade out
		float timeRatio = m_stateTime / DEATH_FADE_DURATION;
		// Alpha runs from 1 to 0 over DEATH_FADE_DURATION through InterpolateSinInv; timeRatio is
		// not clamped here.
		float alpha = JTools.InterpolateSinInv(1.0f, 0.0f, timeRatio);	
		SetAlpha(alpha);
		
		// Destroy boss
		if (timeRatio >= 1.0f)
		{
			// After the fade, time-attack mode hides the boss at once; otherwise it stays in DEATH
			// until every stone has dropped.
			if ( (XGlobal.IsTimeAttackMode()) || (m_dropStoneList.Count <= 0) )
			{
				SetState((int) STATE.HIDDEN);
			}
		}
	}
	
	//------------------------------------------------------------
	// State : Attack
	//------------------------------------------------------------
	private void StateEnter_Attack()
	{
		// Counters are refilled with one zero per sub-state before AttackBegin runs, so
		// AttackBegin can already call SetAttackState.
		m_attackStateCounter.Clear();
		for(int i=0; i<m_numAttackStates; i++)
		{
			m_attackStateCounter.Add(0);
		}
		
		AttackBegin();
		Transform();
	}
	
	private void StateExit_Attack()
	{
		AttackEnd();
	}
	
	private void StateUpdate_Attack(float deltaTime)
	{
		m_attackStateTime += deltaTime;
		
		AttackStateUpdate(deltaTime);
	}
	
	//------------------------------------------------------------
	// Attack functions
	//------------------------------------------------------------
	protected void SetAttackState(int attackState)
	{
		// The exit hook runs while m_attackState still holds the old sub-state; the enter hook
		// runs after the new sub-state, its time and its counter are set.
		AttackStateExit();
		
		m_attackStatePrev = m_attackState;
		m_attackState = attackState;
		m_attackStateTime = 0.0f;
		
		// A negative sub-state leaves the counters alone; a non-negative one must be below
		// m_numAttackStates, the size of the counter list.
		if (attackState >= 0)
		{
			m_attackStateCounter[attackState] ++;
		}
		
		AttackStateEnter();
	}

	protected int StateCounter()
	{
		// Includes the current entry, so the first entry into a sub-state reads 1; only valid
		// while the current sub-state is non-negative.
		return m_attackStateCounter[m_attackState];
	}
	
	protected virtual void AttackBegin()
	{
	}
	
	protected virtual void AttackEnd()
	{
	}
	
	protected virtual void AttackStateEnter()
	{
	}
	
	protected virtual void AttackStateExit()
	{
	}
	
	/// <summary>
	/// Called every frame in ATTACK after m_attackStateTime has advanced; empty here.
	/// </summary>
	protected virtual void AttackStateUpdate(float deltaTime)
	{
	}
}
