/*
 * Runs one boomerang as a state machine that is hidden, held beside the main character, thrown up
 * along an eased arc, returned, sent back after a hit, faded out, or held by a jellyfish enemy.
 * Create builds the main sprite plus halo, trail and afterimage sprites, and every later method
 * reuses them. StateEnter, StateExit and StateUpdate pick the per-state method from the int
 * m_state. The throw and return updates move with collision checks against the RangManager's
 * shared list and call ProcessHit on each enemy or boss they touch. A capture counts only if
 * CapturedBy has stored an enemy by the time that hit loop ends.
 */
using UnityEngine;
using System.Collections.Generic;

//=============================================================================
public class XBoomerang : JScreenObj
{
	//-------------------------------------------------------------------------
	public enum STATE
	{
		/// <summary>
		/// The state machine stores these as ints, so every comparison with m_state or m_statePrev
		/// casts them.
		/// </summary>
		HIDDEN = 0,
		HOLD,
		THROW,
		RETURN,
		HITRETURN,
        FADING,
        CAPTURED
	}

	/// <summary>
	/// ShiftRotation applies this per second in throw and return, which is eight 360-unit turns
	/// each second.
	/// </summary>
	public const float ROTATION_SPEED = 2880.0f;
	/// <summary>
	/// Besides the sprite count, this is also the divisor in the trail alpha falloff in
	/// UpdateTrails.
	/// </summary>
	public const int NUM_TRAILS = 12;
	public const int NUM_AFTERIMAGES = 2;
	/// <summary>
	/// This is the highest trail alpha, reached when the smoothed speed equals RangManager.Speed.
	/// </summary>
	public const float ALPHA_TRAIL = 0.5f;

	public static Color COLOR_HALO = new Color(0.2f, 0.5f, 1.0f);
	public static Color COLOR_TRAIL = new Color(0.15f, 0.4f, 0.8f);

	//-------------------------------------------------------------------------
	private JSprite m_spriteRang;
	private JSprite m_spriteHalo;
	/// <summary>
	/// Trail 0 sits on the boomerang, and each later trail follows the one before it as a chain.
	/// </summary>
	private List<JSprite> m_spriteTrails = new List<JSprite>();
	private List<JSprite> m_spriteAfterimages = new List<JSprite>();

	/// <summary>
	/// Create sets both sound indices from the audio manager, and they stay -1 until then.
	/// </summary>
	private int m_audioThrow = -1;
	private int m_audioCatch = -1;

	/// <summary>
	/// The index picks the hand (even is left), the draw layer, the base offset and the base
	/// rotation.
	/// </summary>
	private int m_rangIndex = -1;

	private float m_baseRotation;
	private Vector2 m_basePosOffset = Vector2.zero;
	private float m_rotationSpeed;

	/// <summary>
	/// This smoothed speed sets both trail spacing and trail alpha, and it falls toward zero
	/// outside throw and return.
	/// </summary>
	private float m_trailSpeed;
	/// <summary>
	/// This is the position at the start of the frame, and UpdateTrails compares it with the moved
	/// position to measure speed.
	/// </summary>
	private Vector2 m_posPrev = Vector2.zero;
	
	private Vector2 m_throwStartPos = Vector2.zero;
	private Vector2 m_throwTargetPos = Vector2.zero;
	/// <summary>
	/// StateEnter_Throw fills the throw fields once, and the throw update interpolates between
	/// them.
	/// </summary>
	private float m_throwDuration;

	private Vector2 m_returnStartPos = Vector2.zero;
	/// <summary>
	/// This duration is zero when the return starts at or below the character's y.
	/// </summary>
	private float m_returnDuration;
	
	private float m_hitReturnSpeed;

	/// <summary>
	/// CapturedBy sets these fields, and StateExit_Captured releases them.
	/// </summary>
	private XEnemyJellyfish m_capturedByEnemyRef;
	private int m_capturedSpotIndex = -1;
	private Vector2 m_captureStartPos = Vector2.zero;
	private float m_captureStartRot;

	//-------------------------------------------------------------------------
	public int RangIndex { get { return m_rangIndex; } }

	//-------------------------------------------------------------------------
	public XBoomerang(JSceneManager sceneManager) : base(sceneManager)
	{
	}

