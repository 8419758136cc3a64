/// <summary>
/// Runs a multi-part boss made of a shell front, shell back, shade, cannon and body sprite drawn
/// together, plus pools of 28 fireballs and 30 shell babies that Create builds and that Update,
/// CheckCollision and Destroy walk over. The attack cycle is a state machine with Enter, Exit and
/// Update handlers dispatched by ATTACKSTATE. IDLE picks the next state from a counter,
/// MOVE_TO_SHOOT climbs to firing height, SHOOT fires upward volleys and then rows of falling
/// fireballs, RISE_TO_HOME and HOME float up and release babies, and FALL drops the boss back.
/// CheckCollision records which part was struck, and ProcessHit must follow it to route the hit.
/// </summary>
public class XBossTurbanShell : XBossBase
{
  public enum ATTACKSTATE
  {
    NONE = -1,
    IDLE = 0,
    MOVE_TO_SHOOT = 1,
    SHOOT = 2,
    RISE_TO_HOME = 3,
    HOME = 4,
    FALL = 5,
    MAX = 6, // END
  }

  public const int NUM_FIREBALLS = 28;
  public const int NUM_SHELLBABIES = 30;
  public const float SHADE_ALPHA = 0.4f;
  public const float SHAKE_DURATION = 1.5f;
  public const float SHAKE_SIN_DURATION = 0.16666667f;
  public const float SHAKE_OFFSET = 10f;
  public const float SHOOT_POSY_HIGH = -510f;
  public const float SHOOT_POSY_LOW = -678f;
  public const float HOME_POSY = 200f;
  public const float HOME_POSX = -40f;
  public const float HOME_UPDOWN_OFFSET = 12f;
  public const float HOME_UPDOWN_DURATION = 2f;
  public const float RISE_DURATION = 4f;
  public const float JUMP_DURATION = 0.6f;
  public const float FALL_DURATION = 1.1f;
  public const float COMEOUT_DURATION = 30f;
  public const int NUM_FIREBALLRAIN = 6;
  public const int NUM_FIREBALLSHOOT = 14;
  public const int NUM_SPAWNBABIES = 15;
  /// <summary>
  /// Column left empty in each fireball rain row, read in order through m_fireballRainGapPosIndex;
  /// values 0 to 7 each name one of the eight columns, and any other value leaves no gap.
  /// </summary>
  public int[] FIREBALLRAIN_GAP_POS = { 2, 4, 6, 1, 5, 3, 5, 1, 3, 6, 4, 2, 1, 4, 6, 0, 7, 2 };

  private JSprite m_spriteShellFront = null;
  private JSprite m_spriteShellBack = null;
  private JSprite m_spriteShade = null;
  private XTurbanShellCannon m_spriteCannon = null;
  private XTurbanShellBody m_spriteBody = null;
  private System.Collections.Generic.List<XTurbanShellFireball> m_spriteFireballs = new System.Collections.Generic.List<XTurbanShellFireball>();
  private System.Collections.Generic.List<XTurbanShellBaby> m_spriteShellBabies = new System.Collections.Generic.List<XTurbanShellBaby>();

  /// <summary>
  /// Step within the current SHOOT (0 to 3), HOME (0 to 2) or FALL (0 to 1) state, reset on
  /// entering each; ProcessHit also reads it to tell whether HOME has finished its spawning step.
  /// </summary>
  private int m_subState = -1;
  private bool m_bMoveFaster;
  private float m_shakeTimer;
  /// <summary>
  /// Seconds in the current sub-step; periodic steps subtract their period instead of zeroing, so a
  /// long frame keeps its leftover time and the firing rate does not drift.
  /// </summary>
  private float m_subStateTime;
  private ATTACKSTATE m_nextAttackState = ATTACKSTATE.NONE;
  private float m_nextWait;
  private int m_fireballCounter;
  /// <summary>
  /// Persists across SHOOT states and is reset only by AttackBegin, so each rain continues the gap
  /// sequence where the previous one stopped.
  /// </summary>
  private int m_fireballRainGapPosIndex;

  /// <summary>
  /// Handle returned by the cannon's AddRefPoint, used by SHOOT to find the muzzle position.
  /// </summary>
  private int m_refPointMuzzle = -1;
  private UnityEngine.Vector2 m_moveStartPos = UnityEngine.Vector2.zero;
  private UnityEngine.Vector2 m_moveEndPos = UnityEngine.Vector2.zero;
  /// <summary>
  /// Y position SHOOT eases toward: the firing height while shooting, the low height during the
  /// rain.
  /// </summary>
  private float m_desiredPosY;
  private int m_shellBabyCounter;

  public XBossTurbanShell(JSceneManager sceneManager) : base(sceneManager)
  {
  }

