/*
 * Runs a multi-part boss built from mirrored sprite pairs. Each frame it animates the parts, then
 * runs an attack cycle through the attack-state hooks it overrides from XBossBase. Create builds
 * every sprite and effect once. Update animates the body, legs, tusks, antennas and wings and then
 * calls base.Update. Transform places each part from its parent's final position, so parents must
 * be placed before children. The cycle dashes, speeds up the wing flaps, rises while firing
 * volleys, then charges and either fakes or fires twin lasers that sweep along a scripted x path,
 * then jumps and dashes again.
 */
using UnityEngine;
using System.Collections.Generic;

public class XBossMoth : XBossBase
{
	/// <summary>
	/// Durations are in seconds. Each is compared with a state timer built up from deltaTime, or
	/// divided into one to give a 0..1 progress value t.
	/// </summary>
	public const float WAITHIDDEN_DURATION = 0.5f;
	public const float JUMP_DURATION = 0.25f;
	public const float DASH_DURATION = 1.0f;
	public const float RISE_DURATION = 3.5f;
	public const float LASERCHARGE_DURATION = 2.5f;
	public const float FAKECHARGE_DURATION = 3.0f;
	public const float LASER_FADE_DURATION = 0.5f;
	public const float BODYMOVE_DURATION = 1.6f;
	public const float LEGMOVE_DURATION = 0.8f;
	public const float ANTENNAMOVE_DURATION = 0.4f;
	/// <summary>
	/// Bounds on the flap period in WAIT_ACCEL. It starts at 1.6 s and is multiplied by 0.65 after
	/// each flap until it is clamped at 0.2 s.
	/// </summary>
	public const float WINGMOVE_DURATION_MAX = 1.6f;
	public const float WINGMOVE_DURATION_MIN = 0.2f;
	/// <summary>
	/// Wing angles in degrees. The flap swings between -18 and 36, and the same magnitude goes to
	/// the left and right sprites with opposite signs.
	/// </summary>
	public const float WINGANGLE_MAX = 36.0f;
	public const float WINGANGLE_MIN = -18.0f;
	/// <summary>
	/// The y that RISE moves the boss to.
	/// </summary>
	public const float POSY_BASE = 220.0f;
	public const float CHARGE_SCALE = 2.4f;
	public const float FLASH_SCALE = 3.6f;
	public const float LASER_SCALE = 1.2f;
	/// <summary>
	/// Range of m_moveSpeed, the x speed in units per second during LASER_MOVE. It starts at 90 on
	/// every attack and gains 20 per completed fifth sweep script, up to 200.
	/// </summary>
	public const float MOVE_SPEED_MIN = 90.0f;
	public const float MOVE_SPEED_MAX = 200.0f;
	public const float BULLET_SPEED = 160.0f;
	public const float FIRE_INTERVAL = 0.8f;
	/// <summary>
	/// Range of the wing sound pitch as it climbs in WAIT_ACCEL.
	/// </summary>
	public const float WING_PITCH_MIN = 0.5f;
	public const float WING_PITCH_MAX = 1.5f;

	/// <summary>
	/// NONE is -1, so no dispatch branch matches it. The real states are numbered 0 to 8, and MAX
	/// (9) is handed to the base class as the state count.
	/// </summary>
	public enum ATTACKSTATE
	{
		NONE = -1,
		WAIT_HIDDEN,
		JUMP,
		DASH,
		WAIT_ACCEL,
		RISE,
		LASER_FAKE,
		LASER_START,
		LASER_MOVE,
		LASER_END,
		MAX
	};

	/// <summary>
	/// Body parts. In each array, index 0 is the part placed at negative x offsets and index 1 is
	/// its mirror.
	/// </summary>
	JSprite m_spriteBody;
	JSprite m_spriteFace;
	JSprite m_spriteTail;
	JSprite[] m_spriteTusks = new JSprite[2];
	JSprite[] m_spriteAntennas = new JSprite[2];
	JSprite[] m_spriteCoronas = new JSprite[2];
	JSprite[] m_spriteLegsA = new JSprite[2];
	JSprite[] m_spriteLegsB = new JSprite[2];
	JSprite[] m_spriteLegsC = new JSprite[2];
	JSprite[] m_spriteWingsA = new JSprite[2];
	JSprite[] m_spriteWingsB = new JSprite[2];
	/// <summary>
	/// Laser effects, one per antenna. Indices match m_spriteAntennas.
	/// </summary>
	XEffectLaserFlash[] m_spriteFlash = new XEffectLaserFlash[2];
	XEffectLaserCharge[] m_spriteCharge = new XEffectLaserCharge[2];
	XBulletLightning[] m_spriteLightning = new XBulletLightning[2];
	/// <summary>
	/// Handles returned by AddRefPoint. GetRefPoint takes them to find the antenna tips and the
	/// mouth after each Transform.
	/// </summary>
	int[] m_refPointLaser = new int[2];
	int m_refPointMouth = -1;

	/// <summary>
	/// Wing flap clock: the time into the current flap and the flap period. m_bWingCycleEvent is
	/// set for exactly one Update when a flap completes, and WAIT_ACCEL reads it.
	/// </summary>
	float m_wingRotTime = 0.0f;
	float m_wingMoveDuration = 0.0f;
	bool m_bWingCycleEvent = false;
	float m_wingAudioPitch = 0.0f;
	/// <summary>
	/// Targets that the antennas and tusks are eased toward every frame in Update. The laser states
	/// set fixed antenna targets, and RISE sets the tusk target.
	/// </summary>
	float m_antennaTargetRot = 0.0f;
	float m_tuskTargetRot = 0.0f;
	/// <summary>
	/// Start and end of the current interpolated move. Both are captured when JUMP, DASH or RISE is
	/// entered.
	/// </summary>
	Vector2 m_moveStartPos = Vector2.zero;
	Vector2 m_moveEndPos = Vector2.zero;
	float m_moveSpeed = 0.0f;
	/// <summary>
	/// Countdown to the next volley in RISE.
	/// </summary>
	float m_fireTimer = 0.0f;
	/// <summary>
	/// Particle made for the latest volley. It is kept only so Update can hold it at the mouth
	/// while it is still shown.
	/// </summary>
	XParticle m_fireFlashRef = null;
	/// <summary>
	/// Set by the LASER_MOVE script and consumed at the end of RISE to choose a fake or a real
	/// laser.
	/// </summary>
	bool m_bNextLaserFake = false;

	/// <summary>
	/// Scripted WAIT/MOVE steps for LASER_MOVE and the index of the current step. m_subState and
	/// m_subStateTime time phases inside one attack state separately from m_attackStateTime.
	/// </summary>
	List<ActionItem> m_moveActionList = new List<ActionItem>();
	int m_moveActionIndex = -1;
	int m_subState = -1;
	float m_subStateTime = 0.0f;

	public XBossMoth( JSceneManager sceneManager )
		: base( sceneManager )
	{
	}

