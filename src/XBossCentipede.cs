/*
 * Drives a segmented centipede boss that crawls along a fixed cycle of spline paths.
 * XCentipedePathData turns a list of map grid points into a JSpline. For each path it also stores
 * a flame window and a set of cannon fire times, both compared against attack-state time
 * multiplied by the current speed scale. XBossCentipede owns the head, neck, body and tail parts,
 * forwards update, show, transform, alpha, collision and hit calls to them, and takes its own life
 * from their sum. Each pass through the NORMAL attack state moves the head along one path and
 * makes every part trail behind by its accumulated gap plus a sine wobble. It then moves on to the
 * next path at a higher speed.
 */
using System.Collections.Generic;

using UnityEngine;

public class XCentipedePathData {

	/// <summary>
	/// Sampled with a parameter from 0 to 1: the boss passes elapsed time divided by the path's
	/// travel duration and treats 1 as the end of the path.
	/// </summary>
	private JSpline m_spline = new JSpline();
	/// <summary>
	/// A negative start or end keeps the flame off for the whole path; SetFlameTiming replaces both
	/// values together.
	/// </summary>
	private float m_startFlameAt = -1.0f;
	private float m_endFlameAt = -1.0f;
	/// <summary>
	/// Cannon shot times in scaled seconds, filled by SetCannonFireTiming; while the list is empty,
	/// CannonFire never returns true.
	/// </summary>
	private List<float> m_cannonFireAt = new List<float>();

	public XCentipedePathData() {
	}

	//############################################################//

	// 프로퍼티
	public JSpline Spline { get{ return( m_spline ); } }

	/// <summary>
	/// Converts each grid point with XDatabase.ConvertMapPoint and adds it as a node in list order.
	/// It then asks the spline to compute its accumulated distance before the boss reads it through
	/// GetAcculateDistance.
	/// </summary>
	public void
	Create( List<JIntVector2> path ) {
		m_spline.Create( path.Count );

		for( int i = 0; i < path.Count; ++i ) {
			m_spline.AddNode( XDatabase.ConvertMapPoint( path[i] ) );
		}

		m_spline.CalculateAcculateDistance( 5 );
	}

	public void
	SetFlameTiming( float startFlameAt, float endFlameAt ) {
		m_startFlameAt = startFlameAt;
		m_endFlameAt = endFlameAt;
	}

	/// <summary>
	/// Rebuilds the schedule as count evenly spaced times; for example (39, 0.75, 8) gives 39.0,
	/// 39.75, and so on up to 44.25. A count of zero or less leaves the list empty.
	/// </summary>
	public void
	SetCannonFireTiming( float startTime, float interval, int count ) {
		m_cannonFireAt.Clear();

		for( int i = 0; i < count; ++i ) {
			m_cannonFireAt.Add( startTime + i * interval );
		}
	}

	public void
	Destroy() {
		m_spline.Destroy();
		m_cannonFireAt.Clear();
	}

	/// <summary>
	/// The window is half-open. With timing 9.5 to 15.2 and speed scale 1.1, raw time 8.7 scales to
	/// 9.57 and the flame is on, while raw 13.9 scales to 15.29 and it is off.
	/// </summary>
	public bool
	IsFlameOn( float _time, float speedScale ) {
		if( m_startFlameAt < 0.0f || m_endFlameAt < 0.0f ) {
			return( false );
		}

		// Scaling time by speedScale ties the window to the same stretch of path, because the boss
		// also moves at BASE_MOVE_SPEED times the same scale.
		float time = _time * speedScale;

		return( time >= m_startFlameAt && time < m_endFlameAt );
	}

	/// <summary>
	/// True when any scheduled time lies in [prev, curr) after scaling. A shot that falls exactly
	/// on a frame boundary is reported once, by the frame whose prev equals it. Several shots
	/// inside one frame still give a single true.
	/// </summary>
	public bool
	CannonFire( float _currTime, float _prevTime, float speedScale ) {
		float currTime = _currTime * speedScale;
		float prevTime = _prevTime * speedScale;

		for( int i = 0; i < m_cannonFireAt.Count; ++i ) {
			if( m_cannonFireAt[i] >= prevTime && m_cannonFireAt[i] < currTime ) {
				return( true );
			}
		}

		return( false );
	}

}

