/*
 * Shows a popup for raising four stats, where each row holds a label, five stars and a round
 * button, over a framed background with a title and subtitle. The stars and the buttons'
 * availability come from XGlobal.m_statusRang. RefreshStars turns it into star frames, and Update
 * enables a row's button only below rank 4 and only while SetEnable(true) is in effect. Transform
 * lays out every piece relative to PosFinal, and callers poll GetClickedStatus for the row
 * pressed.
 */
using UnityEngine;

public class XWeaponUpgradeBox : JScreenObj
{
    public const float BACKFADE_ALPHA = 0.65f;

    private XPictureFrame m_pictureFrame = null;
    private XBubbleSprite m_spriteTitle = null;
    private JSprite m_spriteSubTitle = null;
    private JSprite[] m_spriteStatusLabel = new JSprite[4];
    private XRoundButton[] m_buttonStatus = new XRoundButton[4];
    /// <summary>
    /// Indexed [row, star], four rows of five, matching the loops below and GetStartPosition's
    /// arguments.
    /// </summary>
    private JSprite[,] m_spriteStar = new JSprite[4, 5];

    /// <summary>
    /// Starts true, but Create ends with SetEnable(false), so the buttons stay disabled until a
    /// caller enables the box.
    /// </summary>
    private bool m_bEnabled = true;

    public XWeaponUpgradeBox(JSceneManager sceneManager) : base(sceneManager)
    {
    }

    public override void Create()
    {
        base.Create();

        m_pictureFrame = new XPictureFrame(m_sceneManagerRef);
        m_pictureFrame.CreatePictureFrame("SpriteManager_HUDGame", new JIntVector2(10, 9), true);
        m_pictureFrame.SetBackColor(REFPOINT_ALPHA, BOUNDING_ALPHA, BOUNDING_ALPHA);
        m_pictureFrame.SetBackAlpha(BACKFADE_ALPHA);

        m_spriteTitle = new XBubbleSprite(m_sceneManagerRef);
        m_spriteTitle.Create("SpriteManager_HUDGame");
        m_spriteTitle.SetSize(432f, 64f);
        m_spriteTitle.SetUVSize(432, 64);
        m_spriteTitle.SetUVPos(192, 512);

        m_spriteSubTitle = new JSprite(m_sceneManagerRef);
        m_spriteSubTitle.Create("SpriteManager_HUDGame");
        m_spriteSubTitle.SetSize(432f, 40f);
        m_spriteSubTitle.SetUVSize(432, 40);
        // Each XGlobal.m_language step moves the subtitle's UV row down by 40; a value of 1 reads
        // from y 656 instead of 696.
        int subTitleOffset = (int)XGlobal.m_language * 40;
        m_spriteSubTitle.SetUVPos(192, 696 - subTitleOffset);

        for (int i = 0; i < 4; i++)
        {
            m_spriteStatusLabel[i] = new JSprite(m_sceneManagerRef);
            m_spriteStatusLabel[i].Create("SpriteManager_HUDGame");
            m_spriteStatusLabel[i].SetSize(144f, 48f);
            m_spriteStatusLabel[i].SetUVSize(144, 48);
            // Labels shift right by 144 per language step, and row i is read 48 lower, so row 2
            // with language 0 reads from (192, 368).
            int langOffset = (int)XGlobal.m_language * 144;
            m_spriteStatusLabel[i].SetUVPos(192 + langOffset, 464 - i * 48);
            m_spriteStatusLabel[i].SetColor(XGlobal.COLOR_POPUP);

            m_buttonStatus[i] = new XRoundButton(m_sceneManagerRef, XRoundButton.TYPE.SMALL);
            m_buttonStatus[i].Create("SpriteManager_HUDGame");
            m_buttonStatus[i].SetUVPos(880, 1968);

            for (int j = 0; j < 5; j++)
            {
                m_spriteStar[i, j] = new JSprite(m_sceneManagerRef);
                m_spriteStar[i, j].Create("SpriteManager_HUDGame");
                m_spriteStar[i, j].SetSize(64f, 64f);
                m_spriteStar[i, j].SetUVSize(64, 64);
                // RefreshStars chooses between these two frames by index.
                m_spriteStar[i, j].SetUVFrame(0, 688, 512); // Star Off
                m_spriteStar[i, j].SetUVFrame(1, 624, 512); // Star On
            }
        }

        RefreshStars();

        SetEnable(false);
    }

    public override void Destroy()
    {
        // Destroy assumes Create ran; each part is released and its reference cleared before the
        // base class is destroyed.
        m_pictureFrame.Destroy();
        m_pictureFrame = null;

        m_spriteTitle.Destroy();
        m_spriteTitle = null;

        m_spriteSubTitle.Destroy();
        m_spriteSubTitle = null;

        for (int i = 0; i < 4; i++) {
            m_spriteStatusLabel[i].Destroy();
            m_spriteStatusLabel[i] = null;

            m_buttonStatus[i].Destroy();
            m_buttonStatus[i] = null;

            for (int j = 0; j < 5; j++)
            {
                m_spriteStar[i, j].Destroy();
                m_spriteStar[i, j] = null;
            }
        }

        base.Destroy();
    }

