/// <summary>
/// Sets up the boss cannon as a 64 by 64 atlas sprite, offset 20 units up.
/// </summary>
public class XTurbanShellCannon : JSprite
{
  public XTurbanShellCannon(JSceneManager sceneManager) : base(sceneManager)
  {
  }
  public override void Create()
  {
    base.Create();

    SetSize(64f, 64f);
    SetUVSize(64, 64);
    SetUVPos(784, 1312);
    SetPosOffset(0f, 20f);
  }
}
