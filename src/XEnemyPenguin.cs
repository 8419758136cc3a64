/*
 * Defines a penguin enemy whose body sprite is paired with a wing sprite, and every transform,
 * visibility, colour, hit-effect, layer and animation call goes to both. Its single attack state
 * swoops along a five-node spline from the current position down to a low point and back up to
 * m_homePos. Position along the path is a 0..1 value advanced each update, at one rate below 0.5
 * and another above it, and the enemy switches to REST when that value reaches 1. Its only
 * collider is one body circle.
 */
using UnityEngine;

public class XEnemyPenguin : XEnemyBase
{
	//----------------------------------------------------------
	#region CONSTANT

	private const float WING_ANIM_DURATION = 0.45f;
	private const float ATTCK_ANIM_DURATION	= 0.20f;

	/// <summary>
	/// MOVE_DIST_X is the sideways swing of the second and fourth path nodes, and the two speeds,
	/// in units per second, drive the path halves below and above 0.5.
	/// </summary>
	private const float MOVE_DIST_X = 150.0f;
	private const float MOVE_SPEED_FALL = 380.0f;
	private const float MOVE_SPEED_RISE = 220.0f;

	#endregion
	#region VARIABLE

	private JAnimSprite m_spriteWings;

	// path
	private float m_unitSplinePos;
	/// <summary>
	/// m_unitSplinePos is the 0..1 path position; the fall and rise speeds are turned into
	/// fractions of the whole path per second that are added to it.
	/// </summary>
	private float m_unitSpeedFall;
	private float m_unitSpeedRise;

	#endregion
	#region INHERITANCE

	public XEnemyPenguin( JSceneManager sceneManager )
		: base( sceneManager )
	{
	}

	public override void CreateEnemy( XEnemyInfo enemyInfo )
	{
		base.CreateEnemy( enemyInfo );

		//-------------------------------------
		// Sprite
		SetSize( 64.0f, 64.0f );
		SetUVSize( 64, 64 );

		SetUVFrame( 0, 576, 192 );
		SetUVFrame( 1, 576, 256 );
		SetUVFrame( 2, 576, 320 );

		AddAnimSequence( 0.0f, 0 );
		AddAnimSequence( 0.0f, 2 );
		AddAnimSequence( 0.0f, 2 );
		// Sequence 3, the attack loop, alternates body frames 0 and 1 at ATTCK_ANIM_DURATION;
		// sequences 0 to 2 each hold a single frame.
		AddAnimSequence( ATTCK_ANIM_DURATION, 0, 1 );

		//-------------------------------------
		// Wings
		m_spriteWings = new JAnimSprite( m_sceneManagerRef );
		m_spriteWings.Create( m_spriteManagerName, m_spriteManagerHitName );

		m_spriteWings.SetPosOffset( 0.0f, 0.0f );
		m_spriteWings.SetSize( 96.0f, 48.0f );
		m_spriteWings.SetUVSize( 96, 48 );

		m_spriteWings.SetUVFrame( 0, 640, 288 );
		m_spriteWings.SetUVFrame( 1, 640, 336 );
		m_spriteWings.SetUVFrame( 2, 640, 384 );

		// Wing sequence 0 flaps 1-2-1-0 over WING_ANIM_DURATION, and the other sequences each hold
		// a single wing frame.
		m_spriteWings.AddAnimSequence( WING_ANIM_DURATION, 1, 2, 1, 0 );
		m_spriteWings.AddAnimSequence( 0.0f, 2 );
		m_spriteWings.AddAnimSequence( 0.0f, 1 );
		m_spriteWings.AddAnimSequence( 0.0f, 2 );

		//-------------------------------------
		// Collider

		// body
		AddCollideCircle( new Vector2( 0.0f, 0.0f ), 27.0f );


		//-------------------------------------
		// Stat
		Transform();

		m_score = 160;
		m_iniLife = 14;
		m_life = m_iniLife;

		GenerateDropStoneList( new int[] { 0, 0, 0, 1, 0 } );


		//-------------------------------------
		SetState( (int)STATE.HIDDEN, true );
	}

	public override void Destroy()
	{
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
		if( m_spriteWings != null )
		{
			// Only runs while m_spriteWings exists: it is null before CreateEnemy builds it and
			// after Destroy clears it.
			m_spriteWings.SetPos( m_posFinal );
			m_spriteWings.SetRotation( m_rot );
			m_spriteWings.Transform();
		}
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
		// The body goes one layer above the given value and the wings use it as given, so the two
		// sprites never share a layer.
		base.SetDrawLayer( drawLayer + 1 );

		// sprite wings
		m_spriteWings.SetDrawLayer( drawLayer );
	}

	// Anim
	public override void PlayAnim( int animIndex, bool bRepeat, bool bRestart, float animTimeOffset = 0.0f )
	{
		// Body and wings share sequence indices, so both define sequences 0 to 3.
		base.PlayAnim( animIndex, bRepeat, bRestart, animTimeOffset );

		// sprite wings
		m_spriteWings.PlayAnim( animIndex, bRepeat, bRestart, animTimeOffset );
	}

