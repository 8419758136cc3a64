/*
 * Shared base for every centipede segment: a sprite carrying hit points, a gap value and an offset
 * ratio, plus a state machine whose enter, exit and update calls are dispatched by BODYSTATE to
 * virtual per-state hooks that subclasses override. Update keeps any explosion particles following
 * the segment and, unless the segment is immortal, turns zero life in an active state into a
 * one-time explosion and the BROKEN state. ProcessHit lowers life by the boomerang power. The
 * DEATH hooks run a sequence of fire rings, shaking, explosions, stone drops and a fade-out,
 * staggered by segment index.
 */
using UnityEngine;

public class XCentipedeBodyPart : JAnimSprite {
  public enum BODYSTATE {
    NONE = -1,
    NORMAL = 0,
    FLAME_CHARGE,
    FLAME_ON,
    BROKEN,
    DEATH
  };

  // Properties
  public float Gap {
    get { return m_gap; }
  }
  public int Life {
    get { return m_life; }
  }
  public float OffsetRatio {
    get { return m_offsetRatio; }
    set { m_offsetRatio = value; }
  }

  protected XBossCentipede m_bossRef;
  /// <summary>
  /// Particles created by this segment, moved with it each Update while shown and dropped once
  /// hidden.
  /// </summary>
  protected XParticle m_explosionRef;
  protected XParticle m_expFlashRef;

  // Attributes
  protected int m_segmentIndex = -1;
  /// <summary>
  /// Scales explosion, flash and fire-ring sizes by 1.15.
  /// </summary>
  protected bool m_bLarge = true;
  protected int m_life;
  protected float m_gap;
  /// <summary>
  /// When set, zero life never triggers the break in Update.
  /// </summary>
  protected bool m_bImmortal;
  protected float m_offsetRatio;

  /// <summary>
  /// Death sub-step, 0 to 2, used only by the DEATH hooks.
  /// </summary>
  protected int m_subState = -1;
  protected float m_subStateTime;
  protected float m_deathExpTimer;

  public XCentipedeBodyPart(XBossCentipede boss, JSceneManager sceneManager, int segmentIndex)
      : base(sceneManager) {
    m_bossRef = boss;
    m_segmentIndex = segmentIndex;
  }

  public override void Create() {
    base.Create();
  }

  public override void Destroy() {
    m_bossRef = null;
    m_explosionRef = null;
    m_expFlashRef = null;
    base.Destroy();
  }

  public override void Update(float deltaTime) {
    if (m_explosionRef != null) {
      if (!m_explosionRef.Shown) {
        m_explosionRef = null;
      } else {
        m_explosionRef.SetPos(m_posFinal);
        m_explosionRef.Transform();
      }
    }
    if (m_expFlashRef != null) {
      if (!m_expFlashRef.Shown) {
        m_expFlashRef = null;
      } else {
        m_expFlashRef.SetPos(m_posFinal);
        m_expFlashRef.Transform();
      }
    }

    base.Update(deltaTime);

    // Only active states can break, and moving to BROKEN leaves this set, so the explosion is
    // created once. A large segment gets an explosion of scale 3 * 1.15 = 3.45 and a flash of
    // scale 2.3.
    if (m_state == (int)BODYSTATE.NORMAL ||
        m_state == (int)BODYSTATE.FLAME_CHARGE ||
        m_state == (int)BODYSTATE.FLAME_ON) {
      if (!m_bImmortal && m_life <= 0) {
        m_sceneManagerRef.AudioManager.PlaySound(((XGameManager)m_sceneManagerRef).AudioEnemyExplode, true);
        m_explosionRef = ((XGameManager)m_sceneManagerRef).ParticleManager.CreateExplosion(
            m_posFinal, 3f * (m_bLarge ? 1.15f : 1f), false);
        m_expFlashRef = ((XGameManager)m_sceneManagerRef).ParticleManager.CreateExpFlash(m_posFinal, 2f * (m_bLarge ? 1.15f : 1f));
        SetState((int)BODYSTATE.BROKEN, true);
      }
    }
  }

  public override void Transform() {
    base.Transform();
  }

  public virtual bool ProcessHit(XBoomerang boomerang) {
    if (m_life > 0) {
      m_sceneManagerRef.AudioManager.PlaySound(((XGameManager)m_sceneManagerRef).AudioEnemyDamage, true);
      // Life is clamped at zero: life 5 hit with power 8 becomes 0, and later hits skip the sound
      // and effect.
      m_life = JTools.MaxI(0, m_life - ((XGameManager)m_sceneManagerRef).RangManager.Power);
      StartHitEffect(BOUNDING_ALPHA);
    }
    return true;
  }

  /// <summary>
  /// NONE has no hook, so entering or leaving it runs nothing.
  /// </summary>
  protected override void StateEnter() {
    if (m_state == (int)BODYSTATE.NORMAL) {
      StateEnter_Normal();
    } else if (m_state == (int)BODYSTATE.FLAME_CHARGE) {
      StateEnter_FlameCharge();
    } else if (m_state == (int)BODYSTATE.FLAME_ON) {
      StateEnter_FlameOn();
    } else if (m_state == (int)BODYSTATE.BROKEN) {
      StateEnter_Broken();
    } else if (m_state == (int)BODYSTATE.DEATH) {
      StateEnter_Death();
    }
  }