	//-------------------------------------------------------------------------
	public void Create(int rangIndex)
	{
		base.Create();

		m_rangIndex = rangIndex;
		// These three helpers read m_rangIndex, so it must be assigned first.
		m_baseRotation = GetBaseRotation();
		m_basePosOffset = GetBasePosOffset();
		m_rotationSpeed = GetRotationSpeed();
		m_audioThrow = m_sceneManagerRef.AudioManager.FindSoundIndex("Sound/RangThrow");
		m_audioCatch = m_sceneManagerRef.AudioManager.FindSoundIndex("Sound/RangCatch");

		m_spriteRang = new JSprite(m_sceneManagerRef);
		m_spriteRang.Create("SpriteManager_GameChara");
		// Each index gets its own layer, for example index 0 gets 1009 and index 7 gets 1002.
		m_spriteRang.SetDrawLayer(1009 - rangIndex);
		m_spriteRang.SetSize(72.0f, 32.0f);
		m_spriteRang.SetUVSize(72, 32);
		// The five frames match size indices 0-4, and SetSize chooses one of them.
		m_spriteRang.SetUVFrame(0, 176, 400);
		m_spriteRang.SetUVFrame(1, 176, 432);
		m_spriteRang.SetUVFrame(2, 176, 464);
		m_spriteRang.SetUVFrame(3, 176, 496);
		m_spriteRang.SetUVFrame(4, 176, 528);

		m_spriteHalo = new JSprite(m_sceneManagerRef);
		m_spriteHalo.Create("SpriteManager_ParticleBack");
		m_spriteHalo.SetSize(64.0f, 64.0f);
		m_spriteHalo.SetUVSize(64, 64);
		// The four halo frames match power levels 1-4 in SetPower.
		m_spriteHalo.SetUVFrame(0, 960, 480);
		m_spriteHalo.SetUVFrame(1, 960, 544);
		m_spriteHalo.SetUVFrame(2, 960, 608);
		m_spriteHalo.SetUVFrame(3, 960, 672);
		m_spriteHalo.SetColor(COLOR_HALO);
		// The halo starts invisible, and UpdateHalo decides its alpha each frame.
		m_spriteHalo.SetAlpha(0.0f);

		for (int i = 0; i < NUM_TRAILS; ++i) {
			JSprite trail = new JSprite(m_sceneManagerRef);
			trail.Create("SpriteManager_ParticleBack");
			trail.SetSize(48.0f, 48.0f);
			trail.SetUVSize(48, 48);
			trail.SetUVPos(0, 0);
			trail.SetColor(COLOR_TRAIL);
			trail.SetAlpha(0.0f);
			m_spriteTrails.Add(trail);
		}

		for (int i = 0; i < NUM_AFTERIMAGES; ++i) {
			JSprite afterimage = new JSprite(m_sceneManagerRef);
			afterimage.Create("SpriteManager_ParticleBack");
			afterimage.SetSize(72.0f, 32.0f);
			afterimage.SetUVSize(72, 32);
			afterimage.SetUVFrame(0, 952, 320);
			afterimage.SetUVFrame(1, 952, 352);
			afterimage.SetUVFrame(2, 952, 384);
			afterimage.SetUVFrame(3, 952, 416);
			afterimage.SetUVFrame(4, 952, 448);
			afterimage.SetAlpha(0.0f);
			m_spriteAfterimages.Add(afterimage);
		}

		// collide circle
		AddCollideCircle(new Vector2(0.0f, 0.0f), 15.0f);
		
		// Every boomerang begins hidden, and the manager reset then decides which ones are held.
		SetState((int)STATE.HIDDEN, true);
	}
	
	//-------------------------------------------------------------------------
	public override void Destroy()
	{
		// After this runs the sprite fields are null, so the object must not be updated or shown
		// again.
		m_spriteRang.Destroy();
		m_spriteRang = null;

		m_spriteHalo.Destroy();
		m_spriteHalo = null;

		for (int i = 0; i < m_spriteTrails.Count; ++i) {
			m_spriteTrails[i].Destroy();
			m_spriteTrails[i] = null;
		}
		m_spriteTrails.Clear();

		for (int i = 0; i < m_spriteAfterimages.Count; ++i) {
			m_spriteAfterimages[i].Destroy();
			m_spriteAfterimages[i] = null;
		}
		m_spriteAfterimages.Clear();

		base.Destroy();
	}

