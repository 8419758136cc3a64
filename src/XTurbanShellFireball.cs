/*
 * Runs a reusable projectile that is either fired upward at a given angle or dropped from above
 * the top of the screen. A HIDDEN/UPWARDS/DOWNWARDS state machine moves it, and IsAvailable
 * reports HIDDEN so a caller can relaunch it through StartUpwards or StartDownwards. While
 * falling, it emits fading XTrail sprites from a ring of six. After leaving the screen, it waits
 * until every trail has finished before returning to HIDDEN.
 */
using UnityEngine;
using System.Collections.Generic;


public class XTurbanShellFireball : JAnimSprite
{
/* Constants */
	static Color TRAIL_COLOR = new Color( 0.8f, 0.3f, 0.2f );
	const float SPEED_UPWARDS = 1200.0f;
	const float SPEED_DOWNWARDS = 800.0f;
	/// <summary>
	/// Create starts the two-frame sequence at a random point within this length, so separate
	/// fireballs begin on different frames.
	/// </summary>
	const float ANIM_DURATION = 0.1666666666f;
	const int NUM_TRAILS = 6;
	/// <summary>
	/// With six trails spawned every TRAIL_DURATION / 6 (about 0.047 s), each trail finishes its
	/// 0.28 s fade just as the ring comes back to it.
	/// </summary>
	const float TRAIL_DURATION = 0.28f;

/* ---------------------------------------------------------------------------*/
	
	class XTrail : JSprite
	{
		public XTrail( JSceneManager sceneManager ) : base( sceneManager )
		{	
		}
		
		/// <summary>
		/// A trail is a fading, shrinking copy left behind the fireball; it is created hidden and
		/// reused through Start.
		/// </summary>
		public override void Create()
		{
			base.Create ();
			SetSize( 44.0f, 44.0f );
			SetUVSize(48, 48);
			
			SetUVPos( 0, 0);
			
			SetColor( TRAIL_COLOR );
			
			Show( false );
		}
		
		
		public void Start( Vector2 pos, float scale )
		{
			m_startScale = scale;
			// The end scale is the start scale times REFPOINT_ALPHA.
			m_endScale = m_startScale * REFPOINT_ALPHA;
			
		
			SetPos( pos );
			
			SetAlpha( 1.0f );
			SetScale( m_startScale );
			Show( true );
			
			Transform();
			
			// This resets the fade clock that Update compares against TRAIL_DURATION.
			m_stateTime = 0.0f;
		}
		
		
		public override void Update( float deltaTime )
		{
			base.Update( deltaTime );
			
			if( m_bShown )
			{
				// Over 0.28 s the alpha eases from 1 to 0 through InterpolateSinInv, while the
				// scale shrinks linearly; at ratio 0.5 the scale is midway between start and end.
				float ratio = JTools.ClampF( m_stateTime/TRAIL_DURATION, 0.0f, 1.0f );
				float alpha = JTools.InterpolateSinInv( 1.0f, 0.0f, ratio );
				float scale = JTools.InterpolateLinear( m_startScale, m_endScale, ratio );
				
				SetAlpha( alpha );
				SetScale( scale );
				Transform();
				
				// Hiding ends the fade, and the fireball polls Shown to decide when it may return
				// to HIDDEN.
				if( m_stateTime >= TRAIL_DURATION)
				{
					Show( false );
				}
				
				
				
			}
		}
		
		private float m_startScale = 1.0f;
		private float m_endScale = 0.3f;
	}
	
	public enum STATE
	{
		HIDDEN = 0,
		UPWARDS,
		DOWNWARDS,
				
	}
/* ---------------------------------------------------------------------------*/
	
	
	
