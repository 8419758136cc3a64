using UnityEngine;

public class XEnemyJellyfish: XEnemyBase {

	
	//ATTACK STATES:
	public	enum	ATTACKSTATE{
		NONE = (-1),

		MOVEDOWN = 0,
		MOVESIDEWAY,
	}
	
	
	//CONSTANTS: -------------------
	const	float	ANIM_DURATION = 0.45f;
	
	const	float	MOVEDOWN_DIST_SHORT = 120.0f;
	const	float	MOVEDOWN_DIST_LONG = 200.0f;
	const	float	MOVEDOWN_DURATION = 0.9f;
	
	const	float	MOVESIDE_DIST_LONG = 210.0f;
	const	float	MOVESIDE_DIST_SHORT = 70.0f;
	const	float	MOVESIDE_SPEED = 100.0f;
	const	float	MOVESIDE_UPDOWN_DURATION = 0.9f;
	const	float	MOVESIDE_UPDOWN_OFFSET = 16.0f;
	//------------------------------
	
	//
	// CAPTURING RANGS CONSTANTS: --------------------
	//levels of boomerang size and their respective capture duration:
	// SIZE:             0(small)     1(normal)     2(big)     3(giant)     4(super)
	static	float[]	CAPTURE_DURATION = {12.0f,   9.0f,        6.0f,          3.0f,         0.0f};
	
	private JAnimSprite m_spriteShell;
	
	//MOVING:
	private	Vector2		m_moveStartPos = Vector2.zero;
	private	Vector2		m_moveTargetPos = Vector2.zero;	//target pos
	private	float		m_moveSideSpeed;
	private	float		m_moveSideDuration;
	private	float		m_moveSidePosY;
	
	//attacking:
	private bool		m_bFirstMoveDown = false;	//first move is a longer distance
	
	//CAPTURING RANG:
	private	bool[]	m_bCapturingRang = new bool[2];
	private	float[]	m_capturingTimer = new float[2];
	private	int[]	m_refPointCapture = new int[2];
	
	//king jellyfish:
	private	bool	m_bKing = false;
	

	//CONSTRUCTOR:
	public XEnemyJellyfish(JSceneManager sceneManager, bool bKing):base(sceneManager){
		//king jellyfish?
		m_bKing = bKing;
		
		//captruing rang:
		for(int i = 0; i < 2; i++){
			m_bCapturingRang[i] = false;
			m_capturingTimer[i] = 0.0f;
			m_refPointCapture[i] = -1;
		}
	}
	
	
	//Create:
	public override	void	CreateEnemy(XEnemyInfo enemyInfo){
		//base class:
		base.CreateEnemy(enemyInfo);
		
		//sprite size:
		SetSize(80.0f, 80.0f);
		SetUVSize(80, 80);

		//body textures:
		if(!m_bKing){
			SetUVFrame(0, 416, 0);
			SetUVFrame(1, 416, 80);
			SetUVFrame(2, 416, 160);
			SetUVFrame(3, 416, 240);
		}else{
			SetUVFrame(0, 1376, 0);
			SetUVFrame(1, 1376, 80);
			SetUVFrame(2, 1376, 160);
			SetUVFrame(3, 1376, 240);
		}
		
		//animations:
		AddAnimSequence(ANIM_DURATION, new int[]{0, 1, 2, 1});
		AddAnimSequence(0.0f, new int[]{3});
		AddAnimSequence(0.0f, new int[]{3});
		AddAnimSequence(0.0f, new int[]{2});
	
		//shell:
		m_spriteShell = new JAnimSprite( m_sceneManagerRef );
		m_spriteShell.Create( m_spriteManagerName, m_spriteManagerHitName );
		m_spriteShell.SetSize(80.0f, 64.0f);
		m_spriteShell.SetUVSize(80, 64);
		if(!m_bKing){
			m_spriteShell.SetPosOffset(0.0f, 8.0f);		//offset shell slightly
			m_spriteShell.SetUVFrame(0, 416, 320);
			m_spriteShell.SetUVFrame(1, 416, 384);
			m_spriteShell.SetUVFrame(2, 416, 448);
		}else{
			m_spriteShell.SetPosOffset(0.0f, 20.0f);		//offset shell slightly
			m_spriteShell.SetUVFrame(0, 1232, 320);
			m_spriteShell.SetUVFrame(1, 1232, 384);
			m_spriteShell.SetUVFrame(2, 1232, 448);
		}
		m_spriteShell.AddAnimSequence(ANIM_DURATION, new int[]{0, 1, 2, 1});
		m_spriteShell.AddAnimSequence(0.0f, new int[]{1});
		m_spriteShell.AddAnimSequence(0.0f, new int[]{1});
		m_spriteShell.AddAnimSequence(0.0f, new int[]{2});
		
		//add collision:
		if(!m_bKing){
			AddCollideCircle(new Vector2(0.0f, 0.0f), 27.0f);
			
			//refPoint for catpured rang:
			m_refPointCapture[0] = AddRefPoint(new Vector2(0.0f, -20.0f));
			
			//score value:
			m_score = 140;
			m_iniLife = 12;
			m_life = m_iniLife;
			//generate drops:
			GenerateDropStoneList(new int[]{0, 1, 1, 0, 0});
		}else{
			AddCollideCircle(new Vector2(0.0f, 6.0f), 31.0f);
			
			//refPoints for captured rangs:
			m_refPointCapture[0] = AddRefPoint(new Vector2(-5.0f, -14.0f));
			m_refPointCapture[1] = AddRefPoint(new Vector2(5.0f, -14.0f));
			
			//score value:
			m_score = 180;
			m_iniLife = 14;
			m_life = m_iniLife;
			//generate drops:
			GenerateDropStoneList(new int[]{1, 0, 0, 1, 0});
		}
		
		//transform:
		Transform();
		
		//set first state:
		SetState((int)XEnemyBase.STATE.STANDBY, true);
	}
	
