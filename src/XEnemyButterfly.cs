/*
 * Drives a butterfly enemy made of a body sprite and a wing sprite that mirrors the body's
 * transforms, visibility, tint, hit-flash and animation index. It is created hidden. When its
 * attack runs, it lays a zigzag spline from its position down past the screen bottom and follows
 * it at 140 units per second with a sine bob. It may fire one aimed bullet when passing a spline
 * node. The spline is cleared on leaving the move state, and at the end the butterfly warps to the
 * top and enters BACKHOME.
 */
using System;
using UnityEngine;

// ==========================================================
//   class XEnemyButterfly
//     : XEnemyBase
// ==========================================================
public class XEnemyButterfly : XEnemyBase
{
    // =========================================
    //   Constant Values
    // =========================================
    const float BODY_ANIM_DURATION = 0.45f;
    const float WING_ANIM_DURATION = 0.25f;

    /// <summary>
    /// Each zigzag leg moves 240 sideways and 160 down; MOVE_SPEED sets the path duration and is
    /// also the height passed to TouchHeroPosYLimit.
    /// </summary>
    const float MOVE_DIST_X = 240;
    const float MOVE_DIST_Y = 160;
    const float MOVE_SPEED = 140;

    const float MOVE_UPDOWN_DURATION = 0.8f;
    const float MOVE_UPDOWN_OFFSET = 20;
    
    const float MAX_BULLET_ANGLE = 30;
    
    // =========================================
    //   Enum Data Types
    // =========================================
    public enum ATTACKSTATE
    {
        NONE = -1,
        MOVE,
    }
  
    // =========================================
    //   Private Variables
    // =========================================
    JAnimSprite m_spriteWings = null;

    /// <summary>
    /// m_moveDuration is the current path's straight distance divided by MOVE_SPEED;
    /// m_lastNodeIndex detects when the spline reports a new node.
    /// </summary>
    float m_moveDuration = 0;
    bool m_bShootOnce = false;
    
    int m_lastNodeIndex = 0;

    // =========================================
    //   Constructor
    // =========================================
    public XEnemyButterfly(JSceneManager sceneManager)
    :base(sceneManager)
    {
    }

    // =========================================
    //   Override: XEnemyBase
    // =========================================  
    public override void CreateEnemy(XEnemyInfo enemyInfo)
    {
        base.CreateEnemy(enemyInfo);

        // -----------------------------------
        //   0) m_sprite
        // -----------------------------------
        SetSize(48, 80);
        SetUVSize(48, 80);
        SetUVFrame(0, 128, 368);
        SetUVFrame(1, 128, 448);
        SetUVFrame(2, 128, 528);
        SetUVFrame(3, 128, 608);
        
        AddAnimSequence(BODY_ANIM_DURATION, new int[]{ 0, 1, 0, 2 });
        AddAnimSequence(0, new int[]{ 3 });
        AddAnimSequence(0, new int[]{ 3 });

        // -----------------------------------
        //   1) m_spriteWings (JAnimSprite)
        // -----------------------------------
        m_spriteWings = new JAnimSprite(m_sceneManagerRef);
        m_spriteWings.Create(m_spriteManagerName, m_spriteManagerHitName);
        m_spriteWings.SetSize(96, 96);
        m_spriteWings.SetUVSize(96, 96);
        m_spriteWings.SetUVFrame(0, 640, 0);
        m_spriteWings.SetUVFrame(1, 640, 96);
        m_spriteWings.SetUVFrame(2, 640, 192);

        // Sequences 0 and 2 flap through frames 0, 1, 2, 1, while sequence 1 holds frame 0;
        // PlayAnim passes the body's index straight to the wings.
        m_spriteWings.AddAnimSequence(WING_ANIM_DURATION, new int[]{ 0, 1, 2, 1 });
        m_spriteWings.AddAnimSequence(0, new int[]{ 0 });
        m_spriteWings.AddAnimSequence(WING_ANIM_DURATION, new int[]{ 0, 1, 2, 1 });
        
        // ------------------------------------
        //   Collides
        // ------------------------------------
        AddCollideCircle(new Vector2(0, 0), 27);

        // ----------------------
        Transform();

        m_score = 140;
        m_iniLife = 9;
        m_life = m_iniLife;

        GenerateDropStoneList(new int[]{ 1, 0, 1, 0, 0 });
        
        SetState((int)STATE.HIDDEN, true);
    }
    public override void Destroy()
    {        
        m_spriteWings.Destroy();
        m_spriteWings = null;

        base.Destroy();
    }    
    public override void Update(float deltaTime)
    {
        m_spriteWings.Update(deltaTime);
        
        base.Update(deltaTime);
    }
    public override void Transform()
    {
        base.Transform();

        // The null check lets Transform run while m_spriteWings has not been created yet or has
        // already been released.
        if(m_spriteWings != null) {
            m_spriteWings.SetPos(m_posFinal);
            m_spriteWings.SetRotation(m_rot);
            m_spriteWings.Transform();
        }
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
        base.SetDrawLayer(drawLayer + 1);
        m_spriteWings.SetDrawLayer(drawLayer);
    }

