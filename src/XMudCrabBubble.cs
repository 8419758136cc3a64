/*
 * A bubble sprite and a splash sprite that follows it cycle through HIDDEN, FADE_IN, NORMAL and
 * EXPLODE, then back to HIDDEN. Start arms a hidden bubble with life and a delay. Fade-in grows it
 * in, and NORMAL steers it toward random points around (0, -160) while it squashes and wobbles.
 * ProcessHit subtracts the rang power until life runs out, and then Explode pops both sprites,
 * which grow and fade. Each Transform moves the splash to the bubble's final position, and Show
 * toggles both sprites together.
 */
using UnityEngine;

public class XMudCrabBubble : JSprite
{
	public const float EXPLODE_SCALE_MIN = 0.2f;
	public const float EXPLODE_SCALE_MAX = 1.5f;
	public const float SPLASH_SCALE_MIN = 0.3f;
	public const float SPLASH_SCALE_MAX = 1.35f;
	/// <summary>
	/// Hit points given by Start; each hit taken in NORMAL subtracts the rang power from them.
	/// </summary>
	public const int BUBBLE_LIFE = 5;
	public const float RANDOM_POSY = -160f;
	/// <summary>
	/// GetRandomPos picks a distance between MOVE_SPEED (60) and this radius from (0, -160).
	/// </summary>
	public const float RANDOM_RADIUS = 240f;
	public const float RANDOM_DURATION_MIN = 3f;
	public const float RANDOM_DURATION_MAX = 9f;
	public const float MOVE_SPEED = 60f;
	public const float MOVEROT_SPEED = 30f;

	public enum STATE
	{
		HIDDEN,
		FADE_IN,
		NORMAL,
		EXPLODE,
	}
	
	private JSprite m_spriteSplash;	
	private float m_localTime;
	private float m_moveRot;
	private Vector2 m_moveTargetPos = Vector2.zero;
	private float m_randomTimer;
	private float m_delay;
	/// <summary>
	/// Stays -1 until the first Start, so a bubble that has never started holds no life.
	/// </summary>
	private int m_life = -1;

	/// <summary>
	/// The boss argument is not stored or used here.
	/// </summary>
	public XMudCrabBubble( XBossMudCrab boss, JSceneManager sceneManager )
		: base( sceneManager ) 
	{
	}

	public override void Create()
	{
		base.Create();
		
		SetSize(112f, 112f);
		SetUVSize(112, 112);
		// Frame 0 is the intact bubble, selected in Start and in fade-in. Frame 1 is the popped
		// look that explode selects.
		SetUVFrame(0, 1424, 1216);
		SetUVFrame(1, 1008, 1120);		

		// A 44-unit hit circle, smaller than the 112-unit sprite.
		AddCollideCircle(new Vector2(0f, 0f), 44f);
		
		m_spriteSplash = new JSprite( m_sceneManagerRef );
		m_spriteSplash.Create( "SpriteManager_ParticleFront" );
		m_spriteSplash.SetSize( 128f, 128f );
		m_spriteSplash.SetUVSize( 128, 128 );
		m_spriteSplash.SetUVPos( 0, 352 );
		m_spriteSplash.SetAlpha( 0f );

		// Starting hidden runs StateEnter_Hidden, so both sprites begin invisible.
		SetState((int)STATE.HIDDEN, true);
	}
	
	public override void Destroy()
	{
		m_spriteSplash.Destroy();
		m_spriteSplash = null;
		
		base.Destroy();
	}
	
	public override void Update(float deltaTime)
	{					
		m_spriteSplash.Update(deltaTime);
		base.Update(deltaTime);
		
		if (m_state != (int)STATE.HIDDEN)
		{
			if (m_state == (int)STATE.FADE_IN || m_state == (int)STATE.NORMAL)
			{
				m_localTime += deltaTime;
				
				float squashRange = 0.13f;
				// The squash has a 1 s period and a ±0.13 range. At m_localTime 0.25 the scale
				// offset is 1.13 wide by 0.87 tall, which keeps the area roughly constant.
				float squash = Mathf.Sin((m_localTime/1f)*Mathf.PI*2) * squashRange;		
				SetScaleOffset(1.0f + squash, 1.0f - squash);
				
				float wobbleRot = 8f;
				// The wobble has a 3 s period and swings ±8 degrees.
				float wobbleRotTarget = Mathf.Sin((m_localTime/3f)*Mathf.PI*2) * wobbleRot;
				SetRotationOffset(wobbleRotTarget);
			}
			
			// Runs in every visible state, so the splash follows the bubble even while it
			// explodes.
			Transform();
		}
    }
    