    public override void Transform()
    {
        base.Transform();

        m_pictureFrame.SetPos(PosFinal);
        m_pictureFrame.Transform();

        // Offsets are relative to PosFinal: the title sits at y 204, the subtitle 62 lower at 142,
        // and the first row 78 below that at 64.
        float yy = 256 - 32 - 20;

        m_spriteTitle.SetPos(PosFinal);
        m_spriteTitle.ShiftPos(0, yy);
        m_spriteTitle.Transform();
        yy -= 62;

        m_spriteSubTitle.SetPos(PosFinal);
        m_spriteSubTitle.ShiftPos(0, yy);
        m_spriteSubTitle.Transform();
        yy -= 78;

        for (int i = 0; i < 4; i++) {
            float xx = -198;
            m_spriteStatusLabel[i].SetPos(PosFinal);
            m_spriteStatusLabel[i].ShiftPos(xx, yy);
            m_spriteStatusLabel[i].Transform();
            // Stars start 114 right of the label at x -84 and step 56, so they overlap their 64
            // width; after the fifth star the button goes 32 further, at x 228.
            xx += 114;

            for (int j = 0; j < 5; j++)
            {
                m_spriteStar[i, j].SetPos(PosFinal);
                m_spriteStar[i, j].ShiftPos(xx, yy);
                m_spriteStar[i, j].Transform();
                xx += 64 * 0.875f;
            }

            xx += 64 * 0.5f;
            m_buttonStatus[i].SetPos(PosFinal);
            m_buttonStatus[i].ShiftPos(xx, yy);
            m_buttonStatus[i].Transform();
            // Rows are 85 apart, so the four rows sit at y 64, -21, -106 and -191.
            yy -= 85;
        }
    }

    public override void Show(bool bShow)
    {
        base.Show(bShow);

        m_pictureFrame.Show(bShow);
        m_spriteTitle.Show(bShow);
        m_spriteSubTitle.Show(bShow);
        for (int i = 0; i < 4; i++) {
            m_spriteStatusLabel[i].Show(bShow);
            m_buttonStatus[i].Show(bShow);

            for (int j = 0; j < 5; j++)
            {
                m_spriteStar[i, j].Show(bShow);
            }
        }
    }

    public void SetDrawLayer(int _drawLayer)
    {
        int curDrawLayer = _drawLayer;

        m_pictureFrame.SetDrawLayer(curDrawLayer);

        // Every part except the frame goes on one layer, 5 above the frame's.
        curDrawLayer += 5;

        m_spriteTitle.SetDrawLayer(curDrawLayer);
        m_spriteSubTitle.SetDrawLayer(curDrawLayer);

        for (int i = 0; i < 4; i++) {
            m_spriteStatusLabel[i].SetDrawLayer(curDrawLayer);
            m_buttonStatus[i].SetDrawLayer(curDrawLayer);

            for (int j = 0; j < 5; j++)
            {
                m_spriteStar[i, j].SetDrawLayer(curDrawLayer);
            }
        }
    }

    public override void Update(float deltaTime)
    {
        base.Update(deltaTime);

        m_pictureFrame.Update(deltaTime);
        m_spriteTitle.Update(deltaTime);
        m_spriteSubTitle.Update(deltaTime);
        
        for (int i = 0; i < 4; i++) {
            m_spriteStatusLabel[i].Update(deltaTime);

            // Rank is read each frame, so a row that reaches rank 4 loses its button with no other
            // call.
            bool isButtonAvailable = (XGlobal.m_statusRang[i] < 4);

            m_buttonStatus[i].SetEnable(m_bEnabled && isButtonAvailable);
            m_buttonStatus[i].Update(deltaTime);

            for (int j = 0; j < 5; j++)
            {
                m_spriteStar[i, j].Update(deltaTime);
            }
        }
    }

    public void SetEnable(bool bEnabled)
    {
        m_bEnabled = bEnabled;
    }

    /// <summary>
    /// Ignores SetEnable; returns true while any row is below rank 4.
    /// </summary>
    public bool CanClickSomething()
    {
        for (int i = 0; i < 4; i++)
        {
            if (XGlobal.m_statusRang[i] < 4)
            {
                return true;
            }
        }
        return false;
    }

    public int GetClickedStatus()
    {
        // The lowest clicked row wins when several report a click.
        for (int i = 0; i < 4; i++)
        {
            if (m_buttonStatus[i].IsClicked())
            {
                return i;
            }
        }

        return -1;
    }

    public Vector2 GetStartPosition(int statusIndex, int levelIndex)
    {
        // No bounds check: statusIndex must be 0..3 and levelIndex 0..4.
        return m_spriteStar[statusIndex, levelIndex].Pos;
    }

    public void RefreshStars()
    {
        // Must be called again after m_statusRang changes; star j lights when the rank is at least
        // j, so rank 0 lights one star and rank 4 lights all five.
        for (int i = 0; i < 4; i++)
        {
            for (int j = 0; j < 5; j++)
            {
                if (XGlobal.m_statusRang[i] >= j)
                {
                    m_spriteStar[i, j].SetUVFrameIndex(1, false);
                }
                else
                {
                    m_spriteStar[i, j].SetUVFrameIndex(0, false);
                }
            }
        }
    }
}
