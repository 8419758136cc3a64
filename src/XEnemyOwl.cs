/*
 * Defines an owl enemy made of a body sprite plus a wing sprite, and every transform, visibility,
 * colour, hit-effect, layer and animation call is forwarded to both. Its attack runs three states
 * in order. FALL follows a curved three-node spline down from its position, SHOOT hovers with a
 * small bob and fires one laser, and RISE follows another curved spline back to m_homePos before
 * the enemy goes to REST. FALL and RISE share m_pathSpline and m_moveDuration, and each of their
 * exits empties the spline before the next path is built. The wing frame decides which pair of the
 * eight wing colliders is active, so the hit area follows the flapping wings.
 */
using UnityEngine;

public class XEnemyOwl : XEnemyBase
{
	//----------------------------------------------------------
	#region CONSTANT

	private const float NORMAL_ANIM_DURATION = 0.45f;
	private const float SHOOT_ANIM_DURATION	= 0.25f;

	/// <summary>
	/// One full bob of the SHOOT hover lasts this many seconds, and SHOOT_UPDOWN_OFFSET is how far
	/// it swings above and below m_shootPosY.
	/// </summary>
	private const float SHOOT_UPDOWN_DURATION = 0.25f;
	private const float SHOOT_UPDOWN_OFFSET = 6.0f;
	/// <summary>
	/// Total SHOOT time in seconds: the laser fires at a quarter of it (0.5 s), and RISE starts
	/// once all of it has passed.
	/// </summary>
	private const float SHOOT_DURATION = 2.0f;

	// AI
	private const float FALL_SPEED = 400.0f;
	/// <summary>
	/// RISE_SPEED and FALL_SPEED are in units per second; the enter methods divide a path's
	/// straight distance by them to get m_moveDuration.
	/// </summary>
	private const float RISE_SPEED = 160.0f;
	
	private const float MAX_FALL_ANGLE = 40.0f;
	/// <summary>
	/// FALL always ends at least this far below its starting height, whatever target height was
	/// rolled.
	/// </summary>
	private const float MIN_FALL_DIST = 200.0f;

	/// <summary>
	/// Range for the sideways push of the middle spline node; the vertical distance divided by 640
	/// picks the value inside it, so longer drops bend more.
	/// </summary>
	private const float CURVE_OFFSET_MIN = 10.0f;
	private const float CURVE_OFFSET_MAX = 90.0f;

	/// <summary>
	/// LASER_SIZE, LASER_SPEED and LASER_SCALEX are passed to CreateLaser, and LASER_SPEED is also
	/// the upper bound of the random fall-target roll.
	/// </summary>
	private const float LASER_SIZE = 380.0f;
	private const float LASER_SPEED = 360.0f;
	private const float LASER_SCALEX = 1.0f;

	#endregion
	#region VARIABLE

	private JAnimSprite m_spriteWings;
	/// <summary>
	/// Seconds the current FALL or RISE path takes. It is set on entry and maps m_attackStateTime
	/// to a 0..1 path position.
	/// </summary>
	private float m_moveDuration;

	/// <summary>
	/// Height where SHOOT began, the centre line of the hover bob.
	/// </summary>
	private float m_shootPosY;
	/// <summary>
	/// Set once the laser is fired, so that each SHOOT entry creates only one laser.
	/// </summary>
	private bool m_bLaserFlag;
	/// <summary>
	/// Laser fired in this SHOOT, kept so AttackStateExit_1 can call Drop on it; it is null before
	/// firing.
	/// </summary>
	private XBulletLaser m_laserRef;

	#endregion
	#region INHERITANCE

	public XEnemyOwl( JSceneManager sceneManager )
		: base( sceneManager )
	{
	}