	public override bool CheckCollision(JScreenObj screenObj)
	{
		// FADE_IN still reports collisions, but ProcessHit deals no damage in that state.
		if( m_state == (int)STATE.HIDDEN || m_state == (int)STATE.EXPLODE )
			return false;
		return base.CheckCollision(screenObj);
	}
    
	public override void Show(bool bShow)
	{
		base.Show(bShow);	
		m_spriteSplash.Show(bShow);
	}

	public override void Transform()
	{
		base.Transform();
		m_spriteSplash.SetPos( m_posFinal );
		m_spriteSplash.Transform();
	}
    
	public void Start( Vector2 pos, float delay )
	{
		// Calls on a bubble that is not hidden are ignored, so a live bubble is never reset
		// halfway through its cycle.
		if( m_state == (int)STATE.HIDDEN )
		{
			m_life = BUBBLE_LIFE;
			m_delay = delay;
			// A random phase keeps several bubbles from squashing in step.
			m_localTime = JTools.RandomF(0, 1);
			SetPos( pos );
			SetAlpha( 0f );
			SetScale( 0f );
			SetRotation( 0 );
			SetUVFrameIndex( 0, false );
			m_spriteSplash.SetAlpha( 0f );
			SetState( (int)STATE.FADE_IN, true );
		}             
	}
	
	public void Explode()
	{
		if( m_state == (int)STATE.HIDDEN || m_state == (int)STATE.EXPLODE )
			return;
		SetState( (int)STATE.EXPLODE, true );
	}

	public bool ProcessHit( XBoomerang boomerang )
	{
		// Returns true in every case, including states that take no damage.
		if( m_state == (int)STATE.HIDDEN || m_state == (int)STATE.EXPLODE || m_state == (int)STATE.FADE_IN )
			return true;
		
		// Clamped at zero. With life 5 and power 3, the first hit leaves 2 and the second gives
		// max(0, -1) = 0, which explodes the bubble.
		m_life = JTools.MaxI( 0, m_life - ((XGameManager)m_sceneManagerRef).RangManager.Power );
		if( m_life > 0 )
		{
			StartHitEffect( BOUNDING_ALPHA );
		}
		else
		{
			Explode();
		}
		
		return true;
	}
	
	private Vector2 GetRandomPos()
	{
		float rad = JTools.RandomF( MOVE_SPEED, RANDOM_RADIUS );
		float rot = JTools.RandomF( 0, 360f );
		Vector2 dir = JTools.ConvertRotToDir( rot );
		// For example, a rotation of 0 and a radius of 100 give (0, -160) + dir(0) * 100.
		return new Vector2( 0f, RANDOM_POSY) + dir * rad;
	}

	///////////////////////////////////////////////////////////////////////////////////
	// STATES
	
	protected override void StateEnter()
	{
		if( m_state == (int)STATE.HIDDEN )
		{
			StateEnter_Hidden();
		}
		else if( m_state == (int)STATE.FADE_IN )
		{
			StateEnter_FadeIn();
		}		
		else if( m_state == (int)STATE.NORMAL )
		{
			StateEnter_Normal();
		}
		else if( m_state == (int)STATE.EXPLODE )
		{
			StateEnter_Explode();
		}
	}
	
	protected override void StateExit()
	{
		if( m_state == (int)STATE.HIDDEN )
		{
			StateExit_Hidden();
		}
		else if( m_state == (int)STATE.FADE_IN )
		{
			StateExit_FadeIn();
		}				
		else if( m_state == (int)STATE.NORMAL )
		{
			StateExit_Normal();
		}		
		else if( m_state == (int)STATE.EXPLODE )
		{
			StateExit_Explode();
		}
	}
	
	protected override void StateUpdate(float deltaTime)
	{
		if( m_state == (int)STATE.HIDDEN )
		{
			StateUpdate_Hidden( deltaTime);
		}
		else if( m_state == (int)STATE.FADE_IN )
		{
			StateUpdate_FadeIn( deltaTime );
		}		
		else if( m_state == (int)STATE.NORMAL )
		{
			StateUpdate_Normal( deltaTime );
		}
		else if( m_state == (int)STATE.EXPLODE )
		{
			StateUpdate_Explode( deltaTime );
		}
	}
	
	private void StateEnter_Hidden()
	{
		Show( false );
		Transform();
	}

	private void StateExit_Hidden()
	{
		Show( true );
		Transform();
	}
		
