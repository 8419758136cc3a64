/*
 * Drives a multi-part shark boss that is built from separately drawn, animated and collided child
 * sprites. All of the parts are placed around one shared position and mirrored by a single flip
 * direction. Create builds every part and Destroy releases each one. Each frame, Update animates
 * the parts before the base update, and Transform lays them out from m_posFinal. The attack phase
 * is a script of attack states: WAIT_HIDDEN hides the boss, uses the base counter slot to pick the
 * next move, and fills the m_next* fields. Each movement or attack state reads those fields and
 * then hands control to another state, usually back to WAIT_HIDDEN.
 */
using System;
using UnityEngine;

public class XBossShark : XBossBase 
{
	// constants
	public const float	FACEANIM_DURATION 			= 0.65f;
	public const float	FACEDEATHANIM_DURATION		= 0.35f;
	public const float	CHARGEANIM_DURATION 			= 1.0f;
	public const float	TAILMOVE_DURATION 			= 1.3f;
	public const float	LAMP_DURATION 				= 0.65f;
	public const float	BULLET_SPEED 				= 160.0f;
	
	/// <summary>
	/// Attack state ids, passed as ints to SetAttackState and dispatched by AttackStateEnter,
	/// AttackStateExit and AttackStateUpdate. MAX is 8 and becomes m_numAttackStates in Create, so
	/// a new state belongs before MAX.
	/// </summary>
	public enum ATTACKSTATE
	{
		NONE = -1,
		WAIT_HIDDEN = 0,
		MOVE_ACROSS,
		MOVE_SHOOT,
		MOVE_IN,
		MOVE_OUT,
		SHOOT,
		LASER,
		CHARGE,
	    MAX,
	}
	
	// child sprites
	JAnimSprite				m_spriteFace;
	JSprite					m_spriteBody;
	JSprite					m_spriteFin0;
	JSprite					m_spriteFin1;
	JSprite					m_spriteTail;
	JSprite					m_spriteArm;
	JSprite					m_spriteLeg;
	/// <summary>
	/// Indices 0 to 2 run from the gun nearest the body centre toward the tail (x offsets -27, -79
	/// and -127 times dir in Transform). Each lamp sits at its gun's final position.
	/// </summary>
	JSprite[]				m_spriteGun 								= new JSprite[3];
	JSprite[]				m_spriteGunLamp 							= new JSprite[3];
	
	/// <summary>
	/// Each per-cannon array is indexed 0 and 1 in parallel. The beam, flash and charge effects at
	/// index i are all placed at the muzzle of cannon i.
	/// </summary>
	JSprite[]				m_spriteCannon								= new JSprite[2];
	/// <summary>
	/// The beams are XBullet instances so they can join the inherited bullet list. Only the LASER
	/// state shows them.
	/// </summary>
	XBullet[]				m_spriteLaser								= new XBullet[2];
	JScreenObj[]			m_objCannonBase								= new JScreenObj[2];
	XEffectLaserFlash[]		m_spriteFlash								= new XEffectLaserFlash[2];
	XEffectLaserCharge[]	m_spriteCharge								= new XEffectLaserCharge[2];
	
	// sub states
	int 					m_subState									= -1;
	/// <summary>
	/// m_subState and m_subStateTime are shared by the LASER and CHARGE states, and each of those
	/// states resets both on enter. m_subStateTime is advanced by the state's own update, not by
	/// the base class.
	/// </summary>
	float					m_subStateTime 								= 0.0f;
	
	// flipped flag
	bool					m_bFlipped;	
	
	// next move settings
	ATTACKSTATE 			m_nextAttackState 							= ATTACKSTATE.NONE;
	/// <summary>
	/// The next move's settings, filled by AttackStateEnter_WaitHidden and read by the state it
	/// schedules. Fields a set does not assign keep their previous values; for example m_nextLaser
	/// is only assigned by MOVE_IN sets.
	/// </summary>
	float 					m_nextPosY 									= 0.0f;
	float					m_nextWait 									= 0.0f;
	float 					m_nextSpeed 								= 0.0f;
	bool 					m_nextFromLeft 								= false;
	/// <summary>
	/// Read only by AttackStateUpdate_MoveIn, where it chooses LASER over SHOOT after the boss has
	/// moved in.
	/// </summary>
	bool 					m_nextLaser 								= false;
	
	// for several attacks
	Vector2 				m_moveStartPos 								= Vector2.zero;
	/// <summary>
	/// The start and end points shared by every movement state. The enter handlers set both points,
	/// except MOVE_OUT, which starts from the current m_pos.
	/// </summary>
	Vector2 				m_moveTargetPos 							= Vector2.zero;
	
	// for shooting state
	float					m_shootTimer 								= 0.0f;
	/// <summary>
	/// m_shootAngle grows by 10 degrees per shot in SHOOT. m_shootCounter selects the gun in turn
	/// and decides when the sound plays.
	/// </summary>
	float					m_shootAngle 								= 0.0f;
	int 					m_shootCounter								= 0;
	
	// for laser beams
	float					m_flashScale 								= 0.0f;
	/// <summary>
	/// These hold the flash scale and charge alpha. AttackStateUpdate_Laser applies them at the
	/// start of each update, so values computed in a sub-state show on the next frame.
	/// </summary>
	float					m_chargeAlpha 								= 0.0f;
	/// <summary>
	/// Makes the loop sound's fade-out start only once during the final laser sub-state.
	/// </summary>
	bool					m_bLaserFadeOutStarted						= false;
	
	// constructor
	public XBossShark(JSceneManager sceneManager) : base(sceneManager) 
	{
	}
	
