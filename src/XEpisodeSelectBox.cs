/*
 * Builds one selectable episode card out of several child objects: a translucent picture frame, an
 * episode label, a two-digit episode number, a stage image cut from the title atlas by episode
 * index, and a play button. CreateEpisodeBox must run first, because it allocates every child and
 * fixes the box size. After that, Transform, Show and Update pass the box's own state on to each
 * child. Transform places every child at the box's final position plus a fixed vertical shift.
 */
using UnityEngine;

/** エピソード選択画面でエピソードを選択するための枠. */
public class XEpisodeSelectBox : JScreenObj
{
	/// <summary>
	/// Passed to the frame's SetBackAlpha, so the area behind the card shows through partly.
	/// </summary>
	public const float BACKFADE_ALPHA = 0.65f;

	private XPictureFrame			m_pictureFrame;			// 枠
	private XBubbleSprite			m_spriteEpisode;		// エピソード文字
	private XBubbleNumber			m_numDispEpisode;		// エピソード数
	private JSprite					m_spriteImage;			// ステージ画像
	private XLockButton				m_buttonPlay;			// 再生ボタン
	/// <summary>
	/// Stays zero until CreateEpisodeBox sets it from the frame size.
	/// </summary>
	private Vector2					m_size = Vector2.zero;	// 表示サイズ

	/** コンストラクタ. */
	public XEpisodeSelectBox(JSceneManager sceneManager)
			: base(sceneManager)
	{
	}

	/** 表示サイズを取得する。 */
	public Vector2 Size
	{
		get {
			return m_size;
		}
	}

	/** プレイボタンを取得する。 */
	public XLockButton ButtonPlay
	{
		get {
			return m_buttonPlay;
		}
	}

	/** エピソードボックスを作成する。 */
	public void CreateEpisodeBox(int episodeIndex)
	{
		// Every child field is null until this method runs, and Destroy, Transform, Show and
		// Update use them without null checks.
		base.Create();

		m_pictureFrame = new XPictureFrame(m_sceneManagerRef);
		m_pictureFrame.CreatePictureFrame("SpriteManager_HUDGame", new JIntVector2(7, 12), true);
		m_pictureFrame.SetDrawLayer(100);
		m_pictureFrame.SetBackColor(REFPOINT_ALPHA, BOUNDING_ALPHA, BOUNDING_ALPHA);
		m_pictureFrame.SetBackAlpha(BACKFADE_ALPHA);
		m_spriteEpisode = new XBubbleSprite(m_sceneManagerRef);
		m_spriteEpisode.Create("SpriteManager_HUDGame");
		// Layer numbers rise from the frame (100) through the image (104), label (105) and number
		// (106) to the button (107).
		m_spriteEpisode.SetDrawLayer(105);
		m_spriteEpisode.SetSize(276, 80);
		m_spriteEpisode.SetUVSize(276, 80);
		m_spriteEpisode.SetUVPos(0, 1728);
		m_spriteEpisode.SetPosOffsetX(-26);
		m_numDispEpisode = new XBubbleNumber(m_sceneManagerRef);
		m_numDispEpisode.Create("SpriteManager_HUDGame", "0123456789", new JIntVector2(0, 0), new JIntVector2(64, 800), new JIntVector2(1, 10));
		m_numDispEpisode.SetDrawLayerOffset(106);
		m_numDispEpisode.SetNumDigits(2);
		m_numDispEpisode.SetShowZero(false);
		m_numDispEpisode.SetCharWidth(48);
		m_numDispEpisode.SetGapWidth(-12);
		// The index is zero-based but the card shows it one-based, so index 0 displays 1.
		m_numDispEpisode.SetNumber(episodeIndex + 1);
		m_numDispEpisode.SetPosOffsetX(144);
		m_spriteImage = new JSprite(m_sceneManagerRef);
		m_spriteImage.Create("SpriteManager_HUDTitle");
		m_spriteImage.SetDrawLayer(104);
		m_spriteImage.SetSize(320, 380);
		m_spriteImage.SetUVSize(320, 380);
		JIntVector2 titleUVPos = new JIntVector2(1400, 0);
		// Stage images sit two per row in 324x384 cells, each with a 2-pixel margin around its
		// 320x380 image. For index 3: iconX = 1*324+2 = 326 and iconY = 1*384+2 = 386, so the UV
		// position is (1726, 386).
		int iconX = (episodeIndex % 2) * 324 + 2;
		int iconY = (episodeIndex / 2) * 384 + 2;
		m_spriteImage.SetUVPos(titleUVPos.x + iconX, titleUVPos.y + iconY);
		m_buttonPlay = new XLockButton(m_sceneManagerRef, XRoundButton.TYPE.OVAL);
		m_buttonPlay.Create("SpriteManager_HUDTitle");
		m_buttonPlay.SetDrawLayer(107);
		m_buttonPlay.SetUVPos(144, 144);
		// Reports the frame size minus 32 on each axis, for example a 400x500 frame gives a Size
		// of 368x468.
		m_size.x = m_pictureFrame.FrameSize.x - 32;
		m_size.y = m_pictureFrame.FrameSize.y - 32;
	}

	/** 後始末を行う。 */
	public override void Destroy()
	{
		// Each child is destroyed and then released. Calling this before CreateEpisodeBox would
		// dereference null fields.
		m_pictureFrame.Destroy();
		m_pictureFrame = null;
		m_spriteEpisode.Destroy();
		m_spriteEpisode = null;
		m_numDispEpisode.Destroy();
		m_numDispEpisode = null;
		m_spriteImage.Destroy();
		m_spriteImage = null;
		m_buttonPlay.Destroy();
		m_buttonPlay = null;

		base.Destroy();
	}

	/** 位置を更新する。 */
	public override void Transform()
	{
		// The base call runs first so PosFinal is current. The label and number then sit 290 above
		// centre, the image 20 above, and the button 270 below.
		base.Transform();

		m_pictureFrame.SetPos(PosFinal);
		m_pictureFrame.Transform();
		m_spriteEpisode.SetPos(PosFinal);
		m_spriteEpisode.ShiftPos(0, 290);
		m_spriteEpisode.Transform();
		m_numDispEpisode.SetPos(PosFinal);
		m_numDispEpisode.ShiftPos(0, 290);
		m_numDispEpisode.Transform();
		m_spriteImage.SetPos(PosFinal);
		m_spriteImage.ShiftPos(0, 20);
		m_spriteImage.Transform();
		m_buttonPlay.SetPos(PosFinal);
		m_buttonPlay.ShiftPos(0, -270);
		m_buttonPlay.Transform();
	}

	/** 表示を更新する。 */
	public override void Show(bool bShow)
	{
		base.Show(bShow);

		m_pictureFrame.Show(bShow);
		m_spriteEpisode.Show(bShow);
		m_numDispEpisode.Show(bShow);
		m_spriteImage.Show(bShow);
		m_buttonPlay.Show(bShow);
	}

	/** 更新する。 */
	public override void Update(float deltaTime)
	{
		base.Update(deltaTime);
 
		m_pictureFrame.Update(deltaTime);
		m_spriteEpisode.Update(deltaTime);
		m_numDispEpisode.Update(deltaTime);
		m_spriteImage.Update(deltaTime);
		m_buttonPlay.Update(deltaTime);
	}
}
