/*
 * Builds the head segment: the head sprite plus two tusk sprites and two flash sprites that it
 * owns and destroys with itself. Each Update eases the tusks toward a target angle set by the
 * current state, with the right tusk mirroring the left, and Transform pins the tusks to reference
 * points on the head. The state hooks run the flame attack. NORMAL switches to FLAME_CHARGE once
 * the boss reports its flame on, and charging shows the flashes until a speed-scaled time passes.
 * FLAME_ON then fires fireballs until the boss turns the flame off, which returns the head to
 * NORMAL.
 */
using UnityEngine;

public class XCentipedeHead : XCentipedeBodyPart {
  /// <summary>
  /// At most one fireball fires per Update, so frames shorter than 0.04 seconds give 25 per second,
  /// and slower frames fire once per frame.
  /// </summary>
  private const float FIREBALL_INTERVAL = 0.04f;
  private const int NUM_FLASH = 2;

  private JSprite m_spriteTuskL;
  private JSprite m_spriteTuskR;
  private int m_refPointTuskL = -1;
  private int m_refPointTuskR = -1;
  private int m_refPointFlame = -1;
  private float m_targetTuskRot;
  private float m_fireballTimer;
  /// <summary>
  /// Index 0 and 1 are tinted differently and are drawn at the same point during the charge.
  /// </summary>
  private JAnimSprite[] m_spriteFlash = new JAnimSprite[NUM_FLASH];
  private float m_flashScale;

  /// <summary>
  /// The tusk angle for this update and the last one, compared to detect the moment the tusks swing
  /// past 26 degrees.
  /// </summary>
  private float m_tuskRotCurr;
  private float m_tuskRotPrev;

  public XCentipedeHead(XBossCentipede boss, JSceneManager sceneManager, int segmentIndex) 
      : base(boss, sceneManager, segmentIndex) {
    m_bLarge = true;
  }

  public override void Create() {
    base.Create();
    SetSize(128f, 96f);
    SetUVSize(128, 96);
    SetUVPos(304, 1952);
    AddCollideCircle(new Vector2(0f, 1f), 45f);

    m_spriteTuskL = new JSprite(m_sceneManagerRef);
    m_spriteTuskL.Create(m_spriteManagerName, m_spriteManagerHitName);
    m_spriteTuskL.SetPosOffset(-16f, -50f);
    m_spriteTuskL.SetSize(64f, 144f);
    m_spriteTuskL.SetUVSize(64, 144);
    m_spriteTuskL.SetUVPos(192, 1760);
    m_spriteTuskL.AddCollideBox(new Vector2(-13f, -42f), new Vector2(7f, 30f), 22f);
    m_spriteTuskL.AddCollideBox(new Vector2(-20f, -12f), new Vector2(14f, 34f), 8f);
    m_spriteTuskL.AddCollideBox(new Vector2(-2f, 30f), new Vector2(18f, 58f), -38f);

    m_spriteTuskR = new JSprite(m_sceneManagerRef);
    m_spriteTuskR.Create(m_spriteManagerName, m_spriteManagerHitName);
    m_spriteTuskR.SetPosOffset(16f, -50f);
    m_spriteTuskR.SetSize(64f, 144f);
    m_spriteTuskR.SetUVSize(64, 144);
    m_spriteTuskR.SetUVPos(192, 1904);
    m_spriteTuskR.AddCollideBox(new Vector2(13f, -42f), new Vector2(7f, 30f), -22f);
    m_spriteTuskR.AddCollideBox(new Vector2(20f, -12f), new Vector2(14f, 34f), -8f);
    m_spriteTuskR.AddCollideBox(new Vector2(2f, 30f), new Vector2(18f, 58f), 38f);
    
    // Reference points on the head. The tusk points place the tusks each Transform, and the flame
    // point places the flashes and fireballs.
    m_refPointTuskL = AddRefPoint(new Vector2(-26f, -26f));
    m_refPointTuskR = AddRefPoint(new Vector2(26f, -26f));
    m_refPointFlame = AddRefPoint(new Vector2(0f, -44f));

    for (int i = 0; i < NUM_FLASH; ++i) {
      m_spriteFlash[i] = new JAnimSprite(m_sceneManagerRef);
      m_spriteFlash[i].Create("SpriteManager_ParticleBack");
      m_spriteFlash[i].SetSize(80f, 80f);
      m_spriteFlash[i].SetUVSize(80, 80);
      if (i == 0) {
        m_spriteFlash[i].SetColor(0.85f, 0.33f, 0.16f);
      } else {
        m_spriteFlash[i].SetColor(1.0f, 0.95f, 0.39f);
      }
      for (int j = 0; j < 16; ++j) {
        // Lays 16 frames along a 12-column grid of 80-pixel cells, starting at column 8: j = 0
        // gives (640, 784), j = 4 wraps to (0, 704), and j = 15 gives (880, 704).
        int x = ((j + 8) % 12) * 80;
        int y = 784 - ((j + 8) / 12) * 80;
        m_spriteFlash[i].SetUVFrame(j, x, y);
      }
      m_spriteFlash[i].Show(false);
    }

    m_gap = 24f;
    // The head has more hit points than a body segment's 30.
    m_life = 40;
  }

