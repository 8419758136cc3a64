using UnityEngine;

public class XEnemyHoneybee: XEnemyBase {

	
	//ATTACK STATES:
	public	enum	ATTACKSTATE{
		NONE = (-1),

		WAIT_NORMAL = 0,
		WAIT_LONG,

		MOVE,

		FLINCH,
	}
	
	//CONSTANTS: -------------------
	const	float	BODY_ANIM_DURATION = 0.45f;
	const	float	WING_ANIM_DURATION = 0.15f;
	const	float	MOVE_DISTANCE = 200.0f;
	const	float	MOVE_SPEED = 250.0f;
	const	float	MOVE_DURATION = 0.8f;
	const	float	WAIT_DURATION = 1.2f;
	const	float	WAIT_DURATION_SHORT = 0.4f;
	const	float 	WAIT_DURATION_LONG = 1.8f;
	static	float[]	MOVE_ANGLES = {45.0f, 55.0f, 65.0f};
	const	float	MAX_BULLET_ANGLE = 30.0f;
	//------------------------------
	
	private JAnimSprite m_spriteWings;
	
	private Vector2 	m_moveStartPos = Vector2.zero;	//start position of the current move.
	private Vector2 	m_moveEndPos = Vector2.zero;	//end position of the current move.
	private float		m_waitDuration = 0.0f;			//the total duration of the current wait.
	private int			m_moveCounter = 0;				//counter for the number of normal moves performed by the bee.
	private	float		m_waitPosY;						//the Y position the honeybee waits at while it is waiting in the air.
	private bool		m_bFire = false;				//true = fire the bullet this frame 
	private bool		m_bHitByRang = false;			//true = the honeybee has been hit by the boomerang
	

	//CONSTRUCTOR:
	public XEnemyHoneybee(JSceneManager sceneManager):base(sceneManager){
	}

	//Create:
	public override	void	CreateEnemy(XEnemyInfo enemyInfo){
		//base class:
		base.CreateEnemy(enemyInfo);
		
		//sprite size:
		SetSize(80.0f, 80.0f);
		SetUVSize(80, 80);

		//body textures:
		SetUVFrame(0, 336, 0);
		SetUVFrame(1, 336, 80);
		SetUVFrame(2, 336, 160);
		SetUVFrame(3, 336, 240);
		
		AddAnimSequence(BODY_ANIM_DURATION, new int[]{0, 1, 0, 2});
		AddAnimSequence(0.0f, new int[]{3});
		AddAnimSequence(0.0f, new int[]{3});
	
		//wings:
		m_spriteWings = new JAnimSprite( m_sceneManagerRef );
		m_spriteWings.Create( m_spriteManagerName, m_spriteManagerHitName );
		m_spriteWings.SetSize(80.0f, 64.0f);
		m_spriteWings.SetUVSize(80, 64);
		m_spriteWings.SetUVFrame(0, 336, 320);
		m_spriteWings.SetUVFrame(1, 336, 384);
		m_spriteWings.SetUVFrame(2, 336, 448);
		m_spriteWings.AddAnimSequence(WING_ANIM_DURATION, new int[]{0, 1, 0, 2});
		m_spriteWings.AddAnimSequence(0.0f, new int[1]);
		m_spriteWings.AddAnimSequence(WING_ANIM_DURATION, new int[]{0, 1, 0, 2});
		
		//add collision:
		AddCollideCircle(new Vector2(0.0f, 0.0f), 27.0f);
		
		//transform:
		Transform();
		
		//score value:
		m_score = 120;
		m_iniLife = 7;
		m_life = m_iniLife;
		
		//generate drops:
		GenerateDropStoneList(new int[]{0, 0, 1, 0, 0});
		
		//set first state:
		SetState((int)XEnemyBase.STATE.STANDBY, true);
	}
	
	//Destroy:
	public override	void	Destroy(){
		//wings:
		m_spriteWings.Destroy();
		m_spriteWings = null;
		
		//base class:
		base.Destroy();
	}
	
	//update:
	public override	void	Update(float deltaTime){
		//wings:
		m_spriteWings.Update(deltaTime);
		
		//base:
		base.Update(deltaTime);
	}
	
	//check and update all final tranform properties:
	public override	void	Transform(){
		//base class:
		base.Transform();
		
		//do local transform:
		if (m_spriteWings != null) {
			m_spriteWings.SetPos(m_posFinal);
			m_spriteWings.SetRotation(m_rot);
			m_spriteWings.Transform();
		}
	}
	
	//SHOW:
	public override	void	Show(bool bShow){
		//base class:
		base.Show(bShow);
		m_spriteWings.Show(bShow);
	}
	