	/// <summary>
	/// Creates each part with its atlas region, size, draw layer (305 to 321) and collision shapes.
	/// It then creates the laser effects for each antenna, the explosion areas, life and the drop
	/// list, and finally enters STATE.HIDDEN. Collision shapes are added only to the tail, body,
	/// legs and wings, so only those can be hit.
	/// </summary>
	public override void Create()
	{
		base.Create();

		m_spriteBody = new JSprite( m_sceneManagerRef );
		m_spriteBody.Create( SPRITE_MANAGER, SPRITE_MANAGER_HIT );
		m_spriteBody.SetDrawLayer( 310 );
		m_spriteBody.SetSize( 160.0f, ( (float)144.0f ) );
		m_spriteBody.SetUVSize( 160, 144 );
		m_spriteBody.SetUVPos( 880, 1744 );
		m_spriteBody.AddCollideCircle( new Vector2( 0.0f, -5.0f ), 75.0f );

		m_spriteFace = new JSprite( m_sceneManagerRef );
		m_spriteFace.Create( SPRITE_MANAGER, SPRITE_MANAGER_HIT );
		m_spriteFace.SetDrawLayer( 313 );
		m_spriteFace.SetSize( 112.0f, 96.0f );
		m_spriteFace.SetUVSize( 112, 96 );
		m_spriteFace.SetUVPos( 672, 1280 );
		// The mouth point sits 44 units below the face centre. RISE uses it as the muzzle for
		// bullets and the gun flash.
		m_refPointMouth = m_spriteFace.AddRefPoint( new Vector2( 0.0f, -44.0f ) );

		m_spriteTail = new JSprite( m_sceneManagerRef );
		m_spriteTail.Create( SPRITE_MANAGER, SPRITE_MANAGER_HIT );
		m_spriteTail.SetDrawLayer( 309 );
		m_spriteTail.SetSize( 128.0f, 128.0f );
		m_spriteTail.SetUVSize( 128, 128 );
		m_spriteTail.SetUVPos( 880, 1328 );
		m_spriteTail.AddCollideCircle( new Vector2( 0.0f, 8.0f ), 55.0f );
		m_spriteTail.AddCollideCircle( new Vector2( 0.0f, -17.0f ), 40.0f );

		m_spriteTusks[0] = new JSprite( m_sceneManagerRef );
		m_spriteTusks[0].Create( SPRITE_MANAGER, SPRITE_MANAGER_HIT );
		m_spriteTusks[0].SetDrawLayer( 312 );
		m_spriteTusks[0].SetSize( 32.0f, 48.0f );
		m_spriteTusks[0].SetUVSize( 32, 48 );
		m_spriteTusks[0].SetUVPos( 320, 1328 );
		m_spriteTusks[0].SetPosOffset( 0.0f, -12.0f );

		m_spriteTusks[1] = new JSprite( m_sceneManagerRef );
		m_spriteTusks[1].Create( SPRITE_MANAGER, SPRITE_MANAGER_HIT );
		m_spriteTusks[1].SetDrawLayer( 311 );
		m_spriteTusks[1].SetSize( 32.0f, 48.0f );
		m_spriteTusks[1].SetUVSize( 32, 48 );
		m_spriteTusks[1].SetUVPos( 352, 1328 );
		m_spriteTusks[1].SetPosOffset( 0.0f, -12.0f );

		m_spriteAntennas[0] = new JSprite( m_sceneManagerRef );
		m_spriteAntennas[0].Create( SPRITE_MANAGER, SPRITE_MANAGER_HIT );
		m_spriteAntennas[0].SetDrawLayer( 321 );
		m_spriteAntennas[0].SetSize( 160.0f, 80.0f );
		m_spriteAntennas[0].SetUVSize( 160, 80 );
		m_spriteAntennas[0].SetUVPos( 880, 1888 );
		m_spriteAntennas[0].SetPosOffset( -68.0f, 30.0f );
		// Laser emitter near the left antenna tip. The right antenna below uses the x-mirrored
		// point.
		m_refPointLaser[0] = m_spriteAntennas[0].AddRefPoint( new Vector2( -54.0f, 22.0f ) );

		m_spriteAntennas[1] = new JSprite( m_sceneManagerRef );
		m_spriteAntennas[1].Create( SPRITE_MANAGER, SPRITE_MANAGER_HIT );
		m_spriteAntennas[1].SetDrawLayer( 320 );
		m_spriteAntennas[1].SetSize( 160.0f, 80.0f );
		m_spriteAntennas[1].SetUVSize( 160, 80 );
		m_spriteAntennas[1].SetUVPos( 880, 1968 );
		m_spriteAntennas[1].SetPosOffset( 68.0f, 30.0f );
		m_refPointLaser[1] = m_spriteAntennas[1].AddRefPoint( new Vector2( 54.0f, 22.0f ) );

		m_spriteCoronas[0] = new JSprite( m_sceneManagerRef );
		// The coronas use a particle sprite manager with no hit manager and no draw layer call.
		// Transform makes them follow the antennas.
		m_spriteCoronas[0].Create( "SpriteManager_ParticleFront" );
		m_spriteCoronas[0].SetSize( 192.0f, 112.0f );
		m_spriteCoronas[0].SetUVSize( 192, 112 );
		m_spriteCoronas[0].SetUVPos( 760, 320 );
		m_spriteCoronas[0].SetPosOffset( -68.0f, 30.0f );
		m_spriteCoronas[0].SetColor( 0.1f, REFPOINT_ALPHA, 0.8f );

		m_spriteCoronas[1] = new JSprite( m_sceneManagerRef );
		m_spriteCoronas[1].Create( "SpriteManager_ParticleFront" );
		m_spriteCoronas[1].SetSize( 192.0f, 112.0f );
		m_spriteCoronas[1].SetUVSize( 192, 112 );
		m_spriteCoronas[1].SetUVPos( 760, 432 );
		m_spriteCoronas[1].SetPosOffset( 68.0f, 30.0f );
		m_spriteCoronas[1].SetColor( 0.1f, REFPOINT_ALPHA, 0.8f );

		m_spriteLegsA[0] = new JSprite( m_sceneManagerRef );
		m_spriteLegsA[0].Create( SPRITE_MANAGER, SPRITE_MANAGER_HIT );
		m_spriteLegsA[0].SetDrawLayer( 319 );
		m_spriteLegsA[0].SetSize( 144.0f, 80.0f );
		m_spriteLegsA[0].SetUVSize( 144, 80 );
		m_spriteLegsA[0].SetUVPos( 880, 1456 );
		m_spriteLegsA[0].SetPosOffset( -58.0f, 6.0f );
		m_spriteLegsA[0].AddCollideCircle( new Vector2( 30.0f, 16.0f ), 15.0f );
		// Each right-hand leg and wing shape mirrors its left-hand twin by negating the x offset
		// and, for boxes, the angle.
		m_spriteLegsA[0].AddCollideBox( new Vector2( 0.0f, 0.0f ), new Vector2( 12.0f, 60.0f ), -37.5f );
		m_spriteLegsA[0].AddCollideBox( new Vector2( -38.0f, -25.0f ), new Vector2( 9.0f, 40.0f ), -80.0f );

		m_spriteLegsA[1] = new JSprite( m_sceneManagerRef );
		m_spriteLegsA[1].Create( SPRITE_MANAGER, SPRITE_MANAGER_HIT );
		m_spriteLegsA[1].SetDrawLayer( 318 );
		m_spriteLegsA[1].SetSize( 144.0f, 80.0f );
		m_spriteLegsA[1].SetUVSize( 144, 80 );
		m_spriteLegsA[1].SetUVPos( 880, 1536 );
		m_spriteLegsA[1].SetPosOffset( 58.0f, 6.0f );
		m_spriteLegsA[1].AddCollideCircle( new Vector2( -30.0f, 16.0f ), 15.0f );
		m_spriteLegsA[1].AddCollideBox( new Vector2( 0.0f, 0.0f ), new Vector2( 12.0f, 60.0f ), 37.5f );
		m_spriteLegsA[1].AddCollideBox( new Vector2( 38.0f, -25.0f ), new Vector2( 9.0f, 40.0f ), 80.0f );

		m_spriteLegsB[0] = new JSprite( m_sceneManagerRef );
		m_spriteLegsB[0].Create( SPRITE_MANAGER, SPRITE_MANAGER_HIT );
		m_spriteLegsB[0].SetDrawLayer( 317 );
		m_spriteLegsB[0].SetSize( 80.0f, 128.0f );
		m_spriteLegsB[0].SetUVSize( 80, 128 );
		m_spriteLegsB[0].SetUVPos( 880, 1616 );
		m_spriteLegsB[0].SetPosOffset( -24.0f, -48.0f );
		m_spriteLegsB[0].AddCollideCircle( new Vector2( -1.0f, 40.0f ), 15.0f );
		m_spriteLegsB[0].AddCollideBox( new Vector2( -22.0f, 10.0f ), new Vector2( 12.0f, 60.0f ), -8.0f );
		m_spriteLegsB[0].AddCollideBox( new Vector2( -25.0f, -34.0f ), new Vector2( 9.0f, 40.0f ), 6.0f );

		m_spriteLegsB[1] = new JSprite( m_sceneManagerRef );
		m_spriteLegsB[1].Create( SPRITE_MANAGER, SPRITE_MANAGER_HIT );
		m_spriteLegsB[1].SetDrawLayer( 316 );
		m_spriteLegsB[1].SetSize( 80.0f, 128.0f );
		m_spriteLegsB[1].SetUVSize( 80, 128 );
		m_spriteLegsB[1].SetUVPos( 960, 1616 );
		m_spriteLegsB[1].SetPosOffset( 24.0f, -48.0f );
		m_spriteLegsB[1].AddCollideCircle( new Vector2( 1.0f, 40.0f ), 14.0f );
		m_spriteLegsB[1].AddCollideBox( new Vector2( 22.0f, 10.0f ), new Vector2( 11.0f, 54.0f ), 8.0f );
		m_spriteLegsB[1].AddCollideBox( new Vector2( 25.0f, -34.0f ), new Vector2( 8.0f, 36.0f ), -6.0f );

		m_spriteLegsC[0] = new JSprite( m_sceneManagerRef );
		m_spriteLegsC[0].Create( SPRITE_MANAGER, SPRITE_MANAGER_HIT );
		m_spriteLegsC[0].SetDrawLayer( 315 );
		m_spriteLegsC[0].SetSize( 48.0f, 144.0f );
		m_spriteLegsC[0].SetUVSize( 48, 144 );
		m_spriteLegsC[0].SetUVPos( 384, 1664 );
		m_spriteLegsC[0].SetPosOffset( -11.0f, -55.0f );
		m_spriteLegsC[0].AddCollideCircle( new Vector2( -3.0f, 36.0f ), 12.0f );
		m_spriteLegsC[0].AddCollideBox( new Vector2( -13.0f, -1.0f ), new Vector2( 10.0f, 49.0f ), -0.5f );
		m_spriteLegsC[0].AddCollideBox( new Vector2( -10.0f, -40.0f ), new Vector2( 7.0f, 33.0f ), 16.0f );

		m_spriteLegsC[1] = new JSprite( m_sceneManagerRef );
		m_spriteLegsC[1].Create( SPRITE_MANAGER, SPRITE_MANAGER_HIT );
		m_spriteLegsC[1].SetDrawLayer( 314 );
		m_spriteLegsC[1].SetSize( 48.0f, 144.0f );
		m_spriteLegsC[1].SetUVSize( 48, 144 );
		m_spriteLegsC[1].SetUVPos( 384, 1808 );
		m_spriteLegsC[1].SetPosOffset( 11.0f, -55.0f );
		m_spriteLegsC[1].AddCollideCircle( new Vector2( 3.0f, 36.0f ), 12.0f );
		m_spriteLegsC[1].AddCollideBox( new Vector2( 13.0f, -1.0f ), new Vector2( 10.0f, 49.0f ), 0.5f );
		m_spriteLegsC[1].AddCollideBox( new Vector2( 10.0f, -40.0f ), new Vector2( 7.0f, 33.0f ), -16.0f );

		m_spriteWingsA[0] = new JSprite( m_sceneManagerRef );
		m_spriteWingsA[0].Create( SPRITE_MANAGER, SPRITE_MANAGER_HIT );
		m_spriteWingsA[0].SetDrawLayer( 308 );
		m_spriteWingsA[0].SetSize( 288.0f, 160.0f );
		m_spriteWingsA[0].SetUVSize( 288, 160 );
		m_spriteWingsA[0].SetUVPos( 1040, 1728 );
		m_spriteWingsA[0].SetPosOffset( -126.0f, 46.0f );
		m_spriteWingsA[0].AddCollideCircle( new Vector2( 52.0f, -32.0f ), 41.0f );
		m_spriteWingsA[0].AddCollideCircle( new Vector2( -13.0f, -18.0f ), 54.0f );
		m_spriteWingsA[0].AddCollideCircle( new Vector2( -62.0f, 14.0f ), 40.0f );
		m_spriteWingsA[0].AddCollideCircle( new Vector2( -106.0f, 46.0f ), 24.0f );

		m_spriteWingsA[1] = new JSprite( m_sceneManagerRef );
		m_spriteWingsA[1].Create( SPRITE_MANAGER, SPRITE_MANAGER_HIT );
		m_spriteWingsA[1].SetDrawLayer( 307 );
		m_spriteWingsA[1].SetSize( 288.0f, 160.0f );
		m_spriteWingsA[1].SetUVSize( 288, 160 );
		m_spriteWingsA[1].SetUVPos( 1040, 1888 );
		m_spriteWingsA[1].SetPosOffset( 126.0f, 46.0f );
		m_spriteWingsA[1].AddCollideCircle( new Vector2( -52.0f, -32.0f ), 41.0f );
		m_spriteWingsA[1].AddCollideCircle( new Vector2( 13.0f, -18.0f ), 54.0f );
		m_spriteWingsA[1].AddCollideCircle( new Vector2( 62.0f, 14.0f ), 40.0f );
		m_spriteWingsA[1].AddCollideCircle( new Vector2( 106.0f, 46.0f ), 24.0f );

		m_spriteWingsB[0] = new JSprite( m_sceneManagerRef );
		m_spriteWingsB[0].Create( SPRITE_MANAGER, SPRITE_MANAGER_HIT );
		m_spriteWingsB[0].SetDrawLayer( 306 );
		m_spriteWingsB[0].SetSize( 192.0f, 128.0f );
		m_spriteWingsB[0].SetUVSize( 192, 128 );
		m_spriteWingsB[0].SetUVPos( 1040, 1600 );
		m_spriteWingsB[0].SetPosOffset( -80.0f, -50.0f );
		m_spriteWingsB[0].AddCollideCircle( new Vector2( 40.0f, 16.0f ), 30.0f );
		m_spriteWingsB[0].AddCollideCircle( new Vector2( -1.0f, -16.0f ), 42.0f );
		m_spriteWingsB[0].AddCollideCircle( new Vector2( -39.0f, -32.0f ), 28.0f );
		m_spriteWingsB[0].AddCollideCircle( new Vector2( -69.0f, -44.0f ), 15.0f );

		m_spriteWingsB[1] = new JSprite( m_sceneManagerRef );
		m_spriteWingsB[1].Create( SPRITE_MANAGER, SPRITE_MANAGER_HIT );
		m_spriteWingsB[1].SetDrawLayer( 305 );
		m_spriteWingsB[1].SetSize( 192.0f, 128.0f );
		m_spriteWingsB[1].SetUVSize( 192, 128 );
		m_spriteWingsB[1].SetUVPos( 1040, 1472 );
		m_spriteWingsB[1].SetPosOffset( 80.0f, -50.0f );
		m_spriteWingsB[1].AddCollideCircle( new Vector2( -40.0f, 16.0f ), 30.0f );
		m_spriteWingsB[1].AddCollideCircle( new Vector2( 1.0f, -16.0f ), 42.0f );
		m_spriteWingsB[1].AddCollideCircle( new Vector2( 39.0f, -32.0f ), 28.0f );
		m_spriteWingsB[1].AddCollideCircle( new Vector2( 69.0f, -44.0f ), 15.0f );

		// The flash, charge and lightning effects are left out of Show, SetAlpha and
		// StartHitEffect. The laser states show, scale and hide them directly. Each lightning is
		// rotated 180 degrees and appended to the inherited m_bulletRefList.
		for( int i = 0; i < 2; ++i )
		{
			m_spriteFlash[i] = new XEffectLaserFlash( m_sceneManagerRef );
			m_spriteFlash[i].Create( "SpriteManager_ParticleFront" );
			m_spriteFlash[i].SetAlpha( 0.7f );
			m_spriteCharge[i] = new XEffectLaserCharge( m_sceneManagerRef );
			m_spriteCharge[i].Create( "SpriteManager_ParticleFront" );
			m_spriteCharge[i].SetScale( CHARGE_SCALE );
			m_spriteLightning[i] = new XBulletLightning( m_sceneManagerRef );
			m_spriteLightning[i].Create( "SpriteManager_ParticleFront", 7 );
			m_spriteLightning[i].SetRotation( 180.0f );
			m_spriteLightning[i].SetEffectSpeed( 1000.0f );
			m_bulletRefList.Add( m_spriteLightning[i] );
		}

		// Explosion areas cover the body centre, a spot 90 below it, and two wide areas at x ±140
		// that span the wings.
		AddExplosionArea( new Vector2( 0.0f, 0.0f ), 75.0f );
		AddExplosionArea( new Vector2( 0.0f, -90.0f ), 60.0f );
		AddExplosionArea( new Vector2( -140.0f, 0.0f ), 110.0f );
		AddExplosionArea( new Vector2( 140.0f, 0.0f ), 110.0f );

		// Tells the base class there are 9 attack states (ATTACKSTATE.MAX).
		m_numAttackStates = (int)ATTACKSTATE.MAX;

		m_iniLife = 220;
		m_life = m_iniLife;

		// The drop list comes from this five-entry table, and the base class builds it.
		GenerateDropStoneList( new int[] { 40, 30, 15, 5, 0 } );

		// The boss starts hidden. AttackBegin later places it and starts the cycle.
		SetState( (int)STATE.HIDDEN, true );
	}

