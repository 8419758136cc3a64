/*
 * Drives a bat enemy drawn as a body sprite plus a wing sprite that copies every transform,
 * visibility, tint, hit-flash and animation change made to the body. Its attack repeats a diagonal
 * swoop of 160 units sideways and 160 down. After each swoop it either hovers briefly or fires a
 * four-bullet volley, and it fires at most once per attack run. This repeats until a swoop ends
 * below the screen bottom. The wing animation frame decides which pair of wing collision circles
 * is live, so hits follow the flapping wings. A one-second sine bob is added on top of every
 * sub-state.
 */
using System;
using UnityEngine;

// ==========================================================
//   class XEnemyBat
//     : XEnemyBase
// ==========================================================
public class XEnemyBat : XEnemyBase
{
    // =========================================
    //   Constant Values
    // =========================================
    const float NORMAL_ANIM_DURATION = 0.2f;
 
    /// <summary>
    /// Period in seconds and amplitude in units of the vertical bob added in AttackUpdate.
    /// </summary>
    const float MOVE_UPDOWN_DURATION = 1.0f;
    const float MOVE_UPDOWN_OFFSET = 16;
    
    /// <summary>
    /// Each swoop covers this distance sideways and downward (y decreasing) over MOVE_DURATION
    /// seconds.
    /// </summary>
    const float MOVE_DIST_X = 160;
    const float MOVE_DIST_Y = 160;
    const float MOVE_DURATION = 1.5f;

    /// <summary>
    /// Seconds spent hovering in WAIT; SHOOT lasts SHOOT_DURATION and fires at its halfway point.
    /// </summary>
    const float WAIT_DURATION = 0.5f;

    const float SHOOT_DURATION = 1.5f;
    
    // =========================================
    //   Enum Data Types
    // =========================================  
    public enum ATTACKSTATE
    {
        /// <summary>
        /// The values 0, 1 and 2 select the AttackStateEnter/Update/Exit_0, _1 and _2 handlers
        /// below.
        /// </summary>
        NONE = -1,
        MOVE,
        WAIT,
        SHOOT,
    }
  
    // =========================================
    //   Private Variables
    // =========================================  
    JAnimSprite m_spriteWings = null;
    
    /// <summary>
    /// m_bShoot allows one volley per attack run and is re-armed in AttackBegin; m_bFire allows one
    /// volley per visit to SHOOT.
    /// </summary>
    bool m_bShoot = false;
    bool m_bFire = false;

    /// <summary>
    /// Swoop endpoints for linear interpolation; m_waitPos pins the bat in place during WAIT and
    /// SHOOT.
    /// </summary>
    Vector2 m_moveStartPos = Vector2.zero;
    Vector2 m_moveEndPos = Vector2.zero;
    Vector2 m_waitPos = Vector2.zero;

    // =========================================
    //   Override: XEnemyBase
    // =========================================   
    public XEnemyBat(JSceneManager sceneManager)
    :base(sceneManager)
    {
    }
    
    public override void CreateEnemy(XEnemyInfo enemyInfo)
    {
        base.CreateEnemy(enemyInfo);

        // -----------------------------------
        //   0) m_sprite
        // -----------------------------------
        SetSize(64, 64);
        SetUVSize(64, 64);
        SetUVFrame(0, 576, 0);
        SetUVFrame(1, 576, 64);
        SetUVFrame(2, 576, 128);

        // Each of the four body sequences holds one frame. PlayAnim forwards the same index to the
        // wing sprite, which defines three sequences, except that ANIM.SHOOT is mapped to NORMAL.
        AddAnimSequence(0, new int[] { 0 });
        AddAnimSequence(0, new int[] { 2 });
        AddAnimSequence(0, new int[] { 2 });
        AddAnimSequence(0, new int[] { 1 });

        // -----------------------------------
        //   1) m_spriteWings (JAnimSprite)
        // -----------------------------------
        m_spriteWings = new JAnimSprite(m_sceneManagerRef);
        m_spriteWings.Create(m_spriteManagerName, m_spriteManagerHitName);
        m_spriteWings.SetPosOffset(0, 0);
        m_spriteWings.SetSize(144, 80);
        m_spriteWings.SetUVSize(144, 80);
        m_spriteWings.SetUVFrame(0, 880, 0);
        m_spriteWings.SetUVFrame(1, 880, 80);
        m_spriteWings.SetUVFrame(2, 880, 160);
        m_spriteWings.SetUVFrame(3, 880, 240);

        // Sequence 0 flaps through wing frames 3, 2, 1, 0, 1, 2, and each frame change fires
        // OnFrameChanged_Wings.
        m_spriteWings.AddAnimSequence(NORMAL_ANIM_DURATION, new int[]{ 3, 2, 1, 0, 1, 2 });
        m_spriteWings.AddAnimSequence(0, new int[]{ 2 });
        m_spriteWings.AddAnimSequence(0, new int[]{ 2 });
        m_spriteWings.eventFrameChanged += new EventHandler(OnFrameChanged_Wings);

        // ------------------------------------
        //   Collides
        // ------------------------------------
        AddCollideCircle(new Vector2(-40, -11), 13);
        // The eight wing circles are added in left/right pairs at matching heights, one pair per
        // wing frame.
        AddCollideCircle(new Vector2(40, -11), 13);
        AddCollideCircle(new Vector2(-40, 2), 13);
        AddCollideCircle(new Vector2(40, 2), 13);
        AddCollideCircle(new Vector2(-38, 11), 13);
        AddCollideCircle(new Vector2(38, 11), 13);
        AddCollideCircle(new Vector2(-34, 18), 13);
        AddCollideCircle(new Vector2(34, 18), 13);
        AddCollideCircle(new Vector2(0, -2), 23);

        // fire bug 현상에 대한 안전책..
        OnFrameChanged_Wings(this, null);
        
        // ----------------------
        Transform();

        m_score = 200;
        m_iniLife = 24;
        m_life = m_iniLife;

        GenerateDropStoneList(new int[]{ 0, 0, 1, 1, 0 });
        
        SetState((int)STATE.ATTACK, true);
    }
    public override void Destroy()
    {
        // The handler is detached before the wing sprite is released; removing a freshly built
        // delegate works because delegates with the same target and method compare equal.
        m_spriteWings.eventFrameChanged -= new EventHandler(OnFrameChanged_Wings);
        m_spriteWings.Destroy();
        m_spriteWings = null;

        base.Destroy();
    }
    