    public override void PlayAnim(int animIndex, bool bRepeat, bool bRestart, float animTimeOffset = 0)
    {
        base.PlayAnim(animIndex, bRepeat, bRestart, animTimeOffset);
        m_spriteWings.PlayAnim(animIndex, bRepeat, bRestart, animTimeOffset);
    }

    // ------------------------------------
    //   Attack Begin
    // ------------------------------------	
    protected override void AttackBegin()
    {
        // Allows at most one bullet per attack run.
        m_bShootOnce = true;
        base.AttackBegin();
    }

    // ------------------------------------
    //   Attack_Move
    // ------------------------------------	
    protected override void AttackStateEnter_0()
    {
        // Nodes alternate sideways direction while always descending, and the loop stops once a
        // node is at or below the bottom limit. Example going right from (0, 500) with bottom 0:
        // (0,500), (240,340), (0,180), (240,20), (0,−140).
        bool bRight = RandomMoveRight(MOVE_DIST_X);
        float dirX = (!bRight ? -1 : 1);
        
        m_pathSpline.AddNode(m_pos);

        // left - down - right - down - left
        Vector2 destPos = m_pos;
        while(true) {
            if(destPos.y <= (m_sceneManagerRef as XGameManager).ScreenLimitBottom) {
                break;
            }
            
            destPos.x += MOVE_DIST_X * dirX;
            destPos.y -= MOVE_DIST_Y;
            m_pathSpline.AddNode(destPos);
                
            dirX *= -1;
        }
        
        // If the straight distance is about 1154, as for four legs of √(240²+160²), the move lasts
        // about 8.2 s.
        m_moveDuration = m_pathSpline.GetStraightDistance() / MOVE_SPEED;
        m_lastNodeIndex = 0;

        PlayAnim((int)ANIM.NORMAL, true, false);
    }
    protected override void AttackStateExit_0()
    {
        // AttackStateEnter_0 appends nodes, so clearing them here keeps the next path from
        // continuing the old one.
        m_pathSpline.Reset();
    }
    protected override void AttackStateUpdate_0(float deltaTime)
    {
        float t = m_attackStateTime / m_moveDuration;
        JSplineResult spData = m_pathSpline.GetStatus(t);	

        SetPos(spData.pos);

        // The bob uses m_attackStateTime with a 0.8 s period and a 20-unit amplitude, and is
        // applied after the spline position is set.
        float diff = Mathf.Sin((m_attackStateTime / MOVE_UPDOWN_DURATION) * (Mathf.PI * 2)) * MOVE_UPDOWN_OFFSET;
        ShiftPosY(diff);
        
        // A changed node index marks a passed node. A shot also needs the armed flag, a position
        // above TouchHeroPosYLimit(MOVE_SPEED) and a coin flip. m_lastNodeIndex is updated whether
        // or not a shot is fired, so each node gets one chance.
        if(spData.nodeIndex != m_lastNodeIndex) {
            if(m_bShootOnce == true &&
               m_pos.y > TouchHeroPosYLimit(MOVE_SPEED) &&
               JTools.RandomB()) {

                m_sceneManagerRef.AudioManager.PlaySound((m_sceneManagerRef as XGameManager).AudioShootBullet, true);

                float bulletRot = _RotToHero(m_pos, 0, MAX_BULLET_ANGLE);
                (m_sceneManagerRef as XGameManager).BulletManager.CreateTrail(XBulletTrail.TYPE.ROUND_RED, m_pos, bulletRot, EpisodeInfo.m_roundBulletSpeed);
                m_bShootOnce = false;
            }
            m_lastNodeIndex = spData.nodeIndex;
        }

        // The move ends when the path completes or when the path and bob carry the butterfly below
        // the bottom limit.
        if(t >= 1.0f || m_pos.y < (m_sceneManagerRef as XGameManager).ScreenLimitBottom) {
            SetPosY((m_sceneManagerRef as XGameManager).ScreenLimitTop);
            SetState((int)STATE.BACKHOME, true);
        }
    }
}