	/// <summary>
	/// Destroys and nulls every sprite and effect that Create made, then calls base.Destroy last.
	/// m_fireFlashRef is only dropped, because ParticleManager created it.
	/// </summary>
	public override void Destroy()
	{
		m_spriteBody.Destroy();
		m_spriteBody = null;
		m_spriteFace.Destroy();
		m_spriteFace = null;
		m_spriteTail.Destroy();
		m_spriteTail = null;
		for( int i = 0; i < 2; ++i )
		{
			m_spriteTusks[i].Destroy();
			m_spriteTusks[i] = null;
			m_spriteAntennas[i].Destroy();
			m_spriteAntennas[i] = null;
			m_spriteCoronas[i].Destroy();
			m_spriteCoronas[i] = null;
			m_spriteLegsA[i].Destroy();
			m_spriteLegsA[i] = null;
			m_spriteLegsB[i].Destroy();
			m_spriteLegsB[i] = null;
			m_spriteLegsC[i].Destroy();
			m_spriteLegsC[i] = null;
			m_spriteWingsA[i].Destroy();
			m_spriteWingsA[i] = null;
			m_spriteWingsB[i].Destroy();
			m_spriteWingsB[i] = null;
			m_spriteFlash[i].Destroy();
			m_spriteFlash[i] = null;
			m_spriteCharge[i].Destroy();
			m_spriteCharge[i] = null;
			m_spriteLightning[i].Destroy();
			m_spriteLightning[i] = null;
		}
		m_fireFlashRef = null;
		base.Destroy();
	}