public class XBossCentipede : XBossBase {

	/// <summary>
	/// Only NORMAL is used; Create sets the attack state count to 1 to match.
	/// </summary>
	public enum ATTACKSTATE {

		NONE = -1,
		NORMAL,

		MAX

	}

	/// <summary>
	/// Create builds this many body segments between the neck and the tail, so the boss has 23
	/// parts in all.
	/// </summary>
	public const int NUM_BODYS = 20;
	/// <summary>
	/// The wobble phase repeats every NUM_LEGANIM_FRAMES parts: part i uses phase slot i % 10.
	/// </summary>
	public const int NUM_LEGANIM_FRAMES = 10;

	/// <summary>
	/// Wobble amplitude in path distance units; it becomes a fraction of the spline parameter when
	/// divided by the path length.
	/// </summary>
	public const float BODYOFFSET_DISTANCE = 8.0f;

	/// <summary>
	/// Head speed in distance units per second at speed scale 1; the actual speed is multiplied by
	/// m_speedScale, and the wobble period is divided by it.
	/// </summary>
	public const float BASE_MOVE_SPEED = 120.0f;
	public const float BASE_BODYOFFSET_DURATION = 0.9f;
	public const float LAMP_DURATION = 0.65f;
	public const float TAILMOVE_DURATION = 0.45f;
	public const float BULLET_SPEED = 300.0f;

	public const int LIFE_HEAD = 40;
	public const int LIFE_BODY = 30;
	public const int LIFE_TAIL = 30;

	private float m_moveSpeed;
	private float m_moveDuration;
	private float m_bodyOffsetDuration;
	/// <summary>
	/// One tenth of the wobble period, the phase step between consecutive slots; for example 0.09 s
	/// at scale 1.
	/// </summary>
	private float m_bodyOffsetDurationUnit;
	/// <summary>
	/// BODYOFFSET_DISTANCE as a fraction of the current path's length, used as the sine amplitude
	/// on each part's spline parameter.
	/// </summary>
	private float m_bodyOffsetRatio;
	/// <summary>
	/// Running sum of the head's per-frame travel along the current path, reset each time a path
	/// starts.
	/// </summary>
	private float m_movedDist;

	/// <summary>
	/// Index into m_pathData of the path being run; it wraps back to 0 after the last path.
	/// </summary>
	private int m_pathIndex;

	private List<XCentipedePathData> m_pathData = new List<XCentipedePathData>();
	private List<XCentipedeBodyPart> m_bodyParts = new List<XCentipedeBodyPart>();

	/// <summary>
	/// Attack-state time captured at the end of the previous Update, giving CannonFire the lower
	/// bound of its window.
	/// </summary>
	private float m_attackStateTimePrev;

	/// <summary>
	/// Grows by 5% per finished path up to 2.0. It multiplies head speed and the path timing
	/// checks, and divides the wobble period.
	/// </summary>
	private float m_speedScale = 1.0f;

	public XBossCentipede( JSceneManager sceneManager ) : base( sceneManager ) {

	}

	//############################################################//

	public float SpeedScale { get{ return m_speedScale; } }
	/// <summary>
	/// Exposes the list filled by GenerateDropStoneList during Create.
	/// </summary>
	public List<int> DropStoneList { get{ return m_dropStoneList; } }

