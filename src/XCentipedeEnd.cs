/*
 * The tail segment of a centipede boss: a body part that carries two tail sprites, a cannon and a
 * lamp as child sprites pinned to reference points on the body. Create builds the children and
 * registers the points, and Transform places the children at those points with the body's rotation
 * each frame. Update swings the tails, pulses the lamp and keeps any muzzle flash on the cannon.
 * CheckCollision records which piece was struck so ProcessHit can block tail hits and pass body
 * hits to the base class. In the normal state it shoots at the main character when the boss's
 * CannonFire returns true, and the broken state switches frame, hides the cannon and lamp, and
 * splays the tails.
 */
using UnityEngine;

public class XCentipedeEnd : XCentipedeBodyPart
{
//
//	Variables
//
	// touch
	JScreenObj	m_lastCollidedObj;
	
	// state
	bool m_bBroken;
	
	// sprite
	JSprite	m_spriteTailL;
	JSprite	m_spriteTailR;
	JSprite	m_spriteGun;
	JSprite m_spriteGunLamp;
	/// <summary>
	/// Rotation offset the right tail eases toward; the left tail always gets the negated value, so
	/// the pair mirror each other.
	/// </summary>
	float  m_targetTailRot;
	
	// attack
	XParticle m_flashRef;

	// Ref Point
	int m_refPointTailL = -1;
	int m_refPointTailR = -1;
	/// <summary>
	/// These stay -1 until Create registers the points, so Transform must not run before Create.
	/// </summary>
	int m_refPointGun = -1;
	
//
//	Functions
//	
	// CONSTRUCTOR
	public XCentipedeEnd(XBossCentipede boss,
						 JSceneManager sceneManager,
						 int segmentIndex)
	:
	base(boss,
		 sceneManager,
		 segmentIndex)
	{
		m_bLarge = false;
	}

	// CREATE
	public override void Create()
	{
		// parent
		base.Create();
		
		// basics
		SetSize(64f, 96f);
		SetUVSize(64, 96);
		// Frame 0 is shown at first; StateEnter_Broken switches to frame 1.
		SetUVFrame(0, 240, 1584);
		SetUVFrame(1, 320, 1376);
		AddCollideCircle(new Vector2(0f, 3f), 30f);
		
		// tails
		m_spriteTailL = new JSprite(m_sceneManagerRef);
		m_spriteTailL.Create(m_spriteManagerName, m_spriteManagerHitName);
		m_spriteTailL.SetPosOffset(-7f, 69f);
		m_spriteTailL.SetSize(48f, 176f);
		m_spriteTailL.SetUVSize(48, 176);
		m_spriteTailL.SetUVPos(256, 1680);
		m_spriteTailL.AddCollideBox(new Vector2(-6f, 2f), new Vector2(10f, 80f), 1f);
		m_spriteTailL.AddCollideBox(new Vector2(1f, 59f), new Vector2(7f, 35f), -19f);
		m_spriteTailL.AddCollideBox(new Vector2(2f, -55f), new Vector2(14f, 35f), 19f);

		m_spriteTailR = new JSprite(m_sceneManagerRef);
		m_spriteTailR.Create(m_spriteManagerName, m_spriteManagerHitName);
		m_spriteTailR.SetPosOffset(7f, 69f);
		m_spriteTailR.SetSize(48f, 176f);
		m_spriteTailR.SetUVSize(48, 176);
		m_spriteTailR.SetUVPos(256, 1856);
		// Right tail boxes mirror the left ones, with x offsets and angles negated.
		m_spriteTailR.AddCollideBox(new Vector2(6f, 2f), new Vector2(10f, 80f), -1f);
		m_spriteTailR.AddCollideBox(new Vector2(-1f, 59f), new Vector2(7f, 35f), 19f);
		m_spriteTailR.AddCollideBox(new Vector2(-2f, -55f), new Vector2(14f, 35f), -19f);
		
		// cannon
		m_spriteGun = new JSprite(m_sceneManagerRef);
		m_spriteGun.Create(m_spriteManagerName, m_spriteManagerHitName);
		m_spriteGun.SetSize(48f, 48f);
		m_spriteGun.SetUVSize(48, 48);
		m_spriteGun.SetUVPos(144, 1936);
		
		// lamp 
		m_spriteGunLamp = new JSprite(m_sceneManagerRef);
		m_spriteGunLamp.Create(m_spriteManagerName, m_spriteManagerHitName);
		m_spriteGunLamp.SetSize(48f, 48f);
		m_spriteGunLamp.SetUVSize(48, 48);
		m_spriteGunLamp.SetUVPos(144, 1888);
		// Starts black, and Update overwrites the colour every frame.
		m_spriteGunLamp.SetColor(0f, 0f, 0f);
		
		// ref pts
		m_refPointTailL = AddRefPoint(new Vector2(-14f, 24f));
		m_refPointTailR = AddRefPoint(new Vector2(14f, 24f));
		// Gun and lamp share this one point, so the lamp sits over the cannon.
		m_refPointGun = AddRefPoint(new Vector2(0f, 8f));

		// gap
		m_gap = 24f;
		
		// common
		m_bBroken = false;
		m_life = 30;
	}
	