	/// <summary>
	/// Order per frame: child sprites update first, then the animated offsets and rotations are
	/// written, then base.Update runs. So the wing-cycle flag and rotations set here are already
	/// current when base.Update runs.
	/// </summary>
	public override void Update( float deltaTime )
	{
		m_spriteBody.Update( deltaTime );
		m_spriteFace.Update( deltaTime );
		m_spriteTail.Update( deltaTime );
		for( int i = 0; i < 2; ++i )
		{
			m_spriteTusks[i].Update( deltaTime );
			m_spriteAntennas[i].Update( deltaTime );
			m_spriteCoronas[i].Update( deltaTime );
			m_spriteLegsA[i].Update( deltaTime );
			m_spriteLegsB[i].Update( deltaTime );
			m_spriteLegsC[i].Update( deltaTime );
			m_spriteWingsA[i].Update( deltaTime );
			m_spriteWingsB[i].Update( deltaTime );
			m_spriteFlash[i].Update( deltaTime );
			m_spriteCharge[i].Update( deltaTime );
			m_spriteLightning[i].Update( deltaTime );
		}

		// body
		float tBody = Mathf.Sin( ( m_sceneManagerRef.SceneTime / BODYMOVE_DURATION ) * Mathf.PI * 2.0f );
		// Body bob from absolute scene time: a sine with a 1.6 s period and an amplitude of 3. The
		// face and tail move in opposite directions. Example: at SceneTime 0.4, sin(π/2) = 1, so
		// the face offset is +3 and the tail offset is -3.
		float posFace = tBody * 3.0f;
		m_spriteFace.SetPosOffsetY( posFace );
		m_spriteTail.SetPosOffsetY( -posFace );

		// legs
		float tLeg = Mathf.Sin( ( m_sceneManagerRef.SceneTime / LEGMOVE_DURATION ) * Mathf.PI * 2.0f );
		// Legs swing ±12 degrees with a 0.8 s period. Segment B gets -0.75 of the swing and C gets
		// 0.5. Negating rotLeg after index 0 mirrors the right side. Example: at rotLeg 12, the
		// left side is A 12, B -9, C 6 and the right side is A -12, B 9, C -6.
		float rotLeg = tLeg * 12.0f;
		for( int i = 0; i < 2; ++i )
		{
			m_spriteLegsA[i].SetRotation( rotLeg );
			m_spriteLegsB[i].SetRotation( -rotLeg * 0.75f );
			m_spriteLegsC[i].SetRotation( rotLeg * 0.5f );
			rotLeg *= -1.0f;
		}

		// tusk
		float curRotTusk = m_spriteTusks[1].Rot;
		// The right tusk's current rotation is the source value, and the left tusk gets its
		// negation. The target is 45 during RISE and 0 otherwise.
		float rotTusk = JTools.TranslateSmoothRot( curRotTusk, m_tuskTargetRot, 6.0f, 0.01f, deltaTime );
		m_spriteTusks[0].SetRotation( -rotTusk );
		m_spriteTusks[1].SetRotation( rotTusk );

		// antenna
		if( m_attackState != (int)ATTACKSTATE.LASER_FAKE &&
			m_attackState != (int)ATTACKSTATE.LASER_START &&
			m_attackState != (int)ATTACKSTATE.LASER_MOVE &&
			m_attackState != (int)ATTACKSTATE.LASER_END )
		{
			// Idle antenna wiggle of ±7 degrees with a 0.4 s period. It is written only outside
			// the laser states, so the targets those states set (30 while charging, -65 while
			// firing, 0 when ending) hold until the laser ends.
			float tAntenna = Mathf.Sin( (m_sceneManagerRef.SceneTime / ANTENNAMOVE_DURATION) * Mathf.PI * 2.0f );
			m_antennaTargetRot = tAntenna * 7.0f;
		}
		float curRotAntenna = m_spriteAntennas[1].Rot;
		// Eased from the right antenna's current rotation, as with the tusks. The left antenna
		// gets the mirrored angle.
		float rotAntenna = JTools.TranslateSmoothRot( curRotAntenna, m_antennaTargetRot, 8.0f, 0.01f, deltaTime );
		m_spriteAntennas[0].SetRotation( -rotAntenna );
		m_spriteAntennas[1].SetRotation( rotAntenna );

		// wing
		if( m_state == (int)STATE.ATTACK &&
			m_attackState != (int)ATTACKSTATE.WAIT_HIDDEN &&
			m_attackState != (int)ATTACKSTATE.JUMP &&
			m_attackState != (int)ATTACKSTATE.DASH )
		{
			// The flap runs only in ATTACK and outside WAIT_HIDDEN, JUMP and DASH, which set wing
			// angles themselves. m_wingMoveDuration is the divisor here. AttackBegin sets it to 0
			// and WAIT_ACCEL sets it to 1.6, and the excluded states are the ones that run between
			// those two points.
			m_wingRotTime += deltaTime;
			m_bWingCycleEvent = false;
			// Subtracting the period instead of zeroing the clock keeps the leftover time, so the
			// flap phase does not drift. The flag is true for this one frame only.
			if( m_wingRotTime >= m_wingMoveDuration )
			{
				m_wingRotTime -= m_wingMoveDuration;
				m_bWingCycleEvent = true;
			}
			// tWing = 0.5 - 0.5·cos(2π·time/period). At time 0 this gives 0, so the angle is -18.
			// At half a period it gives 1, so the angle is 36. Each flap goes low, up to high, and
			// back low.
			float tWing = Mathf.Cos( m_wingRotTime / m_wingMoveDuration * Mathf.PI * 2.0f ) * -1.0f;
			tWing = tWing * 0.5f + 0.5f;
			float angleWing = JTools.InterpolateLinear( WINGANGLE_MIN, WINGANGLE_MAX, tWing );
			m_spriteWingsA[0].SetRotation( -angleWing );
			m_spriteWingsA[1].SetRotation( angleWing );
			m_spriteWingsB[0].SetRotation( angleWing );
			m_spriteWingsB[1].SetRotation( -angleWing );
		}

		// Keeps the latest gun flash on the mouth while it is shown, and forgets it once it is no
		// longer shown.
		if( m_fireFlashRef != null )
		{
			if( !m_fireFlashRef.Shown )
			{
				m_fireFlashRef = null;
			}
			else
			{
				m_fireFlashRef.SetPos( m_spriteFace.GetRefPoint( m_refPointMouth ) );
				m_fireFlashRef.Transform();
			}
		}

		base.Update( deltaTime );
	}

	/// <summary>
	/// Toggles the base object and the body parts only. The laser effects keep whatever visibility
	/// the attack states gave them.
	/// </summary>
	public override void Show( bool bShow )
	{
		base.Show( bShow );
		m_spriteBody.Show( bShow );
		m_spriteFace.Show( bShow );
		m_spriteTail.Show( bShow );
		for( int i = 0; i < 2; ++i )
		{
			m_spriteTusks[i].Show( bShow );
			m_spriteAntennas[i].Show( bShow );
			m_spriteCoronas[i].Show( bShow );
			m_spriteLegsA[i].Show( bShow );
			m_spriteLegsB[i].Show( bShow );
			m_spriteLegsC[i].Show( bShow );
			m_spriteWingsA[i].Show( bShow );
			m_spriteWingsB[i].Show( bShow );
		}
	}

	/// <summary>
	/// base.Transform produces m_posFinal, and every part is placed from its parent's PosFinal:
	/// body, then face and tail, then tusks and antennas. Placing a child before its parent would
	/// make it read the parent's previous position.
	/// </summary>
	public override void Transform()
	{
		base.Transform();

		m_spriteBody.SetPos( m_posFinal );
		m_spriteBody.Transform();
		m_spriteFace.SetPos( m_spriteBody.PosFinal + new Vector2( 0.0f, -10.0f ) );
		m_spriteFace.Transform();
		m_spriteTail.SetPos( m_spriteBody.PosFinal + new Vector2( 0.0f, -94.0f ) );
		m_spriteTail.Transform();

		m_spriteTusks[0].SetPos( m_spriteFace.PosFinal + new Vector2( -8.0f, -34.0f ) );
		m_spriteTusks[0].Transform();
		m_spriteTusks[1].SetPos( m_spriteFace.PosFinal + new Vector2( 8.0f, -34.0f ) );
		m_spriteTusks[1].Transform();
		m_spriteAntennas[0].SetPos( m_spriteFace.PosFinal + new Vector2( -11.0f, 30.0f ) );
		m_spriteAntennas[0].Transform();
		m_spriteAntennas[1].SetPos( m_spriteFace.PosFinal + new Vector2( 11.0f, 30.0f ) );
		m_spriteAntennas[1].Transform();

		// The coronas copy the antenna's Pos and Rot, which Update has just written, so the glow
		// turns with the antenna.
		m_spriteCoronas[0].SetPos( m_spriteAntennas[0].Pos );
		m_spriteCoronas[0].SetRotation( m_spriteAntennas[0].Rot );
		m_spriteCoronas[0].Transform();
		m_spriteCoronas[1].SetPos( m_spriteAntennas[1].Pos );
		m_spriteCoronas[1].SetRotation( m_spriteAntennas[1].Rot );
		m_spriteCoronas[1].Transform();
		
		m_spriteLegsA[0].SetPos( m_spriteBody.PosFinal + new Vector2( -64.0f, -21.0f ) );
		m_spriteLegsA[0].Transform();
		m_spriteLegsA[1].SetPos( m_spriteBody.PosFinal + new Vector2( 64.0f, -21.0f ) );
		m_spriteLegsA[1].Transform();
		m_spriteLegsB[0].SetPos( m_spriteBody.PosFinal + new Vector2( -60.0f, -32.0f ) );
		m_spriteLegsB[0].Transform();
		m_spriteLegsB[1].SetPos( m_spriteBody.PosFinal + new Vector2( 60.0f, -32.0f ) );
		m_spriteLegsB[1].Transform();
		m_spriteLegsC[0].SetPos( m_spriteBody.PosFinal + new Vector2( -56.0f, -44.0f ) );
		m_spriteLegsC[0].Transform();
		m_spriteLegsC[1].SetPos( m_spriteBody.PosFinal + new Vector2( 56.0f, -44.0f ) );
		m_spriteLegsC[1].Transform();

		m_spriteWingsA[0].SetPos( m_spriteBody.PosFinal + new Vector2( -40.0f, 28.0f ) );
		m_spriteWingsA[0].Transform();
		m_spriteWingsA[1].SetPos( m_spriteBody.PosFinal + new Vector2( 40.0f, 28.0f ) );
		m_spriteWingsA[1].Transform();
		m_spriteWingsB[0].SetPos( m_spriteBody.PosFinal + new Vector2( -61.0f, 6.0f ) );
		m_spriteWingsB[0].Transform();
		m_spriteWingsB[1].SetPos( m_spriteBody.PosFinal + new Vector2( 61.0f, 6.0f ) );
		m_spriteWingsB[1].Transform();

		for( int i = 0; i < 2; ++i )
		{
			// The laser effects sit on the antenna tip reference point. That point is only current
			// after the antenna's Transform above, which is why this loop runs last.
			m_spriteFlash[i].SetPos( m_spriteAntennas[i].GetRefPoint( m_refPointLaser[i] ) );
			m_spriteFlash[i].Transform();
			m_spriteCharge[i].SetPos( m_spriteFlash[i].Pos );
			m_spriteCharge[i].Transform();
			m_spriteLightning[i].SetPos( m_spriteFlash[i].Pos );
			m_spriteLightning[i].Transform();
		}
	}
	