	//Destroy:
	public override	void	Destroy(){
		//release capture rangs:
		for(int i = 0; i < 2; i++){
			m_bCapturingRang[i] = false;
		}
		
		//shell:
		m_spriteShell.Destroy();
		m_spriteShell = null;
		
		//base class:
		base.Destroy();
	}
	
	//update:
	public override	void	Update(float deltaTime){
		//shell:
		m_spriteShell.Update(deltaTime);
		
		//base:
		base.Update(deltaTime);
		
		//size timer for captured rang:
		for(int i = 0; i < 2; i++){
			if(m_bCapturingRang[i]){
				m_capturingTimer[i] -= deltaTime;
				if(m_capturingTimer[i] <= 0.0f || m_state == (int)XEnemyBase.STATE.STANDBY || m_state == (int)XEnemyBase.STATE.ENTRY){
					m_bCapturingRang[i] = false;
				}
			}
		}
	}
	
	//check and update all final tranform properties:
	public override	void	Transform(){
		//base class:
		base.Transform();
		
		//do local transform:
		if (m_spriteShell != null) {
			m_spriteShell.SetPos(m_posFinal);
			m_spriteShell.SetRotation(m_rot);
			m_spriteShell.Transform();
		}
	}
	
	//SHOW:
	public override	void	Show(bool bShow){
		//base class:
		base.Show(bShow);
		m_spriteShell.Show(bShow);
	}
	
	//start hit effect:
	public override	void	StartHitEffect(float effectDuration){
		base.StartHitEffect(effectDuration);
		m_spriteShell.StartHitEffect(effectDuration);
	}
	
	//SET ALPHA:
	public override	void	SetAlpha(float alpha){
		base.SetAlpha(alpha);
		m_spriteShell.SetAlpha(alpha);
	}
	
	//SetColor:
	public override	void	SetColor(float R, float G, float B){
		base.SetColor(R, G, B);
		m_spriteShell.SetColor(R, G, B);
	}
	
	//SetDrawLayer:
	public override	void	SetDrawLayer(int drawLayer){
		base.SetDrawLayer(drawLayer);
		m_spriteShell.SetDrawLayer(drawLayer+1);
	}
	
	//play animation:
	public override	void	PlayAnim( int animIndex, bool bRepeat, bool bRestart, float animTimeOffset = 0.0f ){
		base.PlayAnim(animIndex, bRepeat, bRestart, animTimeOffset);
		m_spriteShell.PlayAnim(animIndex, bRepeat, bRestart, animTimeOffset);
	}
	
	
	//process hit - response to hit by boomerang. Return true if hit registered
	public override	bool	ProcessHit( XBoomerang boomerang ){
		//suck up the rang:
		float captureDuration = CAPTURE_DURATION[((XGameManager)m_sceneManagerRef).RangManager.Size];
		int indexCapture = GetAvailableCaptureSpot();
		if(indexCapture >= 0 && boomerang.State == 2 && captureDuration > 0.0f){
			//capture it:
			m_bCapturingRang[indexCapture] = true;
			m_capturingTimer[indexCapture] = captureDuration;
			boomerang.CapturedBy( this, indexCapture );
			
			return (false);
		}
		
		//continue with base class:
		return (base.ProcessHit(boomerang));
	}
	