	public override void
	Create() {
		base.Create();

		// head 생성
		int bodyPartIndex = 0;
		// The head uses layer 395. The neck starts at -1, and each later part goes lower: bodies
		// run from -5 to -81 and the tail is at -86.
		int drawLayer = 395;

		// The index passed in equals the part's position in m_bodyParts; index 0 is the head,
		// which CanDamageHead skips.
		XCentipedeHead head = new XCentipedeHead( this, m_sceneManagerRef, bodyPartIndex );
		head.Create( SPRITE_MANAGER, SPRITE_MANAGER_HIT );
		head.SetDrawLayer( drawLayer );
		m_bodyParts.Add( head );

		// neck 생성
		bodyPartIndex++;
		drawLayer = -1;

		XCentipedeNeck neck = new XCentipedeNeck( this, m_sceneManagerRef, bodyPartIndex );
		neck.Create( SPRITE_MANAGER, SPRITE_MANAGER_HIT );
		neck.SetDrawLayer( drawLayer );
		m_bodyParts.Add( neck );

		// body 생성
		for( int i = 0; i < NUM_BODYS; ++i ) {
			bodyPartIndex++;
			drawLayer -= 4;

			XCentipedeBody body = new XCentipedeBody( this, m_sceneManagerRef, bodyPartIndex );
			body.Create( SPRITE_MANAGER, SPRITE_MANAGER_HIT );
			body.SetDrawLayer( drawLayer );
			m_bodyParts.Add( body );
		}

		// tail 생성
		bodyPartIndex++;
		drawLayer -= 5;

		XCentipedeEnd end = new XCentipedeEnd( this, m_sceneManagerRef, bodyPartIndex );
		end.Create( SPRITE_MANAGER, SPRITE_MANAGER_HIT );
		end.SetDrawLayer( drawLayer );
		m_bodyParts.Add( end );

		JTools.Log( "DrawLayer = " + drawLayer.ToString() );

		// 각 패턴별로 움직일 경로 설정
		BuildPathData();

		// 공격 상태 개수 설정
		m_numAttackStates = 1;

		// life 초기화
		m_iniLife = TotalLife();
		// The boss life is the sum of all parts' life and is recomputed in every Update, so damage
		// taken by any part shows in the total.
		m_life = m_iniLife;

		int[] numStoneTypes = new int[] {
			NUM_BODYS,
			LIFE_HEAD,
			LIFE_BODY,
			5,
			0
		};

		GenerateDropStoneList( numStoneTypes );

		// 인트로 상태로 시작
		SetState( (int)STATE.HIDDEN, true );
	}

	public override void
	Destroy() {
		// Each path and part gets its own Destroy call before the lists are cleared, and
		// base.Destroy runs last.
		for( int i = 0; i < m_pathData.Count; ++i ) {
			m_pathData[i].Destroy();
			m_pathData[i] = null;
		}

		m_pathData.Clear();

		for( int ix = 0; ix < m_bodyParts.Count; ++ix ) {
			m_bodyParts[ix].Destroy();
			m_bodyParts[ix] = null;
		}

		m_bodyParts.Clear();

		base.Destroy();
	}

	public override void
	Update( float deltaTime ) {
		base.Update( deltaTime );

		// Parts update before m_life is recomputed, so the total uses the parts' latest life
		// values.
		for( int i = 0; i < m_bodyParts.Count; ++i ) {
			m_bodyParts[i].Update( deltaTime );
		}

		m_life = TotalLife();

		// 빨간색 원들을 연달아 그려서 선이 이어진 것처럼 보이게
		if( JGlobal.DISPLAY_DEBUGCIRCLE ) {
			// Draws 100 red samples at parameter steps of 0.01 (0 to 0.99), yellow circles on
			// every node but the last, and a green circle on the final node.
			float deltaTick = 0.01f;

			for( int i = 0; i < 100; ++i ) {
				m_sceneManagerRef.DebugCircle( m_pathData[m_pathIndex].Spline.GetPosition( i * deltaTick ), 6.0f, new Color( 1.0f, 0.0f, 0.0f ) );
			}

			for( int ix = 0; ix < m_pathData[m_pathIndex].Spline.GetNodeCount() - 1; ++ix ) {
				m_sceneManagerRef.DebugCircle( m_pathData[m_pathIndex].Spline.GetNodePos( ix ), 10.0f, new Color( 1.0f, 1.0f, 0.0f ) );
			}

			m_sceneManagerRef.DebugCircle( 
				m_pathData[m_pathIndex].Spline.GetNodePos( m_pathData[m_pathIndex].Spline.GetNodeCount() - 1 ), 
				10.0f, 
				new Color( 0.0f, 1.0f, 0.0f ) 
			);
		}

		// Recorded last so that the next frame's CannonFire window starts where this frame's
		// ended.
		m_attackStateTimePrev = m_attackStateTime;
	}