	//start hit effect:
	public override	void	StartHitEffect(float effectDuration){
		base.StartHitEffect(effectDuration);
		m_spriteWings.StartHitEffect(effectDuration);
	}
	
	//SET ALPHA:
	public override	void	SetAlpha(float alpha){
		base.SetAlpha(alpha);
		m_spriteWings.SetAlpha(alpha);
	}
	
	//SetColor:
	public override	void	SetColor(float R, float G, float B){
		base.SetColor(R, G, B);
		m_spriteWings.SetColor(R, G, B);
	}
	
	//SetDrawLayer:
	public override	void	SetDrawLayer(int drawLayer){
		base.SetDrawLayer(drawLayer+1);
		m_spriteWings.SetDrawLayer(drawLayer);
	}
	
	//play animation:
	public override	void	PlayAnim( int animIndex, bool bRepeat, bool bRestart, float animTimeOffset = 0.0f ){
		base.PlayAnim(animIndex, bRepeat, bRestart, animTimeOffset);
		m_spriteWings.PlayAnim(animIndex, bRepeat, bRestart, animTimeOffset);
	}
	
	//process hit - response to hit by boomerang. Return true if hit registered
	public override	bool	ProcessHit( XBoomerang boomerang ){
		//always process this:
		m_bHitByRang = true;
		
		//continue with base class:
		return (base.ProcessHit(boomerang));
	}


	//****************************************** ATTACK ***********************************************
	
	//attack begin:
	protected override	void	AttackBegin(){
		m_bHitByRang = false;
		m_moveCounter = 0;
		if(m_statePrev == (int)XEnemyBase.STATE.FLINCH){
			SetAttackState( (int)ATTACKSTATE.MOVE );
		}else{
			SetAttackState( (int)ATTACKSTATE.WAIT_NORMAL );
		}
	}
	
	//attack update
	protected override	void	AttackUpdate(float deltaTime){
		base.AttackUpdate(deltaTime);
		
		//potential hit processing:
		if(m_bHitByRang){
			m_bHitByRang = false;
			SetAttackState( (int)ATTACKSTATE.FLINCH );
		}
	}
	
	//RANDOM normalised vector:
	private	Vector2	RandomMoveVector(float moveDist, bool bForceMinAngle = false){
		//pick angle and generate direction:
		float angle = (bForceMinAngle) ? MOVE_ANGLES[0] : MOVE_ANGLES[ JTools.RandomI(0, MOVE_ANGLES.Length) ];
		Vector2 dir = JTools.ConvertRotToDir(angle) * moveDist;
		
		//check for limits:
		float distX = Mathf.Abs(dir.x);
		bool	bLimitLeft = (m_pos.x - distX > -325.0f);
		bool	bLimitRight = (m_pos.x + distX < 325.0f);
			
		//decide the direction to move in:
		bool	bRight = JTools.RandomB();	//random decision
		if(bLimitRight && !bLimitLeft){	//hit left limit, so must move right
			bRight = true;
		}else if(!bLimitRight && bLimitLeft){	//hit right limit, so must move left
			bRight = false;
		}else if(!bLimitRight && !bLimitLeft){	//hit both, so move towrds char X instead
			bRight = ((XGameManager)m_sceneManagerRef).MainChara.PosFinal.x > m_pos.x;
		}
		
		//set sign for X and Y according to direction:
		dir.y = -Mathf.Abs(dir.y);
		dir.x = Mathf.Abs(dir.x) * ((!bRight) ? (-1.0f) : 1.0f);
		
		//return result:
		return (dir);
	}


	// STATE 0: WAIT_NORMAL -----------------------------
	protected override	void	AttackStateEnter_0(){	
		//set wait duration
		m_waitDuration = WAIT_DURATION;
		//adjust shorter wait duration if near the top of screen:
		if(m_pos.y < TouchHeroPosYLimit(10.0f)){
			m_waitDuration = WAIT_DURATION_SHORT;
		}
		
		//capture this Y position for the waiting floating effect:
		m_waitPosY = m_pos.y;
		
		//play body anim:
		PlayAnim(0, true, false);
	}
	
	//WAIT_NORMAL exit:
	protected override	void	AttackStateExit_0(){
	}
	
	//WAIT_NORMAL UPDATE:
	protected override	void	AttackStateUpdate_0( float deltaTime){
		//floating wait: ---
		float angleOsc = (m_attackStateTime/0.9f) * Mathf.PI * 2.0f;
		float offsetOsc = Mathf.Sin(angleOsc) * 5.0f;
		SetPosY(m_waitPosY + offsetOsc);
		
	
		//check for wait end:
		if(m_attackStateTime >= m_waitDuration){
			SetAttackState( (int)ATTACKSTATE.MOVE );
		}
	}

