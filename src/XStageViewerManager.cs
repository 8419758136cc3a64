/// <summary>
/// A scene manager with no behaviour of its own, whose StageInfo is always null.
/// </summary>
public class XStageViewerManager : JSceneManager {
	public XStageViewerManager() {
	}

	public XStageInfo StageInfo { get { return null; } }
}