	public override void
	Show( bool bShow ) {
		base.Show( bShow );

		for( int i = 0; i < m_bodyParts.Count; ++i ) {
			m_bodyParts[i].Show( bShow );
		}
	}

	public override void
	Transform() {
		base.Transform();

		for( int i = 0; i < m_bodyParts.Count; ++i ) {
			m_bodyParts[i].Transform();
		}
	}

	public override void
	SetAlpha( float alpha ) {
		// Alpha goes only to the parts; the base SetAlpha is not called.
		for( int i = 0; i < m_bodyParts.Count; ++i ) {
			m_bodyParts[i].SetAlpha( alpha );
		}
	}

	public override bool
	CheckCollision( JScreenObj screenObj ) {
		// 인트로, 죽음일 때는 충돌 검사 중지;
		if( m_state == (int)STATE.HIDDEN || m_state == (int)STATE.DEATH ) {
			// A hidden or dying boss ignores all collisions.
			return( false );
		}

		// Cleared first so that a part recorded by an earlier check is not used by ProcessHit
		// after a miss.
		m_lastCollidedChildObj = null;

		// Parts are tested from head to tail, and only the first overlapping part is recorded even
		// if the object touches several.
		for( int i = 0; i < m_bodyParts.Count; ++i ) {
			if( m_bodyParts[i].CheckCollision( screenObj ) ) {
				m_lastCollidedChildObj = m_bodyParts[i];
				return( true );
			}
		}

		return( false );
	}

	public override bool
	ProcessHit( XBoomerang boomerang ) {
		// The recorded part handles the damage. Without one, the no-damage sound plays and true is
		// still returned.
		if( m_lastCollidedChildObj != null && m_lastCollidedChildObj is XCentipedeBodyPart ) {
			return( ( m_lastCollidedChildObj as XCentipedeBodyPart ).ProcessHit( boomerang ) );
		}

		m_sceneManagerRef.AudioManager.PlaySound( ( m_sceneManagerRef as XGameManager ).AudioEnemyNoDamage, 
			true, 
			0.0f 
		);

		return( true );
	}

	public override void
	StartHitEffect( float effectDuration ) {
	}

	public bool
	IsFlameOn() {
		return( m_pathData[m_pathIndex].IsFlameOn( m_attackStateTime, m_speedScale ) );
	}

	public bool
	CannonFire() {
		return( m_pathData[m_pathIndex].CannonFire( m_attackStateTime, m_attackStateTimePrev, m_speedScale ) );
	}

	/// <summary>
	/// The head becomes damageable only after every other part, from the neck to the tail, has no
	/// life left.
	/// </summary>
	public bool
	CanDamageHead() {
		for( int i = 1; i < m_bodyParts.Count; ++i ) {
			if( m_bodyParts[i].Life > 0 ) {
				return( false );
			}
		}

		return( true );
	}

	//############################################################//

	private int
	TotalLife() {
		int total = 0;

		for( int i = 0; i < m_bodyParts.Count; ++i ) {
			total += m_bodyParts[i].Life;
		}

		return( total );
	}