	//-------------------------------------------------------------------------
	public override void Update(float deltaTime)
	{
		// This is saved before base.Update so that the trail speed reflects only this frame's
		// movement.
		m_posPrev = m_pos;

		base.Update(deltaTime);

		// Effects are updated only while visible, but the main sprite is updated every frame.
		if (State != (int)STATE.HIDDEN) {
			UpdateTrails(deltaTime);
			UpdateHalo(deltaTime);
			UpdateAfterimages(deltaTime);
			Transform();
		}

		m_spriteRang.Update(deltaTime);
	}

	//-------------------------------------------------------------------------
	public override void Transform()
	{
		base.Transform();

		// The main sprite copies the final position and rotation after base.Transform has produced
		// them.
		m_spriteRang.SetPos(m_posFinal);
		m_spriteRang.SetRotation(m_rotFinal);
        m_spriteRang.Transform();
	}

	//-------------------------------------------------------------------------
	public void SetPower(int powerLevel)
	{
		// Levels 1-4 map to halo frames 0-3, and any other level, 0 included, falls back to frame
		// 0; for example power 3 gives frame 2.
		if (powerLevel >= 1 && powerLevel <= 4) {
			m_spriteHalo.SetUVFrameIndex(powerLevel - 1, false);
		} else {
			m_spriteHalo.SetUVFrameIndex(0, false);
		}
	}

	//-------------------------------------------------------------------------
	public void SetSize(int sizeIndex, float sizeScale)
	{
		// sizeIndex must be 0-4 to match the five frames on the main and afterimage sprites.
		m_spriteRang.SetUVFrameIndex(sizeIndex, false);

		for (int i = 0; i < m_spriteAfterimages.Count; ++i) {
			m_spriteAfterimages[i].SetUVFrameIndex(sizeIndex, false);
		}
		
		SetScale(sizeScale);
		// For example, a scale of 1.2 gives the halo 0.9 and each trail 1.08.
		m_spriteHalo.SetScale(sizeScale * 0.75f);
		for (int i = 0; i < m_spriteTrails.Count; ++i) {
			m_spriteTrails[i].SetScale(sizeScale * 0.9f);
		}
	}

	//-------------------------------------------------------------------------
	public override void Show(bool bShow)
	{
		base.Show(bShow);
		
		m_spriteRang.Show(bShow);
		m_spriteHalo.Show(bShow);

		for (int i = 0; i < m_spriteTrails.Count; ++i) {
			m_spriteTrails[i].Show(bShow);
		}

		for (int i = 0; i < m_spriteAfterimages.Count; ++i) {
			m_spriteAfterimages[i].Show(bShow);
		}
	}

	//-------------------------------------------------------------------------
	public void ResetToHidden()
	{
		// Effect alphas are cleared here, since UpdateTrails and UpdateHalo stop running once the
		// state is hidden.
		HideAllTrails();
		HideHalo();
		HideAfterimages();
		SetState((int)STATE.HIDDEN, true);
	}
	
	//-------------------------------------------------------------------------
	public void ResetToHold()
	{
		HideAllTrails();
		HideHalo();
		HideAfterimages();
		// Zeroing the speed stops the trails from reopening with the spacing of a previous flight.
		m_trailSpeed = 0.0f;
		MoveToBasePosition();
		SetState((int)STATE.HOLD, true);
	}

	//-------------------------------------------------------------------------
	public void MoveToBasePosition()
	{
		SetRotation(m_baseRotation);
		// Hold anchors to the character's PosFinal, while both return states aim at MainChara.Pos
		// plus the same offset.
		Vector2 boomerangPos = ((XGameManager)m_sceneManagerRef).MainChara.PosFinal + m_basePosOffset;
		SetPos(boomerangPos);
	}

	//-------------------------------------------------------------------------
	public void CapturedBy(XEnemyJellyfish capturedByEnemyRef, int capturedSpotIndex)
	{
		// This only records the capture; the throw update switches to CAPTURED after its hit loop
		// ends.
		m_capturedByEnemyRef = capturedByEnemyRef;
		m_capturedSpotIndex = capturedSpotIndex;
	}