	public override void CreateEnemy( XEnemyInfo enemyInfo )
	{
		base.CreateEnemy( enemyInfo );

		//-------------------------------------
		// Sprite
		SetSize( 80.0f, 80.0f );
		SetUVSize( 80, 80 );

		SetUVFrame( 0, 256, 320 );
		SetUVFrame( 1, 256, 400 );
		SetUVFrame( 2, 256, 480 );

		// Sequence indices are shared with the wings through PlayAnim: sequence 3 is the shooting
		// loop, alternating body frames 0 and 1, and sequences 0 to 2 each hold a single frame.
		AddAnimSequence( 0.0f, 0 );
		AddAnimSequence( 0.0f, 2 );
		AddAnimSequence( 0.0f, 1 );
		AddAnimSequence( SHOOT_ANIM_DURATION, 0, 1 );

		//-------------------------------------
		// Wings
		m_spriteWings = new JAnimSprite( m_sceneManagerRef );
		m_spriteWings.Create( m_spriteManagerName, m_spriteManagerHitName );

		m_spriteWings.SetPosOffset( 0.0f, -5.0f );
		m_spriteWings.SetSize( 144.0f, 96.0f );
		m_spriteWings.SetUVSize( 144, 96 );

		m_spriteWings.SetUVFrame( 0, 880, 320 );
		m_spriteWings.SetUVFrame( 1, 880, 416 );
		m_spriteWings.SetUVFrame( 2, 880, 512 );
		m_spriteWings.SetUVFrame( 3, 880, 608 );

		// Wing sequence 0 flaps through frames 3-2-1-0-1-2, and sequence 3 cycles 1-2-3-2. The
		// handler hooked below re-selects the wing colliders from the wing frame.
		m_spriteWings.AddAnimSequence( NORMAL_ANIM_DURATION, 3, 2, 1, 0, 1, 2 );
		m_spriteWings.AddAnimSequence( 0.0f, 2 );
		m_spriteWings.AddAnimSequence( 0.0f, 2 );
		m_spriteWings.AddAnimSequence( 0.25f, 1, 2, 3, 2 );

		m_spriteWings.eventFrameChanged += OnFrameChanged_Wings;


		//-------------------------------------
		// Collider

		// wings
		AddCollideCircle( new Vector2( -36.0f, -15.0f ), 13.0f );
		// Wing circles come in left/right pairs, one pair for each wing frame 0 to 3, and they are
		// added first so that they fill list indices 0-7, which OnFrameChanged_Wings addresses.
		// Adding circles ahead of them would break that mapping.
		AddCollideCircle( new Vector2( 36.0f, -15.0f ), 13.0f );

		AddCollideCircle( new Vector2( -39.0f, -5.0f ), 14.0f );
		AddCollideCircle( new Vector2( 39.0f, -5.0f ), 14.0f );

		AddCollideCircle( new Vector2( -40.0f, 7.0f ), 14.0f );
		AddCollideCircle( new Vector2( 40.0f, 7.0f ), 14.0f );

		AddCollideCircle( new Vector2( -35.0f, 17.0f ), 14.0f );
		AddCollideCircle( new Vector2( 35.0f, 17.0f ), 14.0f );

		// body
		AddCollideCircle( new Vector2( 0.0f, 0.0f ), 26.0f );
		// The body circles follow at indices 8 and 9, and the wing handler never toggles them.
		AddCollideCircle( new Vector2( 0.0f, -27.0f ), 16.0f );

		// Called once by hand, after all circles exist, so that only the pair for the starting
		// wing frame is enabled.
		OnFrameChanged_Wings( this, null );


		//-------------------------------------
		// Stat
		Transform();

		m_score = 180;
		m_iniLife = 21;
		m_life = m_iniLife;

		GenerateDropStoneList( new int[] { 0, 1, 0, 1, 0 } );


		//-------------------------------------
		SetState( (int)STATE.HIDDEN, true );
	}

	public override void Destroy()
	{
		// The handler is unhooked before the wings are destroyed, so the sprite no longer calls
		// back into this enemy.
		m_spriteWings.eventFrameChanged -= OnFrameChanged_Wings;

		m_spriteWings.Destroy();
		m_spriteWings = null;

		base.Destroy();
	}

	public override void Update( float deltaTime )
	{
		m_spriteWings.Update( deltaTime );

		base.Update( deltaTime );
	}

