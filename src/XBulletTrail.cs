/*
 * Bullet that moves and spins like XBulletSmall, but also carries a tinted glow sprite and leaves
 * a ring of four fading trail sprites behind it. While on screen it moves and spawns a trail copy
 * at its position every 0.06 s, restarting the trail sprites in turn. After it leaves the screen
 * it stops moving and stays shown until every trail has faded, then hides. The Show and Transform
 * overrides give the glow sprite the bullet's visibility and position, and hiding the bullet also
 * hides all trails.
 */
using UnityEngine;
using System.Collections.Generic;

public class XBulletTrail : XBullet
{
	public enum TYPE
	{
		ROUND_RED,
		OVAL_RED
	}

	private const float ROT_SPEED = 360.0f * 1.2f;
	private const float ANIM_DURATION = 0.16666666666666666666666666666667f;
	
	/// <summary>
	/// Four trails at one per 0.06 s cover 0.24 s, matching TRAIL_DURATION, so each trail sprite is
	/// reused about when it finishes fading.
	/// </summary>
	private const int NUM_TRAILS = 4;
	private const float TRAIL_DURATION = 0.240f;
	private static Color TRAIL_COLOR = new Color(0.800f, 0.300f, 0.200f);
	
	private Vector2 m_dir = Vector2.zero;
	private float m_speed;
	
	private JSprite m_spriteColona;
	private List<XTrail> m_spriteTrails = new List<XTrail>();
	private float m_trailSpawnDuration;
	private float m_trailSpawnTimer;
	/// <summary>
	/// Index of the next trail sprite to restart, cycling 0 to 3.
	/// </summary>
	private int m_trainIndex;
	/// <summary>
	/// Set once the bullet leaves the screen; from then on it stops moving and waits for its
	/// trails.
	/// </summary>
	private bool m_bOutOfScreen;

	public XBulletTrail(JSceneManager sceneManager) : base(sceneManager)
	{
	}
	
	public override void Create()
	{
		base.Create();
		
		SetSize(32, 32);
		SetUVSize(32, 32);
		
		SetUVFrame(0, 0, 336);
		SetUVFrame(1, 32, 336);
		
		SetUVFrame(2, 0, 368);
		SetUVFrame(3, 32, 368);

		AddAnimSequence(ANIM_DURATION, new int[]{0, 1});
		AddAnimSequence(ANIM_DURATION, new int[]{2, 3});
		
		// Colona
		{
			// The glow sprite must exist before the Show(false) call at the end of Create, because
			// the Show override uses it.
			m_spriteColona = new JSprite(m_sceneManagerRef);
			m_spriteColona.Create("SpriteManager_ParticleBack");
			m_spriteColona.SetSize(46, 46);
			m_spriteColona.SetUVSize(48, 48);
			m_spriteColona.SetUVPos(0, 0);
			m_spriteColona.SetColor(TRAIL_COLOR);
		}
		
		// Trails
		{
			for(int i=0; i<NUM_TRAILS; i++)
			{
				XTrail trail = new XTrail(m_sceneManagerRef);
				trail.Create("SpriteManager_ParticleBack");
				
				m_spriteTrails.Add(trail);
			}
			
			m_trailSpawnDuration = 0.060f;
		}
		
		AddCollideCircle(new Vector2(0, 0), 9);
		
		Show(false);
		Transform();
	}

	public override void Destroy()
	{
		m_spriteColona.Destroy();
		m_spriteColona = null;
		
		for(int i=0; i<m_spriteTrails.Count; i++) 
		{
			m_spriteTrails[i].Destroy();
			m_spriteTrails[i] = null;
		}
		m_spriteTrails.Clear();
		
		base.Destroy();
	}

	
	//---------------------------------------------
	// Functions
	//---------------------------------------------
	public void Start(XBulletTrail.TYPE type, Vector2 pos, float angle, float speed)
	{
		m_dir = JTools.ConvertRotToDir(angle);
		m_speed = speed;
		
		if (type == TYPE.ROUND_RED)
		{
			PlayAnim(0, true, true);
		}
		else
		{
			PlayAnim(1, true, true);
		}
		
		// Trails left from the previous flight are hidden, and the timer starts full, so the first
		// trail appears 0.06 s after Start.
		for(int i=0; i<m_spriteTrails.Count; i++)
		{
			m_spriteTrails[i].Show(false);
		}
		
		m_trainIndex = 0;
		m_trailSpawnTimer = m_trailSpawnDuration;
		m_bOutOfScreen = false;
		
		SetPos(pos);
		Show(true);
		
		Transform();
	}
	