	// call to create the instance
	public override void Create()
	{
		// call parent
		base.Create();
		
		// face sprite
		m_spriteFace = new JAnimSprite(m_sceneManagerRef);
		// Every body part is created against SPRITE_MANAGER and SPRITE_MANAGER_HIT. The draw
		// layers between 301 and 309 fix the stacking order: the cannons are lowest, and the guns
		// sit above their lamps.
		m_spriteFace.Create(SPRITE_MANAGER, SPRITE_MANAGER_HIT);
		m_spriteFace.SetDrawLayer(306);
		m_spriteFace.SetSize(144.0f, 144.0f);
		m_spriteFace.SetUVSize(144, 144);
		// Five face frames, stacked 144 pixels apart vertically in the texture. These frame
		// indices are the ones OnFrameChanged_Face multiplies by 3 to pick collide circles.
		m_spriteFace.SetUVFrame(0, 0, 1328);
		m_spriteFace.SetUVFrame(1, 0, 1472);
		m_spriteFace.SetUVFrame(2, 0, 1616);
		m_spriteFace.SetUVFrame(3, 0, 1760);
		m_spriteFace.SetUVFrame(4, 0, 1904);
		// Sequence 0 is the looping face motion used while moving.
		m_spriteFace.AddAnimSequence(FACEANIM_DURATION, new int[] { 0, 1, 2, 1 });
		// Sequence 1 runs for 1.0 s over 19 frames: it opens to frame 4, holds there for 11
		// frames, then closes back to frame 0. CHARGE plays it.
		m_spriteFace.AddAnimSequence(1.0f, new int[] { 1, 2, 3, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 3, 2, 1, 0 });
		// Sequence 2 is played by DeathBegin.
		m_spriteFace.AddAnimSequence(FACEDEATHANIM_DURATION, new int[] { 2, 3 });
		
		// Every frame change re-selects the active face collide circles. Destroy removes this
		// handler before destroying the sprite.
		m_spriteFace.eventFrameChanged += OnFrameChanged_Face;
		
		// body sprite
		m_spriteBody = new JSprite(m_sceneManagerRef);
		m_spriteBody.Create(SPRITE_MANAGER, SPRITE_MANAGER_HIT);
		m_spriteBody.SetDrawLayer(305);
		m_spriteBody.SetSize(384.0f, 176.0f);
		m_spriteBody.SetUVSize(384, 176);
		m_spriteBody.SetUVPos(0, 1152);
		
		// fin-0 sprite
		m_spriteFin0 = new JSprite(m_sceneManagerRef);
		m_spriteFin0.Create(SPRITE_MANAGER, SPRITE_MANAGER_HIT);
		m_spriteFin0.SetDrawLayer(304);
		m_spriteFin0.SetSize(96.0f, 144.0f);
		m_spriteFin0.SetUVSize(96, 144);
		m_spriteFin0.SetUVPos(144, 1536);
		
		// fin-1 sprite
		m_spriteFin1 = new JSprite(m_sceneManagerRef);
		m_spriteFin1.Create(SPRITE_MANAGER, SPRITE_MANAGER_HIT);
		m_spriteFin1.SetDrawLayer(303);
		m_spriteFin1.SetSize(64.0f, 64.0f);
		m_spriteFin1.SetUVSize(64, 64);
		m_spriteFin1.SetUVPos(144, 1680);
		// This single circle is centred on the sprite, so it needs no mirroring. SetFlip never
		// resets the collide list of this fin.
		m_spriteFin1.AddCollideCircle(new Vector2(0.0f, 0.0f), 16.0f);
		
		// tail sprite
		m_spriteTail = new JSprite(m_sceneManagerRef);
		m_spriteTail.Create(SPRITE_MANAGER, SPRITE_MANAGER_HIT);
		m_spriteTail.SetDrawLayer(302);
		m_spriteTail.SetSize(176.0f, 208.0f);
		m_spriteTail.SetUVSize(176, 208);
		m_spriteTail.SetUVPos(144, 1328);
		
		// arm sprite
		m_spriteArm = new JSprite(m_sceneManagerRef);
		m_spriteArm.Create(SPRITE_MANAGER, SPRITE_MANAGER_HIT);
		m_spriteArm.SetDrawLayer(307);
		m_spriteArm.SetSize(112.0f, 96.0f);
		m_spriteArm.SetUVSize(112, 96);
		m_spriteArm.SetUVPos(320, 1472);
		
		// leg sprite
		m_spriteLeg = new JSprite(m_sceneManagerRef);
		m_spriteLeg.Create(SPRITE_MANAGER, SPRITE_MANAGER_HIT);
		m_spriteLeg.SetDrawLayer(307);
		m_spriteLeg.SetSize(80.0f, 48.0f);
		m_spriteLeg.SetUVSize(80, 48);
		m_spriteLeg.SetUVPos(240, 1536);
		
		// gun sprites
		for (int i = 0; i < 3; ++i)
		{
			// lamp sprite
			m_spriteGunLamp[i] = new JSprite(m_sceneManagerRef);
			// The lamps start black; Update recolours them every frame.
			m_spriteGunLamp[i].Create(SPRITE_MANAGER, SPRITE_MANAGER_HIT);
			m_spriteGunLamp[i].SetDrawLayer(308);
			m_spriteGunLamp[i].SetSize(48.0f, 48.0f);
			m_spriteGunLamp[i].SetUVSize(48, 48);
			m_spriteGunLamp[i].SetUVPos(144, 1888);
			m_spriteGunLamp[i].SetColor(0.0f, 0.0f, 0.0f);
			
			// gun sprite
			m_spriteGun[i] = new JSprite(m_sceneManagerRef);
			m_spriteGun[i].Create(SPRITE_MANAGER, SPRITE_MANAGER_HIT);
			m_spriteGun[i].SetDrawLayer(309);
			m_spriteGun[i].SetSize(48.0f, 48.0f);
			m_spriteGun[i].SetUVSize(48, 48);
			// Each gun takes the next 48-pixel slot down from row 1744.
			m_spriteGun[i].SetUVPos(144, 592 + i * 48 + 1152);
		}
		
		// cannon sprites
		for (int i = 0; i < 2; ++i)
		{
			// cannon sprite
			m_spriteCannon[i] = new JSprite(m_sceneManagerRef);
			m_spriteCannon[i].Create(SPRITE_MANAGER, SPRITE_MANAGER_HIT);
			m_spriteCannon[i].SetDrawLayer(301);
			// The offset and collide box are set once here. SetFlip only changes the cannon's UV
			// flip and rotation.
			m_spriteCannon[i].SetPosOffset(0.0f, 32f);
			m_spriteCannon[i].SetSize(32.0f, 80.0f);
			m_spriteCannon[i].SetUVSize(32, 80);
			m_spriteCannon[i].SetUVPos(208, 1680);
			// The cannon also gets an extra screen object with a 25-radius circle. CheckCollision
			// tests that object before the cannon sprite.
			m_spriteCannon[i].AddCollideBox(new Vector2(0.0f, 0.0f), new Vector2(9.0f, 62.0f), 0.0f);
			
			// screen obj for further collision checking
			m_objCannonBase[i] = new JScreenObj(m_sceneManagerRef);
			m_objCannonBase[i].Create();
			m_objCannonBase[i].AddCollideCircle(new Vector2(0.0f, 0.0f), 25.0f);
			
			// laser beam sprite
			m_spriteLaser[i] = new XBullet(m_sceneManagerRef);
			// The beam uses its own sprite manager rather than SPRITE_MANAGER. Two UV frames
			// alternate in a looping animation with 6/36 s per sequence.
			m_spriteLaser[i].Create("SpriteManager_ParticleBack");
			m_spriteLaser[i].SetSize(32.0f, 32.0f);
			m_spriteLaser[i].SetUVSize(32, 32);
			m_spriteLaser[i].SetPosOffsetY(16.0f);
			m_spriteLaser[i].SetUVFrame(0, 960, 968);
			m_spriteLaser[i].SetUVFrame(1, 992, 968);
			m_spriteLaser[i].AddCollideBox(new Vector2(0.0f, 0.0f), new Vector2(10.0f, 32.0f), 0.0f);
			// A scale of 0.6 by 20 stretches the 32-pixel sprite into a long beam. In the LASER
			// state, SetScaleOffsetX later varies its width between 0 and 1.
			m_spriteLaser[i].SetScale(0.6f, 20.0f);
			m_spriteLaser[i].AddAnimSequence(6.0f / 36.0f, new int[] { 0, 1 });
			m_spriteLaser[i].PlayAnim(0, true, true, 0.0f);
			m_spriteLaser[i].Show(false);
			
			// Adds each beam to the inherited bullet list. The other bullets come from
			// BulletManager instead.
			m_bulletRefList.Add(m_spriteLaser[i]);
			
			// laser flash sprite
			m_spriteFlash[i] = new XEffectLaserFlash(m_sceneManagerRef);
			m_spriteFlash[i].Create("SpriteManager_ParticleFront");
			
			// laser charge sprite
			m_spriteCharge[i] = new XEffectLaserCharge(m_sceneManagerRef);
			m_spriteCharge[i].Create("SpriteManager_ParticleFront");
			m_spriteCharge[i].SetScale(1.2f);
		}
		
		// attack states
		m_numAttackStates = (int)ATTACKSTATE.MAX;
		// The boss starts with 450 life.
		m_iniLife = 450;
		m_life = m_iniLife;
		
		GenerateDropStoneList(new int[] { 30, 40, 20,  5,  0 } );
		
		// This enters base state 0. CheckCollision returns false while m_state is 0 or 2.
		SetState(0, true);
	}
	
	// call to destroy the instance
	public override void Destroy()
	{
		// face sprite
		m_spriteFace.eventFrameChanged -= OnFrameChanged_Face;
		// The child objects are destroyed before base.Destroy, and each reference is set to null
		// afterwards.
		m_spriteFace.Destroy();
		m_spriteFace = null;
		
		// body sprite
		m_spriteBody.Destroy();
		m_spriteBody = null;
		
		// fin-0 sprite
		m_spriteFin0.Destroy();
		m_spriteFin0 = null;
		
		// fin-1 sprite
		m_spriteFin1.Destroy();
		m_spriteFin1 = null;
		
		// tail sprite
		m_spriteTail.Destroy();
		m_spriteTail = null;
		
		// arm sprite
		m_spriteArm.Destroy();
		m_spriteArm = null;
		
		// leg sprite
		m_spriteLeg.Destroy();
		m_spriteLeg = null;
		
		// gun sprites
		for (int i = 0; i < 3; ++i)
		{
			// gun sprite
			m_spriteGun[i].Destroy();
			m_spriteGun[i] = null;
			
			// gun lamp sprite
			m_spriteGunLamp[i].Destroy();
			m_spriteGunLamp[i] = null;
		}
		
		// cannon sprites
		for (int i = 0; i < 2; ++i)
		{
			// cannon
			m_spriteCannon[i].Destroy();
			m_spriteCannon[i] = null;
			
			// cannon base
			m_objCannonBase[i].Destroy();
			m_objCannonBase[i] = null;
			
			// laser beam sprite
			m_spriteLaser[i].Destroy();
			m_spriteLaser[i] = null;
			
			// laser flash sprite
			m_spriteFlash[i].Destroy();
			m_spriteFlash[i] = null;
			
			// laser charge sprite
			m_spriteCharge[i].Destroy();
			m_spriteCharge[i] = null;
		}
	
		// call parent
		base.Destroy();
	}
	