	//-------------------------------------------------------------------------
	public bool IsLeftHand()
	{
		// Indices 0, 2, 4 and 6 are left-handed, and 1, 3, 5 and 7 are right-handed.
		return (m_rangIndex % 2) == 0;
	}

	//-------------------------------------------------------------------------
	public bool IsReturning()
	{
		return m_state == (int)STATE.RETURN;
	}
	
	//-------------------------------------------------------------------------
	protected override void StateEnter()
	{
		// Each branch handles exactly one STATE value, and values outside the enum do nothing.
		if (m_state == (int)STATE.HIDDEN) {
			StateEnter_Hidden();

		} else if (m_state == (int)STATE.HOLD) {
			StateEnter_Hold();

		} else if (m_state == (int)STATE.THROW) {
			StateEnter_Throw();

		} else if (m_state == (int)STATE.RETURN) {
			StateEnter_Return();

		} else if (m_state == (int)STATE.HITRETURN) {
			StateEnter_HitReturn();

        } else if (m_state == (int)STATE.FADING) {
            StateEnter_Fading();

        } else if (m_state == (int)STATE.CAPTURED) {
            StateEnter_Captured();
        }
	}

	//-------------------------------------------------------------------------
	protected override void StateExit()
	{
		if (m_state == (int)STATE.HIDDEN) {
			StateExit_Hidden();
			
		} else if (m_state == (int)STATE.HOLD) {
			StateExit_Hold();

		} else if (m_state == (int)STATE.THROW) {
			StateExit_Throw();

		} else if (m_state == (int)STATE.RETURN) {
			StateExit_Return();

		} else if (m_state == (int)STATE.HITRETURN) {
			StateExit_HitReturn();
			
        } else if (m_state == (int)STATE.FADING) {
            StateExit_Fading();

        } else if (m_state == (int)STATE.CAPTURED) {
            StateExit_Captured();
        }
	}

	//-------------------------------------------------------------------------
	protected override void StateUpdate(float deltaTime)
	{	
		if (m_state == (int)STATE.HIDDEN) {
			StateUpdate_Hidden(deltaTime);
			
		} else if (m_state == (int)STATE.HOLD) {
			StateUpdate_Hold(deltaTime);

		} else if (m_state == (int)STATE.THROW) {
			StateUpdate_Throw(deltaTime);

		} else if (m_state == (int)STATE.RETURN) {
			StateUpdate_Return(deltaTime);

		} else if (m_state == (int)STATE.HITRETURN) {
			StateUpdate_HitReturn(deltaTime);
			
        } else if (m_state == (int)STATE.FADING) {
            StateUpdate_Fading(deltaTime);

        } else if (m_state == (int)STATE.CAPTURED) {
            StateUpdate_Captured(deltaTime);
        }
    }

	//-------------------------------------------------------------------------
	private void StateEnter_Hidden()
	{
		// Hiding happens through Show, which covers every sprite, followed by an immediate
		// transform.
		Show(false);
		Transform();
	}

	//-------------------------------------------------------------------------
	private void StateExit_Hidden()
	{
	}

	//-------------------------------------------------------------------------
	private void StateUpdate_Hidden(float deltaTime)
	{
	}

	//-------------------------------------------------------------------------
	private void StateEnter_Hold()
	{
		Show(true);
		Transform();
	}
	
	//-------------------------------------------------------------------------
	private void StateExit_Hold()
	{
	}

	//-------------------------------------------------------------------------
	private void StateUpdate_Hold(float deltaTime)
	{
		// A held boomerang re-reads the character's position every frame so it moves with them.
		MoveToBasePosition();
	}
	
	//-------------------------------------------------------------------------
	private void StateEnter_Throw()
	{
		m_sceneManagerRef.AudioManager.PlaySound(m_audioThrow, true, 0.0f);
		
		m_throwStartPos = m_pos;
		// The target is straight above the character's position at throw time, Distance units
		// higher in y.
		m_throwTargetPos = ((XGameManager)m_sceneManagerRef).MainChara.Pos;
		m_throwTargetPos.y += ((XGameManager)m_sceneManagerRef).RangManager.Distance;
		
		// For example, with a Distance of 440 and a Speed of 700 the flight takes about 0.63 s.
		m_throwDuration = ((XGameManager)m_sceneManagerRef).RangManager.Distance /
			((XGameManager)m_sceneManagerRef).RangManager.Speed;
	}