  public override void Create()
  {
    base.Create();

    m_spriteShellFront = new JSprite(m_sceneManagerRef);
    m_spriteShellFront.Create(SPRITE_MANAGER, SPRITE_MANAGER_HIT);
    // Draw layers stack the parts: shell back on DRAWLAYER_BASE, body 302, shade 315, shell front
    // 316, cannon 317, then one layer per fireball from 318 up.
    m_spriteShellFront.SetDrawLayer(316);
    m_spriteShellFront.SetSize(496f, 464f);
    m_spriteShellFront.SetUVSize(496, 464);
    m_spriteShellFront.SetUVPos(1552, 1584);

    m_spriteShellBack = new JSprite(m_sceneManagerRef);
    m_spriteShellBack.Create(SPRITE_MANAGER, SPRITE_MANAGER_HIT);
    m_spriteShellBack.SetDrawLayer(DRAWLAYER_BASE);
    m_spriteShellBack.SetSize(256f, 256f);
    m_spriteShellBack.SetUVSize(256, 256);
    m_spriteShellBack.SetUVPos(1760, 1328);

    m_spriteShade = new JSprite(m_sceneManagerRef);
    m_spriteShade.Create(SPRITE_MANAGER, SPRITE_MANAGER_HIT);
    m_spriteShade.SetDrawLayer(315);
    m_spriteShade.SetSize(208f, 160f);
    m_spriteShade.SetUVSize(208, 160);
    m_spriteShade.SetUVPos(1552, 1232);
    m_spriteShade.SetAlpha(SHADE_ALPHA);

    m_spriteCannon = new XTurbanShellCannon(m_sceneManagerRef);
    m_spriteCannon.Create(SPRITE_MANAGER, SPRITE_MANAGER_HIT);
    m_spriteCannon.SetDrawLayer(317);
    // Muzzle point 22 units above the cannon's position; fireballs and the gun flash are placed
    // from it.
    m_refPointMuzzle = m_spriteCannon.AddRefPoint(new UnityEngine.Vector2(0f, 22f));

    m_spriteBody = new XTurbanShellBody(m_sceneManagerRef);
    m_spriteBody.Create(SPRITE_MANAGER, SPRITE_MANAGER_HIT);
    m_spriteBody.SetDrawLayer(302);

    for (int ii = 0; ii < NUM_FIREBALLS; ii++)
    {
      XTurbanShellFireball spriteFireball = new XTurbanShellFireball(m_sceneManagerRef);
      spriteFireball.Create(SPRITE_MANAGER, SPRITE_MANAGER_HIT);
      spriteFireball.SetDrawLayer(318 + ii);
      m_spriteFireballs.Add(spriteFireball);
    }

    for (int ii = 0; ii < NUM_SHELLBABIES; ii++)
    {
      XTurbanShellBaby spriteShellBaby = new XTurbanShellBaby(this, m_sceneManagerRef);
      spriteShellBaby.Create(SPRITE_MANAGER, SPRITE_MANAGER_HIT);
      spriteShellBaby.SetDrawLayer(301, 340 + ii * 2);
      m_spriteShellBabies.Add(spriteShellBaby);
    }

    // Circles are listed as an offset from the boss position and a radius; they outline the shell
    // itself, while the body and pooled children are tested through their own CheckCollision.
    AddCollideCircle(new UnityEngine.Vector2(20f, 0f), 145f);
    AddCollideCircle(new UnityEngine.Vector2(-89f, -55f), 63f);
    AddCollideCircle(new UnityEngine.Vector2(11f, 98f), 90f);
    AddCollideCircle(new UnityEngine.Vector2(3f, 170f), 50f);
    AddCollideCircle(new UnityEngine.Vector2(0f, 240f), 18f);
    AddCollideCircle(new UnityEngine.Vector2(38f, -206f), 12f);
    AddCollideCircle(new UnityEngine.Vector2(58f, -165f), 30f);
    AddCollideCircle(new UnityEngine.Vector2(70f, -40f), 122f);
    AddCollideCircle(new UnityEngine.Vector2(185f, -105f), 14f);
    AddCollideCircle(new UnityEngine.Vector2(249f, 4f), 15f);
    AddCollideCircle(new UnityEngine.Vector2(229f, -6f), 16f);
    AddCollideCircle(new UnityEngine.Vector2(181f, -16f), 40f);
    AddCollideCircle(new UnityEngine.Vector2(-197f, -86f), 8f);
    AddCollideCircle(new UnityEngine.Vector2(-179f, -78f), 12f);
    AddCollideCircle(new UnityEngine.Vector2(-159f, -68f), 16f);
    AddCollideCircle(new UnityEngine.Vector2(-122f, -131f), 10f);
    AddCollideCircle(new UnityEngine.Vector2(-107f, -117f), 14f);
    AddCollideCircle(new UnityEngine.Vector2(-120f, 98f), 8f);
    AddCollideCircle(new UnityEngine.Vector2(-109f, 84f), 12f);
    AddCollideCircle(new UnityEngine.Vector2(-183f, 67f), 10f);
    AddCollideCircle(new UnityEngine.Vector2(-167f, 52f), 13f);
    AddCollideCircle(new UnityEngine.Vector2(-140f, 37f), 20f);
    AddCollideCircle(new UnityEngine.Vector2(206f, 125f), 9f);
    AddCollideCircle(new UnityEngine.Vector2(194f, 110f), 12f);
    AddCollideCircle(new UnityEngine.Vector2(174f, 93f), 17f);
    AddCollideCircle(new UnityEngine.Vector2(145f, 79f), 25f);
    AddCollideCircle(new UnityEngine.Vector2(128f, 134f), 7f);
    AddCollideCircle(new UnityEngine.Vector2(119f, 120f), 11f);
    AddExplosionArea(new UnityEngine.Vector2(20f, 20f), 210f);

    // MAX is 6, one past FALL, so this counts the six real attack states.
    m_numAttackStates = (int)ATTACKSTATE.MAX;
    m_iniLife = 800;
    m_life = m_iniLife;

    GenerateDropStoneList(new int[] { 10, 35, 40, 10, 0 });

    // Starts 230 units below the bottom screen limit; MOVE_TO_SHOOT later raises it to
    // SHOOT_POSY_HIGH.
    float posY = ((XGameManager)m_sceneManagerRef).ScreenLimitBottom - 230f;
    SetPos(0f, posY);

    // State 0 is one of the two states in which CheckCollision ignores the body and shell.
    SetState(0, true);
  }