	// call to update the instance
	public override void Update(float deltaTime)
	{
		// update
		m_spriteFace.Update(deltaTime);
		// The face and body update first. The tail, arm, leg, fins and lamps update after their
		// rotation or colour is set below.
		m_spriteBody.Update(deltaTime);
		
		// The cannon effects (laser, flash, charge) update every frame even while hidden.
		for (int i = 0; i < 2; ++i)
		{
			m_spriteCannon[i].Update(deltaTime);
			m_spriteLaser[i].Update(deltaTime);
			m_spriteFlash[i].Update(deltaTime);
			m_spriteCharge[i].Update(deltaTime);
		}
		
		// tail animation
		float temp = Mathf.Sin(m_sceneManagerRef.SceneTime * (1.0f / TAILMOVE_DURATION) * Mathf.PI * 2.0f);
		// The tail and arm sway by ±10 degrees, and the leg by ±9 in the opposite direction. All
		// three follow one sine of the scene time with a period of TAILMOVE_DURATION (1.3 s).
		m_spriteTail.SetRotation(temp * 10.0f);
		m_spriteTail.Update(deltaTime);
		m_spriteArm.SetRotation(temp * 10.0f);
		m_spriteArm.Update(deltaTime);
		m_spriteLeg.SetRotation(temp * -9.0f);
		m_spriteLeg.Update(deltaTime);
		
		// fin animation
		temp = Mathf.Sin(m_sceneManagerRef.SceneTime * (1.0f / (TAILMOVE_DURATION + 0.65f)) * Mathf.PI * 2.0f) * 0.5f + 0.5f;
		// The sine is shifted into the range 0 to 1, so each fin only rotates between 0 and 9
		// degrees, with a period of 1.3 + 0.65 = 1.95 s.
		m_spriteFin0.SetRotation(temp * 9.0f);
		m_spriteFin0.Update(deltaTime);
		m_spriteFin1.SetRotation(temp * 9.0f);
		m_spriteFin1.Update(deltaTime);
		
		// gun animation
		for (int i = 0; i < 3; ++i)
		{
			// Each gun lags the previous one by 0.12 s, so the pulse runs along the three lamps.
			// The value stays in 0 to 1 and repeats every 0.65 s.
			temp = Mathf.Sin((m_sceneManagerRef.SceneTime - i * 0.12f) * (1.0f / LAMP_DURATION) * Mathf.PI * 2.0f) * 0.5f + 0.5f;
			// The lamp colour is scaled from black up to at most (0.6, 0.15, 0.10).
			m_spriteGunLamp[i].SetColor(temp * 0.6f, temp * 0.15f, temp * 0.10f);
			m_spriteGunLamp[i].Update(deltaTime);
			m_spriteGun[i].Update(deltaTime);
		}
		
		// call parent
		base.Update(deltaTime);
	}
	
	// call to show the instance
	public override void Show(bool bShow)
	{
		// call parent
		base.Show(bShow);
		
		// child sprites
		m_spriteFace.Show(bShow);
		// The beams, flashes and charge effects are not toggled here. The LASER state shows and
		// hides them itself.
		m_spriteBody.Show(bShow);
		m_spriteFin0.Show(bShow);
		m_spriteFin1.Show(bShow);
		m_spriteTail.Show(bShow);
		m_spriteArm.Show(bShow);
		m_spriteLeg.Show(bShow);
		
		for (int i = 0; i < 3; ++i)
		{
			m_spriteGun[i].Show(bShow);
			m_spriteGunLamp[i].Show(bShow);
		}
		
		for (int i = 0; i < 2; ++i)
		{
			// The cannon base object is shown and hidden along with its cannon sprite.
			m_spriteCannon[i].Show(bShow);
			m_objCannonBase[i].Show(bShow);
		}
	}
	
	// call to transform the instance
	public override void Transform()
	{
		// call parent
		base.Transform();
		
		// generate the direction
		float dir = (!m_bFlipped ? 1.0f : -1.0f);
		
		// transform sprites
		m_spriteFace.SetPos(m_posFinal + new Vector2(148.0f * dir, -4.0f));
		m_spriteFace.Transform();
		
		// The body's own pos offset is set in SetFlip, so its sprite is placed at m_posFinal
		// itself.
		m_spriteBody.SetPos(m_posFinal);
		m_spriteBody.Transform();
		
		m_spriteFin0.SetPos(m_posFinal + new Vector2(18.0f * dir, 68.0f));
		m_spriteFin0.Transform();
		
		m_spriteFin1.SetPos(m_posFinal + new Vector2(-138.0f * dir, 28.0f));
		m_spriteFin1.Transform();
		
		m_spriteTail.SetPos(m_posFinal + new Vector2(-228.0f * dir, -2.0f));
		m_spriteTail.Transform();
		
		m_spriteArm.SetPos(m_posFinal + new Vector2(42.0f * dir, -27.0f));
		m_spriteArm.Transform();
		
		m_spriteLeg.SetPos(m_posFinal + new Vector2(-134.0f * dir, -19.0f));
		m_spriteLeg.Transform();
		
		m_spriteGun[0].SetPos(m_posFinal + new Vector2(-27.0f * dir, 8.0f));
		m_spriteGun[0].Transform();
		
		m_spriteGun[1].SetPos(m_posFinal + new Vector2(-79.0f * dir, 7.0f));
		m_spriteGun[1].Transform();
		
		m_spriteGun[2].SetPos(m_posFinal + new Vector2(-127.0f * dir, 6.0f));
		m_spriteGun[2].Transform();
		
		m_spriteCannon[0].SetPos(m_posFinal + new Vector2(79.0f * dir, -56.0f));
		m_spriteCannon[0].Transform();
		
		m_spriteCannon[1].SetPos(m_posFinal + new Vector2(-78.0f * dir, -42.0f));
		m_spriteCannon[1].Transform();
		
		m_objCannonBase[0].SetPos(m_posFinal + new Vector2(80.0f * dir, -54.0f));
		m_objCannonBase[0].Transform();
		
		m_objCannonBase[1].SetPos(m_posFinal + new Vector2(-79.0f * dir, -41.0f));
		m_objCannonBase[1].Transform();
		
		// lamp related transforms
		for (int i = 0; i < 3; ++i)
		{
			// Lamps copy their gun's final position, so the guns must be transformed before this
			// loop.
			m_spriteGunLamp[i].SetPos(m_spriteGun[i].PosFinal);
			m_spriteGunLamp[i].Transform();
		}
		
		// laser, flash, charge
		for (int i = 0; i < 2; ++i)
		{
			// The muzzle point is 32 units along the cannon's final rotation from its final
			// position. The beam, flash and charge effects all sit there, and the beam also takes
			// the cannon's rotation.
			Vector2 shift = JTools.ConvertRotToDir(m_spriteCannon[i].RotFinal);
			Vector2 pos = m_spriteCannon[i].PosFinal + shift * 32.0f;
			
			m_spriteLaser[i].SetPos(pos);
			m_spriteLaser[i].SetRotation(m_spriteCannon[i].RotFinal);
			m_spriteLaser[i].Transform();
			
			m_spriteFlash[i].SetPos(pos);
			m_spriteFlash[i].Transform();
			
			m_spriteCharge[i].SetPos(pos);
			m_spriteCharge[i].Transform();
		}
	}
	
	/// <summary>
	/// Applies the alpha to the body parts, guns, lamps and cannons. The cannon bases and the laser
	/// effects are not included.
	/// </summary>
	public override void SetAlpha(float alpha)
	{
		m_spriteFace.SetAlpha(alpha);
		m_spriteBody.SetAlpha(alpha);
		m_spriteFin0.SetAlpha(alpha);
		m_spriteFin1.SetAlpha(alpha);
		m_spriteTail.SetAlpha(alpha);
		m_spriteArm.SetAlpha(alpha);
		m_spriteLeg.SetAlpha(alpha);
		
		for (int i = 0; i < 3; ++i)
		{
			m_spriteGun[i].SetAlpha(alpha);
			m_spriteGunLamp[i].SetAlpha(alpha);
		}
		
		for (int i = 0; i < 2; ++i)
		{
			m_spriteCannon[i].SetAlpha(alpha);
		}
	}
	