    public override void Update(float deltaTime)
    {
        // The wings animate before the base update, so any frame-change callback has already
        // switched the wing circles when the base update runs.
        m_spriteWings.Update(deltaTime);
        
        base.Update(deltaTime);
    }
    public override void Transform()
    {
        // The base transform computes m_posFinal and m_rot, which the wings then copy, so it must
        // run first.
        base.Transform();

        m_spriteWings.SetPos(m_posFinal);
        m_spriteWings.SetRotation(m_rot);
        m_spriteWings.Transform();
    }
    public override void Show(bool bShow)
    {
        base.Show(bShow);

        m_spriteWings.Show(bShow);
    }
    
    public override void StartHitEffect(float effectDuration)
    {
        base.StartHitEffect(effectDuration);

        m_spriteWings.StartHitEffect(effectDuration);
    }
    
    public override void SetAlpha(float alpha)
    {
        base.SetAlpha(alpha);
        
        m_spriteWings.SetAlpha(alpha);
    }
    
    public override void SetColor(float R, float G, float B)
    {
        base.SetColor(R, G, B);
        
        m_spriteWings.SetColor(R, G, B);
    }
    
    public override void SetDrawLayer(int drawLayer)
    {
        // The body takes the layer one above the requested one and the wings take the requested
        // layer, so the two sprites always sit on separate layers.
        base.SetDrawLayer(drawLayer + 1);
        m_spriteWings.SetDrawLayer(drawLayer);
    }
    
    public override void PlayAnim(int animIndex, bool bRepeat, bool bRestart, float animTimeOffset = 0)
    {
        base.PlayAnim(animIndex, bRepeat, bRestart, animTimeOffset);
        
        // While the body shows SHOOT, the wings keep flapping with NORMAL.
        if(animIndex == (int)ANIM.SHOOT) {
            m_spriteWings.PlayAnim((int)ANIM.NORMAL, bRepeat, bRestart, animTimeOffset);
        }
        else {
            m_spriteWings.PlayAnim(animIndex, bRepeat, bRestart, animTimeOffset);
        }
    }
    
    public void OnFrameChanged_Wings(object sender, EventArgs e)
    {
        // Entries 0–7 of the collision list are switched off, then only entries 2f and 2f+1 for
        // wing frame f are switched on. Frame 3, for example, enables entries 6 and 7. Later
        // entries are left untouched.
        for(int i=0; i<8; i++) {
            m_collideObjList[i].Enabled = false;
        }
        m_collideObjList[m_spriteWings.UVFrameIndex * 2].Enabled = true;
        m_collideObjList[m_spriteWings.UVFrameIndex * 2 + 1].Enabled = true;
    }

    // ------------------------------------
    //   Attack Begin
    // ------------------------------------	
    protected override void AttackBegin()
    {
        m_bShoot = true;
        base.AttackBegin();
    }

    // ------------------------------------
    //   Attack UpdateMove
    // ------------------------------------	
    protected override void AttackUpdate(float deltaTime)
    {
        base.AttackUpdate(deltaTime);

        // This uses m_stateTime rather than m_attackStateTime, so the bob keeps its phase across
        // MOVE, WAIT and SHOOT. At 0.25 s the offset is +16, and at 0.75 s it is −16.
        float diff = Mathf.Sin((m_stateTime / MOVE_UPDOWN_DURATION) * (Mathf.PI * 2)) * MOVE_UPDOWN_OFFSET;
        ShiftPosY(diff);
    }

