/*
 * Runs one small shell creature that a boss can reuse: it waits hidden until Spawn, then moves and
 * takes boomerang hits through its own four-state machine. It draws three sprites: its shell, a
 * spawn sprite with the same image that is visible for the first half-second, and an animated face
 * placed at a reference point. Spawn launches it fast along a heading, after which it slows down
 * and steers toward random targets. ProcessHit applies damage, and Update turns zero life into
 * DEATH. Both the end of DEATH and Explode return it to HIDDEN, so IsAvailable reports it free
 * again.
 */
using System;
using UnityEngine;

// ==========================================================
//   class XTurbanShellBaby
//     : JAnimSprite
// ==========================================================
public class XTurbanShellBaby : JAnimSprite
{
    // =========================================
    //   Constant Values
    // =========================================
    const float ANIM_DURATION = 0.45f;
    
    /// <summary>
    /// Launch speed at Spawn. It decays by half its value per second down to MOVE_SPEED, so 840
    /// reaches 100 after about 1.76 s.
    /// </summary>
    const float SPAWN_SPEED = 840;
    /// <summary>
    /// Random targets lie within RANDOM_RADIUS of (0, RANDOM_POSY), and a new target is chosen
    /// every 2 to 6 s.
    /// </summary>
    const float RANDOM_POSY = -80;
    const float RANDOM_RADIUS = 200;
    const float RANDOM_DURATION_MIN = 2.0f;
    const float RANDOM_DURATION_MAX = 6.0f;
    const float MOVE_SPEED = 100;
    /// <summary>
    /// Turning rate passed to TranslateLinearRot while steering toward the target.
    /// </summary>
    const float MOVEROT_SPEED = 50;
    const float INSIDE_SHELL_DURATION = 3.0f;

    /// <summary>
    /// Flinch and death knock the creature this far over their durations.
    /// </summary>
    const float FLINCH_DISTANCE = 140;
    const float FLINCH_DURATION = 0.4f;

    public const float DEATH_DISTANCE = 140;
    public const float DEATH_DURATION = 0.5f;

    /// <summary>
    /// After Spawn, SWAPSPRITE_DURATION runs first and SPAWNHIDE_DURATION only afterwards, so the
    /// face appears 1.5 s after spawning; until then hits only bounce off the shell.
    /// </summary>
    public const float SWAPSPRITE_DURATION = 0.5f;
    public const float SPAWNHIDE_DURATION = 1.0f;
  
    // =========================================
    //   Enum Data Types
    // =========================================
    public enum STATE
    {
        HIDDEN,
        ATTACK,
        FLINCH,
        DEATH,
    }

    // =========================================
    //   Private Variables
    // =========================================
    JSprite m_spriteSpawn = null;
    JAnimSprite m_spriteFace = null;

    /// <summary>
    /// m_life stays −1 until the first Spawn copies m_iniLife; Update checks life only outside
    /// HIDDEN, so the −1 never triggers death.
    /// </summary>
    int m_life = -1;
    int m_iniLife = -1;
    
    float m_moveRot = 0;
    float m_flinchRot = 0;
    float m_randomTimer = 0;
    float m_moveSpeed = 0;
    Vector2 m_moveTargetPos = Vector2.zero;
    float m_swapSpriteTimer = 0;
    float m_spawnHideTimer = 0;

    Vector2 m_moveStartPos = Vector2.zero;
    Vector2 m_moveEndPos = Vector2.zero;
    Vector2 m_deathMoveDir = Vector2.zero;
    
    int m_refPointFace = -1;
    /// <summary>
    /// The last boomerang to hit; its position sets the flinch and death directions.
    /// </summary>
    protected XBoomerang m_lastHitBoomerang = null;

    /// <summary>
    /// Particles of the current death; they are cleared on entering DEATH so each death creates
    /// them only once.
    /// </summary>
    XParticle m_explosionRef = null;
    XParticle m_expFlashRef = null;

    // =========================================
    //   Constructor  & Destructor
    // =========================================
    public XTurbanShellBaby(XBossTurbanShell boss, JSceneManager sceneManager)
    :base(sceneManager)
    {
    }