	// call to check collision
	public override bool CheckCollision(JScreenObj screenObj)
	{
		// While the base state is 0 or 2, nothing registers as a hit.
		if (m_state == 0 || m_state == 2)
		{
			return false;
		}
		else
		{
			// check face collision
			if (m_spriteFace.CheckCollision(screenObj) == true)
			{
				// The face is tested first. m_lastCollidedChildObj records which part was hit, and
				// ProcessHit uses that to decide whether the hit causes damage.
				m_lastCollidedChildObj = m_spriteFace;
				return true;
			}
			
			// check arm collision
			if (m_spriteArm.CheckCollision(screenObj) == true)
			{
				m_lastCollidedChildObj = m_spriteArm;
				return true;
			}
			
			// check leg collision
			if (m_spriteLeg.CheckCollision(screenObj) == true)
			{
				m_lastCollidedChildObj = m_spriteLeg;
				return true;
			}
			
			// check cannon base collision
			for (int i = 0; i < 2; ++i)
			{
				// For each cannon, the base circle is tested before the cannon's rotated box.
				if (m_objCannonBase[i].CheckCollision(screenObj) == true)
				{
					m_lastCollidedChildObj = m_objCannonBase[i];
					return true;
				}
				
				if (m_spriteCannon[i].CheckCollision(screenObj) == true)
				{
					m_lastCollidedChildObj = m_spriteCannon[i];
					return true;
				}
			}
		
			// then check last
			m_lastCollidedChildObj = null;
			// The body, tail and fins also collide, but m_lastCollidedChildObj is cleared first.
			// That makes such hits count as non-face hits in ProcessHit.
			return base.CheckCollision(screenObj) || 
				   m_spriteBody.CheckCollision(screenObj) || m_spriteTail.CheckCollision(screenObj) || 
				   m_spriteFin0.CheckCollision(screenObj) || m_spriteFin1.CheckCollision(screenObj);
		}
	}
	
	/// <summary>
	/// Only a boomerang whose last collision was with the face goes on to the base damage handling.
	/// </summary>
	public override bool ProcessHit(XBoomerang boomerang)
	{
		if (m_lastCollidedChildObj != m_spriteFace)
		{
			// Any other part plays the no-damage sound and returns true without calling the base
			// class.
			m_sceneManagerRef.AudioManager.PlaySound(((XGameManager)m_sceneManagerRef).AudioEnemyNoDamage, true, 0.0f);
			
			return true;
		}
		else
		{
			// call parent
			return base.ProcessHit(boomerang);
		}
	}
	
	/// <summary>
	/// Runs the hit effect on the face, body, fins, tail, arm, leg and both cannons. The guns and
	/// lamps are not passed the effect.
	/// </summary>
	public override void StartHitEffect(float effectDuration)
	{
		m_spriteFace.StartHitEffect(effectDuration);
		m_spriteBody.StartHitEffect(effectDuration);
		m_spriteFin0.StartHitEffect(effectDuration);
		m_spriteFin1.StartHitEffect(effectDuration);
		m_spriteTail.StartHitEffect(effectDuration);
		m_spriteArm.StartHitEffect(effectDuration);
		m_spriteLeg.StartHitEffect(effectDuration);
		
		for (int i = 0; i < 2; ++i)
		{
			m_spriteCannon[i].StartHitEffect(effectDuration);
		}
	}
	
	// flip the anim, collide circle
	public void SetFlip(bool bFlipped)
	{
		// Re-applies every direction-dependent setting for the new side. Each MOVE_ACROSS,
		// MOVE_SHOOT, MOVE_IN and CHARGE entry calls it before placing the boss.
		m_bFlipped = bFlipped;
		float dir = (!m_bFlipped ? 1.0f : -1.0f);
		
		// The explosion areas are rebuilt with x mirrored by dir: four circles with radii 60, 120,
		// 60 and 80.
		ResetExplosionAreas();
		
		AddExplosionArea(new Vector2(140.0f * dir, -10.0f), 60.0f);
		AddExplosionArea(new Vector2(-10.0f * dir, 4.0f), 120.0f);
		AddExplosionArea(new Vector2(-160.0f * dir, 0.0f), 60.0f);
		AddExplosionArea(new Vector2(-270.0f * dir, 0.0f), 80.0f);
		
		// face sprite
		m_spriteFace.SetUVFlipH(m_bFlipped);
		// Circle 0 is the main head circle. After it come five groups of three circles, one group
		// for each face UV frame, in frame order. OnFrameChanged_Face depends on this layout of 16
		// circles.
		m_spriteFace.ResetCollideObjList();
		m_spriteFace.AddCollideCircle(new Vector2(-40.0f * dir, 0.0f), 51.0f);
		
		// This is the group for frame 0, which uses indices 1 to 3.
		m_spriteFace.AddCollideCircle(new Vector2(55.0f * dir, -11.0f), 9.0f);
		m_spriteFace.AddCollideCircle(new Vector2(26.0f * dir, -12.0f), 25.0f);
		m_spriteFace.AddCollideCircle(new Vector2(11.0f * dir, -37.0f), 15.0f);
		
		m_spriteFace.AddCollideCircle(new Vector2(55.0f * dir, 1.0f), 9.0f);
		m_spriteFace.AddCollideCircle(new Vector2(26.0f * dir, -3.0f), 25.0f);
		m_spriteFace.AddCollideCircle(new Vector2(8.0f * dir, -39.0f), 15.0f);
		
		m_spriteFace.AddCollideCircle(new Vector2(52.0f * dir, 14.0f), 9.0f);
		m_spriteFace.AddCollideCircle(new Vector2(23.0f * dir, 5.0f), 26.0f);
		m_spriteFace.AddCollideCircle(new Vector2(4.0f * dir, -42.0f), 15.0f);
		
		m_spriteFace.AddCollideCircle(new Vector2(43.0f * dir, 37.0f), 9.0f);
		m_spriteFace.AddCollideCircle(new Vector2(20.0f * dir, 18.0f), 26.0f);
		m_spriteFace.AddCollideCircle(new Vector2(-2.0f * dir, -44.0f), 15.0f);
		
		m_spriteFace.AddCollideCircle(new Vector2(29.0f * dir, 53.0f), 9.0f);
		m_spriteFace.AddCollideCircle(new Vector2(12.0f * dir, 27.0f), 25.0f);
		m_spriteFace.AddCollideCircle(new Vector2(-10.0f * dir, -47.0f), 15.0f);
		
		// body sprite
		m_spriteBody.SetUVFlipH(m_bFlipped);
		// The part offsets are mirrored by dir. For example, the body is shifted -64 when
		// unflipped and +64 when flipped.
		m_spriteBody.SetPosOffset(-64.0f * dir, 0.0f);
		m_spriteBody.ResetCollideObjList();
		m_spriteBody.AddCollideCircle(new Vector2(76.0f * dir, 4.0f), 76.0f);
		m_spriteBody.AddCollideCircle(new Vector2(-24.0f * dir, 0.0f), 48.0f);
		m_spriteBody.AddCollideCircle(new Vector2(-92.0f * dir, 0.0f), 28.0f);
		m_spriteBody.AddCollideCircle(new Vector2(-140.0f * dir, -1.0f), 21.0f);
		
		// fin-0 sprite
		m_spriteFin0.SetUVFlipH(m_bFlipped);
		m_spriteFin0.SetPosOffset(-24.0f * dir, 44.0f);
		m_spriteFin0.ResetCollideObjList();
		m_spriteFin0.AddCollideCircle(new Vector2(2.0f * dir, -14.0f), 28.0f);
		m_spriteFin0.AddCollideCircle(new Vector2(-7.0f * dir, 24.0f), 16.0f);
		
		// fin-1 sprite
		m_spriteFin1.SetUVFlipH(m_bFlipped);
		// Fin 1 only gets its UV flip and offset here; its circle comes from Create.
		m_spriteFin1.SetPosOffset(-18.0f * dir, 8.0f);
		
		// tail sprite
		m_spriteTail.SetUVFlipH(m_bFlipped);
		m_spriteTail.SetPosOffset(-60.0f * dir, 2.0f);
		m_spriteTail.ResetCollideObjList();
		m_spriteTail.AddCollideCircle(new Vector2(36.0f * dir, -6.0f), 32.0f);
		m_spriteTail.AddCollideCircle(new Vector2(2.0f * dir, 33.0f), 20.0f);
		m_spriteTail.AddCollideCircle(new Vector2(-26.0f * dir, 58.0f), 17.0f);
		m_spriteTail.AddCollideCircle(new Vector2(-54.0f * dir, 76.0f), 14.0f);
		m_spriteTail.AddCollideCircle(new Vector2(24.0f * dir, -42.0f), 20.0f);
		m_spriteTail.AddCollideCircle(new Vector2(12.0f * dir, -67.0f), 14.0f);
		
		// arm sprite
		m_spriteArm.SetUVFlipH(m_bFlipped);
		m_spriteArm.SetPosOffset(-36.0f * dir, -38.0f);
		m_spriteArm.ResetCollideObjList();
		m_spriteArm.AddCollideCircle(new Vector2(8.0f * dir, 10.0f), 30.0f);
		m_spriteArm.AddCollideCircle(new Vector2(-20.0f * dir, -18.0f), 20.0f);
		
		// leg sprite
		m_spriteLeg.SetUVFlipH(m_bFlipped);
		m_spriteLeg.SetPosOffset(-20.0f * dir, -12.0f);
		m_spriteLeg.ResetCollideObjList();
		m_spriteLeg.AddCollideCircle(new Vector2(6.0f * dir, 4.0f), 18.0f);
		m_spriteLeg.AddCollideCircle(new Vector2(-10.0f * dir, -5.0f), 12.0f);
		
		// cannon sprites
		m_spriteCannon[0].SetUVFlipH(m_bFlipped);
		// The cannons start at rotations of -140·dir and +140·dir. This also restores any rotation
		// that the LASER tracking changed in an earlier attack.
		m_spriteCannon[0].SetRotation(-140.0f * dir);
		
		m_spriteCannon[1].SetUVFlipH(m_bFlipped);
		m_spriteCannon[1].SetRotation(140.0f * dir);
		
		// gun sprites
		for (int i = 0; i < 3; ++i)
		{
			// gun sprite
			m_spriteGun[i].SetUVFlipH(m_bFlipped);
		}
	}
	