	private void
	BuildPathData() {
		// 요 패드 -> 쏴샤샥 -> 요 패드
		List<JIntVector2> path = new List<JIntVector2>();

		// Points are map grid coordinates converted by XDatabase.ConvertMapPoint. Paths are
		// appended in the order path, path2, path3, path5, path4, path6, so m_pathData index 3
		// holds path5 and index 4 holds path4.
		path.Add( new JIntVector2( -1, 19 ) );

		path.Add( new JIntVector2( 0, 13 ) );
		path.Add( new JIntVector2( -1, 9 ) );
		path.Add( new JIntVector2( 0, 5 ) );
		path.Add( new JIntVector2( -1, 1 ) );
		path.Add( new JIntVector2( 0, -3 ) );
		path.Add( new JIntVector2( -1, -7 ) );

		path.Add( new JIntVector2( 3, -10 ) );

		path.Add( new JIntVector2( 7, -7 ) );
		path.Add( new JIntVector2( 6, -3 ) );
		path.Add( new JIntVector2( 7, 1 ) );
		path.Add( new JIntVector2( 6, 5 ) );

		path.Add( new JIntVector2( 0, 8 ) );

		path.Add( new JIntVector2( -6, 4 ) );
		path.Add( new JIntVector2( -6, -3 ) );
		path.Add( new JIntVector2( -1, -7 ) );

		path.Add( new JIntVector2( 5, -4 ) );
		path.Add( new JIntVector2( 13, -3 ) );

		XCentipedePathData pathData = new XCentipedePathData();
		pathData.Create( path );
		m_pathData.Add( pathData );

		// 쏴샤샥
		List<JIntVector2> path2 = new List<JIntVector2>();

		path2.Add( new JIntVector2( 13, 9 ) );
		path2.Add( new JIntVector2( -5, 4 ) );
		path2.Add( new JIntVector2( 5, -3 ) );
		path2.Add( new JIntVector2( -5, -10 ) );
		path2.Add( new JIntVector2( -5, -19 ) );

		XCentipedePathData pathData2 = new XCentipedePathData();
		pathData2.Create( path2 );
		// Flame and cannon times are seconds of attack-state time at speed scale 1, counted from
		// the start of the path.
		pathData2.SetFlameTiming( 9.5f, 15.2f );
		m_pathData.Add( pathData2 );

		// 불 지진
		List<JIntVector2> path3 = new List<JIntVector2>();

		path3.Add( new JIntVector2( 5, -19 ) );

		path3.Add( new JIntVector2( 6, -8 ) );
		path3.Add( new JIntVector2( 0, -3 ) );
		path3.Add( new JIntVector2( -6, -8 ) );
		path3.Add( new JIntVector2( 0, -14 ) );

		path3.Add( new JIntVector2( 6, -9 ) );
		path3.Add( new JIntVector2( 6, 0 ) );
		path3.Add( new JIntVector2( 0, 5 ) );
		path3.Add( new JIntVector2( -6, 0 ) );
		path3.Add( new JIntVector2( 0, -6 ) );
		path3.Add( new JIntVector2( 6, -1 ) );

		path3.Add( new JIntVector2( 6, 7 ) );
		path3.Add( new JIntVector2( 0, 11 ) );
		path3.Add( new JIntVector2( -7, 10 ) );
		path3.Add( new JIntVector2( -13, 6 ) );

		XCentipedePathData pathData3 = new XCentipedePathData();
		pathData3.Create( path3 );
		pathData3.SetFlameTiming( 18.4f, 24.6f );
		// Eight shots, from 39.0 to 44.25.
		pathData3.SetCannonFireTiming( 39.0f, 0.75f, 8 );

		m_pathData.Add( pathData3 );

		// 왼쪽 상단 코너 뒤집기
		List<JIntVector2> path5 = new List<JIntVector2>();

		path5.Add( new JIntVector2( -13, -6 ) );
		path5.Add( new JIntVector2( 2, -9 ) );
		path5.Add( new JIntVector2( 4, -4 ) );

		path5.Add( new JIntVector2( -6, 3 ) );
		path5.Add( new JIntVector2( 0, 9 ) );
		path5.Add( new JIntVector2( 6, 4 ) );

		path5.Add( new JIntVector2( 0, -4 ) );
		path5.Add( new JIntVector2( 0, -7 ) );
		path5.Add( new JIntVector2( 5, -10 ) );

		path5.Add( new JIntVector2( 13, -9 ) );

		XCentipedePathData pathData5 = new XCentipedePathData();
		pathData5.Create( path5 );
		pathData5.SetFlameTiming( 17.2f, 23.0f );
		m_pathData.Add( pathData5 );

		// 불 위아래
		List<JIntVector2> path4 = new List<JIntVector2>();

		path4.Add( new JIntVector2( 13, 0 ) );
		path4.Add( new JIntVector2( 0, 11 ) );
		path4.Add( new JIntVector2( -7, 9 ) );
		path4.Add( new JIntVector2( -3, 2 ) );
		path4.Add( new JIntVector2( 3, 2 ) );
		path4.Add( new JIntVector2( 7, -5 ) );
		path4.Add( new JIntVector2( 0, -7 ) );
		path4.Add( new JIntVector2( -7, -2 ) );
		path4.Add( new JIntVector2( -5, 2 ) );
		path4.Add( new JIntVector2( -6, 6 ) );
		path4.Add( new JIntVector2( -5, 10 ) );
		path4.Add( new JIntVector2( 5, 10 ) );
		path4.Add( new JIntVector2( 6, 6 ) );
		path4.Add( new JIntVector2( 5, 2 ) );
		path4.Add( new JIntVector2( 6, -2 ) );
		path4.Add( new JIntVector2( 5, -6 ) );
		path4.Add( new JIntVector2( 6, -10 ) );
		path4.Add( new JIntVector2( 2, -12 ) );
		path4.Add( new JIntVector2( -2, -8 ) );
		path4.Add( new JIntVector2( -1, -4 ) );
		path4.Add( new JIntVector2( -2, 0 ) );
		path4.Add( new JIntVector2( 1, 6 ) );
		path4.Add( new JIntVector2( -4, 8 ) );
		path4.Add( new JIntVector2( -13, 0 ) );

		XCentipedePathData pathData4 = new XCentipedePathData();
		pathData4.Create( path4 );
		pathData4.SetFlameTiming( 32.0f, 41.0f );
		// Six shots from 31.0 to 34.75, overlapping the flame window that opens at 32.0.
		pathData4.SetCannonFireTiming( 31.0f, 0.75f, 6 );
		m_pathData.Add( pathData4 );

		// 회오리
		List<JIntVector2> path6 = new List<JIntVector2>();

		path6.Add( new JIntVector2( 0, -22 ) );
		path6.Add( new JIntVector2( 0, -16 ) );

		path6.Add( new JIntVector2( 1, -12 ) );
		path6.Add( new JIntVector2( 0, -8 ) );
		path6.Add( new JIntVector2( 1, -4 ) );
		path6.Add( new JIntVector2( 0, 0 ) );
		path6.Add( new JIntVector2( 1, 4 ) );
		path6.Add( new JIntVector2( -1, 8 ) );

		path6.Add( new JIntVector2( 3, 12 ) );

		path6.Add( new JIntVector2( 7, 8 ) );
		path6.Add( new JIntVector2( 6, 0 ) );
		path6.Add( new JIntVector2( 0, -4 ) );

		path6.Add( new JIntVector2( -8, 0 ) );

		path6.Add( new JIntVector2( -5, 9 ) );
		path6.Add( new JIntVector2( 3, 4 ) );
		path6.Add( new JIntVector2( 8, 12 ) );

		path6.Add( new JIntVector2( 4, 19 ) );

		XCentipedePathData pathData6 = new XCentipedePathData();
		pathData6.Create( path6 );
		// The window starts at 0.0, so the flame is on from the first frame of this path.
		pathData6.SetFlameTiming( 0.0f, 7.1f );
		pathData6.SetCannonFireTiming( 35.0f, 0.75f, 8 );		

		m_pathData.Add( pathData6 );

	}