	public override void Transform()
	{
		base.Transform();

		// sprite wings
		m_spriteWings.SetPos( m_posFinal );
		// The wings copy m_posFinal and m_rot after base.Transform has set them, so the two
		// sprites move as one.
		m_spriteWings.SetRotation( m_rot );
		m_spriteWings.Transform();
	}

	public override void Show( bool bShow )
	{
		base.Show( bShow );

		// sprite wings
		m_spriteWings.Show( bShow );
	}

	public override void StartHitEffect( float effectDuration )
	{
		base.StartHitEffect( effectDuration );

		// sprite wings
		m_spriteWings.StartHitEffect( effectDuration );
	}

	// Color
	public override void SetAlpha( float alpha )
	{
		base.SetAlpha( alpha );

		// sprite wings
		m_spriteWings.SetAlpha( alpha );
	}

	public override void SetColor( float R, float G, float B )
	{
		base.SetColor( R, G, B );

		// sprite wings
		m_spriteWings.SetColor( R, G, B );
	}

	// DrawLayer
	public override void SetDrawLayer( int drawLayer )
	{
		// The body goes one layer above the given value while the wings use it as given, so the
		// two parts never share a layer.
		base.SetDrawLayer( drawLayer + 1 );

		// sprite wings
		m_spriteWings.SetDrawLayer( drawLayer );
	}

	// Anim
	public override void PlayAnim( int animIndex, bool bRepeat, bool bRestart, float animTimeOffset = 0.0f )
	{
		// Body and wings play the same sequence index, so both must define sequences 0 to 3.
		base.PlayAnim( animIndex, bRepeat, bRestart, animTimeOffset );

		// sprite wings
		m_spriteWings.PlayAnim( animIndex, bRepeat, bRestart, animTimeOffset );
	}

	#endregion
	//----------------------------------------------------------
	#region ANIM

	// Wings
	public void OnFrameChanged_Wings( object sender, System.EventArgs e )
	{
		// Switch off all eight wing circles, then enable the pair for the current wing frame. For
		// example, frame 2 enables indices 4 and 5, the circles at x ±40, y 7. The wing frame must
		// stay within 0..3.
		for( int i = 0; i < 8; ++i )
		{
			m_collideObjList[i].Enabled = false;
		}

		m_collideObjList[m_spriteWings.UVFrameIndex * 2 + 0].Enabled = true;
		m_collideObjList[m_spriteWings.UVFrameIndex * 2 + 1].Enabled = true;
	}

	#endregion
	//----------------------------------------------------------
	// state

	#region ATTACKSTATE

	public enum ATTACKSTATE
	{
		/// <summary>
		/// Values 0, 1 and 2 select the _0, _1 and _2 AttackState overrides below.
		/// </summary>
		NONE = -1,

		FALL,
		SHOOT,
		RISE,
	};

	#endregion
	#region ATTACKSTATE_0

	protected override void AttackStateEnter_0()
	{
		m_sceneManagerRef.AudioManager.PlaySound( (m_sceneManagerRef as XGameManager).AudioFall );

		//---------------------------------------
		float rot = _RotToHero( m_pos, 0.0f, MAX_FALL_ANGLE );
		// The dive direction comes from the rotation that _RotToHero returns, with MAX_FALL_ANGLE
		// passed as its limit.
		Vector2 dir = JTools.ConvertRotToDir( rot );

		// The target height is rolled between -240 and 0, then pushed down to at least
		// MIN_FALL_DIST below the current height. Example: at y 100 with a roll of -50, MinF keeps
		// -100, so absDistY is 200.
		float distY = -360.0f + JTools.RandomF( 120.0f, LASER_SPEED );
		distY = JTools.MinF( distY, m_pos.y - MIN_FALL_DIST );

		float absDistY = m_pos.y - distY;
		// nextPos lies along dir, scaled by absDistY, and not straight below m_pos.
		Vector2 nextPos = m_pos + dir * absDistY;

		// The side of the perpendicular depends on which way the dive heads horizontally, so the
		// bend flips with the dive direction.
		bool bLeft = dir.x > 0.0f;
		Vector2 dirPerpend = JTools.Perpendicular( dir, bLeft );

		Vector2 pos1 = JTools.InterpolateLinearV2( m_pos, nextPos, 0.5f );
		// The middle node starts halfway between the two ends and is pushed sideways by
		// curveOffset. A 200 drop interpolates between 10 and 90 with the factor 200/640 = 0.3125.
		float curveOffset = JTools.InterpolateLinear( CURVE_OFFSET_MIN, CURVE_OFFSET_MAX, Mathf.Abs( absDistY ) / 640.0f );
		pos1 += dirPerpend * curveOffset;

		// path
		m_pathSpline.AddNode( m_pos );
		m_pathSpline.AddNode( pos1 );
		m_pathSpline.AddNode( nextPos );

		// Duration is the straight distance at FALL_SPEED, so a 400-unit path takes one second.
		// StopAnim follows because the update sets the wing frames itself.
		m_moveDuration = m_pathSpline.GetStraightDistance() / FALL_SPEED;

		//---------------------------------------
		StopAnim();
	}