	/// <summary>
	/// Keeps only the head circle and the three circles of the current face frame active.
	/// </summary>
	public void OnFrameChanged_Face(System.Object sender, System.EventArgs e)
	{
		// The list is empty until SetFlip has run for the first time.
		if (m_spriteFace.CollideObjList.Count > 0)
		{
			for (int i = 0; i < m_spriteFace.CollideObjList.Count; ++i)
			{
				// Everything is disabled first, so circles from the previous frame do not stay
				// active.
				m_spriteFace.CollideObjList[i].Enabled = false;
			}
			
			m_spriteFace.CollideObjList[0].Enabled = true;
			// The group for a frame starts at index frame*3+1. For example, frame 4 enables
			// indices 13, 14 and 15.
			m_spriteFace.CollideObjList[m_spriteFace.UVFrameIndex * 3 + 1].Enabled = true;
			m_spriteFace.CollideObjList[m_spriteFace.UVFrameIndex * 3 + 2].Enabled = true;
			m_spriteFace.CollideObjList[m_spriteFace.UVFrameIndex * 3 + 3].Enabled = true;
		}
	}
	
	//
	// state machine management
	//
	
	protected override void DeathBegin()
	{
		// call parent
		base.DeathBegin();
		((XGameManager)m_sceneManagerRef).ParticleManager.CreateExplosion(m_posFinal, 8.25f, true);
		((XGameManager)m_sceneManagerRef).ParticleManager.CreateExpFlash(m_posFinal, 5.5f);
		// Plays face sequence 2, the frames 2,3 sequence lasting FACEDEATHANIM_DURATION, after the
		// explosion and flash are created at m_posFinal.
		m_spriteFace.PlayAnim(2, true, false, 0.0f);
	}
	
	protected override void DeathEnd()
	{
		// call parent
		base.DeathEnd();
	}
	
	protected override void DeathUpdate(float deltaTime)
	{
		// call parent
		base.DeathUpdate(deltaTime);
	}
	
	
	protected override void AttackBegin()
	{
		// Every attack phase begins hidden, and WAIT_HIDDEN picks the first move.
		SetAttackState((int)ATTACKSTATE.WAIT_HIDDEN);
	}
	
	protected override void AttackEnd()
	{
		// Both laser sounds are stopped in case the phase ends during a laser attack.
		m_sceneManagerRef.AudioManager.StopSound(((XGameManager)m_sceneManagerRef).AudioLaserCharge);
		m_sceneManagerRef.AudioManager.StopSound(((XGameManager)m_sceneManagerRef).AudioLaserLoop);
		// The state is then set to NONE, for which the three dispatchers below call no handler.
		SetAttackState((int)ATTACKSTATE.NONE);
	}
	
	/// <summary>
	/// Each dispatcher maps m_attackState to the handler for that state. A new ATTACKSTATE value
	/// needs a branch in all three.
	/// </summary>
	protected override void AttackStateEnter()
	{
		// call the child event handler
		if (m_attackState == (int)ATTACKSTATE.WAIT_HIDDEN)
		{
			AttackStateEnter_WaitHidden();
		}
		else if (m_attackState == (int)ATTACKSTATE.MOVE_ACROSS)
		{
			AttackStateEnter_MoveAcross();
		}
		else if (m_attackState == (int)ATTACKSTATE.MOVE_SHOOT)
		{
			AttackStateEnter_MoveShoot();
		}
		else if (m_attackState == (int)ATTACKSTATE.MOVE_IN)
		{
			AttackStateEnter_MoveIn();
		}
		else if (m_attackState == (int)ATTACKSTATE.MOVE_OUT)
		{
			AttackStateEnter_MoveOut();
		}
		else if (m_attackState == (int)ATTACKSTATE.SHOOT)
		{
			AttackStateEnter_Shoot();
		}
		else if (m_attackState == (int)ATTACKSTATE.LASER)
		{
			AttackStateEnter_Laser();
		}
		else if (m_attackState == (int)ATTACKSTATE.CHARGE)
		{
			AttackStateEnter_Charge();
		}
	}
	
	/// <summary>
	/// Runs the exit handler of the state being left.
	/// </summary>
	protected override void AttackStateExit()
	{
		// call the child event handler
		if (m_attackState == (int)ATTACKSTATE.WAIT_HIDDEN)
		{
			AttackStateExit_WaitHidden();
		}
		else if (m_attackState == (int)ATTACKSTATE.MOVE_ACROSS)
		{
			AttackStateExit_MoveAcross();
		}
		else if (m_attackState == (int)ATTACKSTATE.MOVE_SHOOT)
		{
			AttackStateExit_MoveShoot();
		}
		else if (m_attackState == (int)ATTACKSTATE.MOVE_IN)
		{
			AttackStateExit_MoveIn();
		}
		else if (m_attackState == (int)ATTACKSTATE.MOVE_OUT)
		{
			AttackStateExit_MoveOut();
		}
		else if (m_attackState == (int)ATTACKSTATE.SHOOT)
		{
			AttackStateExit_Shoot();
		}
		else if (m_attackState == (int)ATTACKSTATE.LASER)
		{
			AttackStateExit_Laser();
		}
		else if (m_attackState == (int)ATTACKSTATE.CHARGE)
		{
			AttackStateExit_Charge();
		}
	}
	
	/// <summary>
	/// Runs once per update with the frame's deltaTime.
	/// </summary>
	protected override void AttackStateUpdate(float deltaTime)
	{
		// call the child event handler
		if (m_attackState == (int)ATTACKSTATE.WAIT_HIDDEN)
		{
			AttackStateUpdate_WaitHidden(deltaTime);
		}
		else if (m_attackState == (int)ATTACKSTATE.MOVE_ACROSS)
		{
			AttackStateUpdate_MoveAcross(deltaTime);
		}
		else if (m_attackState == (int)ATTACKSTATE.MOVE_SHOOT)
		{
			AttackStateUpdate_MoveShoot(deltaTime);
		}
		else if (m_attackState == (int)ATTACKSTATE.MOVE_IN)
		{
			AttackStateUpdate_MoveIn(deltaTime);
		}
		else if (m_attackState == (int)ATTACKSTATE.MOVE_OUT)
		{
			AttackStateUpdate_MoveOut(deltaTime);
		}
		else if (m_attackState == (int)ATTACKSTATE.SHOOT)
		{
			AttackStateUpdate_Shoot(deltaTime);
		}
		else if (m_attackState == (int)ATTACKSTATE.LASER)
		{
			AttackStateUpdate_Laser(deltaTime);
		}
		else if (m_attackState == (int)ATTACKSTATE.CHARGE)
		{
			AttackStateUpdate_Charge(deltaTime);
		}
	}
	