    // =========================================
    //   Override: JAnimSprite
    // =========================================
    public override void Create()
    {
        base.Create();

        SetSize(64, 80);
        SetUVSize(64, 80);
        SetUVPos(1168, 416);
        
        // Reference point where the face sprite is placed, offset (8, −20) from the shell.
        m_refPointFace = AddRefPoint(new Vector2(8, -20));
        
        // -----------------------------------------
        //   1) m_spriteSpawn
        // -----------------------------------------
        m_spriteSpawn = new JSprite(m_sceneManagerRef);
        m_spriteSpawn.Create(m_spriteManagerName, m_spriteManagerHitName);
        m_spriteSpawn.SetSize(64, 80);
        m_spriteSpawn.SetUVSize(64, 80);
        m_spriteSpawn.SetUVPos(1168, 416);

        // -----------------------------------------
        //   2) m_spriteFace
        // -----------------------------------------
        m_spriteFace = new JAnimSprite(m_sceneManagerRef);
        m_spriteFace.Create(m_spriteManagerName, m_spriteManagerHitName);
        m_spriteFace.SetSize(48, 40);
        m_spriteFace.SetUVSize(48, 40);
        m_spriteFace.SetUVFrame(0, 576, 384);
        m_spriteFace.SetUVFrame(1, 576, 424);
        m_spriteFace.SetUVFrame(2, 576, 464);
        m_spriteFace.SetUVFrame(3, 576, 504);
        m_spriteFace.AddAnimSequence(ANIM_DURATION, new int[] { 0, 1, 0, 2});
        m_spriteFace.AddAnimSequence(0, new int[] { 3 });

        AddCollideCircle(new Vector2(0, -12), 23); //shell
        AddCollideCircle(new Vector2(0, 15), 12);
        
        m_iniLife = 7;

        // Both child sprites must exist before this call, because StateEnter_Hidden hides them
        // through Show.
        SetState((int)STATE.HIDDEN, true);
    }
    public override void Destroy()
    {
        m_spriteSpawn.Destroy();
        m_spriteSpawn = null;

        m_spriteFace.Destroy();
        m_spriteFace = null;

        base.Destroy();
    }
    public override void Update(float deltaTime)
    {
        // The children update first. Transform runs after the base update so all three sprites
        // reflect this frame's movement, and it is skipped while hidden.
        m_spriteSpawn.Update(deltaTime);
        m_spriteFace.Update(deltaTime);

        base.Update(deltaTime);
        if(m_state != (int)STATE.HIDDEN) {
            Transform();
        
            // Death is triggered here rather than in ProcessHit. A fatal hit therefore first
            // enters FLINCH, and the next Update replaces it with DEATH.
            if(m_state != (int)STATE.DEATH &&
               m_life <= 0) {
                SetState((int)STATE.DEATH, true);
            }
        }
    }

    public override void Transform()
    {
        base.Transform();
        
        // The spawn sprite follows m_pos and the face follows the reference point, and both are
        // turned by m_rotFinal.
        m_spriteSpawn.SetPos(m_pos);
        m_spriteSpawn.SetRotation(m_rotFinal);
        m_spriteSpawn.Transform();

        m_spriteFace.SetPos(GetRefPoint(m_refPointFace));
        m_spriteFace.SetRotation(m_rotFinal);
        m_spriteFace.Transform();
    }
    public override void Show(bool bShow)
    {
        base.Show(bShow);

        m_spriteSpawn.Show(bShow);
        m_spriteFace.Show(bShow);
    }
    public override void StartHitEffect(float effectDuration)
    {
        base.StartHitEffect(effectDuration);

        m_spriteFace.StartHitEffect(effectDuration);
    }

    /// <summary>
    /// The spawn sprite goes on the back layer, the shell on the front layer and the face one layer
    /// above it.
    /// </summary>
    public void SetDrawLayer(int drawLayerBack, int drawLayerFront)
    {
        base.SetDrawLayer(drawLayerFront);

        m_spriteSpawn.SetDrawLayer(drawLayerBack);
        m_spriteFace.SetDrawLayer(drawLayerFront + 1);
    }

    public override bool CheckCollision(JScreenObj screenObj)
    {
        // No collisions while hidden or during the death animation.
        if(m_state == (int)STATE.HIDDEN || 
           m_state == (int)STATE.DEATH) {
            return false;
        }
        return base.CheckCollision(screenObj);
    }

