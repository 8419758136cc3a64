/// <summary>
/// スプラインデバッグ管理クラス
/// </summary>
public class XSplineViewerManager : JSceneManager {
	public XSplineViewerManager() {
	}
}