	/// <summary>
	/// Chooses the next move from counter slot 0 of the base class. Sets 1 to 13 each fill the
	/// m_next* fields for one move, and the boss is then hidden until that move starts.
	/// </summary>
	private void AttackStateEnter_WaitHidden()
	{
		// Any value outside 1 to 13 reaches the final else branch.
		int curSetIndex = m_attackStateCounter[0];
		
		// 1. left go right
		if (curSetIndex == 1)
		{
			// MOVE_ACROSS reads m_nextSpeed, which the exit of that state resets to 0. Each
			// MOVE_ACROSS set must therefore assign the speed again.
			m_nextPosY = 320.0f;
			m_nextFromLeft = true;
			m_nextWait = 0.0f;
			m_nextSpeed = 100.0f;
			m_nextAttackState = ATTACKSTATE.MOVE_ACROSS;
		}
		// 2. right move in, shoot
		else if (curSetIndex == 2)
		{
			// MOVE_IN sets leave m_nextSpeed alone because that state moves by time. They set
			// m_nextLaser, which decides between SHOOT and LASER.
			m_nextPosY = 160.0f;
			m_nextFromLeft = false;
			m_nextWait = 1.5f;
			m_nextLaser = false;
			m_nextAttackState = ATTACKSTATE.MOVE_IN;
		}
		// 3. left move in, laser
		else if (curSetIndex == 3)
		{
			m_nextPosY = 0.0f;
			m_nextFromLeft = true;
			m_nextWait = 1.5f;
			m_nextLaser = true;
			m_nextAttackState = ATTACKSTATE.MOVE_IN;
		}
		// 4. right go left
		else if (curSetIndex == 4)
		{
			m_nextPosY = -160.0f;
			m_nextFromLeft = false;
			m_nextWait = 1.5f;
			m_nextSpeed = 300.0f;
			m_nextAttackState = ATTACKSTATE.MOVE_ACROSS;
		}
		// 5. left charge
		else if (curSetIndex == 5)
		{
			// CHARGE sets use y -360. Their wait ranges from 0 s to 6 s before the boss appears.
			m_nextPosY = -360.0f;
			m_nextFromLeft = true;
			m_nextWait = 6.0f;
			m_nextAttackState = ATTACKSTATE.CHARGE;
		}
		// 6. left move in, laser
		else if (curSetIndex == 6)
		{
			m_nextPosY = 0.0f;
			m_nextFromLeft = true;
			m_nextWait = 1.5f;
			m_nextLaser = true;
			m_nextAttackState = ATTACKSTATE.MOVE_IN;
		}
		// 7. right charge
		else if (curSetIndex == 7)
		{
			m_nextPosY = -360.0f;
			m_nextFromLeft = false;
			m_nextWait = 1.0f;
			m_nextAttackState = ATTACKSTATE.CHARGE;
		}
		// 8. right go left
		else if (curSetIndex == 8)
		{
			m_nextPosY = -580.0f;
			m_nextFromLeft = false;
			m_nextWait = 0.0f;
			m_nextSpeed = 450.0f;
			m_nextAttackState = ATTACKSTATE.MOVE_ACROSS;
		}
		// 9. left charge
		else if (curSetIndex == 9)
		{
			m_nextPosY = -360.0f;
			m_nextFromLeft = true;
			m_nextWait = 0.0f;
			m_nextAttackState = ATTACKSTATE.CHARGE;
		}
		// 10. left go right, shoot
		else if (curSetIndex == 10)
		{
			m_nextPosY = 0.0f;
			m_nextFromLeft = true;
			m_nextWait = 1.5f;
			m_nextAttackState = ATTACKSTATE.MOVE_SHOOT;
		}
		// 11. right charge
		else if (curSetIndex == 11)
		{
			m_nextPosY = -360.0f;
			m_nextFromLeft = false;
			m_nextWait = 1.0f;
			m_nextAttackState = ATTACKSTATE.CHARGE;
		}
		// 12. left charge
		else if (curSetIndex == 12)
		{
			m_nextPosY = -360.0f;
			m_nextFromLeft = true;
			m_nextWait = 6.0f;
			m_nextAttackState = ATTACKSTATE.CHARGE;
		}
		// 13. left go right, shoot
		else if (curSetIndex == 13)
		{
			m_nextPosY = 0.0f;
			m_nextFromLeft = true;
			m_nextWait = 1.5f;
			m_nextAttackState = ATTACKSTATE.MOVE_SHOOT;
		}
		else
		{
			// The counter slot is reset to 1, and WAIT_HIDDEN is scheduled again with no wait.
			m_attackStateCounter[0] = 1;
			m_nextWait = 0.0f;
			m_nextAttackState = ATTACKSTATE.WAIT_HIDDEN;
		}
		
		// The boss stays hidden for the whole of WAIT_HIDDEN. The exit handler shows it again just
		// before the next move begins.
		Show(false);
	}
	
	private void AttackStateExit_WaitHidden()
	{
		Show(true);
	}
	
	/// <summary>
	/// Switches to the chosen state once the base class's m_attackStateTime reaches m_nextWait. A
	/// wait of 0 switches on the first update.
	/// </summary>
	private void AttackStateUpdate_WaitHidden(float deltaTime)
	{
		if (m_attackStateTime >= m_nextWait)
		{
			SetAttackState((int)m_nextAttackState);
		}
	}
	
	/// <summary>
	/// Crosses the screen in a straight line at m_nextSpeed at height m_nextPosY, then hides again.
	/// </summary>
	private void AttackStateEnter_MoveAcross()
	{
		if (m_nextFromLeft)
		{
			SetFlip(false);
			// The start is 190 beyond the near screen limit and the target is 350 beyond the far
			// one. Flipped, the signs of the ±270 and ±80 terms mirror this.
			m_moveStartPos.x = ((XGameManager)m_sceneManagerRef).ScreenLimitLeft - 270.0f + 80.0f;
			m_moveTargetPos.x = ((XGameManager)m_sceneManagerRef).ScreenLimitRight + 270.0f + 80.0f;
		}
		else
		{
			SetFlip(true);
			m_moveStartPos.x = ((XGameManager)m_sceneManagerRef).ScreenLimitRight + 270.0f - 80.0f;
			m_moveTargetPos.x = ((XGameManager)m_sceneManagerRef).ScreenLimitLeft - 270.0f - 80.0f;
		}

		// The y value stays fixed during the crossing.
		m_moveStartPos.y = m_nextPosY;
		m_moveTargetPos.y = m_nextPosY;
		
		SetPos(m_moveStartPos);
		m_spriteFace.PlayAnim(0, true, false, 0.0f);
	}
	
	private void AttackStateExit_MoveAcross()
	{
		// The speed is cleared so that a later set cannot reuse it by accident.
		m_nextSpeed = 0.0f;
	}
	
	private void AttackStateUpdate_MoveAcross(float deltaTime)
	{
		// Steps from m_pos toward the target at m_nextSpeed for this frame.
		Vector2 pos = JTools.TranslateLinearV2(m_pos, m_moveTargetPos, m_nextSpeed, deltaTime);
		
		SetPos(pos);
		
		// The state ends only when the position equals the target exactly, so the step function
		// must land precisely on it.
		if (pos == m_moveTargetPos)
		{
			SetAttackState((int)ATTACKSTATE.WAIT_HIDDEN);
		}
	}
	
	/// <summary>
	/// Takes the same path as MOVE_ACROSS but at a fixed speed of 150, firing a three-bullet volley
	/// as it goes.
	/// </summary>
	private void AttackStateEnter_MoveShoot()
	{
		if (m_nextFromLeft)
		{
			SetFlip(false);
			m_moveStartPos.x = ((XGameManager)m_sceneManagerRef).ScreenLimitLeft - 270.0f + 80.0f;
			m_moveTargetPos.x = ((XGameManager)m_sceneManagerRef).ScreenLimitRight + 270.0f + 80.0f;
		}
		else
		{
			SetFlip(true);
			m_moveStartPos.x = ((XGameManager)m_sceneManagerRef).ScreenLimitRight + 270.0f - 80.0f;
			m_moveTargetPos.x = ((XGameManager)m_sceneManagerRef).ScreenLimitLeft - 270.0f - 80.0f;
		}
		
		m_moveStartPos.y = m_nextPosY;
		m_moveTargetPos.y = m_nextPosY;
		
		SetPos(m_moveStartPos);
		m_spriteFace.PlayAnim(0, true, false, 0.0f);
		// The first volley comes 1.9 s after entry, and later volleys follow every 1.0 s.
		m_shootTimer = 1.9f;
	}
	
	private void AttackStateExit_MoveShoot()
	{
	}
	
	private void AttackStateUpdate_MoveShoot(float deltaTime)
	{
		m_shootTimer -= deltaTime;
		
		if (m_shootTimer <= 0.0f)
		{
			// One sound plays for each volley.
			m_sceneManagerRef.AudioManager.PlaySound(((XGameManager)m_sceneManagerRef).AudioGunSmall, true, 0.0f);
			
			for (int i = 0; i < 3; ++i)
			{
				// Gun 0 fires at 210 degrees, gun 1 at 180 and gun 2 at 150, a 60-degree fan.
				float angle = 180.0f;
				
				if (i == 0)
				{
					angle += 30.0f;
				}
				else if (i == 2)
				{
					angle -= 30.0f;
				}
				
				// When flipped, each angle is negated, for example 210 becomes -210.
				if (m_bFlipped)
				{
					angle *= -1.0f;
				}
			
				((XGameManager)m_sceneManagerRef).BulletManager.CreateSmallFront(XBulletSmall.TYPE.OVAL_RED, m_spriteGun[i].PosFinal, angle, XBossShark.BULLET_SPEED);
				((XGameManager)m_sceneManagerRef).ParticleManager.CreateGunShotFlash(m_spriteGun[i].PosFinal, 1.8f);
			}
			
			// The timer is reset to 1.0 rather than increased, so each update fires at most one
			// volley.
			m_shootTimer = 1.0f;
		}
		
		// The crossing speed here is fixed at 150, and m_nextSpeed is ignored.
		Vector2 pos = JTools.TranslateLinearV2(m_pos, m_moveTargetPos, 150.0f, deltaTime);
		SetPos(pos);
		
		if (pos == m_moveTargetPos)
		{
			SetAttackState((int)ATTACKSTATE.WAIT_HIDDEN);
		}
	}
	
