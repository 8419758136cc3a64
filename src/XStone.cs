/*
 * A pooled falling pickup: one of five stone types, or a heart as type 5. It is driven by a HIDDEN
 * → DELAY → DROP → MAGNET state machine. Start sets the type, velocity and delay. When the delay
 * runs out the pickup appears and falls under gravity, spinning, with two flares rotating in
 * opposite directions. If it touches the main character's gem collider while the character is in
 * NORMAL state, it switches to MAGNET and homes in on the character. On contact it is handed to
 * ProcessPickStone and goes back to HIDDEN. Leaving the screen at the bottom or sides also hides
 * it.
 */
using UnityEngine;

public class XStone:JSprite{
	public enum STATE{
		HIDDEN,
		DELAY,
		DROP,
		MAGNET,
	}
	
	const int HEART_SCORE=2000;
	
	const float MOVE_SPEED=400;
	const float GRAVITY=600;
	const float MAX_DROP_SPEED=800;
	const float ROT_SPEED_MIN=120;
	const float ROT_SPEED_MAX=300;
	const float FLARE_ROT_SPEED=60;
	const float FLARE_ANIM_DURATION=1.0f;
	
	float     m_delayTimer;
	/// <summary>
	/// Stays -1 until Start. Values 0–4 are stones and 5 is the heart.
	/// </summary>
	int       m_type=-1;
	
	float     m_rotationSpeed;
	/// <summary>
	/// Velocity in units per second; gravity lowers its y part on each DROP frame.
	/// </summary>
	Vector2   m_moveVecor=Vector2.zero;
	

	JAnimSprite[] m_spriteFlares=new JAnimSprite[2];
	
	
	
	public XStone( JSceneManager sceneManager ):base(sceneManager){
	
	}
	
	/// <summary>
	/// Indexed by stone type, so GetStoneExp throws IndexOutOfRangeException outside 0–4.
	/// </summary>
	static int[] STONE_EXP={1,3,6,10,50};
	static int[] STONE_SCORE={10,20,30,50,100};
	public static int GetStoneExp(int stoneType){
		return STONE_EXP[stoneType];
	}
	
	public int Exp{
		get{
			if( IsStone ){
				return STONE_EXP[m_type];
			}else{
				return 0;
			}
		}
	}
	/// <summary>
	/// Every type outside 0–4 scores as a heart, including -1 before Start.
	/// </summary>
	public int Score{
		get{
			if( IsStone ){
				return STONE_SCORE[m_type];
			}else{
				return HEART_SCORE;
			}
		}
	}
	
	public bool IsStone{
		get{
			return (m_type>=0 && m_type<=4);
		}
	}
	
	public bool IsHeart{
		get{
			return (m_type==5);
		}
	}
	
	public override void Create(){
		base.Create();
		for(int i=0; i<2; i++){
			m_spriteFlares[i]=new JAnimSprite(m_sceneManagerRef);
			m_spriteFlares[i].Create("SpriteManager_ParticleBack");
			m_spriteFlares[i].SetSize(80,80);
			m_spriteFlares[i].SetUVSize(80,80);
			m_spriteFlares[i].SetScale(1.4f);
			//reorganize frame order
			for(int j=0; j<16; j++){
				// Frames j = 0–15 map to cells 8–23 of a 12-column grid, with each row 80 pixels
				// higher up. For example, j=0 reads (640,784) and j=4 reads (0,704).
				int uvPosX=(((j+8)%12)*80);
				int uvPosY=(784-(((j+8)/12)*80));
				m_spriteFlares[i].SetUVFrame(j,uvPosX,uvPosY);
			}
			m_spriteFlares[i].ShiftRotation( (i==0)?0:180 );
			m_spriteFlares[i].AddAnimSequence_FullFrames(FLARE_ANIM_DURATION,(i==0)?8:0);
		}

		SetSize(48,48);
		SetUVSize(48,48);
		// Frame indices equal the type values, so SetUVFrameIndex(m_type) in Start shows the
		// matching graphic.
		SetUVFrame(0,80,368);
		SetUVFrame(1,80,416);
		SetUVFrame(2,80,464);
		SetUVFrame(3,80,512);
		SetUVFrame(4,80,560);
		SetUVFrame(5,80,608);
		
		SetDrawLayer(950);
		AddCollideCircle(new Vector2(0,0), 20.0f);
		
		SetState((int)STATE.HIDDEN, true);
		
	}
	