	/// <summary>
	/// Sets alpha on the body parts only. The laser effects manage their own alpha in the laser
	/// states.
	/// </summary>
	public override void SetAlpha( float alpha )
	{
		m_spriteBody.SetAlpha( alpha );
		m_spriteFace.SetAlpha( alpha );
		m_spriteTail.SetAlpha( alpha );
		for( int i = 0; i < 2; ++i )
		{
			m_spriteTusks[i].SetAlpha( alpha );
			m_spriteAntennas[i].SetAlpha( alpha );
			m_spriteCoronas[i].SetAlpha( alpha );
			m_spriteLegsA[i].SetAlpha( alpha );
			m_spriteLegsB[i].SetAlpha( alpha );
			m_spriteLegsC[i].SetAlpha( alpha );
			m_spriteWingsA[i].SetAlpha( alpha );
			m_spriteWingsB[i].SetAlpha( alpha );
		}
	}

	/// <summary>
	/// Returns on the first part hit, in this order: tail, back wings, front wings, lower legs to
	/// upper legs, and the body last. A shot that overlaps both a wing or leg and the body is
	/// therefore recorded as the wing or leg. A miss clears the record so ProcessHit never sees a
	/// part from an earlier check.
	/// </summary>
	public override bool CheckCollision( JScreenObj screenObj )
	{
		if( m_state == (int)STATE.HIDDEN ||
			m_state == (int)STATE.DEATH )
		{
			return false;
		}

		if( m_spriteTail.CheckCollision( screenObj ) )
		{
			m_lastCollidedChildObj = m_spriteTail;
			return true;
		}
		for( int i = 0; i < 2; ++i )
		{
			if( m_spriteWingsB[i].CheckCollision( screenObj ) )
			{
				m_lastCollidedChildObj = m_spriteWingsB[i];
				return true;
			}
		}
		for( int i = 0; i < 2; ++i )
		{
			if( m_spriteWingsA[i].CheckCollision( screenObj ) )
			{
				m_lastCollidedChildObj = m_spriteWingsA[i];
				return true;
			}
		}
		for( int i = 0; i < 2; ++i )
		{
			if( m_spriteLegsC[i].CheckCollision( screenObj ) )
			{
				m_lastCollidedChildObj = m_spriteLegsC[i];
				return true;
			}
		}
		for( int i = 0; i < 2; ++i )
		{
			if( m_spriteLegsB[i].CheckCollision( screenObj ) )
			{
				m_lastCollidedChildObj = m_spriteLegsB[i];
				return true;
			}
		}
		for( int i = 0; i < 2; ++i )
		{
			if( m_spriteLegsA[i].CheckCollision( screenObj ) )
			{
				m_lastCollidedChildObj = m_spriteLegsA[i];
				return true;
			}
		}
		if( m_spriteBody.CheckCollision( screenObj ) )
		{
			m_lastCollidedChildObj = m_spriteBody;
			return true;
		}

		m_lastCollidedChildObj = null;
		return false;
	}
	
	/// <summary>
	/// If the recorded part is a wing or leg, the hit plays the no-damage sound and returns true
	/// without calling base.ProcessHit. So only a tail hit, a body hit, or no recorded part reaches
	/// the base handling.
	/// </summary>
	public override bool ProcessHit( XBoomerang boomerang )
	{
		for( int i = 0; i < 2; ++i )
		{
			if( m_lastCollidedChildObj == m_spriteWingsA[i] ||
				m_lastCollidedChildObj == m_spriteWingsB[i] ||

				m_lastCollidedChildObj == m_spriteLegsA[i] ||
				m_lastCollidedChildObj == m_spriteLegsB[i] ||
				m_lastCollidedChildObj == m_spriteLegsC[i] )
			{
				m_sceneManagerRef.AudioManager.PlaySound( ((XGameManager)m_sceneManagerRef).AudioEnemyNoDamage, true, 0.0f );
				return true;
			}
		}

		return base.ProcessHit( boomerang );
	}
	
	/// <summary>
	/// Flashes every body part except the coronas and the laser effects.
	/// </summary>
	public override void StartHitEffect( float effectDuration )
	{
		m_spriteBody.StartHitEffect( effectDuration );
		m_spriteFace.StartHitEffect( effectDuration );
		m_spriteTail.StartHitEffect( effectDuration );
		for( int i = 0; i < 2; ++i )
		{
			m_spriteTusks[i].StartHitEffect( effectDuration );
			m_spriteAntennas[i].StartHitEffect( effectDuration );
			m_spriteLegsA[i].StartHitEffect( effectDuration );
			m_spriteLegsB[i].StartHitEffect( effectDuration );
			m_spriteLegsC[i].StartHitEffect( effectDuration );
			m_spriteWingsA[i].StartHitEffect( effectDuration );
			m_spriteWingsB[i].StartHitEffect( effectDuration );
		}
	}
	
	/// <summary>
	/// Adds an explosion at scale 9 (3 × 3) and a flash at scale 6 (2 × 3) at the boss centre on
	/// top of the base death handling.
	/// </summary>
	protected override void DeathBegin()
	{
		base.DeathBegin();
		
		((XGameManager)m_sceneManagerRef).ParticleManager.CreateExplosion( m_posFinal, 3.0f * 3.0f, true );
		((XGameManager)m_sceneManagerRef).ParticleManager.CreateExpFlash( m_posFinal, 2.0f * 3.0f );
	}
	
	protected override void DeathEnd()
	{
		base.DeathEnd();
	}
	
	/// <summary>
	/// Eases the wings toward 0 degrees at rate 12, with the same mirrored signs as the flap,
	/// before the base death update runs.
	/// </summary>
	protected override void DeathUpdate( float deltaTime )
	{
		float wingAngleCur = m_spriteWingsA[1].Rot;
		float wingAngleTarget = 0.0f;
		float wingAngleNew = JTools.TranslateSmoothRot( wingAngleCur, wingAngleTarget, 12.0f, 0.01f, deltaTime );
		m_spriteWingsA[0].SetRotation( -wingAngleNew );
		m_spriteWingsA[1].SetRotation( wingAngleNew );
		m_spriteWingsB[0].SetRotation( wingAngleNew );
		m_spriteWingsB[1].SetRotation( -wingAngleNew );

		base.DeathUpdate( deltaTime );
	}

	/// <summary>
	/// Resets the flap clock and the laser sweep speed on every attack start, so speed gained in an
	/// earlier attack is lost. The period stays 0 until WAIT_ACCEL sets it.
	/// </summary>
	protected override void AttackBegin()
	{
		m_wingRotTime = 0.0f;
		m_wingMoveDuration = 0.0f;
		m_moveSpeed = MOVE_SPEED_MIN;

		SetAttackState( (int)ATTACKSTATE.WAIT_HIDDEN );
	}

	/// <summary>
	/// Stops both laser sounds and hides every laser effect in case the attack ends mid-laser. It
	/// then sets NONE, which no handler matches.
	/// </summary>
	protected override void AttackEnd()
	{
		m_sceneManagerRef.AudioManager.StopSound( ((XGameManager)m_sceneManagerRef).AudioLaserCharge );
		m_sceneManagerRef.AudioManager.StopSound( ((XGameManager)m_sceneManagerRef).AudioLaserLoop );
		for( int i = 0; i < 2; ++i )
		{
			m_spriteFlash[i].Show( false );
			m_spriteCharge[i].Show( false );
			m_spriteLightning[i].Show( false );
		}

		SetAttackState( (int)ATTACKSTATE.NONE );
	}