	//-------------------------------------------------------------------------
	private void StateExit_Throw()
	{
	}
	
	//-------------------------------------------------------------------------
	private void StateUpdate_Throw(float deltaTime)
	{
		// The amount is not clamped, so on the last frame it can exceed 1 before the switch to
		// RETURN.
		float amount = m_stateTime / m_throwDuration;

		Vector2 newPos = Vector2.zero;
		// x and y use different JTools easing curves, so the path bends instead of running
		// straight.
		newPos.x = JTools.InterpolatePowerInv(m_throwStartPos.x, m_throwTargetPos.x, 4, amount);
		newPos.y = JTools.InterpolateSin(m_throwStartPos.y, m_throwTargetPos.y, amount);
        List<JScreenObj> hitObjectList = MoveWithCollisionCheck(newPos, ((XGameManager)m_sceneManagerRef).RangManager.CollideCheckObjList, true);

        ShiftRotation(m_rotationSpeed * deltaTime);
		
		// Any overlap sends the boomerang back even when no ProcessHit returns true, but the hit
		// flash needs at least one true.
		if (hitObjectList.Count > 0) {	// COLLISION
            bool hit = false;
            if (hitObjectList.Count >= 2) {
                JTools.Log("*** MULTI-HITS = " + hitObjectList.Count);
            }
            for (int i = 0; i < hitObjectList.Count; ++i)
            {
				if (hitObjectList[i] is XEnemyBase) {
					hit |= ((XEnemyBase)hitObjectList[i]).ProcessHit(this);

				} else if (hitObjectList[i] is XBossBase) {
					hit |= ((XBossBase)hitObjectList[i]).ProcessHit(this);
				}
			}
			
			if (hit) {
				((XGameManager)m_sceneManagerRef).ParticleManager.CreateRangHitFlash(m_pos);
			}

			// A jellyfish's ProcessHit can call CapturedBy during the loop above, and that decides
			// this branch.
			if (m_capturedByEnemyRef != null) {
				SetState((int)STATE.CAPTURED, true);
			} else {
				SetState((int)STATE.HITRETURN, true);
			}

		} else {	// NO COLLISION
			if (amount >= 1.0f) {
				SetState((int)STATE.RETURN, true);
			}
		}
	}
	
	//-------------------------------------------------------------------------
	private void StateEnter_Return()
	{
		// Only the height above the character sets the return time, for example 440 above at speed
		// 700 is about 0.63 s.
		m_returnStartPos = m_pos;

		float yDist = JTools.MaxF(0.0f, m_returnStartPos.y - ((XGameManager)m_sceneManagerRef).MainChara.Pos.y); 
		m_returnDuration = yDist /
			((XGameManager)m_sceneManagerRef).RangManager.Speed;
	}

	//-------------------------------------------------------------------------
	private void StateExit_Return()
	{
	}
	
	//-------------------------------------------------------------------------
	private void StateUpdate_Return(float deltaTime)
	{
		// The target is recomputed each frame so the return follows a moving character.
		Vector2 targetPos = ((XGameManager)m_sceneManagerRef).MainChara.Pos + m_basePosOffset;

		float amount = 1.0f;
		// A zero duration forces the amount to 1, so the boomerang snaps to the target and is
		// caught this frame.
		if (m_returnDuration > 0.0f) {
			amount = m_stateTime / m_returnDuration;
		}

		Vector2 newPos;
		// The easing is swapped here, with sine on x and inverse sine on y, compared with the
		// throw.
		newPos.x = JTools.InterpolateSin(m_returnStartPos.x, targetPos.x, amount);
		newPos.y = JTools.InterpolateSinInv(m_returnStartPos.y, targetPos.y, amount);
		List<JScreenObj> hitObjectList = MoveWithCollisionCheck(newPos, ((XGameManager)m_sceneManagerRef).RangManager.CollideCheckObjList, true);

		ShiftRotation(m_rotationSpeed * deltaTime);

		if (hitObjectList.Count > 0) {	// COLLISION
			bool hit = false;
            if (hitObjectList.Count >= 2) {
                JTools.Log("*** MULTI-HITS = " + hitObjectList.Count);
            }
            for (int i = 0; i < hitObjectList.Count; ++i)
            {
				if (hitObjectList[i] is XEnemyBase) {
					hit |= ((XEnemyBase)hitObjectList[i]).ProcessHit(this);

				} else if (hitObjectList[i] is XBossBase) {
					hit |= ((XBossBase)hitObjectList[i]).ProcessHit(this);
				}
			}
			
			if (hit) {
				((XGameManager)m_sceneManagerRef).ParticleManager.CreateRangHitFlash(m_pos);
			}

			// During a return, any overlap (without a capture check) switches to the
			// slower-spinning hit return.
			SetState((int)STATE.HITRETURN, true);

		} else {	// NO COLLISION
			if (amount >= 1.0f) {
				m_sceneManagerRef.AudioManager.PlaySound(m_audioCatch, true, 0.0f);

				SetState((int)STATE.HOLD, true);
			}
		}
	}