    /// <summary>
    /// Every path returns true. Hidden or dying: nothing happens. Inside the shell: only the
    /// no-damage sound plays. Otherwise life drops by the boomerang power, floored at 0, and FLINCH
    /// starts. Example: with power 3, life 7 goes to 4, 1, then 0 over three hits.
    /// </summary>
    public bool ProcessHit(XBoomerang boomerang)
    {
        // Stored even when the hit is ignored, so it can still set the direction of the next
        // flinch or death.
        m_lastHitBoomerang = boomerang;
        
        if(m_state == (int)STATE.HIDDEN || 
           m_state == (int)STATE.DEATH) {
            return true;
        }

        if(IsInsideShell() == true) {
            m_sceneManagerRef.AudioManager.PlaySound((m_sceneManagerRef as XGameManager).AudioEnemyNoDamage, true); //shell bang
            return true;
        }

        if(m_life > 0) {
            m_sceneManagerRef.AudioManager.PlaySound((m_sceneManagerRef as XGameManager).AudioEnemyDamage, true);

            m_life = JTools.MaxI(0, m_life - (m_sceneManagerRef as XGameManager).RangManager.Power);
            // BOUNDING_ALPHA is passed as the effect duration.
            StartHitEffect(BOUNDING_ALPHA);
            SetState((int)STATE.FLINCH, true);
        }
        return true;
    }

    // =========================================
    //   Public Methods
    // =========================================
    public bool IsAvailable()
    {
        // Only a hidden creature can be spawned again.
        return (m_state == (int)STATE.HIDDEN);
    }

    /// <summary>
    /// Ignored unless hidden. Resets life and both spawn timers, sets the heading to dirRot at
    /// launch speed and makes the origin the first target. The shell and face start invisible, so
    /// only the spawn sprite shows.
    /// </summary>
    public void Spawn(Vector2 spawnPos, float dirRot)
    {
        if(m_state != (int)STATE.HIDDEN) {
            return;
        }
        
        m_sceneManagerRef.AudioManager.PlaySound((m_sceneManagerRef as XGameManager).AudioSpawn, true);

        m_life = m_iniLife;
        m_swapSpriteTimer = SWAPSPRITE_DURATION;
        m_spawnHideTimer = SPAWNHIDE_DURATION;
        m_moveRot = dirRot;
        m_moveSpeed = SPAWN_SPEED;
        m_moveTargetPos = Vector2.zero;
        m_randomTimer = 0;
        
        SetAlpha(0);
        m_spriteFace.SetAlpha(0);
        m_spriteSpawn.SetAlpha(1.0f);

        SetPos(spawnPos);

        SetState((int)STATE.ATTACK, true);
    }

    /// <summary>
    /// Bursts the creature on the spot without the death animation; the particles are not tracked.
    /// </summary>
    public void Explode()
    {
        if(m_state == (int)STATE.HIDDEN ||
           m_state == (int)STATE.DEATH) {
            return;
        }
        (m_sceneManagerRef as XGameManager).ParticleManager.CreateExplosion(m_posFinal, 2.75f, false);
        (m_sceneManagerRef as XGameManager).ParticleManager.CreateExpFlash(m_posFinal, 1.8f);
        
        SetState((int)STATE.HIDDEN, true);
    }

    bool IsInsideShell()
    {
        // True while either spawn timer is running and during FLINCH.
        return (m_swapSpriteTimer > 0 || m_spawnHideTimer > 0 || m_state == (int)STATE.FLINCH);
    }

    Vector2 GetRandomPos()
    {
        float randomDist = JTools.RandomF(0f, RANDOM_RADIUS);
        float randomRot = JTools.RandomF(0f, 360f);
        Vector2 randomDir = JTools.ConvertRotToDir(randomRot);

        // Example: distance 100 at rotation r gives (0, −80) plus 100 units along the direction of
        // r.
        return new Vector2(0, RANDOM_POSY) + randomDir * randomDist;
    }
    
    /// <summary>
    /// Scales the rotation angle of a direction; with scale 0.5, rotation 180 becomes 90 and 270
    /// becomes 135.
    /// </summary>
    protected Vector2 _ScaleDirAngle(Vector2 sourceDir, float scale)
    {
        float sourceRot = JTools.ConvertDirToRot(sourceDir);
        
        return JTools.ConvertRotToDir(sourceRot * scale);
    }