	#endregion
	//----------------------------------------------------------
	// state

	#region ATTACKSTATE

	public enum ATTACKSTATE
	{
		/// <summary>
		/// MOVE, value 0, is the only attack state and runs through the _0 overrides.
		/// </summary>
		NONE = -1,

		MOVE,
	};

	#endregion
	#region ATTACKSTATE_0

	protected override void AttackStateEnter_0()
	{
		m_sceneManagerRef.AudioManager.PlaySound( (m_sceneManagerRef as XGameManager).AudioFall );

		//---------------------------------------
		bool bRight = RandomMoveRight( MOVE_DIST_X );
		// fMul is +1 when RandomMoveRight returns true and -1 otherwise; it chooses the side for
		// both swing nodes.
		float fMul = !bRight ? -1.0f : 1.0f;

		// The low point sits midway in x between start and home, at a fixed y of -340. Each swing
		// node sits halfway between its end's height and that point. Example: a start y of 260
		// gives posY0 = (260 - 340) / 2 = -40.
		float posCenX = ( m_pos.x + m_homePos.x ) * 0.5f;
		float posCenY = -340.0f;
		float posY0 = ( m_pos.y + posCenY ) * 0.5f;
		float posY4 = ( m_homePos.y + posCenY ) * 0.5f;

		// path
		m_pathSpline.AddNode( m_pos );
		// The second node swings MOVE_DIST_X from the start toward the fMul side, and the fourth
		// swings the same distance from home toward the opposite side.
		m_pathSpline.AddNode( new Vector2( m_pos.x + MOVE_DIST_X * fMul, posY0 ) );
		m_pathSpline.AddNode( new Vector2( posCenX, posCenY ) );
		m_pathSpline.AddNode( new Vector2( m_homePos.x - MOVE_DIST_X * fMul, posY4 ) );
		m_pathSpline.AddNode( m_homePos );

		// The speeds default to 1, so a zero-length path still finishes in one second without
		// dividing by zero.
		m_unitSplinePos = 0.0f;
		m_unitSpeedFall = 1.0f;
		m_unitSpeedRise = 1.0f;

		if( m_pathSpline.GetStraightDistance() > 0.0f )
		{
			// Example: a 760-unit path gives 380/760 = 0.5 per second while falling and 220/760 ≈
			// 0.29 while rising.
			m_unitSpeedFall = MOVE_SPEED_FALL / m_pathSpline.GetStraightDistance();
			m_unitSpeedRise = MOVE_SPEED_RISE / m_pathSpline.GetStraightDistance();
		}

		//---------------------------------------
		PlayAnim( 3, true, false );
	}

	protected override void AttackStateExit_0()
	{
		m_pathSpline.Reset();
	}

	protected override void AttackStateUpdate_0( float deltaTime )
	{
		// The check reads the position from before this step, so the rise speed takes over on the
		// first update after 0.5 has been crossed.
		if( m_unitSplinePos < 0.5f )
		{
			m_unitSplinePos += m_unitSpeedFall * deltaTime;
		}
		else
		{
			m_unitSplinePos += m_unitSpeedRise * deltaTime;
		}

		Vector2 pos  = (Vector2)m_pathSpline.GetPosition( m_unitSplinePos );
		SetPos( pos );

		// Past the middle, the attack loop (sequence 3) gives way to sequence 0. This happens
		// once, because the index is no longer 3 afterwards.
		if( GetAnimIndex() == 3 )
		{
			if( m_unitSplinePos >= 0.5f )
			{
				PlayAnim( 0, true, false );
			}
		}

		// debug
		if( JGlobal.DISPLAY_DEBUGCIRCLE )
		{
			// Debug only: 40 red samples along the path, yellow circles at every node except the
			// last, and a green circle at home.
			for( int i = 0; i < 40; ++i ) m_sceneManagerRef.DebugCircle( (Vector2)m_pathSpline.GetPosition( i * (1.0f/40.0f) ), 6.0f, new Color( 1.0f, 0.0f, 0.0f ) );
			for( int i = 0; i < m_pathSpline.GetNodeCount() - 1; ++i ) m_sceneManagerRef.DebugCircle( (Vector2)m_pathSpline.GetNodePos( i ), 10.0f, new Color( 1.0f, 1.0f, 0.0f ) );
			m_sceneManagerRef.DebugCircle( (Vector2)m_pathSpline.GetNodePos( m_pathSpline.GetNodeCount() - 1 ), 10.0f, new Color( 0.0f, 1.0f, 0.0f ) );
		}

		//---------------------------------------
		if( m_unitSplinePos >= 1.0f )
		{
			// At 1 or more the penguin is home and switches to REST; the next entry resets
			// m_unitSplinePos to 0.
			SetState( (int)STATE.REST, true );
		}
	}

	#endregion
}