	/// <summary>
	/// Routes the hook to the handler for the current state. NONE and MAX match no branch, so
	/// nothing runs for them. The Exit and Update dispatchers below follow the same pattern.
	/// </summary>
	protected override void AttackStateEnter()
	{
		if( m_attackState == (int)ATTACKSTATE.WAIT_HIDDEN )
		{
			AttackStateEnter_WaitHidden();
		}
		else if( m_attackState == (int)ATTACKSTATE.JUMP )
		{
			AttackStateEnter_Jump();
		}
		else if( m_attackState == (int)ATTACKSTATE.DASH )
		{
			AttackStateEnter_Dash();
		}
		else if( m_attackState == (int)ATTACKSTATE.WAIT_ACCEL )
		{
			AttackStateEnter_WaitAccel();
		}
		else if( m_attackState == (int)ATTACKSTATE.RISE )
		{
			AttackStateEnter_Rise();
		}
		else if( m_attackState == (int)ATTACKSTATE.LASER_FAKE )
		{
			AttackStateEnter_LaserFake();
		}
		else if( m_attackState == (int)ATTACKSTATE.LASER_START )
		{
			AttackStateEnter_LaserStart();
		}
		else if( m_attackState == (int)ATTACKSTATE.LASER_MOVE )
		{
			AttackStateEnter_LaserMove();
		}
		else if( m_attackState == (int)ATTACKSTATE.LASER_END )
		{
			AttackStateEnter_LaserEnd();
		}
	}

	protected override void AttackStateExit()
	{
		if( m_attackState == (int)ATTACKSTATE.WAIT_HIDDEN )
		{
			AttackStateExit_WaitHidden();
		}
		else if( m_attackState == (int)ATTACKSTATE.JUMP )
		{
			AttackStateExit_Jump();
		}
		else if( m_attackState == (int)ATTACKSTATE.DASH )
		{
			AttackStateExit_Dash();
		}
		else if( m_attackState == (int)ATTACKSTATE.WAIT_ACCEL )
		{
			AttackStateExit_WaitAccel();
		}
		else if( m_attackState == (int)ATTACKSTATE.RISE )
		{
			AttackStateExit_Rise();
		}
		else if( m_attackState == (int)ATTACKSTATE.LASER_FAKE )
		{
			AttackStateExit_LaserFake();
		}
		else if( m_attackState == (int)ATTACKSTATE.LASER_START )
		{
			AttackStateExit_LaserStart();
		}
		else if( m_attackState == (int)ATTACKSTATE.LASER_MOVE )
		{
			AttackStateExit_LaserMove();
		}
		else if( m_attackState == (int)ATTACKSTATE.LASER_END )
		{
			AttackStateExit_LaserEnd();
		}
	}

	protected override void AttackStateUpdate( float deltaTime )
	{
		if( m_attackState == (int)ATTACKSTATE.WAIT_HIDDEN )
		{
			AttackStateUpdate_WaitHidden( deltaTime );
		}
		else if( m_attackState == (int)ATTACKSTATE.JUMP )
		{
			AttackStateUpdate_Jump( deltaTime );
		}
		else if( m_attackState == (int)ATTACKSTATE.DASH )
		{
			AttackStateUpdate_Dash( deltaTime );
		}
		else if( m_attackState == (int)ATTACKSTATE.WAIT_ACCEL )
		{
			AttackStateUpdate_WaitAccel( deltaTime );
		}
		else if( m_attackState == (int)ATTACKSTATE.RISE )
		{
			AttackStateUpdate_Rise( deltaTime );
		}
		else if( m_attackState == (int)ATTACKSTATE.LASER_FAKE )
		{
			AttackStateUpdate_LaserFake( deltaTime );
		}
		else if( m_attackState == (int)ATTACKSTATE.LASER_START )
		{
			AttackStateUpdate_LaserStart( deltaTime );
		}
		else if( m_attackState == (int)ATTACKSTATE.LASER_MOVE )
		{
			AttackStateUpdate_LaserMove( deltaTime );
		}
		else if( m_attackState == (int)ATTACKSTATE.LASER_END )
		{
			AttackStateUpdate_LaserEnd( deltaTime );
		}
	}

	void AttackStateEnter_WaitHidden()
	{
		// Places the boss at x 0 and y ScreenLimitTop + 160, with the wings held at ±36.
		float newY = ((XGameManager)m_sceneManagerRef).ScreenLimitTop + 160.0f;
		SetPos( 0.0f, newY );

		m_spriteWingsA[0].SetRotation( -36.0f );
		m_spriteWingsA[1].SetRotation( 36.0f );
		m_spriteWingsB[0].SetRotation( 36.0f );
		m_spriteWingsB[1].SetRotation( -36.0f );
	}

	void AttackStateExit_WaitHidden()
	{
	}

	/// <summary>
	/// After 0.5 s the cycle enters DASH. This is the only path into the loop, and JUMP is reached
	/// only after a laser or a fake.
	/// </summary>
	void AttackStateUpdate_WaitHidden( float deltaTime )
	{
		if( m_attackStateTime >= WAITHIDDEN_DURATION )
		{
			SetAttackState( (int)ATTACKSTATE.DASH );
		}
	}

	void AttackStateEnter_Jump()
	{
		// The jump ends 140 units higher in y than its start, with x unchanged.
		m_moveStartPos = m_pos;
		m_moveEndPos = m_moveStartPos;
		m_moveEndPos.y += 140.0f;
	}

	void AttackStateExit_Jump()
	{
	}

	void AttackStateUpdate_Jump( float deltaTime )
	{
		// t can pass 1 on the final frame, and the hand-off to DASH happens at t >= 1. Meanwhile
		// the wings are eased toward 36 at rate 12 from the front-right wing's current angle.
		float t = m_attackStateTime / JUMP_DURATION;
		Vector2 newPos = JTools.InterpolateSinV2( m_moveStartPos, m_moveEndPos, t );
		SetPos( newPos );

		float wingAngleCur = m_spriteWingsA[1].Rot;
		float wingAngleTarget = WINGANGLE_MAX;
		float wingAngleNew = JTools.TranslateSmoothRot( wingAngleCur, wingAngleTarget, 12.0f, 0.01f, deltaTime );
		m_spriteWingsA[0].SetRotation( -wingAngleNew );
		m_spriteWingsA[1].SetRotation( wingAngleNew );
		m_spriteWingsB[0].SetRotation( wingAngleNew );
		m_spriteWingsB[1].SetRotation( -wingAngleNew );

		if( t >= 1.0f )
		{
			SetAttackState( (int)ATTACKSTATE.DASH );
		}
	}

	void AttackStateEnter_Dash()
	{
		// Plays the swoosh and keeps x, targeting y = -280 from wherever JUMP or WAIT_HIDDEN left
		// the boss.
		m_sceneManagerRef.AudioManager.PlaySound( ((XGameManager)m_sceneManagerRef).AudioSwooshBig, true, 0.0f );
		m_moveStartPos = m_pos;
		m_moveEndPos = m_moveStartPos;
		m_moveEndPos.y = -280.0f;
	}

	void AttackStateExit_Dash()
	{
	}

	void AttackStateUpdate_Dash( float deltaTime )
	{
		// Over 1 s the position follows a power-3 curve and the wings move from 36 to -18 on a
		// power-2 curve, using the same sign pattern as the flap. At t >= 1 the state becomes
		// WAIT_ACCEL.
		float t = m_attackStateTime / DASH_DURATION;
		Vector2 newPos = JTools.InterpolatePowerInvV2( m_moveStartPos, m_moveEndPos, 3, t );
		SetPos( newPos );

		float angle = JTools.InterpolatePowerInv( WINGANGLE_MAX, WINGANGLE_MIN, 2, t );
		m_spriteWingsA[0].SetRotation( -angle );
		m_spriteWingsA[1].SetRotation( angle );
		m_spriteWingsB[0].SetRotation( angle );
		m_spriteWingsB[1].SetRotation( -angle );

		if( t >= 1.0f )
		{
			SetAttackState( (int)ATTACKSTATE.WAIT_ACCEL );
		}
	}

	void AttackStateEnter_WaitAccel()
	{
		// Sets the pitch before playing the wing sound so the first flap plays at 0.5. It then
		// restarts the flap clock with the slowest 1.6 s period.
		m_wingAudioPitch = WING_PITCH_MIN;
		m_sceneManagerRef.AudioManager.SetSoundPitch( ((XGameManager)m_sceneManagerRef).AudioWing, m_wingAudioPitch );
		m_sceneManagerRef.AudioManager.PlaySound( ((XGameManager)m_sceneManagerRef).AudioWing, true, 0.0f );

		m_wingRotTime = 0.0f;
		m_wingMoveDuration = WINGMOVE_DURATION_MAX;
	}