  protected override void StateExit() {
    if (m_state == (int)BODYSTATE.NORMAL) {
      StateExit_Normal();
    } else if (m_state == (int)BODYSTATE.FLAME_CHARGE) {
      StateExit_FlameCharge();
    } else if (m_state == (int)BODYSTATE.FLAME_ON) {
      StateExit_FlameOn();
    } else if (m_state == (int)BODYSTATE.BROKEN) {
      StateExit_Broken();
    } else if (m_state == (int)BODYSTATE.DEATH) {
      StateExit_Death();
    }
  }

  protected override void StateUpdate(float deltaTime) {
    if (m_state == (int)BODYSTATE.NORMAL) {
      StateUpdate_Normal(deltaTime);
    } else if (m_state == (int)BODYSTATE.FLAME_CHARGE) {
      StateUpdate_FlameCharge(deltaTime);
    } else if (m_state == (int)BODYSTATE.FLAME_ON) {
      StateUpdate_FlameOn(deltaTime);
    } else if (m_state == (int)BODYSTATE.BROKEN) {
      StateUpdate_Broken(deltaTime);
    } else if (m_state == (int)BODYSTATE.DEATH) {
      StateUpdate_Death(deltaTime);
    }
  }

  protected virtual void StateEnter_Normal() {
  }

  protected virtual void StateExit_Normal() {
  }

  protected virtual void StateUpdate_Normal(float deltaTime) {
  }

  protected virtual void StateEnter_FlameCharge() {
  }

  protected virtual void StateExit_FlameCharge() {
  }

  protected virtual void StateUpdate_FlameCharge(float deltaTime) {
  }

  protected virtual void StateEnter_FlameOn() {
  }

  protected virtual void StateExit_FlameOn() {
  }

  protected virtual void StateUpdate_FlameOn(float deltaTime) {
  }

  protected virtual void StateEnter_Broken() {
  }

  protected virtual void StateExit_Broken() {
  }

  protected virtual void StateUpdate_Broken(float deltaTime) {
  }

  protected virtual void StateEnter_Death() {
    m_subState = 0;
    m_subStateTime = 0f;
  }

  protected virtual void StateExit_Death() {
  }

  protected virtual void StateUpdate_Death(float deltaTime) {
    // The sub-step timer is reset at each step change, so each wait below is measured from the
    // previous step.
    m_subStateTime += deltaTime;
    if (m_subState == 0) {
      // Later segments wait longer, which makes a chain of fire rings run along the body. Segment
      // 0 has no wait and no ring, and only even, nonzero segments play the explosion sound.
      float time = m_segmentIndex * BOUNDING_ALPHA;
      if (m_subStateTime >= time) {
        if (m_segmentIndex != 0) {
          if (m_segmentIndex % 2 == 0) {
            m_sceneManagerRef.AudioManager.PlaySound(((XGameManager)m_sceneManagerRef).AudioEnemyExplode, true);
          }
          ((XGameManager)m_sceneManagerRef).ParticleManager.CreateFireRingExp(
              m_posFinal, 3f * (m_bLarge ? 1.15f : 1f));
        }

        m_subState = 1;
        m_subStateTime = 0f;
      }
    } else if (m_subState == 1) {
      // The second wait is again index * BOUNDING_ALPHA, plus 1.2 seconds; segment 0 then plays
      // both boss explosion sounds.
      float time = m_segmentIndex * BOUNDING_ALPHA + 1.2f;
      if (m_subStateTime >= time) {
        m_deathExpTimer = 0f;
        if (m_segmentIndex == 0) {
          m_sceneManagerRef.AudioManager.PlaySound(((XGameManager)m_sceneManagerRef).AudioBossExplodeA, true);
          m_sceneManagerRef.AudioManager.PlaySound(((XGameManager)m_sceneManagerRef).AudioBossExplodeB, true);
        }
        m_subState = 2;
        m_subStateTime = 0f;
      }
    } else if (m_subState == 2) {
      // Vertical shake of 5 units with a period of 0.1333 seconds.
      float offsetX = Mathf.Sin(m_subStateTime / 0.13333333f * 2f * Mathf.PI);
      SetPosOffsetY(offsetX * 5f);

      // Only even segments explode and drop stones, once per second. The timer was zeroed on
      // entry, so the first explosion happens on the first update of this step.
      if ((m_segmentIndex % 2) == 0) {
        m_deathExpTimer -= deltaTime;
        if (m_deathExpTimer <= 0f) {
          ((XGameManager)m_sceneManagerRef).ParticleManager.CreateExplosion(
              m_posFinal, 3f * (m_bLarge ? 1.15f : 1f), false);

          if (m_bossRef.DropStoneList.Count > 0) {
            // Create stone
            int i = m_bossRef.DropStoneList[0];
            // Stones are taken from the front of the boss's shared list, so each one is created by
            // a single segment.
            m_bossRef.DropStoneList.RemoveAt(0);

            // The direction is random, within 15 degrees either side of rotation zero.
            Vector2 rotDir = JTools.ConvertRotToDir(JTools.RandomF(-15f, 15f));
            ((XGameManager)m_sceneManagerRef).StoneManager.CreateStone(i, m_posFinal, rotDir, 0f);
          }

          m_deathExpTimer = 1f;
        }
      }

      // Fades from opaque to transparent over 12 seconds.
      float alphaTime = m_subStateTime / 12f;
      float alpha = JTools.InterpolateLinear(1.0f, 0.0f, alphaTime);
      SetAlpha(alpha);
      // A faded segment stays in DEATH until the boss's stone list is empty, so every stone is
      // dropped before the segments reach NONE.
      if (alphaTime >= 1f && m_bossRef.DropStoneList.Count <= 0) {
        SetState((int)BODYSTATE.NONE, true);
      }
    }
  }
}
