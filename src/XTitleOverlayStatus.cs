/*
 * A slide-in overlay page that displays the player's level, experience, per-category star ratings,
 * collected rang icons and earned medals. Start loads the values from XGlobal, places the page one
 * width to the right and enters FADE_IN. From there it slides in, waits in INPUT for the back
 * button or Escape, then slides out to the left and returns to HIDDEN, which hides every sprite.
 * Each frame, Update moves every child and then calls Transform, which lays the children out as a
 * chain in which each element is placed relative to the final position of the one before it.
 */
using UnityEngine;

public class XTitleOverlayStatus : JScreenObj
{
    private JSprite m_spriteFade;
    private XBubbleSprite m_spriteStatus;
    private XRoundButton m_buttonBack;
    public const float RANG_WIDTH = 44.0f;
    public const float RANG_WIDTH_HALF = RANG_WIDTH / 2.0f;
    private XHUDStatusLevel m_hudLevel;
    private XHUDStatusExp m_hudExp;
    private JSprite m_spriteWeaponStaus;
    /// <summary>
    /// Fixed capacity of 8 rang sprites; only the first m_numRangs are laid out and shown.
    /// </summary>
    private JSprite[] m_spriteRangs = new JSprite[8];
    private int m_numRangs;
    public const float MEDAL_WIDTH = 44.0f;
    public const float MEDAL_WIDTH_HALF = MEDAL_WIDTH / 2.0f;
    /// <summary>
    /// Fixed capacity of 10 medal sprites, indexed so that score medals come first and time medals
    /// follow.
    /// </summary>
    private JSprite[] m_spriteMedals = new JSprite[10];
    private int m_numMedalsScore;
    private int m_numMedalsTime;
    private JSprite[] m_spriteStatusLabel = new JSprite[4];
    /// <summary>
    /// Indexed [status row, star]: four rows of five stars, lit or unlit by RefreshStars.
    /// </summary>
    private JSprite[,] m_spriteStar = new JSprite[4, 5];
    public static Color COLOR_LABEL = new Color(1.0f, 1.0f, 1.0f);
    private XRoundButton[] m_debugRangButtons = new XRoundButton[2];
    /// <summary>
    /// Indexed [status row, direction]: index 1 raises and index 0 lowers that row's
    /// XGlobal.m_statusRang value.
    /// </summary>
    private XRoundButton[,] m_debugStatusButtons = new XRoundButton[4, 2];
    public enum STATE { HIDDEN = 0, FADE_IN, INPUT, FADE_OUT, }

	public XTitleOverlayStatus(JSceneManager sceneManager) : base(sceneManager){
    }