	// STATE 1: WAIT_LONG -----------------------------------
	protected override	void	AttackStateEnter_1(){
		m_bFire = true;
		
		//capture this Y position for the waiting floating effect:
		m_waitPosY = m_pos.y;
		
		//play body anim:
		PlayAnim(0, true, false);
	}
	
	//WAIT_LONG exit:
	protected override	void	AttackStateExit_1(){
	}
	
	//WAIT_LONG UPDATe:
	protected override	void	AttackStateUpdate_1( float deltaTime){
		//floating wait: ---
		float angleOsc = (m_attackStateTime/0.9f) * Mathf.PI * 2.0f;
		float offsetOsc = Mathf.Sin(angleOsc) * 5.0f;
		SetPosY(m_waitPosY + offsetOsc);
		
		//fire:
		if(m_bFire && m_attackStateTime >= 0.9f){
			m_sceneManagerRef.AudioManager.PlaySound(((XGameManager)m_sceneManagerRef).AudioShootBullet, true);
			//SHOOT ROUND BULLET:
			float angle = _RotToHero(m_pos, 0.0f, MAX_BULLET_ANGLE); 
			((XGameManager)m_sceneManagerRef).BulletManager.CreateTrail(XBulletTrail.TYPE.ROUND_RED, m_pos, angle, EpisodeInfo.m_roundBulletSpeed);
			
			m_bFire = false;
		}
	
	
		//check for wait end:
		if(m_attackStateTime >= WAIT_DURATION_LONG){
			m_moveCounter = 0;
			SetAttackState( (int)ATTACKSTATE.MOVE );
		}
	}


	// STATE 2: MOVE --------------------------------
	protected override	void	AttackStateEnter_2(){
		//move dir and target:
		bool bForceMinAngle = (m_pos.y < TouchHeroPosYLimit(10.0f));
		Vector2 dir = RandomMoveVector(MOVE_DISTANCE, bForceMinAngle);
		m_moveStartPos = m_pos;
		m_moveEndPos = m_pos + dir;
		
		//body anim:
		PlayAnim(0, true, false);
	}
	
	//MOVE exit:
	protected override	void	AttackStateExit_2(){
		//increment move count:
		m_moveCounter += 1;
	}
	
	//MOVE UPDATE:
	protected override	void	AttackStateUpdate_2( float deltaTime){
		//move:
		float timeScale = m_attackStateTime / MOVE_DURATION;
		Vector2 posNew = JTools.InterpolatePowerInvV2( m_moveStartPos, m_moveEndPos, 3, timeScale );
		SetPos(posNew);
		
		//check for move end:
		if(timeScale >= 1.0f){
			//check for escape from bottom:
			if(m_pos.y < ((XGameManager)m_sceneManagerRef).ScreenLimitBottom){
				SetPosY(((XGameManager)m_sceneManagerRef).ScreenLimitTop);
				SetState( (int)XEnemyBase.STATE.BACKHOME, true);
			}else{
				//decide if the bee will strafe or continue its current movement:
				if(m_moveCounter >= 2 && m_pos.y > TouchHeroPosYLimit(140.0f)){
					//move to the long pause before lunging at character:
					SetAttackState( (int)ATTACKSTATE.WAIT_LONG );
				}else{
					//continue to move normally:
					SetAttackState( (int)ATTACKSTATE.WAIT_NORMAL );
				}
			}
		}
	}
	
	// STATE 3: FLINCH ---------------------------
	protected override	void	AttackStateEnter_3(){
		//target pos:
		Vector2 dir = (m_pos - m_lastHitRangPos).normalized;
		Vector2 dirClip = JTools.CropDirRot(dir, -90.0f, 90.0f);
		dirClip = JTools.ScaleDirRot(dirClip, 0.5f);
		m_moveStartPos = m_pos;
		m_moveEndPos = m_pos + dirClip * 120.0f;
		
		//anim: ------
		PlayAnim(2, true, false);
	}
	
	//exit:
	protected override	void	AttackStateExit_3(){
	}
	
	//update:
	protected override	void	AttackStateUpdate_3( float deltaTime){
		float timeScale = m_attackStateTime / FLINCH_DURATION;
		Vector2 posNew = JTools.InterpolatePowerInvV2( m_moveStartPos, m_moveEndPos, 3, timeScale );
		SetPos(posNew);
		
		//end sate:
		if(timeScale >= 1.0f){
			SetAttackState( (int)ATTACKSTATE.WAIT_NORMAL );
		}
	}
	
	
	//********************************* end ATTACK ***************************************************
}