	//attack begin:
	protected override	void	AttackBegin(){
		m_bFirstMoveDown = true;
		base.AttackBegin();
	}
	
	//RURN:
	public Vector2		GetCapturedPos( int index ){
		return (GetRefPoint(m_refPointCapture[index]));
	}
	
	public bool	IsCapturingRang( int index ){
		return (m_bCapturingRang[index]);
	}
	
	public void	SetCapturingRang( int index, bool bCapturing ){
		m_bCapturingRang[index] = bCapturing;
	}
	
	//Return -1 if no available capture spots
	public int	GetAvailableCaptureSpot(){
		for(int i = 0; i < 2; i++){
			if(m_refPointCapture[i] >=0 && !m_bCapturingRang[i]){
				return i;
			}
		}
		
		return ( -1 );
	}
	
	
	// STATE 0: MOVE DOWN --------------
	protected override	void	AttackStateEnter_0(){
		//target pos:
		m_moveStartPos = m_pos;
		m_moveTargetPos = m_pos;
		m_moveTargetPos.y -= (!m_bFirstMoveDown) ? MOVEDOWN_DIST_SHORT : MOVEDOWN_DIST_LONG;
		
		//animate:
		PlayAnim(3, true, false);
	}
	
	//exit:
	protected override	void	AttackStateExit_0(){
		m_bFirstMoveDown = false;
	}
	
	//update:
	protected override	void	AttackStateUpdate_0( float deltaTime){
		//move:
		float timeScale = m_attackStateTime / MOVEDOWN_DURATION;
		Vector2 posNew = JTools.InterpolateSinV2( m_moveStartPos, m_moveTargetPos, timeScale );
		SetPos(posNew);
		
		//end sate:
		if(timeScale >= 1.0f){
			if(m_pos.y < ((XGameManager)m_sceneManagerRef).ScreenLimitBottom){
				SetPosY(((XGameManager)m_sceneManagerRef).ScreenLimitTop);
				SetState( (int)XEnemyBase.STATE.BACKHOME, true);
			}else{
				SetAttackState( (int)ATTACKSTATE.MOVESIDEWAY );
			}
		}
	}
	
	// STATE 1: MOVE SIDE WAY ------------
	protected override	void	AttackStateEnter_1(){
		//longr horizontal distance or shorter range if near to limit:
		float moveDist = MOVESIDE_DIST_LONG;
		if(m_pos.y < TouchHeroPosYLimit(21.0f)){
			moveDist = MOVESIDE_DIST_SHORT;
		}
		
		//move direction (going left or right):
		m_moveSideDuration = moveDist / MOVESIDE_SPEED;	//set the proper duration to cancel out the UpdateDown() function effect on the jellyfish.
		bool bNear = (m_pos.x < ((XGameManager)m_sceneManagerRef).MainChara.Pos.x);	//check the character x pos
		bool bRight = false;
		if(bNear){
			bRight = CanMoveRight(moveDist);
		}else{
			bRight = !CanMoveLeft(moveDist);
		}
		if(bRight){
			m_moveSideSpeed = MOVESIDE_SPEED;
		}else{
			m_moveSideSpeed = (-MOVESIDE_SPEED);
		}
		
		//Y position:
		m_moveSidePosY = m_pos.y;
		
		//animate:
		PlayAnim(0, true, false);
	}
	
	//exit:
	protected override	void	AttackStateExit_1(){
	}
	
	//update:
	protected override	void	AttackStateUpdate_1( float deltaTime){
		//side move:
		ShiftPosX(m_moveSideSpeed * deltaTime);
		//animate Y position:
		float angleOsc = (m_attackStateTime/MOVESIDE_UPDOWN_DURATION) * Mathf.PI * 2.0f;
		float offsetOsc = Mathf.Sin(angleOsc) * MOVESIDE_UPDOWN_OFFSET;
		SetPosY(m_moveSidePosY + offsetOsc);

		//end sate:
		if( m_attackStateTime >= m_moveSideDuration){
			SetAttackState( (int)ATTACKSTATE.MOVEDOWN );
		}
	}
}