    public override void Create()
    {
        base.Create();

        m_spriteFade = new JSprite(m_sceneManagerRef);
        m_spriteFade.Create("SpriteManager_HUDFade");
        m_spriteFade.SetSize(640.0f, 1136.0f);
        m_spriteFade.SetUVSize(16, 16);
        m_spriteFade.SetUVPos(8, 8);
        m_spriteFade.SetPos(0.0f, 83.0f);
        m_spriteFade.SetScaleY(0.608f);

        m_spriteStatus = new XBubbleSprite(m_sceneManagerRef);
        m_spriteStatus.Create("SpriteManager_HUDGame");
        m_spriteStatus.SetDrawLayer(100);
        m_spriteStatus.SetSize(241.0f, 80.0f);
        m_spriteStatus.SetUVSize(241, 80);
        m_spriteStatus.SetUVPos(416, 1648);

        m_buttonBack = new XRoundButton(m_sceneManagerRef, XRoundButton.TYPE.ROUND);
        m_buttonBack.Create("SpriteManager_HUDGame");
        m_buttonBack.SetDrawLayer(100);
        m_buttonBack.SetUVPos(0, 1120);
        m_buttonBack.AddLabel(192, 40);

        m_hudLevel = new XHUDStatusLevel(m_sceneManagerRef);
        m_hudLevel.Create();
        m_hudLevel.SetDrawLayer(100);

        m_hudExp = new XHUDStatusExp(m_sceneManagerRef);
        m_hudExp.Create();
        m_hudExp.SetDrawLayer(100);
        m_hudExp.ShowNextExp(true);

		m_spriteWeaponStaus = new JSprite(m_sceneManagerRef);
        m_spriteWeaponStaus.Create("SpriteManager_HUDTitle");
		m_spriteWeaponStaus.SetDrawLayer(100);
		m_spriteWeaponStaus.SetSize(240.0f, 40.0f);
		m_spriteWeaponStaus.SetUVSize(240, 40);
		// The UV row moves up 40 pixels for each step of the language index; for example, index 1
		// reads from y = 1200.
		m_spriteWeaponStaus.SetUVPos(432, 1240-(int)XGlobal.m_language*40);
		m_spriteWeaponStaus.SetAlignH(HALIGN.LEFT);
		m_spriteWeaponStaus.SetColor(XGlobal.COLOR_HUD);

        for (int i = 0; i < m_spriteRangs.Length; i++) {
            m_spriteRangs[i] = new JSprite(m_sceneManagerRef);
            m_spriteRangs[i].Create("SpriteManager_HUDGame");
            m_spriteRangs[i].SetDrawLayer(100);
            m_spriteRangs[i].SetSize(32.0f, 72.0f);
            m_spriteRangs[i].SetUVSize(32, 72);
            m_spriteRangs[i].SetUVPos(928, 1872);
            m_spriteRangs[i].SetRotation(-30.0f);
        }
        for (int i = 0; i < m_spriteMedals.Length; i++) {
            m_spriteMedals[i] = new JSprite(m_sceneManagerRef);
            m_spriteMedals[i].Create("SpriteManager_HUDTitle");
            // Each medal gets its own draw layer (100 to 109), so later medals draw over earlier
            // ones where they overlap.
            m_spriteMedals[i].SetDrawLayer(100 + i);
            m_spriteMedals[i].SetSize(64.0f, 96.0f);
            m_spriteMedals[i].SetUVSize(64, 96);
            // Frame 0 is used for score-attack medals and frame 1 for time-attack medals;
            // Transform picks the frame for each index.
            m_spriteMedals[i].SetUVFrame(0, 336, 128);
            m_spriteMedals[i].SetUVFrame(1, 400, 128);
            m_spriteMedals[i].SetPosOffsetY(-32.0f);
        }

        for (int j = 0; j < m_spriteStatusLabel.Length; j++) {
            m_spriteStatusLabel[j] = new JSprite(m_sceneManagerRef);
            m_spriteStatusLabel[j].Create("SpriteManager_HUDGame");
            m_spriteStatusLabel[j].SetDrawLayer(100);
            m_spriteStatusLabel[j].SetSize(144.0f, 48.0f);
            m_spriteStatusLabel[j].SetUVSize(144, 48);
            // Labels are laid out in a grid: the column is chosen by language and the row by label
            // index. For example, language 1 with label 2 reads UV (336, 368).
            int language = ((int)XGlobal.m_language)*144;
            m_spriteStatusLabel[j].SetUVPos(192+language, 464-j*48);
            m_spriteStatusLabel[j].SetColor(COLOR_LABEL);

            for (int i = 0; i < 5; i++) {
                m_spriteStar[j, i] = new JSprite(m_sceneManagerRef);
                m_spriteStar[j, i].Create("SpriteManager_HUDGame");
                m_spriteStar[j, i].SetDrawLayer(100);
                m_spriteStar[j, i].SetSize(64.0f, 64.0f);
                m_spriteStar[j, i].SetUVSize(64, 64);
                m_spriteStar[j, i].SetUVFrame(0, 688, 512);
                m_spriteStar[j, i].SetUVFrame(1, 624, 512);
            }
        }

        // Debug buttons exist only while this flag is set. Destroy, Show, Transform and Update
        // check the same flag, so it must not change between Create and Destroy.
        if (JGlobal.DISPLAY_DEBUGBUTTON) {
            for (int i = 0; i < 2; i++) {
                m_debugRangButtons[i] = new XRoundButton(m_sceneManagerRef, XRoundButton.TYPE.SMALL);
                m_debugRangButtons[i].Create("SpriteManager_HUDGame");
                m_debugRangButtons[i].SetUVPos(880, 1968);
                m_debugRangButtons[i].SetDrawLayer(110+i);
                m_debugRangButtons[i].SetAlpha(REFPOINT_ALPHA);
                m_debugRangButtons[i].SetInputDisableDurationAfterClick(0.0f);
            }
            for (int j = 0; j < 4; j++) {
                for (int i = 0; i < 2; i++) {
                    m_debugStatusButtons[j, i] = new XRoundButton(m_sceneManagerRef, XRoundButton.TYPE.SMALL);
                    m_debugStatusButtons[j, i].Create("SpriteManager_HUDGame");
                    m_debugStatusButtons[j, i].SetUVPos(880, 1968);
                    m_debugStatusButtons[j, i].SetDrawLayer(110+j*2+i);
                    m_debugStatusButtons[j, i].SetAlpha(REFPOINT_ALPHA);
                    m_debugStatusButtons[j, i].SetInputDisableDurationAfterClick(0.0f);
                }
            }
        }

        // Entering HIDDEN runs StateEnter_Hidden, so the overlay starts invisible until Start is
        // called.
        SetState((int)STATE.HIDDEN);
    }