	void AttackStateExit_WaitAccel()
	{
		// Sets the wing sound pitch back to 1 so later plays of the sound are not left at the
		// raised pitch.
		m_sceneManagerRef.AudioManager.SetSoundPitch( ((XGameManager)m_sceneManagerRef).AudioWing, 1.0f );
	}

	void AttackStateUpdate_WaitAccel( float deltaTime )
	{
		// On each completed flap, the pitch rises 0.15 and the period shrinks by 0.65. Trace: the
		// periods go 1.6, 1.04, 0.676, 0.439, 0.286, then 0.186, which is clamped to 0.2. That
		// takes five flaps, about 4.04 s, and the pitch ends at 1.25.
		if( m_bWingCycleEvent )
		{
			m_wingAudioPitch = JTools.MinF( m_wingAudioPitch + 0.15f, WING_PITCH_MAX );
			m_sceneManagerRef.AudioManager.SetSoundPitch( ((XGameManager)m_sceneManagerRef).AudioWing, m_wingAudioPitch );
			m_sceneManagerRef.AudioManager.PlaySound( ((XGameManager)m_sceneManagerRef).AudioWing, true, 0.0f );

			m_wingMoveDuration *= 0.65f;
			if( m_wingMoveDuration < WINGMOVE_DURATION_MIN )
			{
				m_wingMoveDuration = WINGMOVE_DURATION_MIN;
			}
		}

		// This check is reached in the same frame the period hits its 0.2 floor, so RISE begins
		// with the fastest flap.
		if( m_wingMoveDuration <= WINGMOVE_DURATION_MIN )
		{
			SetAttackState( (int)ATTACKSTATE.RISE );
		}
	}

	void AttackStateEnter_Rise()
	{
		// Rises from the current position to y = 220, keeping x. The first volley comes after one
		// full 0.8 s interval, and the tusks open to 45 degrees.
		m_moveStartPos = m_pos;
		m_moveEndPos = m_moveStartPos;
		m_moveEndPos.y = POSY_BASE;

		m_fireTimer = FIRE_INTERVAL;
		m_tuskTargetRot = 45.0f;
	}

	void AttackStateExit_Rise()
	{
		// Closes the tusks again. Update eases them back to 0.
		m_tuskTargetRot = 0.0f;
	}

	void AttackStateUpdate_Rise( float deltaTime )
	{
		// Linear climb over 3.5 s. With volleys due at 0.8, 1.6, 2.4 and 3.2 s, the next one would
		// be due at 4.0 s, so one rise fires four volleys.
		float t = m_attackStateTime / RISE_DURATION;
		Vector2 newPos = JTools.InterpolateLinearV2( m_moveStartPos, m_moveEndPos, t );
		SetPos( newPos );

		m_fireTimer -= deltaTime;
		if( m_fireTimer <= 0.0f )
		{
			m_sceneManagerRef.AudioManager.PlaySound( ((XGameManager)m_sceneManagerRef).AudioGunSmall, true, 0.0f );

			// Each volley fires four red oval bullets from the mouth at speed 160, plays the small
			// gun sound, and makes a flash that Update then holds at the mouth.
			Vector2 refPoint = m_spriteFace.GetRefPoint( m_refPointMouth );
			((XGameManager)m_sceneManagerRef).BulletManager.CreateSmallFront( XBulletSmall.TYPE.OVAL_RED, refPoint, 140.0f, BULLET_SPEED );
			((XGameManager)m_sceneManagerRef).BulletManager.CreateSmallFront( XBulletSmall.TYPE.OVAL_RED, refPoint, 167.0f, BULLET_SPEED );
			((XGameManager)m_sceneManagerRef).BulletManager.CreateSmallFront( XBulletSmall.TYPE.OVAL_RED, refPoint, 193.0f, BULLET_SPEED );
			((XGameManager)m_sceneManagerRef).BulletManager.CreateSmallFront( XBulletSmall.TYPE.OVAL_RED, refPoint, POSY_BASE, BULLET_SPEED );

			m_fireFlashRef = ((XGameManager)m_sceneManagerRef).ParticleManager.CreateGunShotFlash( refPoint, 2.0f * 1.4f );

			// Adding the interval instead of resetting the timer keeps a steady cadence when a
			// frame overshoots the due time.
			m_fireTimer += FIRE_INTERVAL;
		}

		if( t >= 1.0f )
		{
			// The flag set by the last LASER_MOVE script is cleared once used. The next real laser
			// run's script sets it again.
			if( m_bNextLaserFake )
			{
				m_bNextLaserFake = false;
				SetAttackState( (int)ATTACKSTATE.LASER_FAKE );
			}
			else
			{
				SetAttackState( (int)ATTACKSTATE.LASER_START );
			}
		}
	}

	void AttackStateEnter_LaserFake()
	{
		// Same charge start as LASER_START: the charge sound plays and both charge sprites are
		// shown at alpha 0, with the antennas aimed at 30. No laser ever fires from this state.
		m_sceneManagerRef.AudioManager.PlaySound( ((XGameManager)m_sceneManagerRef).AudioLaserCharge, true, 0.0f );
		for( int i = 0; i < 2; ++i )
		{
			m_spriteCharge[i].SetAlpha( 0.0f );
			m_spriteCharge[i].Show( true );
		}
		m_antennaTargetRot = 30.0f;
	}

	void AttackStateExit_LaserFake()
	{
		// Fades the charge sound over 0.25 s (JUMP_DURATION) and hides the charge glow before the
		// jump.
		m_sceneManagerRef.AudioManager.FadeOutSound( ((XGameManager)m_sceneManagerRef).AudioLaserCharge, JUMP_DURATION );
		for( int i = 0; i < 2; ++i )
		{
			m_spriteCharge[i].Show( false );
		}
	}

	void AttackStateUpdate_LaserFake( float deltaTime )
	{
		// For 3 s the charge alpha is eased toward 1 from charge 0's current alpha, and both
		// sprites are set to it. Then the state becomes JUMP.
		float t = m_attackStateTime / FAKECHARGE_DURATION;

		float newAlpha = JTools.TranslateSmooth( m_spriteCharge[0].GetAlpha(), 1.0f, 6.0f, 0.01f, deltaTime );
		for( int i = 0; i < 2; ++i )
		{
			m_spriteCharge[i].SetAlpha( newAlpha );
		}

		if( t >= 1.0f )
		{
			SetAttackState( (int)ATTACKSTATE.JUMP );
		}
	}

	void AttackStateEnter_LaserStart()
	{
		// Starts charging and resets the sub-phase. m_subStateTime gives each phase its own clock,
		// because m_attackStateTime runs on across both.
		m_sceneManagerRef.AudioManager.PlaySound( ((XGameManager)m_sceneManagerRef).AudioLaserCharge, true, 0.0f );
		for( int i = 0; i < 2; ++i )
		{
			m_spriteCharge[i].SetAlpha( 0.0f );
			m_spriteCharge[i].Show( true );
		}

		m_antennaTargetRot = 30.0f;
		m_subState = 0;
		m_subStateTime = 0.0f;
	}

	void AttackStateExit_LaserStart()
	{
	}

	void AttackStateUpdate_LaserStart( float deltaTime )
	{
		// Phase 0 charges for 2.5 s. Phase 1 spends 0.5 s growing the beams out of the charge.
		m_subStateTime += deltaTime;

		if( m_subState == 0 )
		{
			float t = m_subStateTime / LASERCHARGE_DURATION;

			float newAlpha = JTools.TranslateSmooth( m_spriteCharge[0].GetAlpha(), 1.0f, 6.0f, 0.01f, deltaTime );
			for( int i = 0; i < 2; ++i )
			{
				m_spriteCharge[i].SetAlpha( newAlpha );
			}

			if( t >= 1.0f )
			{
				// When charging ends, the charge sound fades and the laser loop starts. Flash and
				// beam are shown at scale 0 so they grow from nothing, and the antennas swing to
				// -65.
				m_sceneManagerRef.AudioManager.FadeOutSound( ((XGameManager)m_sceneManagerRef).AudioLaserCharge, JUMP_DURATION );
				m_sceneManagerRef.AudioManager.PlaySound( ((XGameManager)m_sceneManagerRef).AudioLaserLoop, true, 0.0f );
				for( int i = 0; i < 2; ++i )
				{
					m_spriteFlash[i].SetScale( 0.0f );
					m_spriteFlash[i].Show( true );
					m_spriteLightning[i].SetScaleX( 0.0f );
					m_spriteLightning[i].SetAlpha( 1.0f );
					m_spriteLightning[i].Show( true );
				}

				m_antennaTargetRot = -65.0f;
				m_subState = 1;
				m_subStateTime = 0.0f;
			}
		}
		else if( m_subState == 1 )
		{
			// Cross-fade over 0.5 s. Example: at t = 0.5 the charge alpha is halfway along its
			// sine curve from 1 to 0, while the flash heads to 3.6 and the beam's x-scale heads to
			// 1.2.
			float t = m_subStateTime / LASER_FADE_DURATION;

			float newAlpha = JTools.InterpolateSin( 1.0f, 0.0f, t );
			float newScaleFlash = JTools.InterpolateSin( 0.0f, FLASH_SCALE, t );
			float newScaleLaser = JTools.InterpolateSin( 0.0f, LASER_SCALE, t );
			for( int i = 0; i < 2; ++i )
			{
				m_spriteCharge[i].SetAlpha( newAlpha );
				m_spriteFlash[i].SetScale( newScaleFlash );
				m_spriteLightning[i].SetScaleX( newScaleLaser );
			}

			if( t >= 1.0f )
			{
				SetAttackState( (int)ATTACKSTATE.LASER_MOVE );
			}
		}
	}