    // =========================================
    //   Override Methods (State Machine)
    // =========================================
    protected override void StateEnter()
    {
        // Dispatches to the handler for the current m_state; any other value does nothing.
        if(m_state == (int)STATE.HIDDEN) {
            StateEnter_Hidden();
        }
        else if(m_state == (int)STATE.ATTACK) {
            StateEnter_Attack();
        }
        else if(m_state == (int)STATE.FLINCH) {
            StateEnter_Flinch();
        }
        else if(m_state == (int)STATE.DEATH) {
            StateEnter_Death();
        }
    }
  
    protected override void StateExit()
    {
        if(m_state == (int)STATE.HIDDEN) {
            StateExit_Hidden();
        }
        else if(m_state == (int)STATE.ATTACK) {
            StateExit_Attack();
        }
        else if(m_state == (int)STATE.FLINCH) {
            StateExit_Flinch();
        }
        else if(m_state == (int)STATE.DEATH) {
            StateExit_Death();
        }
    }

    protected override void StateUpdate(float deltaTime)
    {
        if(m_state == (int)STATE.HIDDEN) {
            StateUpdate_Hidden(deltaTime);
        }
        else if(m_state == (int)STATE.ATTACK) {
            StateUpdate_Attack(deltaTime);
        }
        else if(m_state == (int)STATE.FLINCH) {
            StateUpdate_Flinch(deltaTime);
        }
        else if(m_state == (int)STATE.DEATH) {
            StateUpdate_Death(deltaTime);
        }
    }

    // ---------- Hidden -------------------
    void StateEnter_Hidden()
    {
        // Hides all three sprites and re-positions them; StateExit_Hidden shows them again.
        Show(false);
        Transform();
    }
    
    void StateExit_Hidden()
    {
        Show(true);
        Transform();
    }
    
    void StateUpdate_Hidden(float deltaTime)
    {
    }

    // ---------- Attack -------------------
    void StateEnter_Attack()
    {
        // Starts turned to the current heading and restarts the face animation, also when
        // returning from a flinch.
        SetRotation(m_moveRot);
        Transform();
        m_spriteFace.PlayAnim(0, true, true);
    }

    void StateExit_Attack()
    {
    }

    void StateUpdate_Attack(float deltaTime)
    {
        // Speed falls by 420 per second down to MOVE_SPEED. The heading turns toward
        // m_moveTargetPos at MOVEROT_SPEED, and the creature advances along it.
        m_moveSpeed = JTools.MaxF(MOVE_SPEED, m_moveSpeed - SPAWN_SPEED / 2.0f * deltaTime);
        float newRot = JTools.ConvertDirToRot(m_moveTargetPos - m_pos);
        m_moveRot = JTools.TranslateLinearRot(m_moveRot, newRot, MOVEROT_SPEED, deltaTime);
        Vector2 moveDir = JTools.ConvertRotToDir(m_moveRot);

        ShiftPos(moveDir * m_moveSpeed * deltaTime);
        SetRotation(m_moveRot);
        
        // The phases run in order: the swap timer ends by showing the shell and hiding the spawn
        // sprite, the hide timer then ends by showing the face, and only after that are random
        // targets picked.
        if(m_swapSpriteTimer > 0) {
            m_swapSpriteTimer -= deltaTime;
            if(m_swapSpriteTimer <= 0) {
                SetAlpha(1);
                m_spriteSpawn.SetAlpha(0);
            }
        }
        else if(m_spawnHideTimer > 0) {
            m_spawnHideTimer -= deltaTime;
            if(m_spawnHideTimer <= 0) {
                m_spriteFace.SetAlpha(1);
            }
        }
        else{
            m_randomTimer -= deltaTime;
            if(m_randomTimer <= 0) {
                m_moveTargetPos = GetRandomPos();
                m_randomTimer = JTools.RandomF(RANDOM_DURATION_MIN, RANDOM_DURATION_MAX);
            }
        }
    }

