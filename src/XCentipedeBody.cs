/*
 * Builds one body segment of the centipede from two sprites: the segment itself and a separate
 * legs sprite that it owns and moves with it. Create picks a large or small layout, and the
 * current legs animation frame then decides, through OnFrameChanged_Legs, which pair of leg
 * colliders is active. In the NORMAL state Update derives the legs frame from the offset ratio.
 * Show, alpha, draw layer, hit effect, transform and collision calls are passed on to both
 * sprites, and entering BROKEN switches both sprites to their broken frames.
 */
using UnityEngine;

public class XCentipedeBody : XCentipedeBodyPart {
  private JAnimSprite m_spriteLegs;

  public XCentipedeBody(XBossCentipede boss, JSceneManager sceneManager, int segmentIndex) 
      : base(boss, sceneManager, segmentIndex) {
    // Segments with an index below 17 use the large layout: index 16 gives 14 < 15, while index 17
    // gives 15, which fails.
    m_bLarge = (m_segmentIndex - 2) < 15;
  }

  public override void Create() {
    base.Create();
    
    if (m_bLarge) {
      SetSize(80f, 80f);
      SetUVSize(80, 80);
      SetUVFrame(0, 304, 1792);
      SetUVFrame(1, 304, 1872);
      AddCollideCircle(new Vector2(0f, 6f), 36f);

      m_spriteLegs = new JAnimSprite(m_sceneManagerRef);
      m_spriteLegs.Create(m_spriteManagerName, m_spriteManagerHitName);
      m_spriteLegs.SetSize(240f, 112f);
      m_spriteLegs.SetUVSize(240, 112);
      m_spriteLegs.SetUVFrame(0, 432, 1264);
      m_spriteLegs.SetUVFrame(1, 432, 1376);
      m_spriteLegs.SetUVFrame(2, 432, 1488);
      m_spriteLegs.SetUVFrame(3, 432, 1600);
      m_spriteLegs.SetUVFrame(4, 432, 1712);
      m_spriteLegs.SetUVFrame(5, 432, 1824);
      // Frames 6 to 9 reuse the coordinates of frames 4 down to 1, so the walk cycle plays back
      // and forth; frame 10 is the one StateEnter_Broken selects.
      m_spriteLegs.SetUVFrame(6, 432, 1712);
      m_spriteLegs.SetUVFrame(7, 432, 1600);
      m_spriteLegs.SetUVFrame(8, 432, 1488);
      m_spriteLegs.SetUVFrame(9, 432, 1376);
      m_spriteLegs.SetUVFrame(10, 432, 1936);
      m_spriteLegs.eventFrameChanged += OnFrameChanged_Legs;
      // Colliders are added in mirrored left/right pairs, one pair per distinct leg image 0 to 5,
      // followed by the two circles as pair 6. OnFrameChanged_Legs enables entries idx*2 and
      // idx*2+1, so the order of these calls must match in both branches.
      m_spriteLegs.AddCollideBox(new Vector2(-67f, -17f), new Vector2(62f, 10f), 37f);
      m_spriteLegs.AddCollideBox(new Vector2(67f, -17f), new Vector2(62f, 10f), -37f);
      m_spriteLegs.AddCollideBox(new Vector2(-67f, -9f), new Vector2(66f, 10f), 23f);
      m_spriteLegs.AddCollideBox(new Vector2(67f, -9f), new Vector2(66f, 10f), -23f);
      m_spriteLegs.AddCollideBox(new Vector2(-69f, -3f), new Vector2(68f, 10f), 9f);
      m_spriteLegs.AddCollideBox(new Vector2(69f, -3f), new Vector2(68f, 10f), -9f);
      m_spriteLegs.AddCollideBox(new Vector2(-69f, 5f), new Vector2(68f, 10f), -9f);
      m_spriteLegs.AddCollideBox(new Vector2(69f, 5f), new Vector2(68f, 10f), 9f);
      m_spriteLegs.AddCollideBox(new Vector2(-69f, 11f), new Vector2(66f, 10f), -23f);
      m_spriteLegs.AddCollideBox(new Vector2(69f, 11f), new Vector2(66f, 10f), 23f);
      m_spriteLegs.AddCollideBox(new Vector2(-67f, 19f), new Vector2(62f, 10f), -37f);
      m_spriteLegs.AddCollideBox(new Vector2(67f, 19f), new Vector2(62f, 10f), 37f);
      m_spriteLegs.AddCollideCircle(new Vector2(-44f, 0f), 11f);
      m_spriteLegs.AddCollideCircle(new Vector2(44f, 0f), 11f);

      m_gap = 25f;
    } else {
      SetSize(80f, 80f);
      SetUVSize(80, 80);
      SetUVFrame(0, 304, 1632);
      SetUVFrame(1, 304, 1712);
      AddCollideCircle(new Vector2(0f, 4f), 31f);

      m_spriteLegs = new JAnimSprite(m_sceneManagerRef);
      m_spriteLegs.Create(m_spriteManagerName, m_spriteManagerHitName);
      m_spriteLegs.SetSize(208f, 96f);
      m_spriteLegs.SetUVSize(208, 96);
      m_spriteLegs.SetUVFrame(0, 672, 1376);
      m_spriteLegs.SetUVFrame(1, 672, 1472);
      m_spriteLegs.SetUVFrame(2, 672, 1568);
      m_spriteLegs.SetUVFrame(3, 672, 1664);
      m_spriteLegs.SetUVFrame(4, 672, 1760);
      m_spriteLegs.SetUVFrame(5, 672, 1856);
      m_spriteLegs.SetUVFrame(6, 672, 1760);
      m_spriteLegs.SetUVFrame(7, 672, 1664);
      m_spriteLegs.SetUVFrame(8, 672, 1568);
      m_spriteLegs.SetUVFrame(9, 672, 1472);
      m_spriteLegs.SetUVFrame(10, 672, 1952);
      m_spriteLegs.eventFrameChanged += OnFrameChanged_Legs;
      m_spriteLegs.AddCollideBox(new Vector2(-57f, -14f), new Vector2(53f, 9f), 37f);
      m_spriteLegs.AddCollideBox(new Vector2(57f, -14f), new Vector2(53f, 9f), -37f);
      m_spriteLegs.AddCollideBox(new Vector2(-57f, -8f), new Vector2(56f, 9f), 23f);
      m_spriteLegs.AddCollideBox(new Vector2(57f, -8f), new Vector2(56f, 9f), -23f);
      m_spriteLegs.AddCollideBox(new Vector2(-59f, -3f), new Vector2(58f, 9f), 9f);
      m_spriteLegs.AddCollideBox(new Vector2(59f, -3f), new Vector2(58f, 9f), -9f);
      m_spriteLegs.AddCollideBox(new Vector2(-59f, 4f), new Vector2(58f, 9f), -9f);
      m_spriteLegs.AddCollideBox(new Vector2(59f, 4f), new Vector2(58f, 9f), 9f);
      m_spriteLegs.AddCollideBox(new Vector2(-59f, 10f), new Vector2(56f, 9f), -23f);
      m_spriteLegs.AddCollideBox(new Vector2(59f, 10f), new Vector2(56f, 9f), 23f);
      m_spriteLegs.AddCollideBox(new Vector2(-57f, 16f), new Vector2(53f, 9f), -37f);
      m_spriteLegs.AddCollideBox(new Vector2(57f, 16f), new Vector2(53f, 9f), 37f);
      m_spriteLegs.AddCollideCircle(new Vector2(-44f, 0f), 9f);
      m_spriteLegs.AddCollideCircle(new Vector2(44f, 0f), 9f);

      m_gap = 21f;
    }
    // Applies the collider rule to the starting frame, so the colliders match it before any frame
    // change occurs.
    OnFrameChanged_Legs(this, null);
    m_life = 30;
  }