  public override void Destroy()
  {
    // Pooled children are destroyed along with the fixed parts; references are nulled and the
    // lists cleared, so the lists hold nothing after teardown.
    m_spriteShellFront.Destroy();
    m_spriteShellFront = null;
    m_spriteShellBack.Destroy();
    m_spriteShellBack = null;
    m_spriteShade.Destroy();
    m_spriteShade = null;
    m_spriteCannon.Destroy();
    m_spriteCannon = null;
    m_spriteBody.Destroy();
    m_spriteBody = null;
    for (int ii = 0; ii < m_spriteFireballs.Count; ii++)
    {
      m_spriteFireballs[ii].Destroy();
      m_spriteFireballs[ii] = null;
    }
    m_spriteFireballs.Clear();
    for (int ii = 0; ii < m_spriteShellBabies.Count; ii++)
    {
      m_spriteShellBabies[ii].Destroy();
      m_spriteShellBabies[ii] = null;
    }
    m_spriteShellBabies.Clear();

    base.Destroy();
  }

  public override void Update(float deltaTime)
  {
    m_spriteShellFront.Update(deltaTime);
    m_spriteShellBack.Update(deltaTime);
    m_spriteShade.Update(deltaTime);
    m_spriteCannon.Update(deltaTime);
    m_spriteBody.Update(deltaTime);
    // Shake decays over SHAKE_DURATION: elapsed time t = 1.5 - timer gives scale t / 1.5, the
    // amplitude falls from 10 to 0 along a sine ease, and the offset swings with a period of 1/6
    // s, nine full swings in total. At t = 0.0417 s, a quarter swing, the offset is close to +10.
    if (m_shakeTimer > 0f)
    {
      m_shakeTimer -= deltaTime;
      if (m_shakeTimer <= 0f)
      {
        // Clears the offset at the end so the boss rests exactly at its position.
        m_shakeTimer = 0f;
        SetPosOffsetY(0f);
      }
      else
      {
        float time = JTools.MaxF(0f, SHAKE_DURATION - m_shakeTimer);
        float scale = time / SHAKE_DURATION;
        float amplitude = JTools.InterpolateSin(SHAKE_OFFSET, 0f, scale);
        float offset = UnityEngine.Mathf.Sin((time / SHAKE_SIN_DURATION) * 2f * UnityEngine.Mathf.PI) * amplitude;
        SetPosOffsetY(offset);
      }
    }
    for (int ii = 0; ii < m_spriteFireballs.Count; ii++)
    {
      m_spriteFireballs[ii].Update(deltaTime);
    }
    for (int ii = 0; ii < m_spriteShellBabies.Count; ii++)
    {
      m_spriteShellBabies[ii].Update(deltaTime);
    }

    base.Update(deltaTime);
  }