	protected override void AttackStateExit_0()
	{
		// The spline is shared with RISE, which adds its own nodes on entry, so it is emptied
		// here.
		m_pathSpline.Reset();
	}

	protected override void AttackStateUpdate_0( float deltaTime )
	{
		float unitPos = m_attackStateTime / m_moveDuration;
		// The 0..1 time goes through InterpolateSin before sampling the spline, so the dive does
		// not cover the path at an even rate.
		float unitPosSin = JTools.InterpolateSin( 0.0f, 1.0f, unitPos );
		Vector2 pos  = (Vector2)m_pathSpline.GetPosition( unitPosSin );
		SetPos( pos );

		// Wings hold frame 3 for the first 60% of the time, then step to 2, 1 and finally 0 from
		// 80% on. Example: unitPos 0.75 gives frame 1.
		int uvFrame = 3;
		if( unitPos >= 0.8f )
		{
			uvFrame = 0;
		}
		else if( unitPos >= 0.7f )
		{
			uvFrame = 1;
		}
		else if( unitPos >= 0.6f )
		{
			uvFrame = 2;
		}

		m_spriteWings.SetUVFrameIndex( uvFrame );

		// debug
		if( JGlobal.DISPLAY_DEBUGCIRCLE )
		{
			// Debug only: 80 red samples along the path, yellow circles at every node except the
			// last, and a green circle at the end node.
			for( int i = 0; i < 80; ++i ) m_sceneManagerRef.DebugCircle( (Vector2)m_pathSpline.GetPosition( i * (1.0f/80.0f) ), 6.0f, new Color( 1.0f, 0.0f, 0.0f ) );
			for( int i = 0; i < m_pathSpline.GetNodeCount() - 1; ++i ) m_sceneManagerRef.DebugCircle( (Vector2)m_pathSpline.GetNodePos( i ), CURVE_OFFSET_MIN, new Color( 1.0f, 1.0f, 0.0f ) );
			m_sceneManagerRef.DebugCircle( (Vector2)m_pathSpline.GetNodePos( m_pathSpline.GetNodeCount() - 1 ), CURVE_OFFSET_MIN, new Color( 0.0f, 1.0f, 0.0f ) );
		}

		//---------------------------------------
		if( unitPos >= 1.0f )
		{
			// SHOOT starts from wherever the dive ended; AttackStateEnter_1 records that height.
			SetAttackState( (int)ATTACKSTATE.SHOOT );
		}
	}

	#endregion
	#region ATTACKSTATE_1

	protected override void AttackStateEnter_1()
	{
		// Cleared on each entry so that this SHOOT fires its own laser.
		m_bLaserFlag = false;
		m_laserRef = null;

		m_shootPosY = m_pos.y;

		// Sequence 3 is the shooting loop for both body and wings.
		PlayAnim( 3, true, false );
	}

	protected override void AttackStateExit_1()
	{
		// Any laser fired in this state gets Drop called on it, and its reference is cleared
		// before RISE begins.
		if( m_laserRef != null )
		{
			m_laserRef.Drop();
			m_laserRef = null;
		}
	}