  public override void Destroy() {
    m_spriteLegs.Destroy();
    m_spriteLegs = null;
    base.Destroy();
  }

  public override void Update(float deltaTime) {
    if (m_state == (int)BODYSTATE.NORMAL) {
      // Maps the offset ratio to a legs frame in steps of BOUNDING_ALPHA, shifted by 6 and wrapped
      // at 10. For example, a quotient of 4 gives (4 + 6) % 10 = 0. Non-negative ratios only reach
      // frames 0 to 9.
      int newIndex = ((int)(m_offsetRatio / BOUNDING_ALPHA) + 6) % 10;
      m_spriteLegs.SetUVFrameIndex(newIndex, false);
    }

    // The legs animate in every state; outside NORMAL their frame stays as last set.
    m_spriteLegs.Update(deltaTime);
    base.Update(deltaTime);
  }

  public override void Transform() {
    // The base transform runs first so that m_posFinal and m_rotFinal are current before the legs
    // copy them.
    base.Transform();

    m_spriteLegs.SetPos(m_posFinal);
    m_spriteLegs.SetRotation(m_rotFinal);
    m_spriteLegs.Transform();
  }

  public override void Show(bool bShow) {
    base.Show(bShow);

    m_spriteLegs.Show(bShow);
  }

  public override void SetAlpha(float alpha) {
    base.SetAlpha(alpha);

    m_spriteLegs.SetAlpha(alpha);
  }

  public override void SetDrawLayer(int drawLayer) {
    // Puts the segment sprite one layer above the layer given to its legs.
    base.SetDrawLayer(drawLayer + 1);

    m_spriteLegs.SetDrawLayer(drawLayer);
  }

  public void SetUVFrameIndexForLegs(int uvFrameIndex, bool bForce) {
  }

  public void OnFrameChanged_Legs(object sender, System.EventArgs e) {
    // Enable only proper collide boxes
    for (int i = 0; i < m_spriteLegs.CollideObjList.Count; ++i) {
      m_spriteLegs.CollideObjList[i].Enabled = false;
    }
    // Frames 6 to 9 show the same images as frames 4 down to 1, so they reuse those colliders; for
    // example, frame 7 maps to 3, enabling entries 6 and 7. Frame 10 maps to pair 6, the two
    // circles.
    int idx = m_spriteLegs.UVFrameIndex;
    if (idx >= 6 && idx <= 9) {
      idx = 10 - idx;
    } else if (idx == 10) {
      idx = 6;
    }
    m_spriteLegs.CollideObjList[idx * 2 + 0].Enabled = true;
    m_spriteLegs.CollideObjList[idx * 2 + 1].Enabled = true;
  }

  public override bool CheckCollision(JScreenObj screenObj) {
    // A hit on either the segment or its legs counts; the legs are not tested when the segment
    // already collides.
    return base.CheckCollision(screenObj) || m_spriteLegs.CheckCollision(screenObj);
  }

  public override void StartHitEffect(float effectDuration) {
    base.StartHitEffect(effectDuration);
    m_spriteLegs.StartHitEffect(effectDuration);
  }

  protected override void StateEnter_Broken() {
    SetUVFrameIndex(1, false);
    // Frame 10 is the frame that OnFrameChanged_Legs maps to the two circle colliders.
    m_spriteLegs.SetUVFrameIndex(10, false);
  }

  protected override void StateExit_Broken() {
  }

  protected override void StateUpdate_Broken(float deltaTime) {
  }
}