  /// <summary>
  /// Pooled fireballs and babies are not toggled here.
  /// </summary>
  public override void Show(bool bShow)
  {
    base.Show(bShow);

    m_spriteShellFront.Show(bShow);
    m_spriteShellBack.Show(bShow);
    m_spriteShade.Show(bShow);
    m_spriteCannon.Show(bShow);
    m_spriteBody.Show(bShow);
  }

  public override void Transform()
  {
    base.Transform();

    // The front sits 36 units right of the boss. The back, shade and cannon are placed from the
    // front's PosFinal, so the front must be transformed first. The body uses the boss position
    // directly.
    m_spriteShellFront.SetPos(m_posFinal + new UnityEngine.Vector2(36f, 0f));
    m_spriteShellFront.Transform();
    m_spriteShellBack.SetPos(m_spriteShellFront.PosFinal + new UnityEngine.Vector2(81f, -91f));
    m_spriteShellBack.Transform();
    m_spriteShade.SetPos(m_spriteShellFront.PosFinal + new UnityEngine.Vector2(54f, -74f));
    m_spriteShade.Transform();
    m_spriteCannon.SetPos(m_spriteShellFront.PosFinal + new UnityEngine.Vector2(-36f, 213f));
    m_spriteCannon.Transform();
    m_spriteBody.SetPos(m_posFinal);
    m_spriteBody.Transform();
  }

  public override void SetAlpha(float alpha)
  {
    m_spriteShellFront.SetAlpha(alpha);
    // Shade keeps its 0.4 ratio to the other parts: alpha 0.5 gives a shade alpha of 0.2.
    m_spriteShade.SetAlpha(alpha * SHADE_ALPHA);
    m_spriteCannon.SetAlpha(alpha);
    // Body and shell back fade along JTools.InterpolateSinInv instead of linearly, so they change
    // at a different rate from the front.
    float bodyAlpha = JTools.InterpolateSinInv(0f, 1f, alpha);
    m_spriteBody.SetAlpha(bodyAlpha);
    m_spriteShellBack.SetAlpha(bodyAlpha);
  }

  public override bool CheckCollision(JScreenObj screenObj)
  {
    // Checks run in a fixed order and the first hit wins: fireballs, then babies, then body, then
    // shell. The part struck is stored in m_lastCollidedChildObj for ProcessHit.
    for (int ii = 0; ii < m_spriteFireballs.Count; ii++)
    {
      if (m_spriteFireballs[ii].CheckCollision(screenObj))
      {
        m_lastCollidedChildObj = m_spriteFireballs[ii];
        return true;
      }
    }
    for (int ii = 0; ii < m_spriteShellBabies.Count; ii++)
    {
      if (m_spriteShellBabies[ii].CheckCollision(screenObj))
      {
        m_lastCollidedChildObj = m_spriteShellBabies[ii];
        return true;
      }
    }
    // In states 0 and 2 only pooled children can be hit; this returns without clearing
    // m_lastCollidedChildObj.
    if (m_state == 0 || m_state == 2)
    {
      return false;
    }

    // Body is tested before the shell, so a hit overlapping both counts as a body hit and deals
    // damage.
    if (m_spriteBody.CheckCollision(screenObj))
    {
      m_lastCollidedChildObj = m_spriteBody;
      return true;
    }

    if (base.CheckCollision(screenObj))
    {
      m_lastCollidedChildObj = this;
      return true;
    }

    // Clearing on a miss keeps ProcessHit from acting on a part from an earlier check.
    m_lastCollidedChildObj = null;
    return false;
  }

  public override bool ProcessHit(XBoomerang boomerang)
  {
    // Routes the hit by the part CheckCollision recorded: fireballs and the shell take no damage,
    // babies handle their own hit, and only the body reaches the base damage logic. Every path
    // except the baby and body paths returns true.
    if (m_lastCollidedChildObj != null)
    {
      if (m_lastCollidedChildObj is XTurbanShellFireball)
      {
        m_sceneManagerRef.AudioManager.PlaySound(((XGameManager)m_sceneManagerRef).AudioEnemyNoDamage, true);
        return true;
      }
      else if (m_lastCollidedChildObj is XTurbanShellBaby)
      {
        return (m_lastCollidedChildObj as XTurbanShellBaby).ProcessHit(boomerang);
      }
      else if (m_lastCollidedChildObj is XTurbanShellBody)
      {
        return base.ProcessHit(boomerang);
      }
      else if (m_lastCollidedChildObj is XBossTurbanShell)
      {
        m_sceneManagerRef.AudioManager.PlaySound(((XGameManager)m_sceneManagerRef).AudioEnemyNoDamage, true);

        // A shell hit shakes the boss for 1.5 s and pulls the body in; during HOME after the
        // spawning step it also fires one baby with a random spread of up to 5 degrees either way.
        m_shakeTimer = SHAKE_DURATION;
        m_spriteBody.GoInside();
        if (m_attackState == (int)ATTACKSTATE.HOME && m_subState != 0)
        {
          float offsetAngle = JTools.RandomF(-5f, 5f);
          _SpawnShellBaby(m_spriteBody.GetSpawnPos(), m_spriteBody.Rot + 180f + offsetAngle);
        }
      }
    }
    return true;
  }

