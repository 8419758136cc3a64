/*
 * The mushroom's only attack state builds a zigzag spline from its current position down past the
 * bottom screen limit, follows it at a set average speed while turning to face its travel, then
 * wraps to the top and switches to BACKHOME. CreateEnemy sets its frames, collision, score, life
 * and drops, and starts it in STANDBY.
 */
using UnityEngine;

public class XEnemyMushroom: XEnemyBase {

	
	//ATTACK STATES:
	public	enum	ATTACKSTATE{
		NONE = (-1),

		MOVE = 0,
	}
	
	
	//CONSTANTS: -------------------
	const	float	ANIM_DURATION = 0.45f;
	const	float	MOVE_DIST_X = 160.0f;
	const	float	MOVE_DIST_Y = 280.0f;
	const	float	MOVE_SPEED	= 230.0f;
	//------------------------------
	
	private	float	m_moveDuration;		//duration of current move.
	

	//CONSTRUCTOR:
	public XEnemyMushroom(JSceneManager sceneManager):base(sceneManager){
	}
	
	
	//Create:
	public override	void	CreateEnemy(XEnemyInfo enemyInfo){
		//base class:
		base.CreateEnemy(enemyInfo);
		
		//sprite size:
		SetSize(80.0f, 80.0f);
		SetUVSize(80, 80);

		//body textures:
		SetUVFrame(0, 496, 384);
		SetUVFrame(1, 496, 464);
		SetUVFrame(2, 496, 544);
		SetUVFrame(3, 496, 624);
		
		AddAnimSequence(ANIM_DURATION, new int[]{0, 1, 0, 2});
		AddAnimSequence(0.0f, new int[]{3});
		AddAnimSequence(0.0f, new int[]{3});
		
		//add collision:
		AddCollideCircle(new Vector2(0.0f, 0.0f), 28.0f);
		
		//transform:
		Transform();
		
		//score value:
		m_score = 100;
		m_iniLife = 5;
		m_life = m_iniLife;	//initial life value.
		
		//generate drops:
		GenerateDropStoneList(new int[]{1, 1, 0, 0, 0});
		
		//set first state:
		SetState((int)XEnemyBase.STATE.STANDBY, true);
	}
	
	
	//ATTACK:
	protected override	void	AttackStateEnter_0(){
		// The first node is the current position, so the path starts where the mushroom is.
		m_pathSpline.AddNode( (Vector3)m_pos );
		
		bool bRight = RandomMoveRight(MOVE_DIST_X);
		float sign = (!bRight) ? (-1.0f) : 1.0f;
		Vector2 posNode = m_pos;
		// Each node alternates sides. For example, starting at (0, 300) heading right with the
		// bottom at -400, the nodes are (160, 20), (0, -260) and (160, -540). The loop stops after
		// the first node below the limit.
		while(posNode.y > ((XGameManager)m_sceneManagerRef).ScreenLimitBottom){
			posNode.x += MOVE_DIST_X * sign;
			posNode.y -= MOVE_DIST_Y;
			m_pathSpline.AddNode( (Vector3)posNode );
			
			//next:
			sign *= (-1.0f);
		}
		
		// The duration comes from the spline's straight distance divided by MOVE_SPEED, so longer
		// paths take proportionally longer.
		m_moveDuration = m_pathSpline.GetStraightDistance() / MOVE_SPEED;
		
		PlayAnim(0, true, false);
	}
	protected override	void	AttackStateExit_0(){
		// Resetting on exit keeps the next entry from appending to the old nodes.
		m_pathSpline.Reset();
	}
	protected override	void	AttackStateUpdate_0( float deltaTime){
		//move alone spline:
		float timeScale = m_attackStateTime / m_moveDuration;
		Vector2 posNew = (Vector2)m_pathSpline.GetPosition(timeScale);
		
		Vector2 walkDir = (posNew - m_pos);
		// This is skipped when the mushroom has not moved, since a zero vector has no direction to
		// rotate toward.
		if(walkDir.sqrMagnitude > 0.0f){
			float rotDest = JTools.ConvertDirToRot( walkDir );
			float rotNew = JTools.TranslateSmoothRot( m_rot, rotDest, 12.0f, 0.01f, deltaTime);
			
			SetPos(posNew);
			SetRotation(rotNew);
		}
		
		//end sate:
		if(timeScale >= 1.0f || m_pos.y < ((XGameManager)m_sceneManagerRef).ScreenLimitBottom){
			SetPosY(((XGameManager)m_sceneManagerRef).ScreenLimitTop);
			SetRotation(0.0f);
			SetState( (int)XEnemyBase.STATE.BACKHOME, true);
		}
	}
	
}