	public override void Destroy(){
		for(int i=0; i<2; i++){
			m_spriteFlares[i].Destroy();
			m_spriteFlares[i]=null;
		}
		base.Destroy();
	}
	
	public void Start(int type, Vector2 pos, Vector2 dir, float delayTimer){
		m_type=type;
		// A unit direction gives 400 units per second.
		m_moveVecor=dir*MOVE_SPEED;
		m_delayTimer=delayTimer;
		SetPos(pos);
		SetUVFrameIndex(m_type,false);
		if( m_type==0 ){
			SetFlareColor(163,214,148);
		}else if( m_type==1 ){
			SetFlareColor(146,215,231);
		}else if( m_type==2 ){
			SetFlareColor(212,166,224);
		}else if( m_type==3 ){
			SetFlareColor(248,182,194);
		}else if( m_type==4 ){
			SetFlareColor(218,223,230);
		}else{
			// Every type outside 0–4, i.e. the heart, uses this colour.
			SetFlareColor(255,140,160);
		}
		m_rotationSpeed=JTools.RandomF(ROT_SPEED_MIN,ROT_SPEED_MAX);
		// Spin runs against the horizontal direction: moving right gives a negative rotation
		// speed.
		if( dir.x>0 ){
			m_rotationSpeed*=-1.0f;
		}
		SetState((int)STATE.DELAY, true);
	}
	
	public override void Update(float deltaTime){
		base.Update(deltaTime);
	}
	
	public override void Transform(){
		base.Transform();
		for(int i=0; i<2; i++){
			if(m_spriteFlares[i]!=null){
				m_spriteFlares[i].SetPos(m_posFinal);
				m_spriteFlares[i].Transform();
			}
		}
	}
	
	public override void Show(bool bShow){
		base.Show(bShow);
		for(int i=0; i<2; i++){
			m_spriteFlares[i].Show(bShow);
		}
	}
	
	void SetFlareColor(int R, int G, int B){
		for(int i=0; i<2; i++){
			m_spriteFlares[i].SetColor(JTools.ConvertToColor(R,G,B));
		}
	}
	
	protected override void StateEnter(){
		if( m_state==(int)STATE.HIDDEN ){
			StateEnter_Hidden();
		}else if( m_state==(int)STATE.DELAY ){
			StateEnter_Delay();
		}else if( m_state==(int)STATE.DROP ){
			StateEnter_Drop();
		}else if( m_state==(int)STATE.MAGNET ){
			StateEnter_Magnet();
		}
	}
	
	protected override void StateExit(){
		if( m_state==(int)STATE.HIDDEN ){
			StateExit_Hidden();
		}else if( m_state==(int)STATE.DELAY ){
			StateExit_Delay();
		}else if( m_state==(int)STATE.DROP ){
			StateExit_Drop();
		}else if( m_state==(int)STATE.MAGNET ){
			StateExit_Magnet();
		}
	}
	
	protected override void StateUpdate( float deltaTime ){
		if( m_state==(int)STATE.HIDDEN ){
			StateUpdate_Hidden(deltaTime);
		}else if( m_state==(int)STATE.DELAY ){
			StateUpdate_Delay(deltaTime);
		}else if( m_state==(int)STATE.DROP ){
			StateUpdate_Drop(deltaTime);
		}else if( m_state==(int)STATE.MAGNET ){
			StateUpdate_Magnet(deltaTime);
		}
	}
	private void StateEnter_Hidden(){
		Show(false);
		// Transform runs right after Show so the hidden state is applied immediately.
		Transform();
	}
	private void StateExit_Hidden(){}
	private void StateUpdate_Hidden( float deltaTime ){
	
	}
	
	
	private void StateEnter_Delay(){
	}
	private void StateExit_Delay(){}
	private void StateUpdate_Delay( float deltaTime ){
		m_delayTimer-=deltaTime;
		if( m_delayTimer<=0 ){
			SetState((int)STATE.DROP, true);
		}
	}
	