  public override void StartHitEffect(float effectDuration)
  {
    m_spriteShellFront.StartHitEffect(effectDuration);
    m_spriteShellBack.StartHitEffect(effectDuration);
    m_spriteShade.StartHitEffect(effectDuration);
    m_spriteCannon.StartHitEffect(effectDuration);
    m_spriteBody.StartHitEffect(effectDuration);
  }

  private int _FindAvailableFireball()
  {
    // Returns the first free fireball index, or -1 once all 28 are in use.
    for (int ii = 0; ii < m_spriteFireballs.Count; ii++)
    {
      if (m_spriteFireballs[ii].IsAvailable())
      {
        return ii;
      }
    }
    return -1;
  }

  /// <summary>
  /// True only when no fireball is in use; SHOOT waits on this between its volley and its rain, and
  /// again before returning to IDLE.
  /// </summary>
  private bool _AllFireballsAvailable()
  {
    for (int ii = 0; ii < m_spriteFireballs.Count; ii++)
    {
      if (!m_spriteFireballs[ii].IsAvailable())
      {
        return false;
      }
    }
    return true;
  }

  private void _CreateFireballUpwards(UnityEngine.Vector2 pos)
  {
    // Each shot asks for three fireballs with second arguments -8, 0 and 8; if the pool runs dry
    // the shot is cut short.
    for (int ii = 0; ii < 3; ii++)
    {
      int count = _FindAvailableFireball();
      if (count < 0)
      {
        break;
      }
      m_spriteFireballs[count].StartUpwards(pos, (-8f + ii * 8f));
    }
  }

  private void _CreateFireballRain(int gapSpot)
  {
    // Lays a row of eight columns at x = ii * 80 - 280, skipping gapSpot and pushing the columns
    // on each side 8 units away from it, which widens the gap. With gapSpot 2: column 0 at -288,
    // column 1 at -208, column 3 at -32, column 7 at 288.
    for (int ii = 0; ii < 8; ii++)
    {
      // The search runs before the gap test; skipping a column starts nothing, so the fireball
      // found there stays free for the next column.
      int count = _FindAvailableFireball();
      if (ii == gapSpot || count < 0)
      {
        continue;
      }

      float offset = ii >= gapSpot ? 8f : -8f;
      float posX = (ii * 80f) - 280f + offset;
      m_spriteFireballs[count].StartDownwards(posX);
    }
  }

  private int _FindAvailableShellBaby()
  {
    for (int ii = 0; ii < m_spriteShellBabies.Count; ii++)
    {
      if (m_spriteShellBabies[ii].IsAvailable())
      {
        return ii;
      }
    }
    return -1;
  }

  private void _SpawnShellBaby(UnityEngine.Vector2 spawnPos, float dirRot)
  {
    // When all 30 babies are in use the spawn is dropped.
    int count = _FindAvailableShellBaby();
    if (count >= 0)
    {
      m_spriteShellBabies[count].Spawn(spawnPos, dirRot);
    }
  }

  protected override void DeathBegin()
  {
    // On death the body retracts, every baby explodes, and an explosion and flash appear at the
    // boss position.
    base.DeathBegin();

    m_spriteBody.GoInside();
    for (int ii = 0; ii < m_spriteShellBabies.Count; ii++)
    {
      m_spriteShellBabies[ii].Explode();
    }
    ((XGameManager)m_sceneManagerRef).ParticleManager.CreateExplosion(m_posFinal, 9f, true);
    ((XGameManager)m_sceneManagerRef).ParticleManager.CreateExpFlash(m_posFinal, 6f);
  }

  protected override void DeathEnd()
  {
    base.DeathEnd();
  }

  protected override void DeathUpdate(float deltaTime)
  {
    base.DeathUpdate(deltaTime);
  }

  protected override void AttackBegin()
  {
    // Resets the rain gap sequence and any shake before the cycle starts in IDLE.
    m_fireballRainGapPosIndex = 0;
    m_shakeTimer = 0f;
    SetAttackState((int)ATTACKSTATE.IDLE);
  }
  protected override void AttackEnd()
  {
    SetAttackState((int)ATTACKSTATE.NONE);
  }

