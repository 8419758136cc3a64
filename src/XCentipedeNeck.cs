/*
 * Neck segment that cannot be destroyed: it is small and marked immortal, so zero life never
 * breaks it, and every hit only plays the no-damage sound.
 */
using UnityEngine;

public class XCentipedeNeck : XCentipedeBodyPart {
  public XCentipedeNeck(XBossCentipede boss, JSceneManager sceneManager, int segmentIndex) 
      : base(boss, sceneManager, segmentIndex) {
    m_bLarge = false;
    m_bImmortal = true;
  }

  public override void Create() {
    base.Create();
    SetSize(80f, 64f);
    SetUVSize(80, 64);
    SetUVPos(320, 1568);
    AddCollideCircle(new Vector2(0f, 3f), 35f);
    m_gap = 18f;
  }

  public override bool ProcessHit(XBoomerang boomerang) {
    m_sceneManagerRef.AudioManager.PlaySound(((XGameManager)m_sceneManagerRef).AudioEnemyNoDamage, true);
    return true;
  }
}