	protected override void
	DeathBegin() {
		m_deathExpTimer = 0.0f;
		m_explosionCounter = 0;

		( m_sceneManagerRef as XGameManager ).StartCameraShake( 6.0f, 16.0f );
		( m_sceneManagerRef as XGameManager ).AudioManager.FadeOutMusic( 0.5f );

		( m_sceneManagerRef as XGameManager ).GameHUDManager.HUDScore.AddScore( BOSS_SCORE );
		( m_sceneManagerRef as XGameManager ).GameHUDManager.AddPopup( BOSS_SCORE, true );

		// Every part enters its own DEATH state; DeathUpdate waits for all of them to finish.
		for( int i = 0; i < m_bodyParts.Count; ++i ) {
			m_bodyParts[i].SetState( (int)XCentipedeBodyPart.BODYSTATE.DEATH, true );
		}
	}

	protected override void
	DeathEnd() {
		base.DeathEnd();
	}

	protected override void
	DeathUpdate( float deltaTime ) {
		// Death finishes only when every part has returned to BODYSTATE.NONE. The boss then goes
		// back to HIDDEN, the state in which collisions are ignored.
		bool checkFinish = true;

		for( int i = 0; i < m_bodyParts.Count; ++i ) {
			if( m_bodyParts[i].State != (int)XCentipedeBodyPart.BODYSTATE.NONE ) {
				checkFinish = false;
				break;
			}
		}

		if( checkFinish ) {
			SetState( (int)STATE.HIDDEN, true );
		}
	}