	// DESTROY
	public override void Destroy()
	{
		// sprite
		m_spriteTailL.Destroy();
		m_spriteTailL = null;
		m_spriteTailR.Destroy();
		m_spriteTailR = null;
		m_spriteGun.Destroy();
		m_spriteGun = null;
		m_spriteGunLamp.Destroy();
		m_spriteGunLamp = null;
		
		// particle
		m_flashRef = null;
		
		// parent
		base.Destroy();
	}
	
	// UPDATE
	public override void Update(float deltaTime)
	{
		// tail
        float rot = JTools.TranslateSmoothRot(m_spriteTailR.RotOffset, m_targetTailRot, 12f, 0.01f, deltaTime);
        // Eases toward m_targetTailRot at rate 12 with a 0.01 threshold, reading the current
        // offset back from the right tail.
        m_spriteTailR.SetRotationOffset(rot);
		m_spriteTailR.Update(deltaTime);
        m_spriteTailL.SetRotationOffset(-rot);
        m_spriteTailL.Update(deltaTime);
		
		// cannon
		m_spriteGun.Update(deltaTime);
		// Sine of scene time with a 0.65 s period, so lampRate runs from 0.3 to 1.0. At the peak
		// the colour is (0.65, 0.15, 0.2), and at the trough it is (0.195, 0.045, 0.06).
		float lampRate = Mathf.Sin(m_sceneManagerRef.SceneTime / 0.65f * Mathf.PI * 2f) * 0.35f + 0.65f;
		m_spriteGunLamp.SetColor(lampRate * 0.65f,
								 lampRate * 0.15f,
								 lampRate * 0.2f);
		m_spriteGunLamp.Update(deltaTime);
		
		// parent
		base.Update(deltaTime);
		
		// flash ref
		if(m_flashRef != null)
		{
			// exists?
			if(!m_flashRef.Shown)
			{
				// Once the flash particle is no longer shown, drop the reference so it is not
				// moved again.
				m_flashRef = null;
			} // shooting
			else 
			{
				// While the flash is shown, it tracks the cannon's final position so it moves with
				// the boss.
				m_flashRef.SetPos(m_spriteGun.PosFinal);
				m_flashRef.Transform();
			}
		}
	}
	
	// TRANSFORM
	public override void Transform()
	{
		// self
		base.Transform();
		
		// tails
		m_spriteTailL.SetPos(GetRefPoint(m_refPointTailL));
		// Each child takes the world position of its reference point plus the body's final
		// rotation; the tail swing from Update is a separate rotation offset.
		m_spriteTailL.SetRotation(m_rotFinal);
		m_spriteTailL.Transform();
		
		m_spriteTailR.SetPos(GetRefPoint(m_refPointTailR));
		m_spriteTailR.SetRotation(m_rotFinal);
		m_spriteTailR.Transform();
		
		// cannon
		m_spriteGun.SetPos(GetRefPoint(m_refPointGun));
		m_spriteGun.SetRotation(m_rotFinal);
		m_spriteGun.Transform();
		
		m_spriteGunLamp.SetPos(GetRefPoint(m_refPointGun));
		m_spriteGunLamp.SetRotation(m_rotFinal);
		m_spriteGunLamp.Transform();
	}
	
	// SHOW
	public override void Show(bool bShow)
	{
		// parent
		base.Show(bShow);

		// tail
		m_spriteTailL.Show(bShow);
		m_spriteTailR.Show(bShow);
		
		// cannon
		m_spriteGun.Show(bShow);
		m_spriteGunLamp.Show(bShow);
	}

	// SET ALPHA
	public override void SetAlpha(float alpha)
	{
		// parent
		base.SetAlpha(alpha);

		// tail
		m_spriteTailL.SetAlpha(alpha);
		m_spriteTailR.SetAlpha(alpha);
		
		// cannon
		m_spriteGun.SetAlpha(m_bBroken ? 0f : alpha);
		// The m_bBroken check keeps the cannon and lamp invisible after breaking, even when fades
		// later reapply alpha.
		m_spriteGunLamp.SetAlpha(m_bBroken ? 0f : alpha);
	}
	