    public override void Destroy()
    {
        m_spriteFade.Destroy();          m_spriteFade = null;
        m_spriteStatus.Destroy();        m_spriteStatus = null;
        m_buttonBack.Destroy();          m_buttonBack = null;
        m_hudLevel.Destroy();            m_hudLevel = null;
        m_hudExp.Destroy();              m_hudExp = null;
		m_spriteWeaponStaus.Destroy();   m_spriteWeaponStaus = null;
        for (int i = 0; i < m_spriteRangs.Length; i++) {
            m_spriteRangs[i].Destroy();  m_spriteRangs[i] = null;
        }
        for (int i = 0; i < m_spriteMedals.Length; i++) {
            m_spriteMedals[i].Destroy(); m_spriteMedals[i] = null;
        }
        for (int j = 0; j < m_spriteStatusLabel.Length; j++) {
            m_spriteStatusLabel[j].Destroy(); m_spriteStatusLabel[j] = null;
            for (int i = 0; i < 5; i++) {
                m_spriteStar[j, i].Destroy();    m_spriteStar[j, i] = null;
            }
        }

        // Guarded by the same flag as in Create, because the buttons were only allocated when it
        // was set.
        if (JGlobal.DISPLAY_DEBUGBUTTON) {
            for (int i = 0; i < 2; i++) {
                m_debugRangButtons[i].Destroy();    m_debugRangButtons[i] = null;
            }
            for (int j = 0; j < 4; j++) {
                for (int i = 0; i < 2; i++) {
                    m_debugStatusButtons[j, i].Destroy();   m_debugStatusButtons[j, i] = null;
                }
            }
        }

        base.Destroy();
    }

