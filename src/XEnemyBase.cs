/*
 * Drives one enemy sprite through a state machine covering the whole lifetime: hidden, standby, a
 * spline entry flight, hovering at a home point, resting, attacking, flinching, flying back home
 * and dying. CreateEnemy builds m_pathSpline from the enemy's formation data. StateEnter,
 * StateExit and StateUpdate then dispatch on m_state to per-state handlers. Those handlers share
 * m_pos, m_stateTime, m_pathSpline and the move start and end points. The ATTACK state runs a
 * second integer sub-state machine whose eight hook triples do nothing here and are left to
 * subclasses. The death handler pays out score, hearts and drop stones, and it pays the formation
 * bonus.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base class for enemies; subclasses override the StandBy, Home and attack hooks, and the
/// remaining states are fixed here.
/// </summary>
public class XEnemyBase : JAnimSprite {
    /// <summary>
    /// Values are cast to int and stored in m_state; the dispatchers compare against them, so any
    /// other value runs no handler.
    /// </summary>
    public enum STATE {
        HIDDEN,
        STANDBY,
        ENTRY,
        HOME,
        REST,
        BACKHOME,
        DEATH,
        FLINCH,
        ATTACK,
        TEST,
    }

    /// <summary>
    /// Animation ids passed to PlayAnim; this class itself plays NORMAL, SPIN and DAMAGE.
    /// </summary>
    public enum ANIM {
        NORMAL,
        SPIN,
        DAMAGE,
        SHOOT,
    }

    /// <summary>
    /// Lower bound on the capacity handed to m_pathSpline.Create for both entry path kinds.
    /// </summary>
    public const int MINIMUM_SPLINE_NODES = 15;

    /// <summary>
    /// Flinch knock-back distance in the same units as m_pos, covered in FLINCH_DURATION seconds.
    /// </summary>
    public const float FLINCH_DISTANCE = 120.0f;
    public const float FLINCH_DURATION = 0.35f;

    /// <summary>
    /// Death fly-off distance; DEATH_DURATION seconds to cover it, with the explosion starting at
    /// 60% of that time.
    /// </summary>
    public const float DEATH_DISTANCE = 120.0f;
    public const float DEATH_DURATION = 0.50f;
    public const float DAMAGE_EFFECT_DURATION = 0.1f;

    /// <summary>
    /// Speed used for entry duration, home drift and back-home duration; for example, 400 units
    /// take 2 seconds.
    /// </summary>
    public const float HOME_MOVE_SPEED = 200.0f;

    protected int m_score;
    /// <summary>
    /// When set, the death handler drops a heart in time and score modes, and in that case no
    /// stones are dropped.
    /// </summary>
    protected bool m_bDropHeart;
    protected float m_attackStateTime;
    protected XEnemyInfo m_enemyInfoRef;

    /// <summary>
    /// Created in Create and destroyed in Destroy; it is positioned 40 units above the sprite in
    /// every Transform.
    /// </summary>
    XEnemyLifeBar m_lifeBar;

    /// <summary>
    /// Entry timing, computed in StateEnter_Entry; the delay comes before the spline starts and the
    /// duration is the time to cover the whole spline.
    /// </summary>
    float m_entryDelay;
    float m_entryDuration;
    float m_restDuration;
    float m_backHomeDuration;

    XParticle m_explosionRef;
    XParticle m_expFlashRef;

    /// <summary>
    /// Sum of XStone.GetStoneExp over every entry of m_dropStoneList, rebuilt by
    /// GenerateDropStoneList.
    /// </summary>
    int m_totalExp;
    /// <summary>
    /// Countdown for the next drop bullet; ProcessBulletTimer only counts while it is above zero.
    /// </summary>
    float m_nextBulletTimer;
    /// <summary>
    /// Captured in Update at the moment life reaches zero; it grants the +50 bonus in score mode
    /// unless the enemy is an XEnemyCrab.
    /// </summary>
    bool m_bKilledDuringAttack;
    /// <summary>
    /// Set only when the death animation finishes; CheckFormationWipedOut reads it on every member
    /// of a formation.
    /// </summary>
    bool m_bKilledByPlayer;

    /// <summary>
    /// Starts at -1; Update sends any non-HIDDEN, non-DEATH enemy with life at or below zero into
    /// DEATH, so it has to be given a positive value first.
    /// </summary>
    protected int m_life = -1;
    protected int m_iniLife = -1;
    protected List<int> m_dropStoneList = new List<int>();
    protected JSpline m_pathSpline = new JSpline();
    protected int m_attackState = -1;
    /// <summary>
    /// Boomerang position of the latest hit; death and flinch push the enemy away from this point.
    /// </summary>
    protected Vector2 m_lastHitRangPos = Vector2.zero;
    /// <summary>
    /// Resting point for HOME, REST, BACKHOME and TEST; it is zero for fly-away formations, which
    /// never reach HOME.
    /// </summary>
    protected Vector2 m_homePos = Vector2.zero;

    /// <summary>
    /// Shared by DEATH and FLINCH: the start and end of the straight knock-back move, filled on
    /// entering either state.
    /// </summary>
    Vector2 m_deathMoveDir = Vector2.zero;
    Vector2 m_moveStartPos = Vector2.zero;
    Vector2 m_moveEndPos = Vector2.zero;

    public int AttackState {
        get { return m_attackState; }
    }

    public float AttackStateTime {
        get { return m_attackStateTime; }
    }

    public int Score {
        get { return m_score; }
    }

    public int IniLife {
        get { return m_iniLife; }
    }

    public int TotalExp {
        get { return m_totalExp; }
    }

    public XEnemyInfo EnemyInfo {
        get { return m_enemyInfoRef; }
    }

    public bool KilledByPlayer {
        get { return m_bKilledByPlayer; }
    }

    /// <summary>
    /// Both helpers cast m_sceneManagerRef to XGameManager, so the enemy must belong to that
    /// manager.
    /// </summary>
    protected XEpisodeInfo EpisodeInfo {
        get { return ((XGameManager)m_sceneManagerRef).EpisodeInfo; }
    }

    protected XStageInfo StageInfo {
        get { return ((XGameManager)m_sceneManagerRef).StageInfo; }
    }

    public XEnemyBase(JSceneManager sceneManager)
        : base(sceneManager) { }

    /// <summary>
    /// The sprite manager names are assigned before base.Create runs; the life bar is created after
    /// it.
    /// </summary>
    public override void Create() {
        m_spriteManagerName = "SpriteManager_GameChara";
        m_spriteManagerHitName = "SpriteManager_GameCharaHit";

        base.Create();

        m_lifeBar = new XEnemyLifeBar(m_sceneManagerRef);
        m_lifeBar.Create();
    }

    /// <summary>
    /// Calls Create first, then builds the path that ENTRY follows; StateEnter_StandBy also places
    /// the enemy at node 0 of this path.
    /// </summary>
    public virtual void CreateEnemy(XEnemyInfo enemyInfo) {
        Create();

        m_enemyInfoRef = enemyInfo;

        // entry spline
        XFormationInfo formationInfo = m_enemyInfoRef.m_myFormationInfo;

        // Fly-away formations follow a database path and leave the screen; the others fly in on a
        // three-node curve that ends at their home point.
        if (formationInfo.IsFlyAway()) {
            m_homePos = Vector2.zero;

            List<JIntVector2> pathList = XDatabaseEntryPath.GetEntryPath(formationInfo.m_entryPathType,
                                                                         formationInfo.m_entryPathGroupId,
                                                                         formationInfo.m_entryPathSubIndex,
                                                                         formationInfo.m_entryPathFlags);

            // Capacity is the larger of 15 and the path length plus one, which leaves room for the
            // optional fly end point; a 20-point path gives 21.
            m_pathSpline.Create(JTools.MaxI(MINIMUM_SPLINE_NODES, (pathList.Count + 1)));

            for (int i = 0; i < pathList.Count; ++i) {
                m_pathSpline.AddNode(XDatabase.ConvertMapPoint(pathList[i]));
            } // for.

            // The end point is appended after the database points, so it becomes the last node the
            // entry reaches.
            if (m_enemyInfoRef.m_flyEndPoint != null) {
                m_pathSpline.AddNode(XDatabase.ConvertMapPoint(m_enemyInfoRef.m_flyEndPoint.Value));
            } // if.

            // The accumulated distance computed here is what StateEnter_Entry divides by the
            // formation speed to get the entry duration.
            m_pathSpline.CalculateAcculateDistance(5);
        }
        else {
            // home spline
            m_homePos = XDatabase.ConvertMapPoint(m_enemyInfoRef.m_homePoint.Value);

            // The map point (0,1) is used as a reference; the start point is placed on the far
            // side of home, along the line from this point to home.
            Vector2 heroPos = XDatabase.ConvertMapPoint(new JIntVector2(0, 1));

            Vector2 homeDir = (m_homePos - heroPos).normalized;

            m_pathSpline.Create(MINIMUM_SPLINE_NODES);

            // start point.
            Vector2 startPoint = m_homePos + homeDir.normalized * 560.0f;
            // The start point is 560 units beyond home along homeDir, so the enemy comes in from
            // outside its home position.
            m_pathSpline.AddNode(startPoint);

            // mid point.
            m_pathSpline.AddNode(_GenerateMidPoint(startPoint, m_homePos, 120.0f));

            // end point.
            m_pathSpline.AddNode(m_homePos);

            m_pathSpline.CalculateAcculateDistance(5);
        }
    }

    /// <summary>
    /// After the base teardown it releases the info reference, the spline, the drop list and the
    /// life bar; the life bar is nulled, so later Update or Transform calls would fail.
    /// </summary>
    public override void Destroy() {
        base.Destroy();

        m_enemyInfoRef = null;

        m_pathSpline.Destroy();

        m_dropStoneList.Clear();

        m_lifeBar.Destroy();
        m_lifeBar = null;
    }

    /// <summary>
    /// The base update runs first; HIDDEN enemies skip the life bar, the transform and the death
    /// check.
    /// </summary>
    public override void Update(float deltaTime) {
        base.Update(deltaTime);

        if (m_state != (int)STATE.HIDDEN) {
            m_lifeBar.Update(deltaTime);

            Transform();

            // DEATH is excluded so that SetState is not called again every frame while the enemy
            // is dying.
            if (m_state != (int)STATE.DEATH) {
                if (m_life <= 0) {
                    // This records whether the kill happened mid-attack before the state switch,
                    // because the switch leaves ATTACK.
                    m_bKilledDuringAttack = (m_state == (int)STATE.ATTACK);

                    SetState((int)STATE.DEATH);
                }
            }
        }
    }

    public override void Transform() {
        base.Transform();

        // The life bar follows the final screen position with a fixed 40-unit upward offset.
        m_lifeBar.SetPos(m_posFinal.x, m_posFinal.y + 40.0f);
        m_lifeBar.Transform();
    }

    public override void Show(bool bShow) {
        base.Show(bShow);

        m_lifeBar.Show(bShow);
    }

    /// <summary>
    /// Enemies that are hidden, waiting in standby or dying cannot be hit.
    /// </summary>
    public override bool CheckCollision(JScreenObj screenObj) {
        if (m_state == (int)STATE.HIDDEN || m_state == (int)STATE.STANDBY ||
            m_state == (int)STATE.DEATH) {
            return false;
        } // if.

        return base.CheckCollision(screenObj);
    }

    public void StartEntry() {
        SetState((int)STATE.ENTRY);
    }

    public void StartAttack() {
        SetState((int)STATE.ATTACK);
    }

    /// <summary>
    /// Always returns true, even when life is already zero, so a hit on a dying but still
    /// collidable enemy is still consumed by the caller.
    /// </summary>
    public virtual bool ProcessHit(XBoomerang boomerang) {
        m_lastHitRangPos = boomerang.Pos;

        if (m_life > 0) {
            m_sceneManagerRef.AudioManager.PlaySound(((XGameManager)m_sceneManagerRef).AudioEnemyDamage);

            // A returning boomerang adds 2 damage; for example, power 3 on the way back deals 5,
            // so life 4 becomes max(0, -1) = 0.
            int enhanceDamage = boomerang.IsReturning() ? 2 : 0;
            int totalPower    = ((XGameManager)m_sceneManagerRef).RangManager.Power + enhanceDamage;

            // Life is clamped at zero; the DEATH switch happens in the next Update, not here.
            m_life = JTools.MaxI(0, m_life - totalPower);

            m_lifeBar.ShowLife(m_life, m_iniLife);

            StartHitEffect(DAMAGE_EFFECT_DURATION);

            // Only calm states flinch; an enemy in ENTRY or ATTACK takes damage without being
            // knocked back.
            if (m_state == (int)STATE.HOME || m_state == (int)STATE.REST || m_state == (int)STATE.FLINCH) {
                SetState((int)STATE.FLINCH);
            } // if.
        } // if.

        return true;
    }

    /// <summary>
    /// numDropStones is indexed by stone kind; for example {2,0,1} produces [0,0,2] before
    /// shuffling, and total exp is twice the exp of kind 0 plus the exp of kind 2.
    /// </summary>
    public void GenerateDropStoneList(int[] numDropStones) {
        m_dropStoneList.Clear();

        m_totalExp = 0;

        for (int i = 0; i < numDropStones.Length; ++i) {
            for (int j = 0; j < numDropStones[i]; ++j) {
                m_dropStoneList.Add(i);

                m_totalExp += XStone.GetStoneExp(i);
            } // for.
        } // for.

        // Shuffles the list by doing as many random pair swaps as there are entries; the order
        // decides the fan order used when the stones are dropped at death.
        for (int i = 0; i < m_dropStoneList.Count; ++i) {
            int from = JTools.RandomI(0, m_dropStoneList.Count);
            int to   = JTools.RandomI(0, m_dropStoneList.Count);

            if (from != to) {
                int swap = m_dropStoneList[from];
                m_dropStoneList[from] = m_dropStoneList[to];
                m_dropStoneList[to] = swap;
            } // if.
        } // for.
    }

    /// <summary>
    /// Returns true only when every member has a live enemy reference that was killed by the
    /// player; a formation with an empty list counts as wiped out.
    /// </summary>
    protected bool CheckFormationWipedOut(XFormationInfo formationInfo) {
        if (!formationInfo.IsFlyAway()) {
            return false;
        } // if.

        foreach (var enemyInfo in formationInfo.m_enemyList) {
            // A member that was never spawned, or one that left without being killed, cancels the
            // bonus.
            if (enemyInfo.m_enemyRef == null || !enemyInfo.m_enemyRef.KilledByPlayer) {
                return false;
            } // if.
        } // foreach.

        return true;
    }

    /// <summary>
    /// The bonus is 100 per formation member; a 5-enemy formation gives 500, and formations that
    /// are not fly-away give 0.
    /// </summary>
    protected int FindFormationWipedOutBonus(XFormationInfo formationInfo) {
        if (!formationInfo.IsFlyAway()) {
            return 0;
        } // if.

        return (formationInfo.m_enemyList.Count * 100);
    }

    /// <summary>
    /// Returns the rotation from sourcePos toward the main character, clamped to a band measured
    /// from ±180 degrees.
    /// </summary>
    protected float _RotToHero(Vector2 sourcePos, float minAngle, float maxAngle) {
        Vector2 dir = ((XGameManager)m_sceneManagerRef).MainChara.PosFinal - sourcePos;

        float dirRot = JTools.ConvertDirToRot(dir);

        // Positive angles are clamped to [180-max, 180-min] and others to [-180+min, -180+max];
        // with min 10 and max 45, a rotation of 90 becomes 135.
        if (dirRot > 0.0f) {
            dirRot = JTools.ClampF(dirRot, 180.0f - maxAngle, 180.0f - minAngle);
        }
        else {
            dirRot = JTools.ClampF(dirRot, -180.0f + minAngle, -180.0f + maxAngle);
        } // if ~ else.

        return dirRot;
    }

    /// <summary>
    /// Returns the segment midpoint pushed sideways by up to offsetMax; a negative offsetMax pushes
    /// it to the other side.
    /// </summary>
    protected Vector2 _GenerateMidPoint(Vector2 pos0, Vector2 pos1, float offsetMax) {
        // pos0 + midpoint.
        Vector2 normal = (pos1 - pos0).normalized;

        // Which perpendicular is used depends on the sign of the direction's x component, so the
        // side of the bend changes with horizontal travel direction.
        bool bRight = (normal.x < 0.0f);

        Vector2 offsetNormal = JTools.Perpendicular(normal, bRight);

        Vector2 posMid = JTools.InterpolateLinearV2(pos0, pos1, 0.5f);

        // The bend scales with sin(|rot| / 180 · π); it is full at |rot| = 90, half at 30 or 150,
        // and zero at 0 or 180.
        float rot = Mathf.Abs(JTools.ConvertDirToRot(pos1 - pos0));

        float offsetAmt = Mathf.Sin((rot / 180.0f) * Mathf.PI) * offsetMax;

        posMid += (offsetNormal * offsetAmt);

        return posMid;
    }

    /// <summary>
    /// Horizontal field limit; movement is allowed while the target x stays within 336 of the
    /// centre, on either side.
    /// </summary>
    protected bool CanMoveRight(float moveDist) {
        // field, side margin.
        float moveToPosX = (m_pos.x + moveDist);

        if (moveToPosX <= 336.0f) {
            return true;
        } // if.

        return false;
    }

    protected bool CanMoveLeft(float moveDist) {
        // field, side margin.
        float moveToPosX = (m_pos.x - moveDist);

        if (moveToPosX >= -336.0f) {
            return true;
        } // if.

        return false;
    }

    /// <summary>
    /// A coin flip picks a side; the result tells whether to move right, falling back to right when
    /// left would leave the field.
    /// </summary>
    protected bool RandomMoveRight(float moveDist) {
        bool bRight = JTools.RandomB();

        if (bRight) {
            return CanMoveRight(moveDist);
        }
        else {
            // When left is chosen but it would pass -336, this returns true, so the enemy moves
            // right instead.
            return !CanMoveLeft(moveDist);
        } // if ~ else.
    }

    /// <summary>
    /// The result is -357 plus both bounding radii plus the margin; for example, radii 20 and 30
    /// with no margin give -307.
    /// </summary>
    protected float TouchHeroPosYLimit(float extraMargin = 0.0f) {
        return (-357.0f + ((XGameManager)m_sceneManagerRef).MainChara.BoundingCircle.RadiusFinal + m_boundingCircle.RadiusFinal + extraMargin);
    }

    /// <summary>
    /// Used by HOME and REST; both seed m_nextBulletTimer on entry, because a timer at zero or
    /// below never counts down.
    /// </summary>
    protected void ProcessBulletTimer(float deltaTime) {
        // DEFENCE, check bullet count/timer.
        if (m_nextBulletTimer > 0.0f) {
            m_nextBulletTimer -= deltaTime;

            // When the countdown expires, a drop bullet is fired only while the number in use is
            // below the episode cap.
            if (m_nextBulletTimer <= 0.0f) {
                int numDrops = ((XGameManager)m_sceneManagerRef).BulletManager.NumDropUsed();

                // On success the next delay is drawn from the episode range m_nextBulletDelay (x
                // to y).
                if (numDrops < EpisodeInfo.MaxNumDropBullets) {
                    ((XGameManager)m_sceneManagerRef).BulletManager.CreateDrop(m_pos, EpisodeInfo.m_dropBulletSpeed);

                    m_nextBulletTimer = JTools.RandomF(EpisodeInfo.m_nextBulletDelay.x, EpisodeInfo.m_nextBulletDelay.y);
                }
                else {
                    // At the cap no bullet is fired and a retry comes after half a normal delay;
                    // since the timer stays positive, the countdown keeps running.
                    m_nextBulletTimer = JTools.RandomF(EpisodeInfo.m_nextBulletDelay.x, EpisodeInfo.m_nextBulletDelay.y) * 0.5f;
                } // if ~ else.
            } // if.
        } // if.
    }

    /// <summary>
    /// Entering ATTACK starts attack sub-state 0; subclasses can override this to start elsewhere.
    /// </summary>
    protected virtual void AttackBegin() {
        SetAttackState(0);
    }

    /// <summary>
    /// Setting -1 runs the current sub-state's exit hook and then matches no enter hook.
    /// </summary>
    protected virtual void AttackEnd() {
        SetAttackState(-1);
    }

    /// <summary>
    /// m_attackStateTime advances before the sub-state update, so hooks see the time including this
    /// frame.
    /// </summary>
    protected virtual void AttackUpdate(float deltaTime) {
        m_attackStateTime += deltaTime;

        // child should change this part.
        AttackStateUpdate(deltaTime);
    } // AttackUpdate().

    /// <summary>
    /// Runs the enter handler for the new m_state; the state values are those of STATE.
    /// </summary>
    protected override void StateEnter() {
        if (m_state == (int)STATE.HIDDEN) {
            StateEnter_Hidden();
        }
        else if (m_state == (int)STATE.STANDBY) {
            StateEnter_StandBy();
        }
        else if (m_state == (int)STATE.ENTRY) {
            StateEnter_Entry();
        }
        else if (m_state == (int)STATE.HOME) {
            StateEnter_Home();
        }
        else if (m_state == (int)STATE.REST) {
            StateEnter_Rest();
        }
        else if (m_state == (int)STATE.BACKHOME) {
            StateEnter_BackHome();
        }
        else if (m_state == (int)STATE.DEATH) {
            StateEnter_Death();
        }
        else if (m_state == (int)STATE.FLINCH) {
            StateEnter_Flinch();
        }
        else if (m_state == (int)STATE.ATTACK) {
            StateEnter_Attack();
        }
        else if (m_state == (int)STATE.TEST) {
            StateEnter_Test();
        }
    } // StateEnter().

    /// <summary>
    /// Runs the exit handler for the state being left, chosen from m_state.
    /// </summary>
    protected override void StateExit() {
        if (m_state == (int)STATE.HIDDEN) {
            StateExit_Hidden();
        }
        else if (m_state == (int)STATE.STANDBY) {
            StateExit_StandBy();
        }
        else if (m_state == (int)STATE.ENTRY) {
            StateExit_Entry();
        }
        else if (m_state == (int)STATE.HOME) {
            StateExit_Home();
        }
        else if (m_state == (int)STATE.REST) {
            StateExit_Rest();
        }
        else if (m_state == (int)STATE.BACKHOME) {
            StateExit_BackHome();
        }
        else if (m_state == (int)STATE.DEATH) {
            StateExit_Death();
        }
        else if (m_state == (int)STATE.FLINCH) {
            StateExit_Flinch();
        }
        else if (m_state == (int)STATE.ATTACK) {
            StateExit_Attack();
        }
        else if (m_state == (int)STATE.TEST) {
            StateExit_Test();
        }
    } // StateExit().

    /// <summary>
    /// Runs the per-frame handler for the current m_state.
    /// </summary>
    protected override void StateUpdate(float deltaTime) {
        if (m_state == (int)STATE.HIDDEN) {
            StateUpdate_Hidden(deltaTime);
        }
        else if (m_state == (int)STATE.STANDBY) {
            StateUpdate_StandBy(deltaTime);
        }
        else if (m_state == (int)STATE.ENTRY) {
            StateUpdate_Entry(deltaTime);
        }
        else if (m_state == (int)STATE.HOME) {
            StateUpdate_Home(deltaTime);
        }
        else if (m_state == (int)STATE.REST) {
            StateUpdate_Rest(deltaTime);
        }
        else if (m_state == (int)STATE.BACKHOME) {
            StateUpdate_BackHome(deltaTime);
        }
        else if (m_state == (int)STATE.DEATH) {
            StateUpdate_Death(deltaTime);
        }
        else if (m_state == (int)STATE.FLINCH) {
            StateUpdate_Flinch(deltaTime);
        }
        else if (m_state == (int)STATE.ATTACK) {
            StateUpdate_Attack(deltaTime);
        }
        else if (m_state == (int)STATE.TEST) {
            StateUpdate_Test(deltaTime);
        }
    } // StateUpdate().

    // STATE: HIDDEN.
    void StateEnter_Hidden() {
        // Hiding also hides the life bar through the Show override.
        Show(false);

        Transform();
    }

    /// <summary>
    /// Leaving HIDDEN shows the sprite and the life bar again, whatever the next state is.
    /// </summary>
    void StateExit_Hidden() {
        Show(true);

        Transform();
    }

    void StateUpdate_Hidden(float deltaTime) {
    }

    // STATE: STANDBY.
    protected virtual void StateEnter_StandBy() {
        // Places the enemy at the first spline node so that ENTRY starts where it is standing.
        SetPos(m_pathSpline.GetNodePos(0));

        Transform();

        PlayAnim((int)ANIM.NORMAL, true, false);
    }

    protected virtual void StateExit_StandBy() {
        // NOTHING TO DO.
    }

    protected virtual void StateUpdate_StandBy(float deltaTime) {
        // NOTHING TO DO.
    }

    // STATE: ENTRY.
    void StateEnter_Entry() {
        // In a fly-away formation members follow one path spaced m_entryMoveGap apart; gap 40 at
        // speed 200 gives 0.2 s per order index.
        if (m_enemyInfoRef.m_myFormationInfo.IsFlyAway()) {
            float timeInterval = (m_enemyInfoRef.m_myFormationInfo.m_entryMoveGap / m_enemyInfoRef.m_myFormationInfo.m_entryMoveSpeed);

            // Member 3 with a 0.2 s interval and 0.5 s extra waits 1.1 s.
            m_entryDelay = ((m_enemyInfoRef.m_orderIndex * timeInterval) + m_enemyInfoRef.m_myFormationInfo.m_startDelayExtra);
            // The flight time is the path length divided by the formation speed, so every member
            // moves at the same speed.
            m_entryDuration = (m_pathSpline.GetAcculateDistance() / m_enemyInfoRef.m_myFormationInfo.m_entryMoveSpeed);
        }
        else {
            // Home-path enemies share the formation's extra delay and move at HOME_MOVE_SPEED.
            m_entryDelay = m_enemyInfoRef.m_myFormationInfo.m_startDelayExtra;

            float dist = (m_pathSpline.GetPosition(1.0f) - m_pathSpline.GetPosition(0.0f)).magnitude;

            // The duration is the straight distance between the spline ends at 200 units per
            // second; a 560-unit gap takes 2.8 s.
            m_entryDuration = (dist / HOME_MOVE_SPEED);
        } // if ~ else.

        PlayAnim((int)ANIM.NORMAL, true, false);
    }

    void StateExit_Entry() {
        // The entry path is reset on exit; StateEnter_BackHome later adds its own nodes to this
        // spline.
        m_pathSpline.Reset();
    }

    void StateUpdate_Entry(float deltaTime) {
        // While waiting out the delay the enemy stays at the position StandBy gave it.
        if (m_stateTime < m_entryDelay) {
            return;
        } // if.

        // trigger index, once (0 <-> 1).
        float pointIndex = ((m_stateTime - m_entryDelay) / m_entryDuration);

        // pointIndex is the spline parameter, from 0 at the start to 1 at the end.
        Vector2 curPos = m_pathSpline.GetPosition(pointIndex);

        SetPos(curPos);

        if (JGlobal.DISPLAY_DEBUGCIRCLE) {
            // debug tool - display the spline and the key nodes.
            if (m_enemyInfoRef.m_orderIndex == 0) {
                // Debug drawing for the first member only: 80 samples of the path, then every
                // node, with the last node drawn in a different colour.
                for (int i = 0; i < (1.0f / 0.0125f); ++i) {
                    m_sceneManagerRef.DebugCircle(m_pathSpline.GetPosition(i * 0.0125f), 6.0f, new Color(1.0f, 0.0f, 0.0f));
                } // for.

                for (int i = 0; i < (m_pathSpline.GetNodeCount() - 1); ++i) {
                    m_sceneManagerRef.DebugCircle(m_pathSpline.GetNodePos(i), 10.0f, new Color(1.0f, 1.0f, 0.0f));
                } // for.

                m_sceneManagerRef.DebugCircle(m_pathSpline.GetNodePos(m_pathSpline.GetNodeCount() - 1), 10.0f, new Color(0.0f, 1.0f, 0.0f));
            } // if.
        } // if.

        // Fly-away enemies hide when their path ends, and the others settle at home.
        if (pointIndex >= (1.0f - 0.0f)) {
            if (m_enemyInfoRef.m_myFormationInfo.IsFlyAway()) {
                SetState((int)STATE.HIDDEN);
            }
            else {
                SetState((int)STATE.HOME);
            } // if ~ else.
        } // if.
    }

    // STATE: HOME.
    protected virtual void StateEnter_Home() {
        // The first bullet is drawn from zero up to the longest delay, so a shot can come sooner
        // than the usual minimum.
        m_nextBulletTimer = JTools.RandomF(0.0f, EpisodeInfo.m_nextBulletDelay.y);

        PlayAnim((int)ANIM.NORMAL, true, false);
    }

    protected virtual void StateExit_Home() {
        // NOTHING TO DO.
    }

    protected virtual void StateUpdate_Home(float deltaTime) {
        // The target is home moved vertically by the enemy manager's shared offset, so every enemy
        // there moves up and down with the same offset.
        Vector2 moveToPos = m_homePos;

        moveToPos.y += ((XGameManager)m_sceneManagerRef).EnemyManager.HomeUpdownOffset;

        Vector2 updatePos = JTools.TranslateLinearV2(m_pos, moveToPos, HOME_MOVE_SPEED, deltaTime);

        SetPos(updatePos);

        // DEFENCE, check bullet count/timer.
        ProcessBulletTimer(deltaTime);
    }

    // STATE: REST.
    void StateEnter_Rest() {
        // Rest length is drawn from m_nextAttackDelay; the bullet timer is reseeded in the same
        // way as in HOME.
        m_restDuration = JTools.RandomF(EpisodeInfo.m_nextAttackDelay.x, EpisodeInfo.m_nextAttackDelay.y);

        m_nextBulletTimer = JTools.RandomF(0.0f, EpisodeInfo.m_nextBulletDelay.y);

        PlayAnim((int)ANIM.NORMAL, true, false);
    }

    void StateExit_Rest() {
        // NOTHING TO DO.
    }

    void StateUpdate_Rest(float deltaTime) {
        Vector2 moveToPos = m_homePos;

        moveToPos.y += ((XGameManager)m_sceneManagerRef).EnemyManager.HomeUpdownOffset;

        Vector2 updatePos = JTools.TranslateLinearV2(m_pos, moveToPos, HOME_MOVE_SPEED, deltaTime);

        SetPos(updatePos);

        // DEFENCE, check bullet count/timer.
        ProcessBulletTimer(deltaTime);

        // PROGRESS, check attack delay.
        if (m_stateTime >= m_restDuration) {
            // done with waiting.
            int numAttackers = ((XGameManager)m_sceneManagerRef).EnemyManager.FindNumEnemiesInState((int)STATE.ATTACK);

            // Attacks are capped per episode by the number of enemies currently in ATTACK.
            if (numAttackers < EpisodeInfo.MaxNumAttacks) {
                // success, go to attack.
                SetState((int)STATE.ATTACK);
            }
            else {
                // failed, retry.
                m_restDuration = JTools.RandomF(EpisodeInfo.m_nextAttackDelay.x, EpisodeInfo.m_nextAttackDelay.y);

                // Resetting m_stateTime starts a fresh wait of the new random length instead of
                // retrying every frame.
                m_stateTime = 0.0f;
            } // if ~ else.
        } // if.
    }

    // STATE: BACKHOME.
    void StateEnter_BackHome() {
        // Builds a curve from the current position back to home, with the bend on the side
        // opposite the one a positive offset gives.
        m_pathSpline.AddNode(m_pos);
        m_pathSpline.AddNode(_GenerateMidPoint(m_pos, m_homePos, -160.0f));
        m_pathSpline.AddNode(m_homePos);

        // The duration uses the straight node distance at 200 units per second; 320 units takes
        // 1.6 s.
        m_backHomeDuration = (m_pathSpline.GetStraightDistance() / HOME_MOVE_SPEED);

        PlayAnim((int)ANIM.NORMAL, true, false);
    }

    void StateExit_BackHome() {
        m_pathSpline.Reset();
    }

    void StateUpdate_BackHome(float deltaTime) {
        // trigger index, once (0 <-> 1).
        float pointIndex = (m_stateTime / m_backHomeDuration);

        Vector2 curPos = m_pathSpline.GetPosition(pointIndex);

        SetPos(curPos);

        if (JGlobal.DISPLAY_DEBUGCIRCLE) {
            // debug tool - display the spline and the key nodes.
            for (int i = 0; i < (1.0f / 0.05f); ++i) {
                m_sceneManagerRef.DebugCircle(m_pathSpline.GetPosition(i * 0.05f), 6.0f, new Color(1.0f, 0.0f, 0.0f));
            } // for.

            for (int i = 0; i < (m_pathSpline.GetNodeCount() - 1); ++i) {
                m_sceneManagerRef.DebugCircle(m_pathSpline.GetNodePos(i), 10.0f, new Color(1.0f, 1.0f, 0.0f));
            } // for.

            m_sceneManagerRef.DebugCircle(m_pathSpline.GetNodePos(m_pathSpline.GetNodeCount() - 1), 10.0f, new Color(0.0f, 1.0f, 0.0f));
        } // if.

        // Arrival leads to REST, which sends the enemy back into the attack rotation.
        if (pointIndex >= (1.0f - 0.0f)) {
            SetState((int)STATE.REST);
        } // if.
    }

    // STATE: DEATH.
    void StateEnter_Death() {
        // Clearing the particle refs means the explosion block in StateUpdate_Death spawns its
        // effects exactly once.
        m_explosionRef = null;
        m_expFlashRef = null;

        // The push is away from the last boomerang hit, cropped to the -90..90 rotation band and
        // then scaled with ScaleDirRot.
        Vector2 deathDir = (m_pos - m_lastHitRangPos).normalized;

        m_deathMoveDir = JTools.CropDirRot(deathDir, -90.0f, 90.0f);

        m_deathMoveDir = JTools.ScaleDirRot(m_deathMoveDir, 0.5f);

        m_moveStartPos = m_pos;
        // m_deathMoveDir keeps its length; the end point is that direction times 120, and the
        // heart and stone fan angles come from it.
        m_moveEndPos   = m_pos + m_deathMoveDir * DEATH_DISTANCE;

        PlayAnim((int)ANIM.SPIN, true, true);
    }

    void StateExit_Death() {
        SetAlpha(1.0f);
        SetRotation(0.0f);
    }

    void StateUpdate_Death(float deltaTime) {
        // Progress reaches 1 after 0.5 s; the position eases along a sine curve from start to end.
        float progress = (m_stateTime / DEATH_DURATION);

        Vector2 updatePos = JTools.InterpolateSinV2(m_moveStartPos, m_moveEndPos, progress);

        SetPos(updatePos);

        // spin while flying off.
        float updateRot = 0.0f;

        // The spin direction follows horizontal travel: moving right turns 0 to -360, otherwise 0
        // to 360.
        if (m_moveEndPos.x > m_moveStartPos.x) {
            updateRot = JTools.InterpolateSin(0.0f, -360.0f, progress);
        }
        else {
            updateRot = JTools.InterpolateSin(0.0f, 360.0f, progress);
        } // if ~ else.

        SetRotation(updateRot);

        // explosion.
        if (progress >= 0.6f) {
            // The first frame past 60% (0.3 s) plays the sound, spawns the explosion and flash,
            // and pays the rewards; later frames only move the effects along.
            if (m_explosionRef == null) {
                m_sceneManagerRef.AudioManager.PlaySound(((XGameManager)m_sceneManagerRef).AudioEnemyExplode);

                m_explosionRef= ((XGameManager)m_sceneManagerRef).ParticleManager.CreateExplosion(m_posFinal, 3.0f, false);

                m_expFlashRef = ((XGameManager)m_sceneManagerRef).ParticleManager.CreateExpFlash(m_posFinal, 2.0f);

                // SCORE MODE.
                if (XGlobal.IsScoreAttackMode()) {
                    int additionalScore = Score;

                    // Score mode gives the enemy's score plus 50 for a kill mid-attack; an
                    // XEnemyCrab never gets the 50 but plays the bonus sound and a marked popup.
                    if (m_bKilledDuringAttack && !(this is XEnemyCrab)) {
                        // bonus, back shot.
                        additionalScore += 50;
                    } // if.

                    if (this is XEnemyCrab) {
                        m_sceneManagerRef.AudioManager.PlaySound(((XGameManager)m_sceneManagerRef).AudioBonus);
                    } // if.

                    ((XGameManager)m_sceneManagerRef).GameHUDManager.HUDScore.AddScore(additionalScore);

                    ((XGameManager)m_sceneManagerRef).GameHUDManager.AddPopup(additionalScore, (this is XEnemyCrab));
                } // if.

                bool bHeartDropped = false;

                // SCORE MODE or TIME MODE.
                if (XGlobal.IsTimeAttackMode() || XGlobal.IsScoreAttackMode()) {
                    // A heart takes the place of stones, and it is thrown at half the death
                    // direction's rotation.
                    if (m_bDropHeart) {
                        float dropDegree = JTools.ConvertDirToRot(m_deathMoveDir) * 0.5f;

                        Vector2 dropDir = JTools.ConvertRotToDir(dropDegree);

                        ((XGameManager)m_sceneManagerRef).StoneManager.CreateHeart(m_posFinal, dropDir);

                        bHeartDropped = true;
                    } // if.
                } // if.

                // RPG MODE or SCORE MODE.
                if (!bHeartDropped && (XGlobal.IsRPGMode() || XGlobal.IsScoreAttackMode())) {
                    // Stones fan out from half the death rotation and step 3 degrees toward the
                    // other side per stone.
                    if (m_dropStoneList.Count > 0) {
                        float dirDegree = JTools.ConvertDirToRot(m_deathMoveDir) * 0.5f;

                        float curDegree = dirDegree;

                        // The spawn delay gap is 0.75 s spread over the stones, capped at 0.2 s: 3
                        // stones get 0.2 s each and 10 stones get 0.075 s.
                        float delayInterval = JTools.MinF((0.75f / m_dropStoneList.Count), 0.2f);

                        for (int i = 0; i < m_dropStoneList.Count; ++i) {
                            int dropStoneKind = m_dropStoneList[i];

                            Vector2 dropDir = JTools.ConvertRotToDir(curDegree);

                            ((XGameManager)m_sceneManagerRef).StoneManager.CreateStone(dropStoneKind,
                                                                                       m_posFinal,
                                                                                       dropDir,
                                                                                       (i * delayInterval));

                            if (dirDegree < 0.0f) {
                                curDegree += 3;
                            }
                            else {
                                curDegree -= 3;
                            } // if ~ else.
                        } // for.
                    } // if.
                } // if.
            }
            else {
                // After the first frame the existing explosion and flash follow the sprite.
                m_explosionRef.SetPos(m_posFinal);
                m_explosionRef.Transform();

                m_expFlashRef.SetPos(m_posFinal);
                m_expFlashRef.Transform();
            } // if ~ else.

            // Alpha fades linearly over the last 40%: 1 at 0.6, 0.5 at 0.8 and 0 at 1.
            float alpha = ((1.0f - progress) / (1.0f - 0.6f));

            SetAlpha(alpha);
        } // if.

        if (progress >= 1.0f) {
            // The flag is set before the formation check, so this enemy counts as killed when its
            // own formation is checked.
            m_bKilledByPlayer = true;

            // SCORE MODE.
            if (XGlobal.IsScoreAttackMode()) {
                // FORMATION Bonus.
                if (m_enemyInfoRef != null && CheckFormationWipedOut(m_enemyInfoRef.m_myFormationInfo)) {
                    m_sceneManagerRef.AudioManager.PlaySound(((XGameManager)m_sceneManagerRef).AudioBonus);

                    int formationBonus = FindFormationWipedOutBonus(m_enemyInfoRef.m_myFormationInfo);

                    ((XGameManager)m_sceneManagerRef).GameHUDManager.HUDScore.AddScore(formationBonus);

                    ((XGameManager)m_sceneManagerRef).GameHUDManager.AddPopup(formationBonus, true);
                } // if.
            } // if.

            // A dead enemy ends hidden; StateExit_Death has already restored its alpha and
            // rotation.
            SetState((int)STATE.HIDDEN);
        } // if.
    }

    // STATE: FLINCH.
    void StateEnter_Flinch() {
        // Same push rule as death, but over 120 units in 0.35 s, with no spin.
        Vector2 deathDir = (m_pos - m_lastHitRangPos).normalized;

        Vector2 dir = JTools.CropDirRot(deathDir, -90.0f, 90.0f);

        dir = JTools.ScaleDirRot(dir, 0.5f);

        m_moveStartPos = m_pos;
        m_moveEndPos   = m_pos + dir * FLINCH_DISTANCE;

        PlayAnim((int)ANIM.DAMAGE, true, false);
    }

    void StateExit_Flinch() {
        // NOTHING TO DO.
    }

    void StateUpdate_Flinch(float deltaTime) {
        float progress = (m_stateTime / FLINCH_DURATION);

        // A power-3 inverse ease moves the enemy fast at first and slowly near the end.
        Vector2 updatePos = JTools.InterpolatePowerInvV2(m_moveStartPos, m_moveEndPos, 3, progress);

        SetPos(updatePos);

        if (progress >= 1.0f) {
            // A finished flinch goes straight into ATTACK, not back to HOME.
            SetState((int)STATE.ATTACK);
        } // if.
    }

    // STATE: TEST.
    void StateEnter_Test() {
        // Forces visibility and puts the enemy at home, independent of the entry flight.
        Show(true);

        SetPos(m_homePos);

        Transform();

        PlayAnim((int)ANIM.NORMAL, true, false);
    }

    void StateExit_Test() {
        // NOTHING TO DO.
    }

    void StateUpdate_Test(float deltaTime) {
        // NOTHING TO DO.
    }

    // STATE: ATTACK.
    void StateEnter_Attack() {
        AttackBegin();
    }

    void StateExit_Attack() {
        AttackEnd();
    }

    void StateUpdate_Attack(float deltaTime) {
        AttackUpdate(deltaTime);
    }

    // ATTACK STATES.
    protected void SetAttackState(int attackState) {
        // The old sub-state's exit hook runs before the value changes; then the timer is zeroed
        // and the new enter hook runs.
        AttackStateExit();

        m_attackState = attackState;
        m_attackStateTime = 0.0f;

        AttackStateEnter();
    }

    /// <summary>
    /// Sub-states 0 to 7 map to the hook triples below; any other value, such as -1, calls nothing.
    /// </summary>
    void AttackStateEnter() {
        if (m_attackState == 0) {
            AttackStateEnter_0();
        }
        else if (m_attackState == 1) {
            AttackStateEnter_1();
        }
        else if (m_attackState == 2) {
            AttackStateEnter_2();
        }
        else if (m_attackState == 3) {
            AttackStateEnter_3();
        }
        else if (m_attackState == 4) {
            AttackStateEnter_4();
        }
        else if (m_attackState == 5) {
            AttackStateEnter_5();
        }
        else if (m_attackState == 6) {
            AttackStateEnter_6();
        }
        else if (m_attackState == 7) {
            AttackStateEnter_7();
        }
    } // AttackStateEnter().

    void AttackStateExit() {
        if (m_attackState == 0) {
            AttackStateExit_0();
        }
        else if (m_attackState == 1) {
            AttackStateExit_1();
        }
        else if (m_attackState == 2) {
            AttackStateExit_2();
        }
        else if (m_attackState == 3) {
            AttackStateExit_3();
        }
        else if (m_attackState == 4) {
            AttackStateExit_4();
        }
        else if (m_attackState == 5) {
            AttackStateExit_5();
        }
        else if (m_attackState == 6) {
            AttackStateExit_6();
        }
        else if (m_attackState == 7) {
            AttackStateExit_7();
        }
    } // AttackStateExit().

    void AttackStateUpdate(float deltaTime) {
        if (m_attackState == 0) {
            AttackStateUpdate_0(deltaTime);
        }
        else if (m_attackState == 1) {
            AttackStateUpdate_1(deltaTime);
        }
        else if (m_attackState == 2) {
            AttackStateUpdate_2(deltaTime);
        }
        else if (m_attackState == 3) {
            AttackStateUpdate_3(deltaTime);
        }
        else if (m_attackState == 4) {
            AttackStateUpdate_4(deltaTime);
        }
        else if (m_attackState == 5) {
            AttackStateUpdate_5(deltaTime);
        }
        else if (m_attackState == 6) {
            AttackStateUpdate_6(deltaTime);
        }
        else if (m_attackState == 7) {
            AttackStateUpdate_7(deltaTime);
        }
    } // AttackStateUpdate().

    // ATTACK0: IDLE.
    protected virtual void AttackStateEnter_0() {
    }

    /// <summary>
    /// Every attack hook here is empty; subclasses supply the behaviour of each sub-state.
    /// </summary>
    protected virtual void AttackStateExit_0() {
    }

    protected virtual void AttackStateUpdate_0(float deltaTime) {
    }

    protected virtual void AttackStateEnter_1() {
    }

    protected virtual void AttackStateEnter_2() {
    }

    protected virtual void AttackStateEnter_3() {
    }

    protected virtual void AttackStateEnter_4() {
    }

    protected virtual void AttackStateEnter_5() {
    }

    protected virtual void AttackStateEnter_6() {
    }

    protected virtual void AttackStateEnter_7() {
    }

    protected virtual void AttackStateExit_1() {
    }

    protected virtual void AttackStateExit_2() {
    }

    protected virtual void AttackStateExit_3() {
    }

    protected virtual void AttackStateExit_4() {
    }

    protected virtual void AttackStateExit_5() {
    }

    protected virtual void AttackStateExit_6() {
    }

    protected virtual void AttackStateExit_7() {
    }

    protected virtual void AttackStateUpdate_1(float deltaTime) {
    }

    protected virtual void AttackStateUpdate_2(float deltaTime) {
    }

    protected virtual void AttackStateUpdate_3(float deltaTime) {
    }

    protected virtual void AttackStateUpdate_4(float deltaTime) {
    }

    protected virtual void AttackStateUpdate_5(float deltaTime) {
    }

    protected virtual void AttackStateUpdate_6(float deltaTime) {
    }

    protected virtual void AttackStateUpdate_7(float deltaTime) {
    }
} // XEnemyBase.
