/*
 * Draws one breakable antenna of the mud crab boss as a sprite, mirrored by the left/right flag,
 * with its own life pool. ProcessHit lowers life by the boomerang power, flashes the whole boss
 * and starts a shake that dies away. Update plays the shake as a rotation offset. On the first
 * frame that life is at zero, Update plays the explosion effects and switches to the broken frame.
 * Once broken, the antenna reports no collisions.
 */
using UnityEngine;

public class XMudCrabAntenna : JSprite
{
	private const float SHAKE_DURATION = 3.0f;
	/// <summary>
	/// Shake oscillation period in seconds, giving six full swings per second.
	/// </summary>
	private const float SHAKE_SIN_DURATION = 1.0f / 6.0f;
	private const float SHAKE_OFFSET = 10.0f;

	private XBossMudCrab m_bossRef;

	private bool m_bLeft = true;
	private bool m_bBroken = false;

	private int m_life;

	private float m_shakeTimer = 0.0f;

	/// <summary>
	/// Index of the collide circle added in Create. It stays -1 until then, and while it does
	/// GetCollidePos falls back to the sprite position.
	/// </summary>
	private int m_collideIndex = -1;

	public int Life { get { return m_life; } }

	public	XMudCrabAntenna(XBossMudCrab  boss, JSceneManager sceneManager,  bool  bLeft)
		: base( sceneManager )
	{
		m_bossRef = boss;

		m_bLeft = bLeft;
	}

	public override void Create( )
    {
        base.Create();

        SetSize( 64, 112 );
        SetUVSize( 64, 112 );

        if (m_bLeft == true)
        {
            SetUVFrame(0, 1296, 1328);
            SetUVFrame(1, 1424, 1328);

            SetPosOffset( -24, 43);
            
            m_collideIndex = AddCollideCircle( new Vector2( -9, 28 ), 24 );
        }
        else
        {
            SetUVFrame(0, 1360, 1328);
            SetUVFrame(1, 1488, 1328);

            SetPosOffset( 24, 43);
            
            m_collideIndex = AddCollideCircle( new Vector2( 9, 28 ), 24 );
        }


		m_bBroken = false;
        // Starting life. Each hit subtracts RangManager.Power, so with a power of 30 the antenna
        // breaks on the third hit.
        m_life = 90;
	}

	public override void Destroy( )
	{
		base.Destroy();
	}

	public override void Update( float deltaTime )
	{
		//-Shake-
		
		if( m_shakeTimer > 0.0f )
		{
			m_shakeTimer -= deltaTime;
			
			if( m_shakeTimer <= 0.0f )
			{
				m_shakeTimer		= 0.0f;
				
				SetRotationOffset( 0.0f );
			}
			else
			{
				//-Shake animation-
				
				float	 timeMaxShake		= JTools.MaxF( 0.0f, SHAKE_DURATION - m_shakeTimer );
				// The amplitude fades from SHAKE_OFFSET toward zero as the timer runs out, while
				// the sine completes one cycle every SHAKE_SIN_DURATION. For example, 1/24 s after
				// a hit the phase is pi/2 and the swing is at nearly full amplitude; at 1.5 s the
				// phase is 18 pi and the swing is zero.
				float	timeMaxShakeLerp	= timeMaxShake / SHAKE_DURATION;
				float	shakeA				= JTools.InterpolateSin( SHAKE_OFFSET, 0.0f, timeMaxShakeLerp );
				float	timeCalc			= timeMaxShake / SHAKE_SIN_DURATION * 2.0f * Mathf.PI;
				float	interAngle			= Mathf.Sin( timeCalc ) * shakeA;
				
				SetRotationOffset( interAngle );
			}
		}

		//--
		
		base.Update( deltaTime );
		
		//--
		
		if( !m_bBroken && m_life <= 0 )
		{
			// The broken flag makes the explosion play only once, even though life stays at zero
			// afterwards.
			m_sceneManagerRef.AudioManager.PlaySound( ( ( XGameManager )m_sceneManagerRef ).AudioEnemyExplode, true, 0.0f );
			
			( ( XGameManager )m_sceneManagerRef ).ParticleManager.CreateExplosion( GetCollidePos(), 3.0f, false );
			( ( XGameManager )m_sceneManagerRef ).ParticleManager.CreateExpFlash( GetCollidePos(), 2.0f );
			
			//-Break-

			SetUVFrameIndex( 1, false );

            m_bBroken = true;
		}
	}

	#region Triggered Events
	
	public override bool CheckCollision( JScreenObj screenObj )
	{
		if( m_bBroken )
		{
			return false;
		}
		
		return 	base.CheckCollision( screenObj );
	}
	
	public	bool  ProcessHit(  XBoomerang  boomerang  )
	{
		// Life is clamped at zero. After that, further hits do nothing but still return true.
		if( m_life > 0 )
		{
			m_sceneManagerRef.AudioManager.PlaySound( ( ( XGameManager )m_sceneManagerRef ).AudioEnemyDamage, true, 0.0f );
			
			m_life = JTools.MaxI( 0, m_life - ( ( XGameManager )m_sceneManagerRef ).RangManager.Power );

			m_bossRef.StartHitEffect( BOUNDING_ALPHA );
			
			//-Shake-
			
			m_shakeTimer = SHAKE_DURATION;
		}
		
		return true;
		
	}
	
	#endregion Triggered Events

    private Vector2 GetCollidePos( )
    {
        if( m_collideIndex >= 0 )
        {
            return CollideObjList[m_collideIndex].PosFinal;
        }
        
        return PosFinal;
    }
}