  public override void Destroy() {
    m_spriteTuskL.Destroy();
    m_spriteTuskL = null;
    m_spriteTuskR.Destroy();
    m_spriteTuskR = null;
    for (int i = 0; i < NUM_FLASH; ++i) {
      m_spriteFlash[i].Destroy();
      m_spriteFlash[i] = null;
    }
    base.Destroy();
  }

  public override void Update(float deltaTime) {
    m_tuskRotPrev = m_tuskRotCurr;
    // Eases from the left tusk's current offset; the right tusk simply receives the negated angle.
    m_tuskRotCurr = JTools.TranslateSmoothRot(m_spriteTuskL.RotOffset, 
        m_targetTuskRot, 12f, 0.01f, deltaTime);
    m_spriteTuskL.SetRotationOffset(m_tuskRotCurr);
    m_spriteTuskL.Update(deltaTime);

    m_spriteTuskR.SetRotationOffset(-m_tuskRotCurr);
    m_spriteTuskR.Update(deltaTime);

    for (int i = 0; i < NUM_FLASH; ++i) {
      m_spriteFlash[i].Update(deltaTime);
    }

    base.Update(deltaTime);
  }

  public override void Transform() {
    base.Transform();
    
    m_spriteTuskL.SetPos(GetRefPoint(m_refPointTuskL));
    m_spriteTuskL.SetRotation(m_rotFinal);
    m_spriteTuskL.Transform();

    m_spriteTuskR.SetPos(GetRefPoint(m_refPointTuskR));
    m_spriteTuskR.SetRotation(m_rotFinal);
    m_spriteTuskR.Transform();
  }

  public override void Show(bool bShow) {
    base.Show(bShow);

    m_spriteTuskL.Show(bShow);
    m_spriteTuskR.Show(bShow);
  }

  public override void SetAlpha(float alpha) {
    base.SetAlpha(alpha);

    m_spriteTuskL.SetAlpha(alpha);
    m_spriteTuskR.SetAlpha(alpha);
  }

  public override void SetDrawLayer(int drawLayer) {
    // The head goes on top, then the left tusk, with the right tusk on the given layer.
    base.SetDrawLayer(drawLayer + 2);

    m_spriteTuskL.SetDrawLayer(drawLayer + 1);
    m_spriteTuskR.SetDrawLayer(drawLayer);
  }

  public override bool CheckCollision(JScreenObj screenObj) {
    return base.CheckCollision(screenObj) ||
        m_spriteTuskL.CheckCollision(screenObj) ||
        m_spriteTuskR.CheckCollision(screenObj);
  }

  public override bool ProcessHit(XBoomerang boomerang) {
    // While the boss forbids head damage, a hit plays the no-damage sound and leaves life
    // unchanged.
    if (!m_bossRef.CanDamageHead()) {
      m_sceneManagerRef.AudioManager.PlaySound(((XGameManager)m_sceneManagerRef).AudioEnemyNoDamage, true);
      return true;
    } else {
      return base.ProcessHit(boomerang);
    }
  }

  public override void StartHitEffect(float effectDuration) {
    base.StartHitEffect(effectDuration);
    m_spriteTuskL.StartHitEffect(effectDuration);
    m_spriteTuskR.StartHitEffect(effectDuration);
  }

  protected override void StateEnter_Normal() {
  }

  protected override void StateExit_Normal() {
  }