	/// <summary>
	/// Eases in from off-screen to x ±80 at height m_nextPosY, then attacks from that spot.
	/// </summary>
	private void AttackStateEnter_MoveIn()
	{
		if (m_nextFromLeft)
		{
			SetFlip(false);
			m_moveStartPos.x = ((XGameManager)m_sceneManagerRef).ScreenLimitLeft - 270.0f + 80.0f;
			// The target x has the same sign as the body offset direction in SetFlip.
			m_moveTargetPos.x = 80.0f;
		}
		else
		{
			SetFlip(true);
			m_moveStartPos.x = ((XGameManager)m_sceneManagerRef).ScreenLimitRight + 270.0f - 80.0f;
			m_moveTargetPos.x = -80.0f;
		}
		
		m_moveStartPos.y = m_nextPosY;
		m_moveTargetPos.y = m_nextPosY;
		
		SetPos(m_moveStartPos);
		
		m_spriteFace.PlayAnim(0, true, false, 0.0f);
	}
	
	private void AttackStateExit_MoveIn()
	{
	}
	
	private void AttackStateUpdate_MoveIn(float deltaTime)
	{
		// The move-in takes 3.5 s of attack-state time, with a sine-shaped ease between the start
		// and target.
		float param = m_attackStateTime / 3.5f;
		Vector2 pos = JTools.InterpolateSinV2(m_moveStartPos, m_moveTargetPos, param);
		
		SetPos(pos);
		
		// The check waits until param reaches 1, so the final position is set before the state
		// changes.
		if (param >= 1.0f)
		{
			if (m_nextLaser)
			{
				SetAttackState((int)ATTACKSTATE.LASER);
			}
			else
			{
				SetAttackState((int)ATTACKSTATE.SHOOT);
			}
		}
	}
	
	/// <summary>
	/// Leaves the screen in the direction the boss faces, starting from wherever it is now.
	/// </summary>
	private void AttackStateEnter_MoveOut()
	{
		// The start is taken from m_pos, since SHOOT and LASER do not move the boss.
		m_moveStartPos = m_pos;
		
		if (!m_bFlipped)
		{
			// Unflipped, the boss exits to the right; flipped, to the left. y stays the same.
			m_moveTargetPos.x = ((XGameManager)m_sceneManagerRef).ScreenLimitRight + 270.0f + 80.0f;
			m_moveTargetPos.y = m_moveStartPos.y;
		}
		else
		{
			m_moveTargetPos.x = ((XGameManager)m_sceneManagerRef).ScreenLimitLeft - 270.0f - 80.0f;
			m_moveTargetPos.y = m_moveStartPos.y;
		}
		
		m_spriteFace.PlayAnim(0, true, false, 0.0f);
	}
	
	private void AttackStateExit_MoveOut()
	{
	}
	
	private void AttackStateUpdate_MoveOut(float deltaTime)
	{
		// This also takes 3.5 s, using the inverse sine ease, and then returns to WAIT_HIDDEN.
		float param = m_attackStateTime / 3.5f;
		Vector2 pos = JTools.InterpolateSinInvV2(m_moveStartPos, m_moveTargetPos, param);
		
		SetPos(pos);
		
		if (param >= 1.0f)
		{
			SetAttackState((int)ATTACKSTATE.WAIT_HIDDEN);
		}
	}
	
	/// <summary>
	/// A rapid spiral stream that rotates through the three guns. It lasts 15 s from entry and is
	/// followed by MOVE_OUT.
	/// </summary>
	private void AttackStateEnter_Shoot()
	{
		// The first shot comes after 1.0 s. The face animation stops at frame 0 while firing.
		m_shootTimer = 1.0f;
		m_shootAngle = 0.0f;
		m_shootCounter = 0;
		m_spriteFace.StopAnimAt(0);
	}
	
	private void AttackStateExit_Shoot()
	{
	}
	
	/// <summary>
	/// Fires one bullet per timer expiry from gun m_shootCounter % 3, so the guns go 0, 1, 2, 0 and
	/// so on.
	/// </summary>
	private void AttackStateUpdate_Shoot(float deltaTime)
	{
		m_shootTimer -= deltaTime;
		
		if (m_shootTimer <= 0.0f)
		{
			// generate the gun id
			int gunId = m_shootCounter % 3;
			
			// play sound
			if (gunId == 0)
			{
				// The sound plays only when gun 0 fires, once for every three shots.
				m_sceneManagerRef.AudioManager.PlaySound(((XGameManager)m_sceneManagerRef).AudioGunSmall, true, 0.0f);
			}
			
			// generate the angle
			int multiply = (int)(m_shootAngle / 360.0f);
			// multiply counts full turns of m_shootAngle, and each turn shifts the spiral by 4
			// degrees. For example, shot 0 is at 120, and shot 36 has m_shootAngle 360, multiply 1
			// and an angle of 360+120+4 = 484.
			float angle = m_shootAngle + 120.0f + multiply * 4.0f;
			((XGameManager)m_sceneManagerRef).BulletManager.CreateSmallFront(XBulletSmall.TYPE.OVAL_RED, m_spriteGun[gunId].PosFinal, angle, XBossShark.BULLET_SPEED);
			((XGameManager)m_sceneManagerRef).ParticleManager.CreateGunShotFlash(m_spriteGun[gunId].PosFinal, 1.8f);
			
			// The spiral turns by 10 degrees each shot.
			m_shootAngle += 10.0f;
			m_shootCounter++;
			// Later shots are 0.05 s apart. Because the timer is reset instead of carried over,
			// the frame rate limits the shot count to at most one per update.
			m_shootTimer = 0.05f;
		}
		
		// see time
		if (m_attackStateTime >= 15.0f)
		{
			// The 15 s is measured from entering the state, so it includes the 1.0 s before the
			// first shot.
			SetAttackState((int)ATTACKSTATE.MOVE_OUT);
		}
	}
	
	/// <summary>
	/// Starts the charge sound and resets the effect values. Sub-state 0 begins the sequence: track
	/// and charge, then flash, then beam ramp-up, then fire and fade.
	/// </summary>
	private void AttackStateEnter_Laser()
	{
		m_sceneManagerRef.AudioManager.PlaySound(((XGameManager)m_sceneManagerRef).AudioLaserCharge, true, 0.0f);
		
		m_flashScale = 0.0f;
		m_chargeAlpha = 0.0f;
		
		m_spriteFace.StopAnimAt(0);
		
		// The fade-out flag is cleared here so that each laser attack gets one fade-out of the
		// loop sound.
		m_bLaserFadeOutStarted = false;
		
		m_subState = 0;
		m_subStateTime = 0.0f;
	}
	
	/// <summary>
	/// The beams and effects are hidden on exit. This covers both a normal switch to MOVE_OUT and
	/// any other state change.
	/// </summary>
	private void AttackStateExit_Laser()
	{
		for (int i = 0; i < 2; ++i)
		{
			m_spriteLaser[i].Show(false);
			m_spriteFlash[i].Show(false);
			m_spriteCharge[i].Show(false);
		}
	}
	