  protected override void AttackStateEnter()
  {
    if (m_attackState == (int)ATTACKSTATE.IDLE)
    {
      AttackStateEnter_Idle();
    }
    else if (m_attackState == (int)ATTACKSTATE.MOVE_TO_SHOOT)
    {
      AttackStateEnter_MoveToShoot();
    }
    else if (m_attackState == (int)ATTACKSTATE.SHOOT)
    {
      AttackStateEnter_Shoot();
    }
    else if (m_attackState == (int)ATTACKSTATE.RISE_TO_HOME)
    {
      AttackStateEnter_RiseToHome();
    }
    else if (m_attackState == (int)ATTACKSTATE.HOME)
    {
      AttackStateEnter_Home();
    }
    else if (m_attackState == (int)ATTACKSTATE.FALL)
    {
      AttackStateEnter_Fall();
    }
  }
  protected override void AttackStateExit()
  {
    if (m_attackState == (int)ATTACKSTATE.IDLE)
    {
      AttackStateExit_Idle();
    }
    else if (m_attackState == (int)ATTACKSTATE.MOVE_TO_SHOOT)
    {
      AttackStateExit_MoveToShoot();
    }
    else if (m_attackState == (int)ATTACKSTATE.SHOOT)
    {
      AttackStateExit_Shoot();
    }
    else if (m_attackState == (int)ATTACKSTATE.RISE_TO_HOME)
    {
      AttackStateExit_RiseToHome();
    }
    else if (m_attackState == (int)ATTACKSTATE.HOME)
    {
      AttackStateExit_Home();
    }
    else if (m_attackState == (int)ATTACKSTATE.FALL)
    {
      AttackStateExit_Fall();
    }
  }
  protected override void AttackStateUpdate(float deltaTime)
  {
    if (m_attackState == (int)ATTACKSTATE.IDLE)
    {
      AttackStateUpdate_Idle(deltaTime);
    }
    else if (m_attackState == (int)ATTACKSTATE.MOVE_TO_SHOOT)
    {
      AttackStateUpdate_MoveToShoot(deltaTime);
    }
    else if (m_attackState == (int)ATTACKSTATE.SHOOT)
    {
      AttackStateUpdate_Shoot(deltaTime);
    }
    else if (m_attackState == (int)ATTACKSTATE.RISE_TO_HOME)
    {
      AttackStateUpdate_RiseToHome(deltaTime);
    }
    else if (m_attackState == (int)ATTACKSTATE.HOME)
    {
      AttackStateUpdate_Home(deltaTime);
    }
    else if (m_attackState == (int)ATTACKSTATE.FALL)
    {
      AttackStateUpdate_Fall(deltaTime);
    }
  }


  //---------------------
  // Attack: IDLE
  //---------------------


  private void AttackStateEnter_Idle()
  {
    // The IDLE counter picks a scripted step: 1 is a slow climb to shoot, 2 rises home, 3 waits
    // 3.5 s and then climbs slowly, 4 is a fast climb, and 5 rises home. Any other value zeroes
    // the counter and schedules IDLE again with no wait.
    int stage = m_attackStateCounter[(int)ATTACKSTATE.IDLE];
    if (stage == 1)
    {
      m_nextWait = 1f;
      m_nextAttackState = ATTACKSTATE.MOVE_TO_SHOOT;
      m_bMoveFaster = false;
    }
    else if (stage == 2)
    {
      m_nextWait = 1f;
      m_nextAttackState = ATTACKSTATE.RISE_TO_HOME;
    }
    else if (stage == 3)
    {
      m_nextWait = 3.5f;
      m_nextAttackState = ATTACKSTATE.MOVE_TO_SHOOT;
      m_bMoveFaster = false;
    }
    else if (stage == 4)
    {
      m_nextWait = 1f;
      m_nextAttackState = ATTACKSTATE.MOVE_TO_SHOOT;
      m_bMoveFaster = true;
    }
    else if (stage == 5)
    {
      m_nextWait = 1f;
      m_nextAttackState = ATTACKSTATE.RISE_TO_HOME;
    }
    else
    {
      m_attackStateCounter[(int)ATTACKSTATE.IDLE] = 0;
      m_nextWait = 0f;
      m_nextAttackState = ATTACKSTATE.IDLE;
    }
  }
  private void AttackStateExit_Idle()
  {
  }
  private void AttackStateUpdate_Idle(float deltaTime)
  {
    // Waits m_nextWait seconds of attack-state time before entering the chosen state.
    if (m_attackStateTime >= m_nextWait)
    {
      SetAttackState((int)m_nextAttackState);
    }
  }


  //---------------------
  // Attack: MOVE_TO_SHOOT
  //---------------------