	/// <summary>
	/// Picks a sweep script from the LASER_MOVE visit counter. Each step is WAIT (seconds) or MOVE
	/// (target x), and the script also decides whether the next rise ends in a fake. The counter
	/// value 1 script waits 2.5 s, moves to x 180, waits 1.5 s, moves to -180, waits 1.5 s, and
	/// returns to 0.
	/// </summary>
	void AttackStateEnter_LaserMove()
	{
		int stateCounter = m_attackStateCounter[(int)ATTACKSTATE.LASER_MOVE];
		if( stateCounter == 1 )
		{
			m_moveActionList.Add( new ActionItem( ActionItem.Action.WAIT, LASERCHARGE_DURATION ) );
			m_moveActionList.Add( new ActionItem( ActionItem.Action.MOVE, 180.0f ) );
			m_moveActionList.Add( new ActionItem( ActionItem.Action.WAIT, WING_PITCH_MAX ) );
			m_moveActionList.Add( new ActionItem( ActionItem.Action.MOVE, -180.0f ) );
			m_moveActionList.Add( new ActionItem( ActionItem.Action.WAIT, WING_PITCH_MAX ) );
			m_moveActionList.Add( new ActionItem( ActionItem.Action.MOVE, 0.0f ) );
			m_bNextLaserFake = false;
		}
		else if( stateCounter == 2 )
		{
			m_moveActionList.Add( new ActionItem( ActionItem.Action.WAIT, LASERCHARGE_DURATION ) );
			m_moveActionList.Add( new ActionItem( ActionItem.Action.MOVE, -180.0f ) );
			m_moveActionList.Add( new ActionItem( ActionItem.Action.WAIT, WING_PITCH_MAX ) );
			m_moveActionList.Add( new ActionItem( ActionItem.Action.MOVE, 180.0f ) );
			m_moveActionList.Add( new ActionItem( ActionItem.Action.WAIT, WING_PITCH_MAX ) );
			m_moveActionList.Add( new ActionItem( ActionItem.Action.MOVE, 0.0f ) );
			// After the counter value 2 and counter value 4 scripts, the next RISE ends in
			// LASER_FAKE instead of a real laser.
			m_bNextLaserFake = true;
		}
		else if( stateCounter == 3 )
		{
			m_moveActionList.Add( new ActionItem( ActionItem.Action.WAIT, WING_PITCH_MAX ) );
			m_moveActionList.Add( new ActionItem( ActionItem.Action.MOVE, 180.0f ) );
			m_moveActionList.Add( new ActionItem( ActionItem.Action.WAIT, WING_PITCH_MAX ) );
			m_moveActionList.Add( new ActionItem( ActionItem.Action.MOVE, -180.0f ) );
			m_bNextLaserFake = false;
		}
		else if( stateCounter == 4 )
		{
			m_moveActionList.Add( new ActionItem( ActionItem.Action.WAIT, WING_PITCH_MAX ) );
			m_moveActionList.Add( new ActionItem( ActionItem.Action.MOVE, 180.0f ) );
			m_moveActionList.Add( new ActionItem( ActionItem.Action.WAIT, WING_PITCH_MAX ) );
			m_moveActionList.Add( new ActionItem( ActionItem.Action.MOVE, 0.0f ) );
			m_moveActionList.Add( new ActionItem( ActionItem.Action.MOVE, 180.0f ) );
			m_bNextLaserFake = true;
		}
		else if( stateCounter >= 5 )
		{
			m_moveActionList.Add( new ActionItem( ActionItem.Action.WAIT, WING_PITCH_MAX ) );
			m_moveActionList.Add( new ActionItem( ActionItem.Action.MOVE, -180.0f ) );
			m_moveActionList.Add( new ActionItem( ActionItem.Action.WAIT, WING_PITCH_MAX ) );
			m_moveActionList.Add( new ActionItem( ActionItem.Action.MOVE, 0.0f ) );
			m_moveActionList.Add( new ActionItem( ActionItem.Action.MOVE, -90.0f ) );
			m_moveActionList.Add( new ActionItem( ActionItem.Action.MOVE, 0.0f ) );
			m_bNextLaserFake = false;
		}

		// Restarts the script at its first step with a fresh step clock.
		m_moveActionIndex = 0;
		m_subStateTime = 0.0f;
	}

	void AttackStateExit_LaserMove()
	{
		// Clears the list so the next entry starts from an empty script instead of appending to
		// this one.
		m_moveActionList.Clear();

		int stateCounter = m_attackStateCounter[(int)ATTACKSTATE.LASER_MOVE];
		// At the fifth script, the counter resets and the sweep speed rises by 20, capped at 200.
		// Across rounds the speed goes 90, 110, 130, 150, 170, 190, then 200, where it stays.
		if( stateCounter >= 5 )
		{
			JTools.Log( "Increase speed!" );
			m_attackStateCounter[(int)ATTACKSTATE.LASER_MOVE] = 0;
			m_moveSpeed = JTools.MinF( m_moveSpeed + 20.0f, MOVE_SPEED_MAX );
		}
	}

	void AttackStateUpdate_LaserMove( float deltaTime )
	{
		m_subStateTime += deltaTime;

		// WAIT steps hold until m_subStateTime reaches param. MOVE steps step x toward param at
		// m_moveSpeed units per second and advance only when the returned x equals the target
		// exactly. Example: at speed 90, moving from 0 to 180 takes 2 s.
		ActionItem actItem = m_moveActionList[m_moveActionIndex];
		if( actItem.action == ActionItem.Action.WAIT )
		{
			if( m_subStateTime >= m_moveActionList[m_moveActionIndex].param )
			{
				m_subStateTime = 0.0f;
				++m_moveActionIndex;
			}
		}
		else if( actItem.action == ActionItem.Action.MOVE )
		{
			float targetX = m_moveActionList[m_moveActionIndex].param;
			float newX = JTools.TranslateLinear( m_pos.x, targetX, m_moveSpeed, deltaTime );
			SetPosX( newX );
			if( newX == targetX )
			{
				m_subStateTime = 0.0f;
				++m_moveActionIndex;
			}
		}

		// After the last step the laser ends. The state change keeps the index from being used
		// past the end of the list.
		if( m_moveActionIndex >= m_moveActionList.Count )
		{
			SetAttackState( (int)ATTACKSTATE.LASER_END );
		}
	}

	void AttackStateEnter_LaserEnd()
	{
		// The loop sound fades over the same 0.5 s as the beam. Beam collision is turned off so
		// the beam stops colliding while it shrinks, and the antennas return to 0.
		m_sceneManagerRef.AudioManager.FadeOutSound( ((XGameManager)m_sceneManagerRef).AudioLaserLoop, LASER_FADE_DURATION );
		for( int i = 0; i < 2; ++i )
		{
			m_spriteLightning[i].SetEnableCollision( false );
		}

		m_antennaTargetRot = 0.0f;
	}

	void AttackStateExit_LaserEnd()
	{
		// Hides every laser effect and turns lightning collision back on, ready for the next
		// firing.
		for( int i = 0; i < 2; ++i )
		{
			m_spriteCharge[i].Show( false );
			m_spriteFlash[i].Show( false );
			m_spriteLightning[i].Show( false );
			m_spriteLightning[i].SetEnableCollision( true );
		}
	}

	void AttackStateUpdate_LaserEnd( float deltaTime )
	{
		// Reverses the LASER_START growth over 0.5 s: flash 3.6 to 0, beam x-scale 1.2 to 0, beam
		// alpha 1 to 0. Then the state becomes JUMP.
		float t = m_attackStateTime / LASER_FADE_DURATION;

		float newScaleFlash = JTools.InterpolateSin( FLASH_SCALE, 0.0f, t );
		float newScaleLaser = JTools.InterpolateSin( LASER_SCALE, 0.0f, t );
		float newAlphaLaser = JTools.InterpolateSin( 1.0f, 0.0f, t );
		for( int i = 0; i < 2; ++i )
		{
			m_spriteFlash[i].SetScale( newScaleFlash );
			m_spriteLightning[i].SetScaleX( newScaleLaser );
			m_spriteLightning[i].SetAlpha( newAlphaLaser );
		}
		if( t >= 1.0f )
		{
			SetAttackState( (int)ATTACKSTATE.JUMP );
		}
	}

	/// <summary>
	/// One step of a LASER_MOVE script. param is a target x for MOVE and a number of seconds for
	/// WAIT.
	/// </summary>
	struct ActionItem
	{
		public enum Action
		{
			MOVE,
			WAIT
		}
		public Action action;
		public float param;
		
		public ActionItem( Action action, float param )
		{
			this.action = action;
			this.param = param;
		}
	}
}