	protected override void
	AttackBegin() {
		// All parts are set to NORMAL first, and then the NORMAL attack state starts the current
		// path.
		for( int i = 0; i < m_bodyParts.Count; ++i ) {
			m_bodyParts[i].SetState( (int)XCentipedeBodyPart.BODYSTATE.NORMAL, true );
		}

		SetAttackState( (int)ATTACKSTATE.NORMAL );
	}

	protected override void
	AttackEnd() {
		// Stops the laser charge and flamethrower sounds so neither keeps playing after the attack
		// ends.
		m_sceneManagerRef.AudioManager.StopSound( ( m_sceneManagerRef as XGameManager ).AudioLaserCharge );
		m_sceneManagerRef.AudioManager.StopSound( ( m_sceneManagerRef as XGameManager ).AudioFlamethrower );

		SetAttackState( (int)ATTACKSTATE.NONE );
	}

	protected override void
	AttackStateEnter() {
		if( m_attackState == (int)ATTACKSTATE.NORMAL ) {
			AttackStateEnter_Normal();
		}
	}

	protected override void
	AttackStateExit() {
		if( m_attackState == (int)ATTACKSTATE.NORMAL ) {
			AttackStateExit_Normal();
		}
	}

	protected override void
	AttackStateUpdate( float deltaTime ) {
		if( m_attackState == (int)ATTACKSTATE.NORMAL ) {
			AttackStateUpdate_Normal( deltaTime );
		}
	}

	private void
	AttackStateEnter_Normal() {
		// The boss and every part start stacked on node 0; the trailing delays in
		// AttackStateUpdate_Normal spread them out as time passes.
		m_movedDist = 0.0f;

		SetPos( m_pathData[m_pathIndex].Spline.GetNodePos( 0 ) );

		for( int i = 0; i < m_bodyParts.Count; ++i ) {
			m_bodyParts[i].SetPos( m_pathData[m_pathIndex].Spline.GetNodePos( 0 ) );
		}

		// Example at scale 1 on a 2400-unit path: speed 120, wobble period 0.9 s, step 0.09 s,
		// travel time 20 s, and amplitude 8/2400, about 0.0033 of the spline parameter.
		m_moveSpeed = BASE_MOVE_SPEED * m_speedScale;
		m_bodyOffsetDuration = BASE_BODYOFFSET_DURATION / m_speedScale;
		m_bodyOffsetDurationUnit = m_bodyOffsetDuration / 10.0f;

		m_moveDuration = m_pathData[m_pathIndex].Spline.GetAcculateDistance() / m_moveSpeed;

		m_bodyOffsetRatio = BODYOFFSET_DISTANCE / m_pathData[m_pathIndex].Spline.GetAcculateDistance();
	}