  private void AttackStateEnter_MoveToShoot()
  {
  }
  private void AttackStateExit_MoveToShoot()
  {
  }
  private void AttackStateUpdate_MoveToShoot(float deltaTime)
  {
    // Climbs at 50 or 200 units per second and clamps at SHOOT_POSY_HIGH, so it never overshoots.
    // From SHOOT_POSY_LOW (-678), the 168-unit climb takes 3.36 s slow or 0.84 s fast.
    float moveSpeed = m_bMoveFaster ? 200f : 50f;
    float posY = JTools.MinF(SHOOT_POSY_HIGH, m_pos.y + moveSpeed * deltaTime);
    SetPosY(posY);
    if (m_pos.y >= SHOOT_POSY_HIGH)
    {
      SetAttackState((int)ATTACKSTATE.SHOOT);
    }
  }

  //---------------------
  // Attack: SHOOT
  //---------------------


  private void AttackStateEnter_Shoot()
  {
    // SHOOT runs four steps: upward volleys, a wait for the fireballs to clear, the fireball rain,
    // and another wait for them to clear.
    m_desiredPosY = SHOOT_POSY_HIGH;
    m_fireballCounter = NUM_FIREBALLSHOOT;
    m_subState = 0;
    m_subStateTime = 0f;
  }
  private void AttackStateExit_Shoot()
  {
  }
  private void AttackStateUpdate_Shoot(float deltaTime)
  {
    m_subStateTime += deltaTime;

    {
      // Both values ease every frame: the position toward m_desiredPosY and the recoil offset back
      // to 0.
      float posY = JTools.TranslateSmooth(Pos.y, m_desiredPosY, 6f, 0.05f, deltaTime);
      SetPosY(posY);
      float posOffsetY = JTools.TranslateSmooth(PosOffset.y, 0f, 12f, 0.05f, deltaTime);
      SetPosOffsetY(posOffsetY);
    }

    if (m_subState == 0)
    {
      // Fires every 0.2 s, so 14 shots take about 2.8 s. Fireballs start 10 units above the
      // muzzle, and each shot kicks the boss down 20 units as recoil. With 14 shots of three
      // against a pool of 28, later shots get fewer fireballs if earlier ones are still in use.
      if (m_subStateTime >= 0.2f)
      {
        m_sceneManagerRef.AudioManager.PlaySound(((XGameManager)m_sceneManagerRef).AudioGunLarge, true);
        _CreateFireballUpwards(m_spriteCannon.GetRefPoint(m_refPointMuzzle) + new UnityEngine.Vector2(0f, SHAKE_OFFSET));
        ((XGameManager)m_sceneManagerRef).ParticleManager.CreateGunShotFlash(m_spriteCannon.GetRefPoint(m_refPointMuzzle), 3.5f);
        SetPosOffsetY(-20f);
        m_subStateTime -= 0.2f;
        m_fireballCounter--;
      }
      if (m_fireballCounter <= 0)
      {
        // After the last shot the boss sinks toward SHOOT_POSY_LOW for the rain.
        m_desiredPosY = SHOOT_POSY_LOW;
        m_subState = 1;
        m_subStateTime = 0f;
      }
    }
    else if (m_subState == 1)
    {
      if (_AllFireballsAvailable())
      {
        m_fireballCounter = NUM_FIREBALLRAIN;
        m_subState = 2;
        m_subStateTime = 0f;
      }
    }
    else if (m_subState == 2)
    {
      // Six rain rows fall 0.9 s apart; the gap index wraps modulo 18, so after index 17 the
      // pattern starts again at 0.
      if (m_subStateTime >= 0.9f)
      {
        m_sceneManagerRef.AudioManager.PlaySound(((XGameManager)m_sceneManagerRef).AudioFallLong, true);
        _CreateFireballRain(FIREBALLRAIN_GAP_POS[m_fireballRainGapPosIndex]);
        m_fireballRainGapPosIndex = (m_fireballRainGapPosIndex + 1) % FIREBALLRAIN_GAP_POS.Length;
        m_subStateTime -= 0.9f;
        m_fireballCounter--;
      }
      if (m_fireballCounter <= 0)
      {
        m_subState = 3;
        m_subStateTime = 0f;
      }
    }
    else if (m_subState == 3)
    {
      if (_AllFireballsAvailable())
      {
        SetAttackState((int)ATTACKSTATE.IDLE);
      }
    }
  }


  //---------------------
  // Attack: RISE_TO_HOME
  //---------------------


  private void AttackStateEnter_RiseToHome()
  {
    // The target y is 212, the top of HOME's bobbing, so HOME starts at cos(0) * 12 + 200 = 212
    // with no jump. The move eases in and out over 4 s.
    m_moveStartPos = m_pos;
    m_moveEndPos = new UnityEngine.Vector2(HOME_POSX, HOME_POSY + HOME_UPDOWN_OFFSET);
  }
  private void AttackStateExit_RiseToHome()
  {
  }
  private void AttackStateUpdate_RiseToHome(float deltaTime)
  {
    float scale = m_attackStateTime / RISE_DURATION;
    UnityEngine.Vector2 p = JTools.InterpolateEaseInOutV2(m_moveStartPos, m_moveEndPos, scale);
    SetPos(p);
    if (scale >= 1f)
    {
      SetAttackState((int)ATTACKSTATE.HOME);
    }
  }