    // ---------- Flinch -------------------
    void StateEnter_Flinch()
    {
        // hitDir points from the boomerang to the creature, and is up when no boomerang has been
        // recorded.
        Vector2 hitDir = Vector2.up;
        if(m_lastHitBoomerang != null) {
            hitDir = (m_pos - m_lastHitBoomerang.Pos).normalized;
        }
        // The knockback follows the hit direction's angle halved rather than the hit direction
        // itself.
        Vector2 reflectDir = _ScaleDirAngle(hitDir, 0.5f);
    
        // The flinch turns the creature to face back toward the boomerang.
        m_flinchRot = JTools.ConvertDirToRot(hitDir) + 180.0f;
        m_moveStartPos = m_pos;
        m_moveEndPos = m_pos + reflectDir * FLINCH_DISTANCE;
        
        m_spriteFace.SetAlpha(0);
    }
    
    void StateExit_Flinch()
    {
        m_spriteFace.SetAlpha(1);
    }
    
    void StateUpdate_Flinch(float deltaTime)
    {
        float t = m_stateTime / FLINCH_DURATION;
        
        // Power-3 interpolation over 0.4 s to the knockback point; at t ≥ 1 the creature returns
        // to ATTACK.
        Vector2 currPos = JTools.InterpolatePowerInvV2(m_moveStartPos, m_moveEndPos, 3, t);
        SetPos(currPos);

        // m_moveRot keeps the smoothed turn, so ATTACK resumes from this heading.
        m_moveRot = JTools.TranslateSmoothRot(m_moveRot, m_flinchRot, 12, 0.01f, deltaTime);
        SetRotation(m_moveRot);
        
        if(t >= 1.0f) {
            SetState((int)STATE.ATTACK, true);
        }
    }

    // --------- Death --------------------
    void StateEnter_Death()
    {
        m_explosionRef = null;
        m_expFlashRef = null;
        
        Vector2 hitDir = Vector2.up;
        if(m_lastHitBoomerang != null) {
            hitDir = (m_pos - m_lastHitBoomerang.Pos).normalized;
        }
        // Uses the same halved-angle knockback as FLINCH, but over DEATH_DISTANCE.
        m_deathMoveDir = _ScaleDirAngle(hitDir, 0.5f);
        m_moveStartPos = m_pos;
        m_moveEndPos = m_pos + m_deathMoveDir * DEATH_DISTANCE;
        
        // Face sequence 1 holds frame 3.
        m_spriteFace.PlayAnim(1, true, true);
    }
    
    void StateExit_Death()
    {
        // Clears the spin so a later spawn starts unrotated.
        SetRotationOffset(0);
    }
    
    void StateUpdate_Death(float deltaTime)
    {
        float t = m_stateTime / DEATH_DURATION;
        
        Vector2 currPos = JTools.InterpolateSinV2(m_moveStartPos, m_moveEndPos, t);
        SetPos(currPos);
        
        float currRot = 0;
        // Spins a full turn: negative when knocked toward larger x, positive otherwise.
        if(m_moveEndPos.x > m_moveStartPos.x) {
            currRot = JTools.InterpolateSin(0, -360, t);
        }
        else {
            currRot = JTools.InterpolateSin(0, 360, t);
        }
        SetRotationOffset(currRot);

        // From 70 % of the 0.5 s, that is 0.35 s, the explosion and flash are created once and
        // then kept on the moving creature. Meanwhile the shell and face fade with (1 − t) divided
        // by REFPOINT_ALPHA.
        if(t >= 0.7f) {
            if(m_explosionRef == null) {
                m_sceneManagerRef.AudioManager.PlaySound((m_sceneManagerRef as XGameManager).AudioEnemyExplode, true);

                m_explosionRef = (m_sceneManagerRef as XGameManager).ParticleManager.CreateExplosion(m_posFinal, 2.75f, false);
                m_expFlashRef = (m_sceneManagerRef as XGameManager).ParticleManager.CreateExpFlash(m_posFinal, 1.8f);
            }
            else {
                m_explosionRef.SetPos(m_posFinal);
                m_explosionRef.Transform();

                m_expFlashRef.SetPos(m_posFinal);
                m_expFlashRef.Transform();
            }
            
            float newAlpha = (1 - t) / REFPOINT_ALPHA;
            SetAlpha(newAlpha);
            m_spriteFace.SetAlpha(newAlpha);
        }

        if(t >= 1.0f) {
            // After 0.5 s the creature goes hidden and becomes available for the next Spawn.
            SetState((int)STATE.HIDDEN, true);
        }
    }
}