	private void StateUpdate_Hidden( float deltaTime )
	{		
	}
	
	///////////
	
	private void StateEnter_FadeIn()
	{
		SetAlpha( 0f );
		SetScale( 0f );
		SetRotation( 0 );
		SetUVFrameIndex( 0, false );
		m_spriteSplash.SetAlpha( 0f );
	}
	
	private void StateExit_FadeIn()
	{
	}
	
	private void StateUpdate_FadeIn( float deltaTime )
	{
		float percentage = 0f; 
		if( m_stateTime >= m_delay)
		{
			// Nothing shows until the delay passes, and then the grow-in takes 0.6 s. With delay
			// 0.5, stateTime 0.8 gives a percentage of 0.5.
			percentage = (m_stateTime - m_delay)/0.6f;
		}
		float alpha = JTools.InterpolateSin( 0f, 1f, percentage);
		float scale = JTools.InterpolatePowerInv(0f, 1f, 2, percentage);
		
		SetAlpha( alpha );
		SetScale( scale );
		
		// Reached at delay + 0.6 seconds.
		if( percentage >= 1f )
		{
			SetState( (int)STATE.NORMAL, true );
		}
	}
	
	///////////
	
	private void StateEnter_Normal()
	{
		// Heading starts at 0 on each entry, so the first moves turn from there toward the target.
		m_moveRot = 0;
		m_moveTargetPos = GetRandomPos();
		m_randomTimer = JTools.RandomF( RANDOM_DURATION_MIN, RANDOM_DURATION_MAX );
	}
	
	private void StateExit_Normal()
	{
	}
	
	private void StateUpdate_Normal( float deltaTime )
	{
		// update target rot
		float targetRot = JTools.ConvertDirToRot( m_moveTargetPos-m_pos );
		// The bubble turns toward the target at no more than 30 deg/s and always moves at 60
		// units/s. It never stops, so it can circle or overshoot until the next retarget.
		m_moveRot = JTools.TranslateLinearRot( m_moveRot, targetRot, MOVEROT_SPEED, deltaTime );
		Vector2 moveDir = JTools.ConvertRotToDir(m_moveRot);
		ShiftPos( moveDir * MOVE_SPEED * deltaTime);
		
		m_randomTimer -= deltaTime;
		// Retargets every 3 to 9 s, whether or not the old target was reached.
		if( m_randomTimer <= 0 )
		{
			m_moveTargetPos = GetRandomPos();
			m_randomTimer = JTools.RandomF( RANDOM_DURATION_MIN, RANDOM_DURATION_MAX );
		}
	}

	///////////
	
	private void StateEnter_Explode()
	{
		m_sceneManagerRef.AudioManager.PlaySound(((XGameManager)m_sceneManagerRef).AudioBubblePop, true, 0f);
		// Clears the squash and wobble offsets so the pop scales evenly.
		SetScaleOffset(1);
		SetRotationOffset(0);
		SetAlpha( 1f );
		SetScale( EXPLODE_SCALE_MIN );
		SetRotation( JTools.RandomF(0, 360) );
		SetUVFrameIndex( 1, false );
		m_spriteSplash.SetAlpha( 1f );
		m_spriteSplash.SetScale( EXPLODE_SCALE_MIN );
		m_spriteSplash.SetRotation( JTools.RandomF(0, 360) );
		Transform();		
	}
	
	private void StateExit_Explode()
	{
		
	}
	
	private void StateUpdate_Explode( float deltaTime )
	{
		// The bubble fades over 0.25 s and the splash over 0.4 s. The state ends only once both
		// are done, 0.4 s after entry.
		float percentage1 = m_stateTime/0.25f;
		float percentage2 = m_stateTime/0.4f;
		float alpha = JTools.InterpolateSinInv( 1f, 0f, percentage1 );
		float scale = JTools.InterpolateSin( EXPLODE_SCALE_MIN, EXPLODE_SCALE_MAX, percentage1 );
		SetAlpha(alpha);
		SetScale(scale);

		float alpha2 = JTools.InterpolateSinInv( 1f, 0f, percentage2 );
		float scale2 = JTools.InterpolateSin( SPLASH_SCALE_MIN, SPLASH_SCALE_MAX, percentage2 );
		m_spriteSplash.SetAlpha( alpha2 );
		m_spriteSplash.SetScale( scale2 );

		if( percentage1 >= 1f && percentage2 >= 1f)
		{
			SetState( (int)STATE.HIDDEN, true );
		}
	}
}