  //---------------------
  // Attack: HOME
  //---------------------


  private void AttackStateEnter_Home()
  {
    // HOME runs three steps: release 15 babies, pause 1 s, then let the body come out for 30 s
    // before FALL.
    m_shellBabyCounter = NUM_SPAWNBABIES;
    m_subState = 0;
    m_subStateTime = 0f;
  }
  private void AttackStateExit_Home()
  {
    m_spriteBody.SetComeOut(false);
  }
  private void AttackStateUpdate_Home(float deltaTime)
  {
    m_subStateTime += deltaTime;

    // Bobs 12 units around y = 200 with a 2 s period, timed from entering HOME.
    float offsetY = UnityEngine.Mathf.Cos(m_attackStateTime / HOME_UPDOWN_DURATION * 2f * UnityEngine.Mathf.PI) * HOME_UPDOWN_OFFSET;
    SetPosY(HOME_POSY + offsetY);

    if (m_subState == 0)
    {
      if (m_subStateTime >= 0.25f)

      {
        // Spread angle: even counts fire straight, and odd counts use counter % 4 - 2, so 15 gives
        // +5 degrees, 13 gives -5 and 11 gives +5, alternating down to 1.
        int spawnOffsetSign = 0;
        if (m_shellBabyCounter % 2 == 1)
        {
          spawnOffsetSign = (m_shellBabyCounter % 4) - 2;
        }
        float offsetAngle = spawnOffsetSign * 5f;
        _SpawnShellBaby(m_spriteBody.GetSpawnPos(), m_spriteBody.Rot + 180f + offsetAngle);
        // One baby every 0.25 s, about 3.75 s for all 15, each aimed opposite the body's rotation.
        m_subStateTime -= 0.25f;
        m_shellBabyCounter--;
      }
      if (m_shellBabyCounter <= 0)
      {
        m_subState = 1;
        m_subStateTime = 0f;
      }
    }
    else if (m_subState == 1)
    {
      if (m_subStateTime >= 1f)
      {
        m_spriteBody.SetComeOut(true);
        m_subState = 2;
        m_subStateTime = 0f;
      }
    }
    else if (m_subState == 2)
    {
      // The body stays out for COMEOUT_DURATION (30 s); AttackStateExit_Home pulls it back in when
      // FALL begins.
      if (m_subStateTime >= COMEOUT_DURATION)
      {
        SetAttackState((int)ATTACKSTATE.FALL);
      }
    }
  }


  //---------------------
  // Attack: FALL
  //---------------------


  private void AttackStateEnter_Fall()
  {
    // FALL first hops 160 units up from where HOME left it.
    m_moveStartPos = m_pos;
    m_moveEndPos = m_moveStartPos;
    m_moveEndPos.y += 160f;
    m_subState = 0;
    m_subStateTime = 0f;
  }
  private void AttackStateExit_Fall()
  {
  }
  private void AttackStateUpdate_Fall(float deltaTime)
  {
    m_subStateTime += deltaTime;
    if (m_subState == 0)
    {
      // The hop lasts 0.6 s along a sine curve, and the drop then starts from the top of the hop.
      float scale = m_subStateTime / JUMP_DURATION;
      UnityEngine.Vector2 p = JTools.InterpolateSinV2(m_moveStartPos, m_moveEndPos, scale);
      SetPos(p);
      if (scale >= 1f)
      {
        m_sceneManagerRef.AudioManager.PlaySound(((XGameManager)m_sceneManagerRef).AudioSwooshBig, true);
        m_moveStartPos = m_pos;
        // The drop returns to x = 0 at SHOOT_POSY_LOW, undoing HOME's x of -40, over 1.1 s with a
        // power-3 curve; IDLE then restarts.
        m_moveEndPos = new UnityEngine.Vector2(0f, SHOOT_POSY_LOW);
        m_subState = 1;
        m_subStateTime = 0f;
      }
    }
    else if (m_subState == 1)
    {
      float scale = m_subStateTime / FALL_DURATION;
      UnityEngine.Vector2 p = JTools.InterpolatePowerInvV2(m_moveStartPos, m_moveEndPos, 3, scale);
      SetPos(p);
      if (scale >= 1f)
      {
        SetAttackState((int)ATTACKSTATE.IDLE);
      }
    }
  }
}