    public override void Transform()
    {
        base.Transform();

        m_spriteFade.Transform();
        // The status bubble is the anchor, 363 units above the page position; every element below
        // is chained off it.
        m_spriteStatus.SetPos(PosFinal);
        m_spriteStatus.ShiftPos(0, 363);
        m_spriteStatus.Transform();

        // Takes its Y from the bubble's final position, so the bubble must be transformed first.
        // Each following block depends on the block before it in the same way.
        m_hudLevel.SetPos(PosFinal.x, m_spriteStatus.PosFinal.y);
        m_hudLevel.ShiftPos(-250, -73);
        m_hudLevel.Transform();

        m_hudExp.SetPos(PosFinal.x, m_hudLevel.PosFinal.y);
        m_hudExp.ShiftPos(-250, -50);
        m_hudExp.Transform();

        m_spriteWeaponStaus.SetPos(PosFinal.x, m_hudExp.PosFinal.y);
        m_spriteWeaponStaus.ShiftPos(-250.0f, -125.0f);
        m_spriteWeaponStaus.Transform();

        {
            // Four rows start 50 units below the weapon label and step down by 58. Within a row,
            // the label sits at x - 146 and the five stars sit 54 apart starting at x - 32 (x -
            // 32, x + 22, x + 76, x + 130, x + 184).
            float posY = m_spriteWeaponStaus.PosFinal.y-50.0f;
            for (int i = 0; i < 4; i++) {
                float posX = PosFinal.x - 146.0f;
                m_spriteStatusLabel[i].SetPos(posX, posY);
                m_spriteStatusLabel[i].Transform();
                posX += 114.0f;
                for (int j = 0; j < 5; j++) {
                    m_spriteStar[i,j].SetPos(posX, posY);
                    m_spriteStar[i,j].Transform();
                    posX += 54.0f;
                }
                posX += 32;
                posY -= 58.0f;
            }
        }

        {
            float posY = m_hudExp.PosFinal.y - 60.0f;
            {
                // Centers the row on the page. The start is half the total width to the left, and
                // each icon advances half a width before it is placed and half a width after. For
                // example, with 3 rangs the centers fall at x - 44, x and x + 44.
                float posX = PosFinal.x - m_numRangs * RANG_WIDTH_HALF;
                for (int i = 0; i < m_numRangs; i++) {
                    posX += RANG_WIDTH_HALF;
                    m_spriteRangs[i].SetPos(posX, posY);
                    m_spriteRangs[i].Transform();
                    posX += RANG_WIDTH_HALF;
                }
            }

            {
                int numMedals = m_numMedalsScore + m_numMedalsTime;
                // Medals are placed relative to the last status row, so the star loop above must
                // have run first in this call.
                posY = m_spriteStatusLabel[3].PosFinal.y - 90.0f + 32.0f;
                float posX = PosFinal.x - numMedals * MEDAL_WIDTH_HALF;
                for (int i = 0; i < numMedals; i++) {
                    posX += MEDAL_WIDTH_HALF;
                    // Indices below m_numMedalsScore use frame 0 and the remainder use frame 1,
                    // which puts score medals on the left.
                    m_spriteMedals[i].SetUVFrameIndex(i < m_numMedalsScore ? 0 : 1);
                    m_spriteMedals[i].SetPos(posX, posY);
                    m_spriteMedals[i].Transform();
                    posX += MEDAL_WIDTH_HALF;
                }

                m_buttonBack.SetPos(PosFinal);
                m_buttonBack.ShiftPos(-200, -360);
                m_buttonBack.Transform();

                if (JGlobal.DISPLAY_DEBUGBUTTON) {
                    for (int i = 0; i < 2; i++) {
                        m_debugRangButtons[i].SetPosX(PosFinal.x + (i != 0 ? 260 : -260));
                        // Takes the Y of rang 0's most recently computed position; that position
                        // is refreshed only when at least one rang is laid out.
                        m_debugRangButtons[i].SetPosY(m_spriteRangs[0].PosFinal.y);
                        m_debugRangButtons[i].Transform();
                    }
                    for (int j = 0; j < 4; j++) {
                        for (int i = 0; i < 2; i++) {
                            m_debugStatusButtons[j, i].SetPosX(PosFinal.x + (i != 0 ? 260 : -260));
                            m_debugStatusButtons[j, i].SetPosY(m_spriteStatusLabel[j].PosFinal.y);
                            m_debugStatusButtons[j, i].Transform();
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Visibility depends on the current counts, so callers run this again after m_numRangs or the
    /// medal counts change.
    /// </summary>
    public override void Show(bool bShow)
    {
        base.Show(bShow);
        m_spriteFade.Show(bShow);
        m_spriteStatus.Show(bShow);
        m_buttonBack.Show(bShow);
        m_hudLevel.Show(bShow);
        m_hudExp.Show(bShow);
        m_spriteWeaponStaus.Show(bShow);
        for (int i = 0; i < 8; i++) {
            // Slots beyond m_numRangs stay hidden even when bShow is true; Transform also skips
            // positioning them.
            m_spriteRangs[i].Show(bShow && i < m_numRangs);
        }
        int numMedals = m_numMedalsScore + m_numMedalsTime;
        for (int i = 0; i < 10; i++) {
            m_spriteMedals[i].Show(bShow && i < numMedals);
        }
        for (int j = 0; j < 4; j++) {
            m_spriteStatusLabel[j].Show(bShow);
            for (int i = 0; i < 5; i++) {
                m_spriteStar[j,i].Show(bShow);
            }
        }

        if (JGlobal.DISPLAY_DEBUGBUTTON) {
            for (int i = 0; i < 2; i++) {
                m_debugRangButtons[i].Show(bShow);
            }
            for (int j = 0; j < 4; j++) {
                for (int i = 0; i < 2; i++) {
                    m_debugStatusButtons[j, i].Show(bShow);
                }
            }
        }
    }

    public override void Update(float deltaTime)
    {
        base.Update(deltaTime);

        // When hidden, no child is updated and no layout is done.
        if (m_state != (int)STATE.HIDDEN) {
            m_spriteFade.Update(deltaTime);
            m_spriteStatus.Update(deltaTime);
            m_buttonBack.Update(deltaTime);
            m_hudLevel.Update(deltaTime);
            m_hudExp.Update(deltaTime);
			m_spriteWeaponStaus.Update(deltaTime);
            for (int i = 0; i < m_spriteRangs.Length; i++) {
                m_spriteRangs[i].Update(deltaTime);
            }
            for (int i = 0; i < m_spriteMedals.Length; i++) {
                float offset = i*0.03f;
                // A sine with a period of 1 in SceneTime units, scaled to ±18 degrees of rotation.
                // Each medal's phase is 0.03 ahead of the previous one, so the swing ripples
                // across the row.
                float val = Mathf.Sin((m_sceneManagerRef.SceneTime+offset)/1.0f*2.0f*Mathf.PI);
                float rot = val*18.0f;
                m_spriteMedals[i].SetRotation(rot);
                m_spriteMedals[i].Update(deltaTime);
            }
            for (int j = 0; j < 4; j++) {
                m_spriteStatusLabel[j].Update(deltaTime);
                for (int i = 0; i < 5; i++) {
                    m_spriteStar[j,i].Update(deltaTime);
                }
            }

            if (JGlobal.DISPLAY_DEBUGBUTTON) {
                for (int i = 0; i < 2; i++) {
                    m_debugRangButtons[i].Update(deltaTime);
                    if (m_debugRangButtons[i].IsClicked()) {
                        if (i == 1) {
                            // The "up" button sets the first unowned slot, searching from 2 to 7.
                            // The "down" button clears the highest owned slot, searching from 7
                            // down to 2. Slots 0 and 1 are never changed here.
                            for (int n = 2; n < 8; n++) {
                                if (XGlobal.m_bHasBoomerang[n] == 0) {
                                    XGlobal.m_bHasBoomerang[n] = 1;
                                    break;
                                }
                            }
                        }
                        else {
                            for (int n = 7; n >= 2; n--) {
                                if (XGlobal.m_bHasBoomerang[n] == 1) {
                                    XGlobal.m_bHasBoomerang[n] = 0;
                                    break;
                                }
                            }
                        }
                        // The count is reread from XGlobal, and Show(true) re-evaluates which rang
                        // sprites are visible for the new count.
                        m_numRangs = XGlobal.GetRangCount();
                        Show(true);
                    }
                }

                for (int n = 0; n < 4; n++) {
                    for (int i = 0; i < 2; i++) {
                        m_debugStatusButtons[n, i].Update(deltaTime);
                        if (m_debugStatusButtons[n, i].IsClicked()) {
                            if (i == 1) {
                                // Clamped to the range 0 to 4. RefreshStars then lights between 1
                                // and 5 stars for the row.
                                XGlobal.m_statusRang[n] = JTools.MinI(XGlobal.m_statusRang[n]+1, 4);
                            }
                            else {
                                XGlobal.m_statusRang[n] = JTools.MaxI(XGlobal.m_statusRang[n]-1, 0);
                            }
                            RefreshStars();
                        }
                    }
                }
            }

            // Runs every visible frame, so position changes from the fade states, made through
            // SetPosX, reach all children.
            Transform();
        }
    }

    /// <summary>
    /// Loads every displayed value before the first layout. The page then starts at x = 640 with
    /// the fade fully transparent, which matches the starting point of the FADE_IN interpolation.
    /// </summary>
    public void Start()
    {
        m_hudExp.SetExp(XGlobal.m_statusExp);
        m_hudExp.SetNextExp(XDatabase.GetExpForLevel(XGlobal.m_statusLevel+1));
        // Passes true once the level is at or above the database maximum.
        m_hudExp.SetNextExpMax(XGlobal.m_statusLevel >= XDatabase.GetMaxLevel());
        m_hudLevel.SetLevel(XGlobal.m_statusLevel);
        m_numRangs = XGlobal.GetRangCount();
        m_numMedalsScore = XGlobal.GetScoreAttackMedalCount();
        m_numMedalsTime = XGlobal.GetTimeAttackMedalCount();
        // Star frames must be set before Show and Transform, so the first visible frame already
        // shows the right ratings.
        RefreshStars();

        m_spriteFade.SetAlpha(0.0f);
        SetPos(640.0f, 0);
        Show(true);
        Transform();
        SetState((int)STATE.FADE_IN);
    }

    /// <summary>
    /// A row value v lights stars 0 through v, because the test is &gt;= and not &gt;. For example,
    /// v = 2 gives frame 1 for stars 0, 1 and 2 and frame 0 for stars 3 and 4, and v = 0 still
    /// lights one star.
    /// </summary>
    void RefreshStars()
    {
        for (int i = 0; i < 4; i++) {
            for (int j = 0; j < 5; j++) {
                if (XGlobal.m_statusRang[i] >= j) {
                    m_spriteStar[i, j].SetUVFrameIndex(1);
                }
                else {
                    m_spriteStar[i, j].SetUVFrameIndex(0);
                }
            }
        }
    }

    /// <summary>
    /// Dispatches on m_state; a value outside the four STATE members runs no handler. StateExit and
    /// StateUpdate follow the same pattern.
    /// </summary>
    protected override void StateEnter()
    {
        if (m_state == (int)STATE.HIDDEN) {
            StateEnter_Hidden();
        }
        else if (m_state == (int)STATE.FADE_IN) {
            StateEnter_FadeIn();
        }
        else if (m_state == (int)STATE.INPUT) {
            StateEnter_Input();
        }
        else if (m_state == (int)STATE.FADE_OUT) {
            StateEnter_FadeOut();
        }
	}

    protected override void StateExit()
    {
        if (m_state == (int)STATE.HIDDEN) {
            StateExit_Hidden();
        }
        else if (m_state == (int)STATE.FADE_IN) {
            StateExit_FadeIn();
        }
        else if (m_state == (int)STATE.INPUT) {
            StateExit_Input();
        }
        else if (m_state == (int)STATE.FADE_OUT) {
            StateExit_FadeOut();
        }
	}

    protected override void StateUpdate(float deltaTime)
    {
        if (m_state == (int)STATE.HIDDEN) {
            StateUpdate_Hidden(deltaTime);
        }
        else if (m_state == (int)STATE.FADE_IN) {
            StateUpdate_FadeIn(deltaTime);
        }
        else if (m_state == (int)STATE.INPUT) {
            StateUpdate_Input(deltaTime);
        }
        else if (m_state == (int)STATE.FADE_OUT) {
            StateUpdate_FadeOut(deltaTime);
        }
	}

	private void StateEnter_Hidden()
	{
        // Hides all children and runs one more layout pass, because Update skips layout while
        // HIDDEN.
        Show(false);
        Transform();
	}

	private void StateExit_Hidden()
	{
	}

	private void StateUpdate_Hidden(float deltaTime)
	{
	}

    private void StateEnter_FadeIn()
    {
    }

    private void StateExit_FadeIn()
    {
    }

    private void StateUpdate_FadeIn(float deltaTime)
    {
        // Progress runs from 0 and reaches 1 when m_stateTime hits 0.25. For example, at
        // m_stateTime = 0.125 the progress is 0.5 and the fade alpha is 0.25.
        float PERCENT_DURATION = m_stateTime/0.25f;
        float ALPHA = JTools.InterpolateLinear(0.0f, 0.5f, PERCENT_DURATION);
        m_spriteFade.SetAlpha(ALPHA);
        // Slides the page from x = 640 to x = 0 using the inverse power-2 curve.
        float PAGE_POS_X = JTools.InterpolatePowerInv(640.0f, 0.0f, 2, PERCENT_DURATION);
        SetPosX(PAGE_POS_X);
        // The switch to INPUT happens on the first frame at which progress is at least 1, so the
        // final position depends on what the interpolation returns for that value.
        if (PERCENT_DURATION >= 1.0f) {
            SetState((int)STATE.INPUT);
        }
    }

    private void StateEnter_Input()
    {
    }

    private void StateExit_Input()
    {
    }

    private void StateUpdate_Input(float deltaTime)
    {
        // Input is read only in this state, so clicks during either fade are ignored.
        if (m_buttonBack.IsClicked() || Input.GetKeyDown(KeyCode.Escape)) {
            SetState((int)STATE.FADE_OUT);
        }
    }

    private void StateEnter_FadeOut()
    {
    }

    private void StateExit_FadeOut()
    {
        // Writes the XGlobal values that the debug buttons may have changed while the page was
        // open.
        if (JGlobal.DISPLAY_DEBUGBUTTON) {
            XGlobal.SaveProgress();
        }
    }

    private void StateUpdate_FadeOut(float deltaTime)
    {
        // Mirrors the fade-in over the same 0.25 span: the alpha falls from 0.5 to 0 and the page
        // moves from x = 0 to x = -640 using the power-2 curve, so it leaves on the opposite side
        // from where it entered.
        float PERCENT_DURATION = m_stateTime/0.25f;
        float ALPHA = JTools.InterpolateLinear(0.5f, 0.0f, PERCENT_DURATION);
        m_spriteFade.SetAlpha(ALPHA);
        float PAGE_POS_X = JTools.InterpolatePower(0.0f, -640.0f, 2, PERCENT_DURATION);
        SetPosX(PAGE_POS_X);
        if (PERCENT_DURATION >= 1.0f) {
            // Entering HIDDEN hides every child, and Update then stops processing until the next
            // Start.
            SetState((int)STATE.HIDDEN);
        }
    }
}