	private void StateEnter_Drop(){
		Show(true);
		Transform();
		
		for(int i=0; i<2; i++){
			m_spriteFlares[i].PlayAnim(0,true,true,0);
		}
	}
	private void StateExit_Drop(){}
	private void StateUpdate_Drop( float deltaTime ){
		//update flare
		for(int i=0; i<2; i++){
			m_spriteFlares[i].Update(deltaTime);
			m_spriteFlares[i].ShiftRotation( FLARE_ROT_SPEED * deltaTime * ((i==0)?1:-1) );
		}
		
		
		Vector2 posTo=m_pos + m_moveVecor*deltaTime;
		bool isCollided=false;
		
		// Pickup collision only happens while the character is NORMAL; otherwise the stone keeps
		// falling past it.
		if( ((XGameManager)m_sceneManagerRef).MainChara.State == (int)XMainChara.STATE.NORMAL ){
			isCollided=MoveWithCollisionCheck( posTo, ((XGameManager)m_sceneManagerRef).MainChara.CollisionObjForGems );
		}else{
			SetPos(posTo);
		}
		
		//update 
		ShiftRotation( m_rotationSpeed*deltaTime );
		Transform();
		// Gravity is applied after the move, so the new velocity is used on the next frame. For
		// example, vy=-790 with dt=0.1 gives -850, which is clamped to -800.
		m_moveVecor.y=JTools.MaxF(m_moveVecor.y-GRAVITY*deltaTime, -MAX_DROP_SPEED);
		
		if( isCollided ){
			SetState((int)STATE.MAGNET, true);
		}else{
			// Only the bottom and sides are checked, so a stone thrown above the screen still
			// falls back into view.
			if(
				(m_pos.y<((XGameManager)m_sceneManagerRef).ScreenLimitBottom) || 
				(m_pos.x<((XGameManager)m_sceneManagerRef).ScreenLimitLeft) || 
				(m_pos.x>((XGameManager)m_sceneManagerRef).ScreenLimitRight)
			){
				SetState((int)STATE.HIDDEN, true);
			}
		}
		
	}

	private void StateEnter_Magnet(){

	}
	private void StateExit_Magnet(){}
	private void StateUpdate_Magnet( float deltaTime ){
		//update flare
		for(int i=0; i<2; i++){
			m_spriteFlares[i].Update(deltaTime);
			m_spriteFlares[i].ShiftRotation( FLARE_ROT_SPEED * deltaTime * ((i==0)?1:-1) );
		}
		
		// The target is read again every frame, so the stone follows the character as it moves.
		Vector2 posTo=((XGameManager)m_sceneManagerRef).MainChara.Pos;
		
		Vector2 ret=JTools.TranslateSmoothV2(m_pos,posTo,12.0f,1.0f,deltaTime);
		SetPos(ret);
		
		ShiftRotation( m_rotationSpeed*deltaTime );
		Transform();
		
		if( CheckCollision(((XGameManager)m_sceneManagerRef).MainChara) ){
			if( ((XGameManager)m_sceneManagerRef).MainChara.State == (int)XMainChara.STATE.NORMAL ){
				((XGameManager)m_sceneManagerRef).MainChara.ProcessPickStone(this);
				((XGameManager)m_sceneManagerRef).ParticleManager.CreateGemFlash(m_pos, m_spriteFlares[0].GetColor());
			}
			// If the character leaves NORMAL during the homing, the stone hides on contact without
			// being collected.
			SetState((int)STATE.HIDDEN, true);
		}
	}
	
}