	//---------------------------------------------
	// JSceneObj Override
	//---------------------------------------------
	public override void Update(float deltaTime)
	{
		base.Update(deltaTime);
		
		if (Shown)
		{
			for(int i=0; i<m_spriteTrails.Count; i++)
			{
				// Trails age before a new one spawns, so a trail started this frame first ages on
				// the next frame.
				m_spriteTrails[i].Update(deltaTime);
			}
			
			if (m_bOutOfScreen == false)
			{
				m_trailSpawnTimer -= deltaTime;
				
				// Trails - spawn
				if (m_trailSpawnTimer <= 0.0f)
				{
					m_spriteTrails[m_trainIndex].Start(m_pos);
					m_trainIndex = (m_trainIndex+1) % NUM_TRAILS;
					
					// Adding the interval instead of resetting keeps the average spacing at 0.06 s
					// when frames are uneven; at most one trail spawns per frame.
					m_trailSpawnTimer += m_trailSpawnDuration;
				}
				
				ShiftPos(m_dir * m_speed * deltaTime);
				ShiftRotation(-ROT_SPEED * deltaTime);
				
				Transform();
				
				// Leaving the screen does not hide the bullet at once, so its trails can finish
				// fading.
				if (m_pos.y < ((XGameManager)m_sceneManagerRef).ScreenLimitBottom
					|| m_pos.y > ((XGameManager)m_sceneManagerRef).ScreenLimitTop
					|| m_pos.x < ((XGameManager)m_sceneManagerRef).ScreenLimitLeft
					|| m_pos.x > ((XGameManager)m_sceneManagerRef).ScreenLimitRight)
				{
					m_bOutOfScreen = true;
				}
			}
			else
			{
				bool bAllTrailHidden = true;
				for(int i=0; i<m_spriteTrails.Count; i++)
				{
					if (m_spriteTrails[i].Shown)
					{
						bAllTrailHidden = false;
						break;
					}
				}
				
				if (bAllTrailHidden)
				{
					Show(false);
				}
			}
		}
	}
	
	public override void Show(bool bShow)
	{
		base.Show(bShow);
		
		// The glow follows visibility both ways, but trails are only forced hidden, since they
		// appear one at a time through XTrail.Start.
		m_spriteColona.Show(bShow);
		
		if (bShow == false)
		{
			for(int i=0; i<m_spriteTrails.Count; i++) 
			{
				m_spriteTrails[i].Show(false);
			}
		}
	}
	
	public override void Transform()
	{
		base.Transform();
		
		// The glow is moved to the bullet position on every transform.
		m_spriteColona.SetPos(m_pos);
		m_spriteColona.Transform();
	}
	
	//---------------------------------------------
	// XTrail
	//---------------------------------------------
	private class XTrail : JSprite
	{
		public XTrail(JSceneManager sceneManager) : base(sceneManager)
		{
		}
		
		public override void Create()
		{
			base.Create();
			
			SetSize(44, 44);
			SetUVSize(48, 48);
			SetUVPos(0, 0);
			SetColor(TRAIL_COLOR);
			
			Show(false);
		}
		
		public void Start(Vector2 pos)
		{
			SetPos(pos);
			
			SetAlpha(1.0f);
			SetScale(1.0f);
			
			Show(true);
			
			Transform();
			
			// State time is zeroed so the fade restarts each time the trail sprite is reused.
			m_stateTime = 0.0f;
		}
		
		//-----------------------------------
		// JScreenObj Override
		//-----------------------------------
		public override void Update(float deltaTime)
		{
			base.Update(deltaTime);
			
			if (m_bShown)
			{
				// Fade over 0.24 s: at 0.12 s the ratio is 0.5 and alpha 0.5; the clamp keeps
				// alpha from going below 0.
				float timeRatio = JTools.ClampF(m_stateTime / TRAIL_DURATION, 0.0f, 1.0f);
				
				float alpha = JTools.InterpolateLinear(1.0f, 0.0f, timeRatio);
				float scale = JTools.InterpolateLinear(1.0f, REFPOINT_ALPHA, timeRatio);
				
				SetAlpha(alpha);
				SetScale(scale);
				
				Transform();
				
				// The trail hides itself at the end of the fade, which lets the parent bullet hide
				// once every trail is hidden.
				if (m_stateTime >= TRAIL_DURATION)
				{
					Show(false);
				}
			}
		}
	}
}