	//-------------------------------------------------------------------------
	private void StateEnter_HitReturn()
	{
		// After a normal hit the boomerang returns 1.333 times faster, for example 933.1 at speed
		// 700, and after release from capture at speed 700. It also becomes translucent until
		// StateExit_HitReturn restores it.
		float speedMod = (m_statePrev == (int)XBoomerang.STATE.CAPTURED) ? 1.0f : 1.333f;
		m_hitReturnSpeed = ((XGameManager)m_sceneManagerRef).RangManager.Speed * speedMod;
		m_spriteRang.SetAlpha(0.666f);
	}

	//-------------------------------------------------------------------------
	private void StateExit_HitReturn()
	{
		m_spriteRang.SetAlpha(1.0f);
	}
	
	//-------------------------------------------------------------------------
	private void StateUpdate_HitReturn(float deltaTime)
	{
		Vector2 targetPos = ((XGameManager)m_sceneManagerRef).MainChara.Pos + m_basePosOffset;
		// This leg moves in a straight line with SetPos and performs no collision check.
		Vector2 newPos = JTools.TranslateLinearV2(m_pos, targetPos, m_hitReturnSpeed, deltaTime);
		SetPos(newPos);

		ShiftRotation(m_rotationSpeed * 0.333f * deltaTime);

		Vector2 diffPos = m_pos - targetPos;
		// The catch happens once within 1 unit, because the squared distance is below 1.
		if (diffPos.sqrMagnitude < 1.0f) {
			m_sceneManagerRef.AudioManager.PlaySound(m_audioCatch, true, 0.0f);

			SetState((int)STATE.HOLD, true);
		}
	}
	
	//-------------------------------------------------------------------------
	private void StateEnter_Fading()
	{
		// Only the main sprite vanishes at once, while the trails keep updating toward zero speed
		// and fade out.
		m_spriteRang.SetAlpha(0.0f);
    }

	//-------------------------------------------------------------------------
	private void StateExit_Fading()
    {
		m_spriteRang.SetAlpha(1.0f);
    }

	//-------------------------------------------------------------------------
	private void StateUpdate_Fading(float deltaTime)
    {
        // This waits until every trail alpha reads exactly 0 before going hidden.
        if (AllTrailsInvisible()) {
			SetState((int)STATE.HIDDEN, true);
		}
    }

    //-------------------------------------------------------------------------
    private void StateEnter_Captured()
    {
        // The final position and rotation are the starting point for the snap to the enemy's spot.
        m_captureStartPos = m_posFinal;
        m_captureStartRot = m_rotFinal;
    }

    //-------------------------------------------------------------------------
    private void StateExit_Captured()
    {
        // Clearing the reference and freeing the enemy's spot keeps the next throw from seeing a
        // stale capture.
        SetRotationOffset(0.0f);
        if (m_capturedByEnemyRef != null) {
            m_capturedByEnemyRef.SetCapturingRang(m_capturedSpotIndex, false);
            m_capturedByEnemyRef = null;
            m_capturedSpotIndex = -1;
        }
    }