	/* Public Functions */
	public XTurbanShellFireball( JSceneManager sceneManager ) : base( sceneManager )
	{
	}
	
	
	public override void Create()
	{
		base.Create();
		
		SetSize( 80.0f, 176.0f );
		SetUVSize( 80, 176 );
		
		SetUVFrame( 0, 0, 608);
		SetUVFrame( 1, 0, 784);
		AddAnimSequence( ANIM_DURATION, new int[]{ 0, 1 });
		
		PlayAnim( 0, true, true,  JTools.RandomF( 0.0f,  ANIM_DURATION ) );
		
		//creating trails
		for( int i  = 0 ; i < NUM_TRAILS; ++i)
		{
			XTrail trail = new XTrail( m_sceneManagerRef );
			trail.Create( "SpriteManager_ParticleBack");
			m_spriteTrails.Add( trail );
		}
		
		// 0.28 / 6 gives about 0.047 s between trails.
		m_trailSpawnDuration = TRAIL_DURATION / 6.0f;

		AddCollideCircle( new Vector2( 0.0f, -38.0f ), 32.0f);
		AddCollideCircle( new Vector2( 0.0f, 0.0f ), 21.0f);
		
		
		// A new fireball starts HIDDEN, which hides it and makes IsAvailable true.
		SetState( (int)STATE.HIDDEN, true );
	}
	
	
	
	public override void Destroy() 
	{
		for( int i = 0 ; i < m_spriteTrails.Count ; ++i )
		{
			m_spriteTrails[i].Destroy();
			m_spriteTrails[i] = null;
		}
		
		m_spriteTrails.Clear();
		
		base.Destroy();
	}
	
	
	public override void Update( float deltaTime )
	{
		base.Update( deltaTime ); 
		
		// A hidden fireball does no work, including updating its trails.
		if( m_state != (int)STATE.HIDDEN )
		{
			for( int i = 0 ; i < m_spriteTrails.Count ; ++i )
			{
				m_spriteTrails[i].Update(deltaTime );
			}
			
			// Trails keep updating after the fireball leaves the screen so their fades can finish.
			if( !m_bOutOfScreen )
			{	
				if( m_state == (int)STATE.DOWNWARDS )
				{
					m_trailSpawnTimer -= deltaTime;
					if( m_trailSpawnTimer <= 0.0f )
					{
						// Each trail starts at three times the fireball's x scale. The timer is
						// increased rather than reset, so leftover time carries over, but at most
						// one trail spawns per frame.
						m_spriteTrails[m_trainIndex].Start( Pos, (Scale.x * 3.0f) );
						m_trainIndex = (m_trainIndex+1)%NUM_TRAILS;
						m_trailSpawnTimer += m_trailSpawnDuration;
					}
				}
				
				Transform();	
			}
			else
			{
				// Once off screen, the fireball stops transforming and returns to HIDDEN only when
				// no trail is shown. An upward shot spawns no trails, so it hides on the first
				// check after leaving.
				bool bGoHidden = true;			
				for( int i = 0 ; i < m_spriteTrails.Count ; ++i )
				{
					if( m_spriteTrails[i].Shown )
					{
						bGoHidden = false;
						break;
					}
				}
				
				if( bGoHidden )
				{
					SetState( (int)STATE.HIDDEN, true ) ;
				}
			}
		}
	}
	
	public override bool CheckCollision( JScreenObj screenObj )
	{
		// A fireball that is off screen but still waiting on trails can still collide.
		if( m_state == (int)STATE.HIDDEN )
		{
			return false;
		}
		
		
		return base.CheckCollision( screenObj );
	}
	
	
	public override void SetScale( float scaleX, float scaleY )
	{
		base.SetScale( scaleX, scaleY );
		
	}
	
	
	/// <summary>
	/// This hides leftover trails and resets the ring index and timer, so a reused fireball starts
	/// fresh.
	/// </summary>
	public void StartUpwards( Vector2 startPos, float rot )
	{
		for( int i = 0 ; i < m_spriteTrails.Count ; ++i )
		{
			m_spriteTrails[i].Show( false );
		}
		m_trainIndex = 0;
		m_trailSpawnTimer = m_trailSpawnDuration;
		
		
		m_bOutOfScreen = false;
				
		m_moveVector = JTools.ConvertRotToDir( rot  );
		
		SetPos( startPos );
		// The travel direction comes from ConvertRotToDir(rot), while the sprite is turned 180
		// degrees from that angle.
		SetRotation( 180.0f + rot );
		
		SetState( (int)STATE.UPWARDS, true );
	}
	
	
	