	// DRAW LAYER
	public override void SetDrawLayer(int drawLayer)
	{
		// parent
		base.SetDrawLayer(drawLayer + 2);

		// tail
		m_spriteTailL.SetDrawLayer(drawLayer + 0);
		// Order from drawLayer upward: left tail, right tail, body (+2), lamp (+3), gun (+4).
		m_spriteTailR.SetDrawLayer(drawLayer + 1);
		
		// cannon
		m_spriteGun.SetDrawLayer(drawLayer + 4);
		m_spriteGunLamp.SetDrawLayer(drawLayer + 3);
	}
	
	// CHECK COLLISION
	public override bool CheckCollision(JScreenObj screenObj)
	{
		// reset
		m_lastCollidedObj = null;
		
		// body
		if(base.CheckCollision(screenObj))
		{
			// The reset above means a miss leaves null. The body is tested first, so a hit
			// overlapping body and tail counts as a body hit. ProcessHit relies on this value from
			// the preceding call.
			m_lastCollidedObj = this;
			return true;
		}
		
		// tails
		if(m_spriteTailL.CheckCollision(screenObj) == true)
		{
			m_lastCollidedObj = m_spriteTailL;
			return true;
		}
		if(m_spriteTailR.CheckCollision(screenObj) == true)
		{
			m_lastCollidedObj = m_spriteTailR;
			return true;
		}
		
		// fail
		return false;
	}
	
	// PROCESS HIT
	public override bool ProcessHit(XBoomerang boomerang) 
	{
		// tail
		if(m_lastCollidedObj == m_spriteTailL || m_lastCollidedObj == m_spriteTailR)
		{
			// snd 'no damage'
			m_sceneManagerRef.AudioManager.PlaySound(((XGameManager)m_sceneManagerRef).AudioEnemyNoDamage, true);
			
			// consider block
			return true;
		}
		
		// parent
		return base.ProcessHit(boomerang);
	}
	
	// START HIT EFFECT
	public override void StartHitEffect(float effectDuration)
	{
		// parent
		base.StartHitEffect(effectDuration);
	}
	
//
//	STATE :: NORMAL
//	
	// ENTER
	protected override void StateEnter_Normal()
	{
	}

	// EXIT
	protected override void StateExit_Normal()
	{
	}

	// UPDATE
	protected override void StateUpdate_Normal(float deltaTime)
	{
		// motion
		float sined = Mathf.Cos((m_stateTime / 0.45f) * Mathf.PI * 2f);
		// Cosine with a 0.45 s period, so the target swings between -10 and 2. For example, at
		// m_stateTime 0 the target is 6 - 4 = 2.
		m_targetTailRot = (sined * 6f) - 4f;
		
		// shot
		if(m_bossRef.CannonFire() == true)
		{
			// snd 'gun'
			m_sceneManagerRef.AudioManager.PlaySound(((XGameManager)m_sceneManagerRef).AudioGunSmall, true);
			
			// bullet
			Vector2 playerDir = ((XGameManager)m_sceneManagerRef).MainChara.PosFinal - m_spriteGun.PosFinal;
			// Aims from the cannon to the main character; CreateTrail below fires a red round at
			// speed 300 along that rotation.
			float shotRot = JTools.ConvertDirToRot(playerDir);
			((XGameManager)m_sceneManagerRef).BulletManager.CreateTrail(XBulletTrail.TYPE.ROUND_RED,
																 		m_spriteGun.PosFinal,
																		shotRot,
																		300f);
			// flash
			m_flashRef = ((XGameManager)m_sceneManagerRef).ParticleManager.CreateGunShotFlash(m_spriteGun.PosFinal, 2.0f);
		}
	}
	
//
//	STATE :: BROKEN
//	
	// ENTER
	protected override void StateEnter_Broken()
	{
		// uv
		SetUVFrameIndex(1);
		
		// off
		m_bBroken = true;
		// Hides the cannon and lamp at once, and m_bBroken keeps them hidden in later SetAlpha
		// calls.
		m_spriteGun.SetAlpha(0f);
		m_spriteGunLamp.SetAlpha(0f);
		
		// tail
		m_targetTailRot = 16f;
	}
	
	// UPDATE
	protected override void StateUpdate_Broken(float deltaTime)
	{
		
	}
	
	// EXIT
	protected override void StateExit_Broken()
	{
	}
}