    //-------------------------------------------------------------------------
    private void StateUpdate_Captured(float deltaTime)
    {
        // The boomerang stays captured only while the enemy still reports this spot as capturing,
        // and otherwise it returns at the unboosted speed.
        if (m_capturedByEnemyRef != null && m_capturedByEnemyRef.IsCapturingRang(m_capturedSpotIndex)) {
            // It blends to the spot over 0.08 s with a sine ease, for example amount 0.5 at 0.04
            // s, and is then locked to the spot.
            if (m_stateTime < 0.08f) {
                float amount = m_stateTime / 0.08f;
                float posX = JTools.InterpolateSin(m_captureStartPos.x, m_capturedByEnemyRef.GetCapturedPos(m_capturedSpotIndex).x, amount);
                float posY = JTools.InterpolateSin(m_captureStartPos.y, m_capturedByEnemyRef.GetCapturedPos(m_capturedSpotIndex).y, amount);
                SetPos(posX, posY);
            } else {
                SetPos(m_capturedByEnemyRef.GetCapturedPos(m_capturedSpotIndex));
            }
            
            // rotation
            float diffRot = Mathf.Sin((m_stateTime / 0.12f) * 2.0f * Mathf.PI) * 16.0f;
            SetRotation(m_captureStartRot + diffRot + m_capturedByEnemyRef.RotFinal);

        } else {
            SetState((int)STATE.HITRETURN, true);
        }
    }

	//-------------------------------------------------------------------------
	private Vector2 GetBasePosOffset()
	{
		// For example, index 0 gives (-27, 22), index 2 gives (-31, 18) and index 1 gives (28,
		// 22).
		float padX = m_rangIndex * 2.0f;
		float padY = m_rangIndex * -2.0f;

		if (IsLeftHand()) {
			return new Vector2(-27.0f - padX, 22.0f + padY);
		} else {
			return new Vector2(026.0f + padX, 24.0f + padY);
		}
	}
	
	//-------------------------------------------------------------------------
	private float GetBaseRotation()
	{
		// Integer division pairs the indices: 0 and 1 give 60, 2 and 3 give 40, 4 and 5 give 20,
		// and 6 and 7 give 0, with left hands negated.
		float rot = 60.0f - (m_rangIndex / 2) * 20.0f;
		if (IsLeftHand()) { rot *= -1.0f; }
		
		return rot;
	}
	
	//-------------------------------------------------------------------------
	private float GetRotationSpeed()
	{
		// Left-handed boomerangs spin in the opposite direction to right-handed ones.
		return ROTATION_SPEED * (IsLeftHand() ? -1.0f : 1.0f);
	}

	//-------------------------------------- TRAILS ---------------------------
	private void UpdateTrails(float deltaTime)
	{
		float trailSpeedNew = 0.0f;
		// Speed is measured only in flight and capped at RangManager.Speed; in every other state
		// the target is 0, so the trails shrink and fade.
		if (m_state == (int)STATE.THROW || m_state == (int)STATE.RETURN) {
            Vector2 posDiff = m_pos - m_posPrev;
			trailSpeedNew = posDiff.magnitude / deltaTime;
			trailSpeedNew = JTools.MinF(trailSpeedNew, ((XGameManager)m_sceneManagerRef).RangManager.Speed);
		}
		
		// The smoothing eases trail speed toward the new value at rate 12 instead of jumping.
		m_trailSpeed = JTools.TranslateSmooth(m_trailSpeed, trailSpeedNew, 12.0f, BOUNDING_ALPHA, deltaTime);

		// update trail positions
		float trailSpeedRatio = m_trailSpeed / ((XGameManager)m_sceneManagerRef).RangManager.Speed;
		// For example, at scale 1 and full speed the gap is 18, and at half speed it is 9.
		float gapForTrailSprites = 18.0f * Scale.x * trailSpeedRatio;
		float gapForTrailSpritesSqr = gapForTrailSprites * gapForTrailSprites;
		
		// At full speed the head alpha is 0.5, and it falls linearly as the boomerang slows.
		float alpha = JTools.ClampF(trailSpeedRatio, 0.0f, 1.0f) * ALPHA_TRAIL;
		m_spriteTrails[0].SetPos(m_pos);
		m_spriteTrails[0].SetAlpha(alpha);
		m_spriteTrails[0].Transform();
		for (int i = 1; i < m_spriteTrails.Count; ++i) {
			// Each trail is pulled toward the one before it, with a falloff of 1.1 - i/12, so
			// trail 1 gets about 1.02 times the alpha and trail 11 about 0.18 times.
			m_spriteTrails[i].SetPos(_MoveTrailPos(m_spriteTrails[i].Pos, m_spriteTrails[i - 1].Pos, deltaTime, gapForTrailSprites, gapForTrailSpritesSqr));
			m_spriteTrails[i].SetAlpha((1.1f - (i / (float)NUM_TRAILS) ) * alpha);
			m_spriteTrails[i].Transform();
		}
	}