  protected override void StateUpdate_Normal(float deltaTime) {
    // The target is 40 times one minus the normalized ratio, so a normalized value of 0.25 gives
    // 30 degrees.
    float ratio = 1f - JTools.NormalizeF(m_offsetRatio - 0.2f, 0f, 1f);
    m_targetTuskRot = ratio * 40f;
    
    // Play sound
    if (m_tuskRotCurr > m_tuskRotPrev) {
      // The sound plays once per opening swing, when the angle crosses 26 upward. A previous angle
      // of 24 and a current angle of 27 play it; the next update, with a previous angle of 27,
      // does not.
      if (m_tuskRotCurr >= 26f && m_tuskRotPrev < 26f) {
        m_sceneManagerRef.AudioManager.PlaySound(((XGameManager)m_sceneManagerRef).AudioTuskTouch, true);
      }
    }

    if (m_bossRef.IsFlameOn()) {
      SetState((int)BODYSTATE.FLAME_CHARGE, true);
    }
  }

  protected override void StateEnter_FlameCharge() {
    m_sceneManagerRef.AudioManager.PlaySound(((XGameManager)m_sceneManagerRef).AudioLaserCharge, true);
    // The tusks close to 5 degrees, and the flash grows from zero scale.
    m_targetTuskRot = 5f;
    m_flashScale = 0f;
    JTools.Log("FlameOn at " + m_bossRef.AttackStateTime);
  }

  protected override void StateExit_FlameCharge() {
    m_sceneManagerRef.AudioManager.FadeOutSound(((XGameManager)m_sceneManagerRef).AudioLaserCharge, 0.25f);
    for (int i = 0; i < NUM_FLASH; ++i) {
      m_spriteFlash[i].Show(false);
    }
  }

  protected override void StateUpdate_FlameCharge(float deltaTime) {
    // The charge ends when stateTime * SpeedScale / 2 reaches 1, so it lasts 2 seconds at speed
    // scale 1 and 1 second at speed scale 2.
    float time = m_stateTime * m_bossRef.SpeedScale / 2f;
    m_flashScale = JTools.TranslateSmooth(m_flashScale, 2.0f, 6f, 0.01f, deltaTime);
    for (int i = 0; i < NUM_FLASH; ++i) {
      m_spriteFlash[i].SetScale(m_flashScale);
      m_spriteFlash[i].SetUVFrameIndex(JTools.RandomI(0, m_spriteFlash[i].GetNumUVFrames()), false);
      m_spriteFlash[i].SetRotation(JTools.RandomF(0f, 360f));
      m_spriteFlash[i].SetPos(GetRefPoint(m_refPointFlame));
      m_spriteFlash[i].Show(true);
      m_spriteFlash[i].Transform();
      
    }
    if (time >= 1f) {
      SetState((int)BODYSTATE.FLAME_ON, true);
    }
  }

  protected override void StateEnter_FlameOn() {
    m_sceneManagerRef.AudioManager.PlaySound(((XGameManager)m_sceneManagerRef).AudioFlamethrower, true);
    m_targetTuskRot = -15f;
    // A zero timer fires the first fireball on the first update of FLAME_ON.
    m_fireballTimer = 0f;
  }

  protected override void StateExit_FlameOn() {
    m_sceneManagerRef.AudioManager.FadeOutSound(((XGameManager)m_sceneManagerRef).AudioFlamethrower, 0.25f);
  }

  protected override void StateUpdate_FlameOn(float deltaTime) {
    m_fireballTimer -= deltaTime;
    // Fireballs leave the flame point facing opposite the head's rotation, at speed 320.
    if (m_fireballTimer <= 0f) {
      ((XGameManager)m_sceneManagerRef).BulletManager.CreateFireball(
          GetRefPoint(m_refPointFlame), Rot + 180f, 320f);
      m_fireballTimer = FIREBALL_INTERVAL;
    }

    if (!m_bossRef.IsFlameOn()) {
      JTools.Log("FlameOff at " + m_bossRef.AttackStateTime);
      SetState((int)BODYSTATE.NORMAL, true);
    }
  }

  protected override void StateEnter_Broken() {
    // Opens past the 40-degree maximum of NORMAL; Update keeps easing the tusks toward this angle.
    m_targetTuskRot = 46f;
  }

  protected override void StateExit_Broken() {
  }

  protected override void StateUpdate_Broken(float deltaTime) {
  }
}