	/// <summary>
	/// Runs the four timed sub-states. m_subStateTime is reset to 0 at each step.
	/// </summary>
	private void AttackStateUpdate_Laser(float deltaTime)
	{
		m_subStateTime += deltaTime;
		
		// laser shared values
		for (int i = 0; i < 2; ++i)
		{	
			// The flash and charge are shown every frame with the previous frame's values, so they
			// stay visible throughout the LASER state.
			m_spriteFlash[i].SetScale(m_flashScale);
			m_spriteFlash[i].Show(true);
			m_spriteCharge[i].SetAlpha(m_chargeAlpha);
			m_spriteCharge[i].Show(true);
		}
		
		// Sub-state 0 lasts 2.5 s: the cannons turn toward the player and the charge glow eases
		// toward alpha 1.
		if (m_subState == 0)
		{
			// cannon move to face the chara
			for (int i = 0; i < 2; ++i)
			{
				// The aim is taken from the cannon's own Pos to the main character's final
				// position.
				Vector2 dist = ((XGameManager)m_sceneManagerRef).MainChara.PosFinal - m_spriteCannon[i].Pos;
				float targetDeg = JTools.ConvertDirToRot(dist);
				
				// The angle is wrapped into 0 to 360 and then clamped to 135 to 225. For example,
				// a target at 100 degrees is aimed at 135 instead.
				targetDeg = JTools.NormalizeF(targetDeg, 0.0f, 360.0f);
				targetDeg = JTools.ClampF(targetDeg, 135.0f, 225.0f);
				
				// The turn step rate is 45 here, against 6.5 while firing, so the cannons aim
				// quickly before the beam appears.
				float resultDeg = JTools.TranslateLinear(m_spriteCannon[i].RotFinal, targetDeg, 45.0f, deltaTime);
				m_spriteCannon[i].SetRotation(resultDeg);
			}
			
			// charge animation
			m_chargeAlpha = JTools.TranslateSmooth(m_chargeAlpha, 1.0f, 6.0f, 0.01f, deltaTime);
			
			// time limit
			if (m_subStateTime >= 2.5f)
			{
				// Sub-state 1 lasts 1.0 s: the charge glow fades out and the flash grows toward
				// 1.2.
				m_subState = 1;
				m_subStateTime = 0.0f;
			}
		}
		else if (m_subState == 1)
		{
			// charge animation
			m_chargeAlpha = JTools.TranslateSmooth(m_chargeAlpha, 0.0f, 6.0f, 0.01f, deltaTime);
			
			// flash animation
			m_flashScale = JTools.TranslateSmooth(m_flashScale, 1.2f, 12.0f, 0.01f, deltaTime);
			
			// time limit
			if (m_subStateTime >= 1.0f)
			{
				// At the change to the beam, the charge sound fades over 0.25 s and the looping
				// laser sound starts.
				m_sceneManagerRef.AudioManager.FadeOutSound(((XGameManager)m_sceneManagerRef).AudioLaserCharge, 0.25f);
				m_sceneManagerRef.AudioManager.PlaySound(((XGameManager)m_sceneManagerRef).AudioLaserLoop, true, 0.0f);
				
				m_subState = 2;
				m_subStateTime = 0.0f;
			}
		}
		else if (m_subState == 2)
		{
			// calculate the offset
			float power = 1.0f;
			
			// Sub-state 2 ramps the beam up over 0.5 s. power climbs linearly from 0 to 1 and
			// stays at 1 afterwards.
			if (m_subStateTime < 0.5f)
			{
				// For example, at 0.25 s power is 0.5, which gives a beam width offset of 0.5.
				power = m_subStateTime / 0.5f;
			}
			
			for (int i = 0; i < 2; ++i)
			{
				// laser beam animation
				m_spriteLaser[i].SetScaleOffsetX(JTools.InterpolateLinear(0.0f, 1.0f, power));
				m_spriteLaser[i].SetAlpha(JTools.InterpolateSin(0.0f, 1.0f, power));
				m_spriteLaser[i].Show(true);
			}
			
			// flash animation
			m_flashScale = JTools.TranslateSmooth(m_flashScale, 2.0f, 12.0f, 0.01f, deltaTime);
			
			// time limit
			if (m_subStateTime >= 0.5f)
			{
				// Sub-state 3 fires for 5.5 s, then moves out.
				m_subState = 3;
				m_subStateTime = 0.0f;
			}
		}
		else if (m_subState == 3)
		{
			// cannon move to face the chara
			for (int i = 0; i < 2; ++i)
			{
				// This is the same aim as sub-state 0, clamped to 135 to 225 degrees after
				// wrapping.
				Vector2 dist = ((XGameManager)m_sceneManagerRef).MainChara.PosFinal - m_spriteCannon[i].Pos;
				float targetDeg = JTools.ConvertDirToRot(dist) + 360.0f;
				
				targetDeg = JTools.NormalizeF(targetDeg, 0.0f, 360.0f);
				targetDeg = JTools.ClampF(targetDeg, 135.0f, 225.0f);
				
				// A step rate of 6.5 makes the beams sweep slowly after the player while firing.
				float resultDeg = JTools.TranslateLinear(m_spriteCannon[i].RotFinal, targetDeg, 6.5f, deltaTime);
				m_spriteCannon[i].SetRotation(resultDeg);
			}
			
			// laser animation
			float laserPower = 0.0f;
			
			// laserPower stays at 0, a full beam, until 5.1 s, then rises to 1 by 5.5 s. For
			// example, at 5.3 s it is (5.3-5.1)/0.4 = 0.5.
			if (m_subStateTime > 5.1f)
			{
				// The 0.4 s sound fade matches the 0.4 s visual fade, and the flag stops it
				// restarting on later frames.
				if (!m_bLaserFadeOutStarted)
				{
					m_sceneManagerRef.AudioManager.FadeOutSound(((XGameManager)m_sceneManagerRef).AudioLaserLoop, 0.4f);
					m_bLaserFadeOutStarted = true;
				}
				
				laserPower = (m_subStateTime - 5.1f) / 0.4f;
			}
			
			for (int i = 0; i < 2; ++i)
			{
				m_spriteLaser[i].SetScaleOffsetX(JTools.InterpolateLinear(1.0f, 0.0f, laserPower));
				m_spriteLaser[i].SetAlpha(JTools.InterpolateSinInv(1.0f, 0.0f, laserPower));
				m_spriteLaser[i].Show(true);
			}
			// The flash shrinks from 2 to 0 with the same laserPower as the beam.
			m_flashScale = JTools.InterpolateSinInv(2.0f, 0.0f, laserPower);
			
			// time limit
			if (m_subStateTime >= 5.5f)
			{
				// MOVE_OUT's enter takes the current position as its start, and the laser exit
				// hides all effects.
				SetAttackState((int)ATTACKSTATE.MOVE_OUT);
			}
		}
	}
	
	/// <summary>
	/// Roars, lunges in from off-screen to x ±8 at height m_nextPosY, holds, then slowly retreats
	/// to where it started.
	/// </summary>
	private void AttackStateEnter_Charge()
	{
		m_sceneManagerRef.AudioManager.PlaySound(((XGameManager)m_sceneManagerRef).AudioRoar, true, 0.0f);
		
		// init values
		if (m_nextFromLeft)
		{
			SetFlip(false);
			m_moveStartPos.x = ((XGameManager)m_sceneManagerRef).ScreenLimitLeft - 270.0f + 80.0f;
			// The target stops just short of the centre, on the side the boss comes from.
			m_moveTargetPos.x = 8.0f;
		}
		else
		{
			SetFlip(true);
			m_moveStartPos.x = ((XGameManager)m_sceneManagerRef).ScreenLimitRight + 270.0f - 80.0f;
			m_moveTargetPos.x = -8.0f;
		}

		m_moveStartPos.y = m_nextPosY;
		m_moveTargetPos.y = m_nextPosY;
		
		SetPos(m_moveStartPos);
		
		// Face sequence 1, the 1.0 s open-hold-close sequence, plays during the lunge instead of
		// the looping move animation.
		m_spriteFace.PlayAnim(1, false, true, 0.0f);
		
		// The sub-state timer restarts on each entry because m_subStateTime is shared with LASER.
		m_subState = 0;
		m_subStateTime = 0.0f;
	}
	
	private void AttackStateExit_Charge()
	{
	}
	
	/// <summary>
	/// Runs three sub-states: lunge in for 1.0 s, hold for 2.0 s, and back out for 6.0 s.
	/// </summary>
	private void AttackStateUpdate_Charge(float deltaTime)
	{
		m_subStateTime += deltaTime;
		
		// go in
		if (m_subState == 0)
		{
			float param = m_subStateTime / CHARGEANIM_DURATION;
			// The power-3 inverse curve starts fast and slows near the target, reaching it at
			// CHARGEANIM_DURATION (1.0 s).
			Vector2 pos = JTools.InterpolatePowerInvV2(m_moveStartPos, m_moveTargetPos, 3, param);
			
			SetPos(pos);
			
			if (param >= 1.0f)
			{
				m_subState = 1;
				m_subStateTime = 0.0f;
			}
		}
		// waiting a few secs
		else if (m_subState == 1)
		{
			// The boss holds still for 2.0 s at the target.
			float param = m_subStateTime / 2.0f;
			
			if (param >= 1.0f)
			{
				// The face returns to the looping sequence 0 before the retreat.
				m_spriteFace.PlayAnim(0, true, false, 0.0f);
				
				m_subState = 2;
				m_subStateTime = 0.0f;
			}
		}
		// go out
		else if (m_subState == 2)
		{
			float param = m_subStateTime / 6.0f;
			// The endpoints are swapped, so the boss eases back from the target to the off-screen
			// start over 6.0 s.
			Vector2 pos = JTools.InterpolateSinInvV2(m_moveTargetPos, m_moveStartPos, param);
			
			SetPos(pos);
			
			if (param >= 1.0f)
			{
				// After the retreat, WAIT_HIDDEN hides the boss and picks the next set.
				SetAttackState((int)ATTACKSTATE.WAIT_HIDDEN);
			}
		}
	}
}