	protected override void AttackStateUpdate_1( float deltaTime )
	{
		float unitPos = m_attackStateTime / SHOOT_DURATION;

		// The bob is a sine with a 0.25 s period and a ±6 swing. At t = 0.0625 s, a quarter
		// period, the owl sits 6 above m_shootPosY.
		float shootOffsetY = Mathf.Sin( m_attackStateTime / SHOOT_UPDOWN_DURATION * Mathf.PI * 2.0f ) * SHOOT_UPDOWN_OFFSET;
		SetPosY( m_shootPosY + shootOffsetY );

		// At a quarter of SHOOT_DURATION (0.5 s), one laser fires from the current bobbing
		// position.
		if( !m_bLaserFlag && unitPos >= 0.25f )
		{
			m_sceneManagerRef.AudioManager.PlaySound( (m_sceneManagerRef as XGameManager).AudioShootLaser );

			m_laserRef = (m_sceneManagerRef as XGameManager).BulletManager.CreateLaser( m_pos, LASER_SPEED, LASER_SIZE, LASER_SCALEX );
			m_bLaserFlag = true;
		}

		//---------------------------------------
		if( unitPos >= 1.0f )
		{
			SetAttackState( (int)ATTACKSTATE.RISE );
		}
	}

	#endregion
	#region ATTACKSTATE_2

	protected override void AttackStateEnter_2()
	{
		// Builds the same kind of bent three-node path as the dive, this time ending at m_homePos.
		Vector2 normal = (m_homePos - m_pos).normalized;
		float absDistY = m_homePos.y - m_pos.y;

		// The perpendicular's side follows the horizontal sign of the way home.
		bool bLeft = normal.x < 0.0f;
		Vector2 dirPerpend = JTools.Perpendicular( normal, bLeft );

		Vector2 pos1 = JTools.InterpolateLinearV2( m_pos, m_homePos, 0.5f );
		float curveOffset = JTools.InterpolateLinear( CURVE_OFFSET_MIN, CURVE_OFFSET_MAX, Mathf.Abs( absDistY ) / 640.0f );
		pos1 += dirPerpend * curveOffset;

		// path
		m_pathSpline.AddNode( m_pos );
		m_pathSpline.AddNode( pos1 );
		m_pathSpline.AddNode( m_homePos );

		// Same distance-over-speed rule as the dive, at RISE_SPEED: a 320-unit path takes 2 s.
		m_moveDuration = m_pathSpline.GetStraightDistance() / RISE_SPEED;

		//---------------------------------------
		PlayAnim( 0, true, false );
	}

	protected override void AttackStateExit_2()
	{
		m_pathSpline.Reset();
	}

	protected override void AttackStateUpdate_2( float deltaTime )
	{
		float unitPos = m_attackStateTime / m_moveDuration;
		// Unlike the dive, the time fraction goes to the spline with no InterpolateSin step.
		Vector2 pos  = (Vector2)m_pathSpline.GetPosition( unitPos );
		SetPos( pos );

		// debug
		if( JGlobal.DISPLAY_DEBUGCIRCLE )
		{
			for( int i = 0; i < 80; ++i ) m_sceneManagerRef.DebugCircle( (Vector2)m_pathSpline.GetPosition( i * (1.0f/80.0f) ), 6.0f, new Color( 1.0f, 0.0f, 0.0f ) );
			for( int i = 0; i < m_pathSpline.GetNodeCount() - 1; ++i ) m_sceneManagerRef.DebugCircle( (Vector2)m_pathSpline.GetNodePos( i ), CURVE_OFFSET_MIN, new Color( 1.0f, 1.0f, 0.0f ) );
			m_sceneManagerRef.DebugCircle( (Vector2)m_pathSpline.GetNodePos( m_pathSpline.GetNodeCount() - 1 ), CURVE_OFFSET_MIN, new Color( 0.0f, 1.0f, 0.0f ) );
		}

		//---------------------------------------
		if( unitPos >= 1.0f )
		{
			// At the end of the path the owl switches to REST.
			SetState( (int)STATE.REST, true );
		}
	}

	#endregion
}