	private void
	AttackStateExit_Normal() {
		// Advances to the next path, wrapping after the last, and speeds up by 5% capped at 2.0.
		// Starting from 1.0, the cap is reached on the 15th exit (1.05^14 ≈ 1.98, 1.05^15 ≈ 2.08).
		m_pathIndex = ( m_pathIndex + 1 ) % m_pathData.Count;
		m_speedScale = JTools.MinF( m_speedScale * 1.05f, 2.0f );
		JTools.Log( "SpeedScale = " + m_speedScale.ToString() );
	}

	private void
	AttackStateUpdate_Normal( float deltaTime ) {
		// The head's spline parameter is elapsed attack time over travel time and reaches 1 at the
		// end of the path.
		float scale = m_attackStateTime / m_moveDuration;

		Vector2 targetPos = m_pathData[m_pathIndex].Spline.GetPosition( scale );
		// Adds the distance from the previous head position to the new one, measured before SetPos
		// overwrites it.
		m_movedDist += ( ( Vector2 )Pos - targetPos ).magnitude;

		SetPos( targetPos );

		float gapSum = 0.0f;

		for( int i = 0; i < m_bodyParts.Count; ++i ) {
			// Parts i and i+10 share a slot and therefore wobble in step.
			int offsetFrame = i % NUM_LEGANIM_FRAMES;

			if( i > 0 ) {
				// The spacing between neighbours is the previous part's Gap plus this part's Gap.
				// With every Gap at 10, part 0 trails the head by 10, part 1 by 30 and part 2 by
				// 50.
				gapSum += m_bodyParts[i - 1].Gap;
			}

			gapSum += m_bodyParts[i].Gap;

			// Converts distance behind the head into time: a gap sum of 60 at speed 120 delays the
			// part by 0.5 s.
			float delay = gapSum / m_moveSpeed;

			float startTickMover = ( m_attackStateTime - delay ) / m_moveDuration;
			
			// The phase is shifted back by one step per slot, divided by the period, and passed
			// through JTools.NormalizeF with bounds 0 and 1 before the sine is taken.
			float startTickBodyOffset = ( m_attackStateTime - offsetFrame * m_bodyOffsetDurationUnit ) / m_bodyOffsetDuration;
			startTickBodyOffset = JTools.NormalizeF( startTickBodyOffset, 0.0f, 1.0f );
			// The sine of the phase times the amplitude moves the part forward or back along the
			// path by up to BODYOFFSET_DISTANCE.
			float offset = ( Mathf.Sin( startTickBodyOffset * 2.0f * Mathf.PI ) ) * m_bodyOffsetRatio;

			Vector2 partFinalPos = m_pathData[m_pathIndex].Spline.GetPosition( startTickMover + offset );

			// Vector from the new position back to where the part was on the previous frame.
			Vector2 tempDir = ( Vector2 )m_bodyParts[i].Pos - partFinalPos;

			// Skipped when the part has not moved, which leaves its position, rotation and
			// OffsetRatio unchanged for that frame.
			if( tempDir.sqrMagnitude > 0.0f ) {
				float tempRot = JTools.ConvertDirToRot( tempDir );

				// 몸통부분 로테이션
				float bodyRot = JTools.TranslateSmoothRot( 
					m_bodyParts[i].Rot, 
					tempRot, 
					12.0f, 
					0.01f, 
					deltaTime 
				);

				m_bodyParts[i].SetPos( partFinalPos );
				m_bodyParts[i].SetRotation( bodyRot );
				// OffsetRatio receives the wobble phase, not the sine offset.
				m_bodyParts[i].OffsetRatio = startTickBodyOffset;
			}

			// Once the last part's parameter reaches 1, SetAttackState is called with NORMAL
			// again. AttackStateExit_Normal and AttackStateEnter_Normal hold the path advance and
			// the reset to the new path's start.
			if( i >= m_bodyParts.Count - 1 && startTickMover >= 1.0f ) {
				SetAttackState( (int)ATTACKSTATE.NORMAL );
			}
		}
	}

}