    // ------------------------------------
    //   Attack_MoveBegin
    // ------------------------------------	
    protected override void AttackStateEnter_0()
    {
        // The bat heads toward the hero's side when CanMoveRight allows it. With the hero on the
        // left, it goes right only if CanMoveLeft fails. Example: bat at x 100, hero at x 300,
        // right allowed → destination (260, y − 160).
        bool bRight = (m_pos.x < (m_sceneManagerRef as XGameManager).MainChara.Pos.x);
        if(bRight) {
            bRight = CanMoveRight(MOVE_DIST_X);
        }
        else {
            bRight = !CanMoveLeft(MOVE_DIST_X);
        }

        float dirX = (!bRight ? -1 : 1);

        Vector2 destDist = new Vector2(MOVE_DIST_X * dirX, -MOVE_DIST_Y);
        m_moveStartPos = m_pos;
        m_moveEndPos = m_pos + destDist;
        PlayAnim((int)ANIM.NORMAL, true, false);
    }
    protected override void AttackStateExit_0()
    {
    }
    protected override void AttackStateUpdate_0(float deltaTime)
    {
        // t is the swoop's progress over 1.5 s; at t 0.5 the bat is halfway along the diagonal.
        float t = m_attackStateTime / MOVE_DURATION;
        Vector2 currPos = JTools.InterpolateLinearV2(m_moveStartPos, m_moveEndPos, t);
        SetPos(currPos);

        if(t >= 1.0f) {
            // A swoop ending below the bottom limit warps the bat to the top and hands over to
            // BACKHOME. Otherwise the bat shoots if the volley is still armed, it is above
            // TouchHeroPosYLimit(140) and a coin flip succeeds; failing any of these, it hovers.
            if(m_pos.y < (m_sceneManagerRef as XGameManager).ScreenLimitBottom) {
                SetPosY((m_sceneManagerRef as XGameManager).ScreenLimitTop);
                SetState((int)STATE.BACKHOME, true);
            }
            else {
                if(m_bShoot == true &&
                   m_pos.y > TouchHeroPosYLimit(140) &&
                   JTools.RandomB()) {

                    m_bShoot = false;
                    SetAttackState((int)ATTACKSTATE.SHOOT);
                }
                else {
                    SetAttackState((int)ATTACKSTATE.WAIT);
                }
            }
        }
    }

    // ------------------------------------
    //   Attack_WaitBegin
    // ------------------------------------	
    protected override void AttackStateEnter_1()
    {
        m_waitPos = m_pos;
        PlayAnim((int)ANIM.NORMAL, true, false);
    }
    protected override void AttackStateExit_1()
    {
    }
    protected override void AttackStateUpdate_1(float deltaTime)
    {
        float t = m_attackStateTime / WAIT_DURATION;
        
        // The position is re-set every frame so the bat stays where WAIT began; after 0.5 s it
        // swoops again.
        SetPos(m_waitPos);

        if(t >= 1.0f) {
            SetAttackState((int)ATTACKSTATE.MOVE);
        }
    }
    
    // ------------------------------------
    //   Attack_ShootBegin
    // ------------------------------------	
    protected override void AttackStateEnter_2()
    {
        // Re-arms this visit's volley and records the spot to hold while shooting.
        m_bFire = true;
        m_waitPos = m_pos;
        PlayAnim((int)ANIM.SHOOT, true, false);
    }
    protected override void AttackStateExit_2()
    {
    }
    protected override void AttackStateUpdate_2(float deltaTime)
    {
        float t = m_attackStateTime / SHOOT_DURATION;
        
        SetPos(m_waitPos);

        // Fires once, on the first frame at or after 0.75 s. It launches four red bullets at 150,
        // 170, 190 and 210 from m_posFinal, a fan in 20-degree steps centred on 180.
        if(m_bFire == true &&
           m_attackStateTime >= (SHOOT_DURATION / 2)) {
            
            m_sceneManagerRef.AudioManager.PlaySound((m_sceneManagerRef as XGameManager).AudioShootBullet, true);
            
            (m_sceneManagerRef as XGameManager).BulletManager.CreateTrail(XBulletTrail.TYPE.OVAL_RED, m_posFinal, 170, EpisodeInfo.m_roundBulletSpeed);
            (m_sceneManagerRef as XGameManager).BulletManager.CreateTrail(XBulletTrail.TYPE.OVAL_RED, m_posFinal, 190, EpisodeInfo.m_roundBulletSpeed);
            (m_sceneManagerRef as XGameManager).BulletManager.CreateTrail(XBulletTrail.TYPE.OVAL_RED, m_posFinal, 150, EpisodeInfo.m_roundBulletSpeed);
            (m_sceneManagerRef as XGameManager).BulletManager.CreateTrail(XBulletTrail.TYPE.OVAL_RED, m_posFinal, 210, EpisodeInfo.m_roundBulletSpeed);
            
            m_bFire = false;
        }

        // After the full 1.5 s the bat starts another swoop.
        if(t >= 1.0f) {
            SetAttackState((int)ATTACKSTATE.MOVE);
        }
    }
}