	public void StartDownwards( float startPosX  )
	{
		for( int i = 0 ; i < m_spriteTrails.Count ; ++i )
		{
			m_spriteTrails[i].Show( false );
		}
		
		m_trainIndex = 0;
		m_trailSpawnTimer = m_trailSpawnDuration;
		m_bOutOfScreen = false;
		
		// The fireball starts above the top limit by half its height plus a random 0 to 100 units,
		// so it enters from off screen.
		float startPosY = ((XGameManager)m_sceneManagerRef).ScreenLimitTop + GetSize().y * 0.5f;
		startPosY += JTools.RandomF( 0.0f, 100.0f );
		
		SetPos( startPosX, startPosY );
		
		SetState( (int)STATE.DOWNWARDS, true );
	}
	
	public bool IsAvailable()
	{
		return m_state == (int)STATE.HIDDEN;
	}
	
	
	protected override void StateEnter()
	{
		if(  m_state == (int)STATE.HIDDEN )
		{
			StateEnter_Hidden();
		}
		else if(  m_state == (int)STATE.UPWARDS )
		{
			StateEnter_Upwards();
		}
		else if(  m_state == (int)STATE.DOWNWARDS )
		{
			StateEnter_Downwards();
		}
	}
	
	protected override void StateExit()
	{
		if(  m_state == (int)STATE.HIDDEN )
		{
			StateExit_Hidden();
		}
		else if(  m_state == (int)STATE.UPWARDS )
		{
			StateExit_Upwards();
		}
		else if(  m_state == (int)STATE.DOWNWARDS )
		{
			StateExit_Downwards();
		}
		
	}
	
	protected override void StateUpdate( float deltaTime )
	{
		if(  m_state == (int)STATE.HIDDEN )
		{
			StateUpdate_Hidden( deltaTime );
		}
		else if(  m_state == (int)STATE.UPWARDS )
		{
			StateUpdate_Upwards( deltaTime );
		}
		else if(  m_state == (int)STATE.DOWNWARDS )
		{
			StateUpdate_Downwards( deltaTime );
		}
		
	}
	
	
	void StateEnter_Hidden()
	{
		Show( false );
		Transform();
	}
	
	void StateExit_Hidden()
	{
	}
	
	void StateUpdate_Hidden( float deltaTime )
	{
	}
	
	void StateEnter_Upwards()
	{
		Show( true );
		
		// Upward shots are drawn at 0.65 scale; downward ones are set back to 1.
		SetScale( 0.65f );
		
		Transform();
	}
	
	void StateExit_Upwards()
	{
	}
	
	void StateUpdate_Upwards( float deltaTime )
	{
		ShiftPos( m_moveVector * SPEED_UPWARDS * deltaTime );
		
		// The fireball counts as off screen once its bottom edge passes ScreenLimitTop.
		float checkPos = m_pos.y - GetScaledSizeY() * 0.5f;
		
		if( checkPos > ((XGameManager)m_sceneManagerRef).ScreenLimitTop )
		{
			m_bOutOfScreen = true;
		}
	}

	void StateEnter_Downwards()
	{
		Show( true );
		
		SetRotation( 0.0f );
		SetScale( 1.0f );
	
		Transform();
	}
	
	void StateExit_Downwards()
	{
	}
	
	void StateUpdate_Downwards( float deltaTime )
	{
		// It falls straight down at 800 units per second; rotation was reset to 0 on entering this
		// state.
		ShiftPosY( -SPEED_DOWNWARDS * deltaTime );
		
		// The fireball counts as off screen once its top edge drops below ScreenLimitBottom.
		float checkPos = m_pos.y + GetScaledSizeY() * 0.5f;
		
		if( checkPos < ((XGameManager)m_sceneManagerRef).ScreenLimitBottom )
		{
			m_bOutOfScreen = true;
		}
	}
	
/* ---------------------------------------------------------------------------*/
	
	
	
	/* Members */
	Vector2 m_moveVector = Vector2.zero;
	
	float m_trailSpawnDuration ;
	float m_trailSpawnTimer;
	
	List<XTrail> m_spriteTrails = new List<XTrail>();
	/// <summary>
	/// The next trail in the ring to start; it wraps modulo NUM_TRAILS.
	/// </summary>
	int m_trainIndex = 0;
	
	/// <summary>
	/// The movement states set this flag; while it is true, Update stops transforming and only
	/// waits for the trails.
	/// </summary>
	bool m_bOutOfScreen = false;
/* ---------------------------------------------------------------------------*/
}