	//-------------------------------------------------------------------------
	private bool AllTrailsInvisible()
	{
		for (int i = 0; i < m_spriteTrails.Count; ++i) {
			// The comparison is exact, so fading ends only when the alphas are exactly 0.
			if (m_spriteTrails[i].GetAlpha() != 0.0f) { // any more trail to fade out?
				return false;
			}
		}

		return true;
	}

	//-------------------------------------------------------------------------
	private void HideAllTrails()
	{
		for (int i = 0; i < m_spriteTrails.Count; ++i) {
			m_spriteTrails[i].SetAlpha(0.0f);
		}
	}

	//-------------------------------------------------------------------------
	private void UpdateHalo(float deltaTime)
	{
		// The halo needs power status 1 or more, and then shows in flight or on the held boomerang
		// that the next throw for its hand would pick.
		if (XGlobal.m_statusRang[2] >= 1 &&
			(State == (int)STATE.THROW || State == (int)STATE.RETURN ||
			(State == (int)STATE.HOLD && m_rangIndex == ((XGameManager)m_sceneManagerRef).RangManager.GetNextAvailableBoomerangIndex(IsLeftHand())))) {
			
			m_spriteHalo.SetAlpha(1.0f);
			m_spriteHalo.SetPos(m_pos);
			// A random rotation each frame makes the halo flicker.
			m_spriteHalo.SetRotation(JTools.RandomF(0.0f, 360.0f));
			m_spriteHalo.Transform();

		} else {
			m_spriteHalo.SetAlpha(0.0f);
		}
	}

	//-------------------------------------------------------------------------
	private void HideHalo()
	{
		m_spriteHalo.SetAlpha(0.0f);
	}

	//-------------------------------------------------------------------------
	private void UpdateAfterimages(float deltaTime)
	{
		if (m_state == (int)STATE.THROW || m_state == (int)STATE.RETURN) {
			// The two afterimages lag the current rotation by 45 and 90 against the spin
			// direction, with alphas 0.25 and 0.10.
			float mod = IsLeftHand() ? -1.0f : 1.0f;
			for (int i = 0; i < m_spriteAfterimages.Count; ++i) {
				m_spriteAfterimages[i].SetPos(m_pos);
				m_spriteAfterimages[i].SetRotation(m_rot - ((i + 1) * 45.0f * mod));
				m_spriteAfterimages[i].SetAlpha(0.25f - (i * 0.15f));
				m_spriteAfterimages[i].Transform();
			}
		} else {
			for (int i = 0; i < m_spriteAfterimages.Count; ++i) {
				m_spriteAfterimages[i].SetAlpha(0.0f);
			}
		}
	}

	//-------------------------------------------------------------------------
	private void HideAfterimages()
	{
		for (int i = 0; i < m_spriteAfterimages.Count; ++i) {
			m_spriteAfterimages[i].SetAlpha(0.0f);
		}
	}

	//-------------------------------------------------------------------------
	private Vector2 _MoveTrailPos(Vector2 currentPos, Vector2 targetPos, float deltaTime, float gap, float gapSqr)
	{
		// With a zero gap every trail collapses onto the sprite before it, and at zero speed that
		// is the boomerang itself.
		if (gap == 0.0f) { return targetPos; }

		float currentDistSqr = 0.0f;
		Vector2 diffV = targetPos - currentPos;
		currentDistSqr = diffV.sqrMagnitude;

		// A trail farther than the gap is pulled onto the circle around its leader; for example,
		// (30,0) with a leader at the origin and gap 18 moves to (18,0).
		if (currentDistSqr > gapSqr) {
			currentPos = targetPos + (currentPos - targetPos).normalized * gap;
		}

		return currentPos;
	}
}
