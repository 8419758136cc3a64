/*
 * Shows the end-of-episode result screens as an overlay. The overlay slides in from the right over
 * a darkening, scrolling backdrop, then slides out to the left when the next button or Escape is
 * pressed. Start writes the clear into XGlobal (rang, unlocks, clear experience, high score or
 * best time, leaderboard submission) and sets a boolean for each follow-up screen earned. Each
 * screen is a SCREENMODE laid out by SetScreenMode, and the STATE machine cycles FADE_IN, INPUT
 * and FADE_OUT per screen until no follow-up is pending, then returns to HIDDEN. Create must run
 * before Start, and Update re-runs Transform every frame while visible.
 */
using UnityEngine;

public class XGameEventEpisodeClear : JScreenObj
{
    /// <summary>
    /// Seconds for each slide-in and slide-out. StateUpdate_FadeIn and StateUpdate_FadeOut divide
    /// the state time by it, so both finish once 0.25 s have passed.
    /// </summary>
    public const float FADE_DURATION = 0.25f;
    /// <summary>
    /// Peak backdrop opacity, reached at the end of fade-in and used as the starting point of
    /// fade-out.
    /// </summary>
    public const float BACKFADE_ALPHA = 0.75f;
    public const float FLARE_ANIM_DURATION = 1.0f;
    /// <summary>
    /// Degrees per second for the flare layers; the hero coronas turn at 0.7 of this, which is 28
    /// degrees per second.
    /// </summary>
    public const float FLARE_ROT_SPEED = 40.0f;
    /// <summary>
    /// Degrees per second the rang sprite spins; Update applies it with a negative sign.
    /// </summary>
    public const float RANG_ROT_SPEED = 80.0f;
    public const float HERO_CORONA_ALPHA = 0.3f;
    /// <summary>
    /// Seconds into INPUT before the completion voice clip plays. The all-medals screen waits
    /// PLAYVOICE_DELAY_CONGRATS instead.
    /// </summary>
    public const float PLAYVOICE_DELAY = 2.5f;
    public const float PLAYVOICE_DELAY_CONGRATS = 3.2f;

    private JSprite m_spriteHeroBody;
    private JSprite m_spriteHeroTail;
    private JSprite m_spriteBackground;
    private JSprite m_spriteNewRangMsg;
    private JSprite m_spriteRang;
    private JSprite m_spriteEpisodeUnlockedMsg;
    private JSprite m_spriteScoreAttackUnlockedMsg;
    private JSprite m_spriteTimeAttackUnlockedMsg;
    private JSprite m_spriteAllMedalsMsg;
    private JSprite m_spriteLock;
    private JSprite m_spriteRangCorona;
    private JSprite m_spriteMedal;
    /// <summary>
    /// Ten medals for the all-medals screen. Indices 0–4 use the same texture cell as the score
    /// attack medal, and 5–9 use the time attack one.
    /// </summary>
    private JSprite[] m_spriteMedals = new JSprite[10];
    private XBubbleSprite m_spriteScoreAttack;
    private XBubbleSprite m_spriteTimeAttack;
    private XBubbleSprite m_spriteComplete;
    private XBubbleSprite m_spriteEpisode;
    private XBubbleSprite m_spriteCongrats;
    private XBubbleNumber m_numDispEpisode;
    /// <summary>
    /// Paired layers indexed 0 and 1; Update spins index 0 one way and index 1 the other.
    /// </summary>
    private JSprite[] m_spriteHeroCorona = new JSprite[2];
    private JAnimSprite[] m_spriteFlaresHero = new JAnimSprite[2];
    private JAnimSprite[] m_spriteFlaresRang = new JAnimSprite[2];
    private XGameHUDScore m_hudScore;
    private XGameHUDTime m_hudTime;
    private XPopInNewRecord m_spriteNewRecord;
    private XPopInTrophy m_spriteTrophy;
    private XRoundButton m_buttonNext;

    /// <summary>
    /// Pending follow-up screens. Start sets them, and StateUpdate_FadeOut clears each one just
    /// before showing its screen, so each earned screen appears once. The order is rang, episode
    /// unlocked, score attack unlocked, time attack unlocked, then all medals.
    /// </summary>
    private bool m_bRangAcquired;
    private bool m_bEpisodeUnlocked;
    private bool m_bScoreAttackUnlocked;
    private bool m_bTimeAttackUnlocked;
    private bool m_bAllMedalsCollected;
    /// <summary>
    /// Set when the score or time beats the stored record; it makes INPUT start the new-record and
    /// trophy pop-ins.
    /// </summary>
    private bool m_bNewRecord;
    /// <summary>
    /// Lets the voice clip in StateUpdate_Input fire once per INPUT visit. StateEnter_Input sets
    /// it, and the first qualifying frame clears it.
    /// </summary>
    private bool m_bPlayVoice;
    /// <summary>
    /// Screen currently laid out; the state handlers read it to pick sounds and voice clips.
    /// </summary>
    private XGameEventEpisodeClear.SCREENMODE m_screenMode;

    /// <summary>
    /// Screens this overlay can show. NONE is never passed to SetScreenMode in this class.
    /// </summary>
    public enum SCREENMODE
    {
        NONE,
        EPISODE_COMPLETE,
        SCOREATTACK_COMPLETE,
        TIMEATTACK_COMPLETE,
        ALLMEDALS_COLLECTED,
        RANG_ACQUIRED,
        EPISODE_UNLOCKED,
        SCOREATTACK_UNLOCKED,
        TIMEATTACK_UNLOCKED,
    }

    /// <summary>
    /// Cast to int for SetState and compared with the base class's m_state.
    /// </summary>
    public enum STATE
    {
        HIDDEN = 0,
        FADE_IN,
        INPUT,
        FADE_OUT,
    }

    public XGameEventEpisodeClear(JSceneManager sceneManager) : base(sceneManager) {}

    public override void Create()
    {
        base.Create();
        // Hero body and tail draw on layers 601 and 600, so the tail sits behind the body.
        m_spriteHeroBody = new JSprite(m_sceneManagerRef);
        m_spriteHeroBody.Create("SpriteManager_HUDGame");
        m_spriteHeroBody.SetDrawLayer(601);
        m_spriteHeroBody.SetSize(512.0f, 448.0f);
        m_spriteHeroBody.SetUVSize(512, 448);
        m_spriteHeroBody.SetUVPos(1536, 1600);

        m_spriteHeroTail = new JSprite(m_sceneManagerRef);
        m_spriteHeroTail.Create("SpriteManager_HUDGame");
        m_spriteHeroTail.SetDrawLayer(600);
        m_spriteHeroTail.SetSize(112.0f, 192.0f);
        m_spriteHeroTail.SetUVSize(112, 192);
        m_spriteHeroTail.SetPosOffset(0.0f, -85.0f);
        m_spriteHeroTail.SetUVFlipV(true);
        // Five tail cells 112 px apart on one texture row. Update picks among them with
        // SetUVFrameIndex as the tail swings.
        m_spriteHeroTail.SetUVFrame(0, 0, 800);
        m_spriteHeroTail.SetUVFrame(1, 112, 800);
        m_spriteHeroTail.SetUVFrame(2, 224, 800);
        m_spriteHeroTail.SetUVFrame(3, 336, 800);
        m_spriteHeroTail.SetUVFrame(4, 448, 800);

        m_spriteBackground = new JSprite(m_sceneManagerRef);
        m_spriteBackground.Create("SpriteManager_HUDFade");
        // The backdrop covers the full viewport, while its texture region is half the viewport on
        // each axis. Update scrolls its UV offset so the pattern drifts.
        m_spriteBackground.SetSize(m_sceneManagerRef.ViewportSize);
        m_spriteBackground.SetUVSize((int)(m_sceneManagerRef.ViewportSize.x * 0.5f), (int)(m_sceneManagerRef.ViewportSize.y * 0.5f));

        m_spriteScoreAttack = new XBubbleSprite(m_sceneManagerRef);
        m_spriteScoreAttack.Create("SpriteManager_HUDGame");
        m_spriteScoreAttack.SetDrawLayer(602);
        m_spriteScoreAttack.SetSize(481.0f, 80.0f);
        m_spriteScoreAttack.SetUVSize(481, 80);
        m_spriteScoreAttack.SetUVPos(1536, 1520);

        m_spriteTimeAttack = new XBubbleSprite(m_sceneManagerRef);
        m_spriteTimeAttack.Create("SpriteManager_HUDGame");
        m_spriteTimeAttack.SetDrawLayer(602);
        m_spriteTimeAttack.SetSize(427.0f, 80.0f);
        m_spriteTimeAttack.SetUVSize(427, 80);
        m_spriteTimeAttack.SetUVPos(1536, 1440);

        m_spriteComplete = new XBubbleSprite(m_sceneManagerRef);
        m_spriteComplete.Create("SpriteManager_HUDGame");
        m_spriteComplete.SetDrawLayer(602);
        m_spriteComplete.SetSize(361.0f, 80.0f);
        m_spriteComplete.SetUVSize(361, 80);
        m_spriteComplete.SetUVPos(448, 1568);

        // Builds the two corona and flare pairs. Both flare sets share the same sixteen frame
        // cells and differ only in color, scale and the second argument to
        // AddAnimSequence_FullFrames.
        for (int iBy = 0; iBy < 2; ++iBy)
        {
            m_spriteHeroCorona[iBy] = new JSprite(m_sceneManagerRef);
            m_spriteHeroCorona[iBy].Create("SpriteManager_HUDParticleBack");
            m_spriteHeroCorona[iBy].SetSize(128.0f, 128.0f);
            m_spriteHeroCorona[iBy].SetUVSize(128, 128);
            m_spriteHeroCorona[iBy].SetUVPos(128, 352);
            m_spriteHeroCorona[iBy].SetScale(3.6f);
            m_spriteHeroCorona[iBy].SetAlpha(HERO_CORONA_ALPHA);

            m_spriteFlaresHero[iBy] = new JAnimSprite(m_sceneManagerRef);
            m_spriteFlaresHero[iBy].Create("SpriteManager_HUDParticleBack");
            m_spriteFlaresHero[iBy].SetSize(80.0f, 80.0f);
            m_spriteFlaresHero[iBy].SetUVSize(80, 80);
            m_spriteFlaresHero[iBy].SetScale(14.0f);

            m_spriteFlaresRang[iBy] = new JAnimSprite(m_sceneManagerRef);
            m_spriteFlaresRang[iBy].Create("SpriteManager_HUDParticleBack");
            m_spriteFlaresRang[iBy].SetSize(80.0f, 80.0f);
            m_spriteFlaresRang[iBy].SetUVSize(80, 80);
            m_spriteFlaresRang[iBy].SetScale(10.0f);

            for (int iFrame = 0; iFrame < 16; ++iFrame)
            {
                // Frames start at cell 8 of a 12-cell row of 80 px cells. iFrame 0 gives x 640, y
                // 784; iFrame 4 wraps to x 0, y 704; iFrame 15 gives x 880, y 704.
                int uvPosX = ((iFrame + 8) % 12) * 80;
                int uvPosY = 784 - ((iFrame + 8) / 12) * 80;
                m_spriteFlaresHero[iBy].SetUVFrame(iFrame, uvPosX, uvPosY);
                m_spriteFlaresRang[iBy].SetUVFrame(iFrame, uvPosX, uvPosY);
            }

            // Index 0 gets the brighter tint and index 1 a slightly darker one, for both the hero
            // and the rang flares.
            if (iBy == 0)
            {
                m_spriteFlaresHero[iBy].SetColor(1.0f, 1.0f, 0.6f);
                m_spriteFlaresHero[iBy].AddAnimSequence_FullFrames(FLARE_ANIM_DURATION, 0);

                m_spriteFlaresRang[iBy].SetColor(0.3f, 0.6f, 1.0f);
                m_spriteFlaresRang[iBy].AddAnimSequence_FullFrames(FLARE_ANIM_DURATION, 0);
            }
            else
            {
                m_spriteFlaresHero[iBy].SetColor(0.97f, 0.90f, 0.4f);
                m_spriteFlaresHero[iBy].AddAnimSequence_FullFrames(FLARE_ANIM_DURATION, 8);

                m_spriteFlaresRang[iBy].SetColor(0.25f, 0.49f, 0.94f);
                m_spriteFlaresRang[iBy].AddAnimSequence_FullFrames(FLARE_ANIM_DURATION, 0);
            }

            m_spriteFlaresHero[iBy].PlayAnim(0, true, true, 0.0f);
            m_spriteFlaresRang[iBy].PlayAnim(0, true, true, 0.0f);
        }

        m_spriteEpisode = new XBubbleSprite(m_sceneManagerRef);
        m_spriteEpisode.Create("SpriteManager_HUDGame");
        m_spriteEpisode.SetDrawLayer(603);
        m_spriteEpisode.SetSize(276.0f, 80.0f);
        m_spriteEpisode.SetUVSize(276, 80);
        m_spriteEpisode.SetUVPos(288, 1728);
        // In the full version the episode title moves 26 px left, leaving room for the number
        // placed 144 px right of center. Outside the full version, Show and SetScreenMode keep the
        // number hidden.
        if (XGlobal.FULL_VERSION)
        {
            m_spriteEpisode.SetPosOffsetX(-26.0f);
        }

        m_spriteCongrats = new XBubbleSprite(m_sceneManagerRef);
        m_spriteCongrats.Create("SpriteManager_HUDGame");
        m_spriteCongrats.SetDrawLayer(603);
        m_spriteCongrats.SetSize(594.0f, 80.0f);
        m_spriteCongrats.SetUVSize(594, 80);
        m_spriteCongrats.SetUVPos(976, 1232);

        m_numDispEpisode = new XBubbleNumber(m_sceneManagerRef);
        m_numDispEpisode.Create("SpriteManager_HUDGame", "0123456789", new JIntVector2(0, 0), new JIntVector2(64, 800), new JIntVector2(1, 10));
        m_numDispEpisode.SetDrawLayerOffset(604);
        m_numDispEpisode.SetNumDigits(2);
        m_numDispEpisode.SetShowZero(false);
        // Each digit is 48 px wide, and the −12 gap pulls neighbouring digits 12 px closer.
        m_numDispEpisode.SetCharWidth(48.0f);
        m_numDispEpisode.SetGapWidth(-12.0f);
        m_numDispEpisode.SetPosOffsetX(144.0f);

        m_spriteNewRangMsg = new JSprite(m_sceneManagerRef);
        m_spriteNewRangMsg.Create("SpriteManager_HUDGame");
        m_spriteNewRangMsg.SetDrawLayer(602);
        m_spriteNewRangMsg.SetSize(512.0f, 48.0f);
        m_spriteNewRangMsg.SetUVSize(512, 48);
        // Localized text rows are 48 px tall and step down the texture by language index, so
        // language 1 reads from y 672 instead of 720. The three unlock messages below use the same
        // stepping from their own base rows.
        m_spriteNewRangMsg.SetUVPos(832, 720 - ((int)XGlobal.m_language * 48));

        m_spriteRang = new JSprite(m_sceneManagerRef);
        m_spriteRang.Create("SpriteManager_HUDGame");
        m_spriteRang.SetDrawLayer(605);
        m_spriteRang.SetSize(128.0f, 240.0f);
        m_spriteRang.SetUVSize(128, 240);
        m_spriteRang.SetUVPos(864, 1424);

        m_spriteEpisodeUnlockedMsg = new JSprite(m_sceneManagerRef);
        m_spriteEpisodeUnlockedMsg.Create("SpriteManager_HUDGame");
        m_spriteEpisodeUnlockedMsg.SetDrawLayer(602);
        m_spriteEpisodeUnlockedMsg.SetSize(608.0f, 48.0f);
        m_spriteEpisodeUnlockedMsg.SetUVSize(608, 48);
        m_spriteEpisodeUnlockedMsg.SetUVPos(832, 144 - ((int)XGlobal.m_language * 48));

        m_spriteScoreAttackUnlockedMsg = new JSprite(m_sceneManagerRef);
        m_spriteScoreAttackUnlockedMsg.Create("SpriteManager_HUDGame");
        m_spriteScoreAttackUnlockedMsg.SetDrawLayer(602);
        m_spriteScoreAttackUnlockedMsg.SetSize(608.0f, 48.0f);
        m_spriteScoreAttackUnlockedMsg.SetUVSize(608, 48);
        m_spriteScoreAttackUnlockedMsg.SetUVPos(832, 528 - ((int)XGlobal.m_language * 48));

        m_spriteTimeAttackUnlockedMsg = new JSprite(m_sceneManagerRef);
        m_spriteTimeAttackUnlockedMsg.Create("SpriteManager_HUDGame");
        m_spriteTimeAttackUnlockedMsg.SetDrawLayer(602);
        m_spriteTimeAttackUnlockedMsg.SetSize(608.0f, 48.0f);
        m_spriteTimeAttackUnlockedMsg.SetUVSize(608, 48);
        m_spriteTimeAttackUnlockedMsg.SetUVPos(832, 336 - ((int)XGlobal.m_language * 48));

        m_spriteAllMedalsMsg = new JSprite(m_sceneManagerRef);
        m_spriteAllMedalsMsg.Create("SpriteManager_HUDGame");
        m_spriteAllMedalsMsg.SetDrawLayer(602);
        m_spriteAllMedalsMsg.SetSize(464.0f, 40.0f);
        m_spriteAllMedalsMsg.SetUVSize(464, 40);
        m_spriteAllMedalsMsg.SetUVPos(976, 1192);

        m_spriteLock = new JSprite(m_sceneManagerRef);
        m_spriteLock.Create("SpriteManager_HUDGame");
        m_spriteLock.SetDrawLayer(605);
        m_spriteLock.SetSize(144.0f, 176.0f);
        m_spriteLock.SetUVSize(144, 176);
        m_spriteLock.SetUVPos(624, 576);

        m_spriteRangCorona = new JSprite(m_sceneManagerRef);
        m_spriteRangCorona.Create("SpriteManager_HUDParticleBack");
        m_spriteRangCorona.SetSize(128.0f, 240.0f);
        m_spriteRangCorona.SetUVSize(128, 240);
        m_spriteRangCorona.SetUVPos(576, 0);
        m_spriteRangCorona.SetColor(0.23f, 0.37f, 0.90f);

        // Single medal beside the hero on the attack complete screens, tilted 15 degrees. Frame 0
        // is the score attack cell and frame 1 the time attack cell, and SetScreenMode picks
        // between them.
        m_spriteMedal = new JSprite(m_sceneManagerRef);
        m_spriteMedal.Create("SpriteManager_HUDGame");
        m_spriteMedal.SetDrawLayer(604);
        m_spriteMedal.SetSize(80.0f, 128.0f);
        m_spriteMedal.SetUVSize(80, 128);
        m_spriteMedal.SetUVFrame(0, 592, 992);
        m_spriteMedal.SetUVFrame(1, 672, 992);
        m_spriteMedal.SetRotation(-15.0f);

        // Each medal gets its own draw layer counting up from 604, so later medals draw over
        // earlier ones where they overlap.
        for (int iBy = 0; iBy < 10; ++iBy)
        {
            m_spriteMedals[iBy] = new JSprite(m_sceneManagerRef);
            m_spriteMedals[iBy].Create("SpriteManager_HUDGame");
            m_spriteMedals[iBy].SetDrawLayer(604 + iBy);
            m_spriteMedals[iBy].SetSize(80.0f, 128.0f);
            m_spriteMedals[iBy].SetUVSize(80, 128);

            if (iBy < 5)
            {
                m_spriteMedals[iBy].SetUVPos(592, 992);
            }
            else
            {
                m_spriteMedals[iBy].SetUVPos(672, 992);
            }

            // Transform adds 52 to each medal's Y shift, which matches this offset.
            m_spriteMedals[iBy].SetPosOffsetY(-52.0f);
        }

        m_hudScore = new XGameHUDScore(m_sceneManagerRef, true);
        m_hudScore.Create();

        m_hudTime = new XGameHUDTime(m_sceneManagerRef, true);
        m_hudTime.Create();

        m_spriteNewRecord = new XPopInNewRecord(m_sceneManagerRef);
        m_spriteNewRecord.Create();

        m_spriteTrophy = new XPopInTrophy(m_sceneManagerRef);
        m_spriteTrophy.Create();

        m_buttonNext = new XRoundButton(m_sceneManagerRef, XRoundButton.TYPE.ROUND);
        m_buttonNext.Create("SpriteManager_HUDGame");
        m_buttonNext.SetDrawLayer(603);
        m_buttonNext.SetUVPos(0, 992);

        // Enters HIDDEN, whose enter handler hides and lays out every part, so nothing shows until
        // Start.
        SetState((int)STATE.HIDDEN, true);
    }

    /// <summary>
    /// Releases every part created in Create and nulls its field, then calls the base. Update, Show
    /// or Transform after this would reach these null fields.
    /// </summary>
    public override void Destroy()
    {
        m_spriteHeroBody.Destroy();
        m_spriteHeroBody = null;

        m_spriteHeroTail.Destroy();
        m_spriteHeroTail = null;

        m_spriteBackground.Destroy();
        m_spriteBackground = null;

        m_spriteScoreAttack.Destroy();
        m_spriteScoreAttack = null;

        m_spriteTimeAttack.Destroy();
        m_spriteTimeAttack = null;

        m_spriteComplete.Destroy();
        m_spriteComplete = null;

        m_spriteEpisode.Destroy();
        m_spriteEpisode = null;

        m_spriteCongrats.Destroy();
        m_spriteCongrats = null;

        m_numDispEpisode.Destroy();
        m_numDispEpisode = null;

        m_spriteNewRangMsg.Destroy();
        m_spriteNewRangMsg = null;

        m_spriteRang.Destroy();
        m_spriteRang = null;

        m_spriteEpisodeUnlockedMsg.Destroy();
        m_spriteEpisodeUnlockedMsg = null;

        m_spriteScoreAttackUnlockedMsg.Destroy();
        m_spriteScoreAttackUnlockedMsg = null;

        m_spriteTimeAttackUnlockedMsg.Destroy();
        m_spriteTimeAttackUnlockedMsg = null;

        m_spriteAllMedalsMsg.Destroy();
        m_spriteAllMedalsMsg = null;

        m_spriteLock.Destroy();
        m_spriteLock = null;

        m_spriteRangCorona.Destroy();
        m_spriteRangCorona = null;

        m_spriteMedal.Destroy();
        m_spriteMedal = null;

        for (int iBy = 0; iBy < 10; ++iBy)
        {
            m_spriteMedals[iBy].Destroy();
            m_spriteMedals[iBy] = null;
        }

        m_hudScore.Destroy();
        m_hudScore = null;

        m_hudTime.Destroy();
        m_hudTime = null;

        m_spriteNewRecord.Destroy();
        m_spriteNewRecord = null;

        m_spriteTrophy.Destroy();
        m_spriteTrophy = null;

        m_buttonNext.Destroy();
        m_buttonNext = null;

        for (int i = 0; i < 2; ++i)
        {
            m_spriteHeroCorona[i].Destroy();
            m_spriteHeroCorona[i] = null;

            m_spriteFlaresHero[i].Destroy();
            m_spriteFlaresHero[i] = null;

            m_spriteFlaresRang[i].Destroy();
            m_spriteFlaresRang[i] = null;
        }

        base.Destroy();
    }

    /// <summary>
    /// Lays out every part relative to this object's PosFinal, so moving the object with SetPosX
    /// during the fades carries the whole screen. A part anchored to another sprite's PosFinal must
    /// be transformed after that sprite.
    /// </summary>
    public override void Transform()
    {
        base.Transform();

        m_spriteBackground.Transform();

        // The title bubbles and the episode number share the top row, 335 px above center.
        m_spriteEpisode.SetPos(PosFinal);
        m_spriteEpisode.ShiftPos(0.0f, 335.0f);
        m_spriteEpisode.Transform();

        m_numDispEpisode.SetPos(PosFinal);
        m_numDispEpisode.ShiftPos(0.0f, 335.0f);
        m_numDispEpisode.Transform();

        m_spriteScoreAttack.SetPos(PosFinal);
        m_spriteScoreAttack.ShiftPos(0.0f, 335.0f);
        m_spriteScoreAttack.Transform();

        m_spriteTimeAttack.SetPos(PosFinal);
        m_spriteTimeAttack.ShiftPos(0.0f, 335.0f);
        m_spriteTimeAttack.Transform();

        m_spriteComplete.SetPos(PosFinal);
        m_spriteComplete.ShiftPos(0.0f, -180.0f);
        m_spriteComplete.Transform();

        m_spriteHeroBody.SetPos(PosFinal);
        m_spriteHeroBody.ShiftPos(0.0f, 130.0f);
        m_spriteHeroBody.Transform();

        // The tail, the hero medal and the hero flares take the body's transformed position, so
        // they follow it.
        m_spriteHeroTail.SetPos(m_spriteHeroBody.PosFinal);
        m_spriteHeroTail.ShiftPos(5.0f, -140.0f);
        m_spriteHeroTail.Transform();

        m_spriteMedal.SetPos(m_spriteHeroBody.PosFinal);
        m_spriteMedal.ShiftPos(140.0f, 65.0f);
        m_spriteMedal.Transform();

        for (int i = 0; i < 2; ++i)
        {
            m_spriteFlaresHero[i].SetPos(m_spriteHeroBody.PosFinal);
            m_spriteFlaresHero[i].ShiftPos(0.0f, -30.0f);
            m_spriteFlaresHero[i].Transform();

            // Each corona centers on its flare's final position.
            m_spriteHeroCorona[i].SetPos(m_spriteFlaresHero[i].PosFinal);
            m_spriteHeroCorona[i].Transform();
        }

        // The rang message and the unlock messages share a row 210 px above center, and the rang
        // and lock sit 30 px above center; each mode shows only one of each.
        m_spriteNewRangMsg.SetPos(PosFinal);
        m_spriteNewRangMsg.ShiftPos(0.0f, 210.0f);
        m_spriteNewRangMsg.Transform();

        m_spriteRang.SetPos(PosFinal);
        m_spriteRang.ShiftPos(0.0f, 30.0f);
        m_spriteRang.Transform();

        m_spriteEpisodeUnlockedMsg.SetPos(PosFinal);
        m_spriteEpisodeUnlockedMsg.ShiftPos(0.0f, 210.0f);
        m_spriteEpisodeUnlockedMsg.Transform();

        m_spriteScoreAttackUnlockedMsg.SetPos(PosFinal);
        m_spriteScoreAttackUnlockedMsg.ShiftPos(0.0f, 210.0f);
        m_spriteScoreAttackUnlockedMsg.Transform();

        m_spriteTimeAttackUnlockedMsg.SetPos(PosFinal);
        m_spriteTimeAttackUnlockedMsg.ShiftPos(0.0f, 210.0f);
        m_spriteTimeAttackUnlockedMsg.Transform();

        m_spriteLock.SetPos(PosFinal);
        m_spriteLock.ShiftPos(0.0f, 30.0f);
        m_spriteLock.Transform();

        // The corona copies the rang's final rotation so it spins in step with the rang.
        m_spriteRangCorona.SetPos(m_spriteRang.PosFinal);
        m_spriteRangCorona.SetRotation(m_spriteRang.RotFinal);
        m_spriteRangCorona.Transform();

        for (int i = 0; i < 2; ++i)
        {
            m_spriteFlaresRang[i].SetPos(m_spriteRang.PosFinal);
            m_spriteFlaresRang[i].Transform();
        }

        // The congrats bubble sits 240 px above the rang, and the all-medals text 200 px below it.
        m_spriteCongrats.SetPos(m_spriteRang.PosFinal);
        m_spriteCongrats.ShiftPos(0.0f, 240.0f);
        m_spriteCongrats.Transform();

        m_spriteAllMedalsMsg.SetPos(m_spriteRang.PosFinal);
        m_spriteAllMedalsMsg.ShiftPos(0.0f, -200.0f);
        m_spriteAllMedalsMsg.Transform();

        // Lays the ten medals in two rows of five around the rang. mod5 gives x −160, −80, 0, 80
        // or 160; div5 gives y 122 for the first row and −18 for the second. Example: medal 7 has
        // mod5 2 and div5 1, giving x 0 and y 70 − 140 + 52 = −18.
        for (int iBy = 0; iBy < 10; ++iBy)
        {
            float shiftOffsetX = 0.0f;
            float shiftOffsetY = 0.0f;

            int mod5 = iBy % 5;
            int div5 = iBy / 5;

            shiftOffsetX = -80.0f * 2.0f + mod5 * 80;
            shiftOffsetY = 70.0f - div5 * 140 + 52.0f;

            m_spriteMedals[iBy].SetPos(m_spriteRang.PosFinal);
            m_spriteMedals[iBy].ShiftPos(shiftOffsetX, shiftOffsetY);
            m_spriteMedals[iBy].Transform();
        }

        m_hudScore.SetPos(PosFinal);
        // Shifting by half the display width moves each HUD right by half its own width.
        m_hudScore.ShiftPos(m_hudScore.GetDisplayWidth() * 0.5f, -80.0f);
        m_hudScore.Transform();

        m_hudTime.SetPos(PosFinal);
        m_hudTime.ShiftPos(m_hudTime.GetDisplayWidth() * 0.5f, -80.0f);
        m_hudTime.Transform();

        m_spriteNewRecord.SetPos(PosFinal);
        m_spriteNewRecord.ShiftPos(0.0f, -22.0f);
        m_spriteNewRecord.Transform();

        // The trophy sits left of whichever HUD is in use: in score attack, x is the score HUD's
        // final x minus its display width, and likewise for the time HUD in time attack. Otherwise
        // it uses the screen center. In every case it is then moved 64 left and 84 down.
        float trophyPosX = PosFinal.x;
        if (XGlobal.IsScoreAttackMode())
        {
            trophyPosX = m_hudScore.PosFinal.x - m_hudScore.GetDisplayWidth();
        }
        else if (XGlobal.IsTimeAttackMode())
        {
            trophyPosX = m_hudTime.PosFinal.x - m_hudTime.GetDisplayWidth();
        }

        m_spriteTrophy.SetPos(trophyPosX, PosFinal.y);
        m_spriteTrophy.ShiftPos(-64.0f, -84.0f);
        m_spriteTrophy.Transform();

        // The next button sits 315 px below center.
        m_buttonNext.SetPos(PosFinal);
        m_buttonNext.ShiftPos(0.0f, -315.0f);
        m_buttonNext.Transform();
    }

    /// <summary>
    /// Shows or hides every part together. SetScreenMode calls it with false before showing one
    /// mode's subset. The episode number shows only in the full version.
    /// </summary>
    public override void Show(bool bShow)
    {
        base.Show(bShow);
        m_spriteHeroBody.Show(bShow);
        m_spriteHeroTail.Show(bShow);
        m_spriteBackground.Show(bShow);
        m_spriteScoreAttack.Show(bShow);
        m_spriteTimeAttack.Show(bShow);
        m_spriteComplete.Show(bShow);
        m_spriteEpisode.Show(bShow);
        m_spriteCongrats.Show(bShow);
        m_numDispEpisode.Show(bShow && XGlobal.FULL_VERSION);
        m_spriteNewRangMsg.Show(bShow);
        m_spriteRang.Show(bShow);
        m_spriteEpisodeUnlockedMsg.Show(bShow);
        m_spriteScoreAttackUnlockedMsg.Show(bShow);
        m_spriteTimeAttackUnlockedMsg.Show(bShow);
        m_spriteAllMedalsMsg.Show(bShow);
        m_spriteLock.Show(bShow);
        m_spriteRangCorona.Show(bShow);
        m_spriteMedal.Show(bShow);

        m_hudScore.Show(bShow);
        m_hudTime.Show(bShow);
        m_spriteNewRecord.Show(bShow);
        m_spriteTrophy.Show(bShow);
        m_buttonNext.Show(bShow);

        for (int iBy = 0; iBy < 10; ++iBy)
        {
            m_spriteMedals[iBy].Show(bShow);
        }

        for (int i = 0; i < 2; ++i)
        {
            m_spriteHeroCorona[i].Show(bShow);
            m_spriteFlaresHero[i].Show(bShow);
            m_spriteFlaresRang[i].Show(bShow);
        }
    }

    /// <summary>
    /// Animates only while not HIDDEN, then re-runs Transform so the new rotations and positions
    /// take effect in the same frame.
    /// </summary>
    public override void Update(float deltaTime)
    {
        base.Update(deltaTime);

        if (m_state != (int)STATE.HIDDEN)
        {
            m_spriteHeroBody.Update(deltaTime);
            m_spriteScoreAttack.Update(deltaTime);
            m_spriteTimeAttack.Update(deltaTime);
            m_spriteComplete.Update(deltaTime);
            m_spriteEpisode.Update(deltaTime);
            m_spriteCongrats.Update(deltaTime);
            m_numDispEpisode.Update(deltaTime);
            m_spriteNewRangMsg.Update(deltaTime);
            m_spriteEpisodeUnlockedMsg.Update(deltaTime);
            m_spriteScoreAttackUnlockedMsg.Update(deltaTime);
            m_spriteTimeAttackUnlockedMsg.Update(deltaTime);
            m_spriteAllMedalsMsg.Update(deltaTime);
            m_spriteLock.Update(deltaTime);
            m_hudScore.Update(deltaTime);
            m_hudTime.Update(deltaTime);
            m_spriteNewRecord.Update(deltaTime);
            m_spriteTrophy.Update(deltaTime);
            m_spriteMedal.Update(deltaTime);
            m_buttonNext.Update(deltaTime);

            // Medals swing ±18 degrees on a sine of scene time that repeats each second. Each
            // medal lags 0.03 s behind the one before, so a ripple runs along the rows.
            for (int iBy = 0; iBy < 10; ++iBy)
            {
                float timeOffset = iBy * 0.03f;
                float sinRaw = Mathf.Sin((m_sceneManagerRef.SceneTime + timeOffset) / 1.0f * JMath.Deg360);
                float sinValue = sinRaw * 18.0f;

                m_spriteMedals[iBy].SetRotation(sinValue);
                m_spriteMedals[iBy].Update(deltaTime);
            }

            // Tail swing phase: scene time divided by 0.75, normalized into 0–1 and scaled to a
            // full turn, so one swing cycle spans 0.75 s of scene time.
            float pi2Time = 
                JTools.NormalizeF((m_sceneManagerRef.SceneTime / 0.75f), 0.0f, 1.0f) * JMath.Deg360;
            float sinTime = Mathf.Sin(pi2Time);
            int uvFrameIndex = 0;

            // From 90 to 270 degrees the sine falls from 1 to −1, and frames 0–3 are picked by how
            // high it is; at 90 degrees sin is 1, above 0.9, so frame 3. The other half picks
            // frames 4 down to 1; at 270 degrees sin is −1, below −0.9, so frame 1.
            if (pi2Time >= JMath.Deg90 && pi2Time < JMath.Deg270)
            {
                uvFrameIndex = 0;

                if (sinTime > 0.9f)
                {
                    uvFrameIndex = 3;
                }
                else if (sinTime > 0.6f)
                {
                    uvFrameIndex = 2;
                }
                else if (sinTime > BOUNDING_ALPHA)
                {
                    uvFrameIndex = 1;
                }
            }
            else
            {
                uvFrameIndex = 4;

                if (sinTime < -0.9f)
                {
                    uvFrameIndex = 1;
                }
                else if (sinTime < -0.6f)
                {
                    uvFrameIndex = 2;
                }
                else if (sinTime < -0.1f)
                {
                    uvFrameIndex = 3;
                }
            }

            m_spriteHeroTail.SetUVFrameIndex(uvFrameIndex, false);
            // The tail also tilts up to ±30 degrees with the same sine.
            m_spriteHeroTail.SetRotation(sinTime * 30.0f);
            m_spriteHeroTail.Update(deltaTime);

            for (int i = 0; i < 2; ++i)
            {
                // Index 0 turns positively and index 1 negatively, so each pair counter-rotates.
                // Coronas turn at 28 degrees per second and flares at 40.
                float signRot = (i == 0) ? 1.0f : -1.0f;

                m_spriteHeroCorona[i].ShiftRotation(FLARE_ROT_SPEED * 0.7f * deltaTime * signRot);
                m_spriteHeroCorona[i].Update(deltaTime);

                m_spriteFlaresHero[i].ShiftRotation(FLARE_ROT_SPEED * deltaTime * signRot);
                m_spriteFlaresHero[i].Update(deltaTime);

                m_spriteFlaresRang[i].ShiftRotation(FLARE_ROT_SPEED * deltaTime * signRot);
                m_spriteFlaresRang[i].Update(deltaTime);
            }

            m_spriteRang.ShiftRotation(-1.0f * RANG_ROT_SPEED * deltaTime);
            m_spriteRang.Update(deltaTime);
            m_spriteRangCorona.Update(deltaTime);

            // Scrolls the backdrop texture by 12 on X and −12 on Y per second.
            m_spriteBackground.ShiftUVOffset(12.0f * deltaTime, -12.0f * deltaTime);
            m_spriteBackground.Update(deltaTime);

            Transform();
        }
    }

    /// <summary>
    /// Begins the result sequence for a zero-based episode index. episodeCleared indexes XGlobal
    /// arrays directly and displays as episodeCleared + 1, so episode 0 shows 1. It writes the
    /// clear into XGlobal, queues the follow-up screens, places the overlay at x 640 where fade-in
    /// starts, then enters FADE_IN.
    /// </summary>
    public void Start(int episodeCleared)
    {
        // Set on the first clear in score attack or in time attack; it gates the all-medals check
        // below.
        var bScoreAttackCleared = false;

        // Resets all pending flags so a repeated Start doesn't replay screens from an earlier run.
        m_bRangAcquired         = false;
        m_bNewRecord            = false;
        m_bEpisodeUnlocked      = false;
        m_bScoreAttackUnlocked  = false;
        m_bTimeAttackUnlocked   = false;
        m_bAllMedalsCollected   = false;
        
        m_numDispEpisode.SetNumber(episodeCleared + 1);
        m_spriteBackground.SetAlpha(0.0f);

        // The rang is granted only if the episode's rang isn't owned yet. The next episode unlocks
        // only in the full version and only for episodes 0 to 3, so clearing episode 4 unlocks
        // nothing.
        if (XGlobal.IsRPGMode())
        {
            if (!XGlobal.HasRangForEpisode(episodeCleared))
            {
                XGlobal.AcquireRangForEpisode(episodeCleared);
                m_bRangAcquired = true;
            }

            if (XGlobal.FULL_VERSION && episodeCleared < 4)
            {
                if (XGlobal.m_bEpisodeUnlocked[episodeCleared + 1] == 0)
                {
                    XGlobal.m_bEpisodeUnlocked[episodeCleared + 1] = 1;
                    m_bEpisodeUnlocked = true;
                }
            }

            // The first RPG clear of this episode stores the current experience, submits it to the
            // leaderboard and queues the score attack unlocked screen. Later clears skip all of
            // it.
            if (XGlobal.m_bEpisodeCleared[episodeCleared] == 0)
            {
                XGlobal.Leaderboard.SetSubmitClearExp(episodeCleared, XGlobal.m_statusExp);
                XGlobal.m_bEpisodeCleared[episodeCleared] = 1;
                XGlobal.m_episodeClearExp[episodeCleared] = XGlobal.m_statusExp;
                m_bScoreAttackUnlocked = true;
            }

            SetScreenMode(XGameEventEpisodeClear.SCREENMODE.EPISODE_COMPLETE);
        }
        else if (XGlobal.IsScoreAttackMode())
        {
            // The scene manager is cast with as and used at once, so here it must be an
            // XGameManager.
            int score = (m_sceneManagerRef as XGameManager).GameHUDManager.HUDScore.GetScore();
            m_hudScore.SetScore(score);

            // The score goes to the leaderboard on every clear. A record needs a strictly higher
            // score, so tying the high score is not a new record.
            XGlobal.Leaderboard.SetSubmitScore(episodeCleared, score);
            if (score > XGlobal.m_highScore[episodeCleared])
            {
                XGlobal.m_highScore[episodeCleared] = score;
                m_bNewRecord = true;
            }

            // The first score attack clear stores experience, queues the time attack unlocked
            // screen and enables the medal check.
            if (XGlobal.m_bScoreAttackCleared[episodeCleared] == 0)
            {
                XGlobal.m_bScoreAttackCleared[episodeCleared] = 1;
                XGlobal.m_scoreAttackClearExp[episodeCleared] = XGlobal.m_statusExp;
                bScoreAttackCleared = true;
                m_bTimeAttackUnlocked = true;
            }

            SetScreenMode(XGameEventEpisodeClear.SCREENMODE.SCOREATTACK_COMPLETE);
        }
        else if (XGlobal.IsTimeAttackMode())
        {
            double displayTime = (m_sceneManagerRef as XGameManager).GameHUDManager.HUDTime.GetTime();
            m_hudTime.SetTime(displayTime);

            XGlobal.Leaderboard.SetSubmitTime(episodeCleared, displayTime);
            // A stored best time of zero or less counts as no record yet, so the first run always
            // sets one; after that, only a strictly lower time wins. Example: best 0 and run 95.2
            // sets a record; best 90 and run 95.2 does not.
            if (XGlobal.m_bestTime[episodeCleared] <= 0.0d || displayTime < XGlobal.m_bestTime[episodeCleared])
            {
                XGlobal.m_bestTime[episodeCleared] = displayTime;
                m_bNewRecord = true;
            }

            // The first time attack clear stores experience and enables the medal check; no unlock
            // screen is queued from here.
            if (XGlobal.m_bTimeAttackCleared[episodeCleared] == 0)
            {
                XGlobal.m_bTimeAttackCleared[episodeCleared] = 1;
                XGlobal.m_timeAttackClearExp[episodeCleared] = XGlobal.m_statusExp;
                bScoreAttackCleared = true;
            }

            SetScreenMode(XGameEventEpisodeClear.SCREENMODE.TIMEATTACK_COMPLETE);
        }

        // Totals the medals of both attack modes. A total of 10 or more queues the all-medals
        // screen, which comes last in the chain.
        if (bScoreAttackCleared)
        {
            int medalCount = XGlobal.GetScoreAttackMedalCount() + XGlobal.GetTimeAttackMedalCount();
            if (medalCount >= 10)
            {
                m_bAllMedalsCollected = true;
            }
        }

        SetPos(640.0f, 0.0f);
        Transform();
        SetState((int)STATE.FADE_IN, true);
    }

    /// <summary>
    /// Hides every part, then shows the backdrop, the next button and the chosen mode's parts; any
    /// part not listed stays hidden. The three complete modes share the hero, the complete bubble,
    /// the coronas and the hero flares. The attack modes add the medal in frame 0 or 1, their HUD,
    /// the new-record pop-in and the trophy.
    /// </summary>
    private void SetScreenMode(XGameEventEpisodeClear.SCREENMODE screenMode)
    {
        m_screenMode = screenMode;
        Show(false);

        m_spriteBackground.Show(true);
        m_buttonNext.Show(true);

        if (m_screenMode == XGameEventEpisodeClear.SCREENMODE.EPISODE_COMPLETE)
        {
            m_spriteHeroBody.Show(true);
            m_spriteHeroTail.Show(true);
            m_spriteComplete.Show(true);
            m_spriteEpisode.Show(true);
            m_numDispEpisode.Show(XGlobal.FULL_VERSION);

            m_spriteHeroCorona[0].Show(true);
            m_spriteHeroCorona[1].Show(true);
            m_spriteFlaresHero[0].Show(true);
            m_spriteFlaresHero[1].Show(true);
        }
        else if (m_screenMode == XGameEventEpisodeClear.SCREENMODE.SCOREATTACK_COMPLETE)
        {
            m_spriteHeroBody.Show(true);
            m_spriteHeroTail.Show(true);
            m_spriteComplete.Show(true);
            m_spriteScoreAttack.Show(true);

            m_spriteHeroCorona[0].Show(true);
            m_spriteHeroCorona[1].Show(true);
            m_spriteFlaresHero[0].Show(true);
            m_spriteFlaresHero[1].Show(true);

            m_spriteMedal.SetUVFrameIndex(0, false);
            m_spriteMedal.Show(true);

            m_hudScore.Show(true);
            m_spriteNewRecord.Show(true);
            m_spriteTrophy.Show(true);
        }
        else if (m_screenMode == XGameEventEpisodeClear.SCREENMODE.TIMEATTACK_COMPLETE)
        {
            m_spriteHeroBody.Show(true);
            m_spriteHeroTail.Show(true);
            m_spriteComplete.Show(true);
            m_spriteTimeAttack.Show(true);

            m_spriteHeroCorona[0].Show(true);
            m_spriteHeroCorona[1].Show(true);
            m_spriteFlaresHero[0].Show(true);
            m_spriteFlaresHero[1].Show(true);

            m_spriteMedal.SetUVFrameIndex(1, false);
            m_spriteMedal.Show(true);

            m_hudTime.Show(true);
            m_spriteNewRecord.Show(true);
            m_spriteTrophy.Show(true);
        }
        else if (m_screenMode == XGameEventEpisodeClear.SCREENMODE.ALLMEDALS_COLLECTED)
        {
            m_spriteCongrats.Show(true);
            m_spriteAllMedalsMsg.Show(true);
            m_spriteFlaresRang[0].Show(true);
            m_spriteFlaresRang[1].Show(true);

            for (int iBy = 0; iBy < 10; ++iBy)
            {
                m_spriteMedals[iBy].Show(true);
            }
        }
        else if (m_screenMode == XGameEventEpisodeClear.SCREENMODE.RANG_ACQUIRED)
        {
            m_spriteNewRangMsg.Show(true);
            m_spriteRang.Show(true);
            m_spriteRangCorona.Show(true);
            m_spriteFlaresRang[0].Show(true);
            m_spriteFlaresRang[1].Show(true);
        }
        else if (m_screenMode == XGameEventEpisodeClear.SCREENMODE.EPISODE_UNLOCKED)
        {
            m_spriteEpisodeUnlockedMsg.Show(true);
            m_spriteLock.Show(true);
        }
        else if (m_screenMode == XGameEventEpisodeClear.SCREENMODE.SCOREATTACK_UNLOCKED)
        {
            m_spriteScoreAttackUnlockedMsg.Show(true);
            m_spriteLock.Show(true);
        }
        else if (m_screenMode == XGameEventEpisodeClear.SCREENMODE.TIMEATTACK_UNLOCKED)
        {
            m_spriteTimeAttackUnlockedMsg.Show(true);
            m_spriteLock.Show(true);
        }
    }

    /// <summary>
    /// Routes the base state machine's enter, exit and update hooks to the per-state handlers by
    /// m_state.
    /// </summary>
    protected override void StateEnter()
    {
        if (m_state == (int)STATE.HIDDEN)
        {
            StateEnter_Hidden();
        }
        else if (m_state == (int)STATE.FADE_IN)
        {
            StateEnter_FadeIn();
        }
        else if (m_state == (int)STATE.INPUT)
        {
            StateEnter_Input();
        }
        else if (m_state == (int)STATE.FADE_OUT)
        {
            StateEnter_FadeOut();
        }
    }

    protected override void StateExit()
    {
        if (m_state == (int)STATE.HIDDEN)
        {
            StateExit_Hidden();
        }
        else if (m_state == (int)STATE.FADE_IN)
        {
            StateExit_FadeIn();
        }
        else if (m_state == (int)STATE.INPUT)
        {
            StateExit_Input();
        }
        else if (m_state == (int)STATE.FADE_OUT)
        {
            StateExit_FadeOut();
        }
    }

    protected override void StateUpdate(float deltaTime)
    {
        if (m_state == (int)STATE.HIDDEN)
        {
            StateUpdate_Hidden(deltaTime);
        }
        else if (m_state == (int)STATE.FADE_IN)
        {
            StateUpdate_FadeIn(deltaTime);
        }
        else if (m_state == (int)STATE.INPUT)
        {
            StateUpdate_Input(deltaTime);
        }
        else if (m_state == (int)STATE.FADE_OUT)
        {
            StateUpdate_FadeOut(deltaTime);
        }
    }

    /// <summary>
    /// Hides everything and re-runs Transform so the parts keep current positions while hidden.
    /// </summary>
    private void StateEnter_Hidden()
    {
        Show(false);
        Transform();
    }

    private void StateExit_Hidden()
    {
    }

    private void StateUpdate_Hidden(float deltaTime)
    {
    }

    /// <summary>
    /// Complete and all-medals screens start their jingle as they slide in. The rang and unlock
    /// screens wait for INPUT; see StateEnter_Input.
    /// </summary>
    private void StateEnter_FadeIn()
    {
        if (m_screenMode == XGameEventEpisodeClear.SCREENMODE.EPISODE_COMPLETE ||
            m_screenMode == XGameEventEpisodeClear.SCREENMODE.SCOREATTACK_COMPLETE ||
            m_screenMode == XGameEventEpisodeClear.SCREENMODE.TIMEATTACK_COMPLETE)
        {
            m_sceneManagerRef.AudioManager.PlaySound("Sound/EpisodeComplete", true);
        }
        else if (m_screenMode == XGameEventEpisodeClear.SCREENMODE.ALLMEDALS_COLLECTED)
        {
            m_sceneManagerRef.AudioManager.PlaySound("Sound/Congrats", true);
        }
    }

    private void StateExit_FadeIn()
    {
    }

    /// <summary>
    /// timeRatio reaches 1 after FADE_DURATION. At 0.125 s it is 0.5, which gives backdrop alpha
    /// 0.375, while x eases from 640 to 0 with power 2.
    /// </summary>
    private void StateUpdate_FadeIn(float deltaTime)
    {
        float timeRatio = m_stateTime / FADE_DURATION;

        float alpha = JTools.InterpolateLinear(0.0f, BACKFADE_ALPHA, timeRatio);
        m_spriteBackground.SetAlpha(alpha);

        float moveX = JTools.InterpolatePowerInv(640.0f, 0.0f, 2, timeRatio);
        SetPosX(moveX);

        if (timeRatio >= 1.0f)
        {
            SetState((int)STATE.INPUT, true);
        }
    }

    /// <summary>
    /// Rang and unlock screens play their sound only after the slide-in ends. Every visit re-arms
    /// the voice flag.
    /// </summary>
    private void StateEnter_Input()
    {
        if (m_screenMode == XGameEventEpisodeClear.SCREENMODE.RANG_ACQUIRED)
        {
            m_sceneManagerRef.AudioManager.PlaySound("Sound/RangAcquired", true);
        }
        else if (m_screenMode == XGameEventEpisodeClear.SCREENMODE.EPISODE_UNLOCKED ||
                 m_screenMode == XGameEventEpisodeClear.SCREENMODE.SCOREATTACK_UNLOCKED ||
                 m_screenMode == XGameEventEpisodeClear.SCREENMODE.TIMEATTACK_UNLOCKED)
        {
            m_sceneManagerRef.AudioManager.PlaySound("Sound/Unlocked", true);
        }

        m_bPlayVoice = true;
    }

    /// <summary>
    /// Fades out, over 0.5 s, every sound any screen may have started, whatever the mode, so none
    /// carries into the next screen.
    /// </summary>
    private void StateExit_Input()
    {
        m_sceneManagerRef.AudioManager.FadeOutSound(
            "Sound/EpisodeComplete", 0.5f);

        m_sceneManagerRef.AudioManager.FadeOutSound(
            "Sound/Congrats", 0.5f);

        m_sceneManagerRef.AudioManager.FadeOutSound(
            "Sound/RangAcquired", 0.5f);

        m_sceneManagerRef.AudioManager.FadeOutSound(
            "Sound/Unlocked", 0.5f);

        m_sceneManagerRef.AudioManager.FadeOutSound(
            "Sound/VoiceEpisodeComplete", 0.5f);

        m_sceneManagerRef.AudioManager.FadeOutSound(
            "Sound/VoiceScoreComplete", 0.5f);

        m_sceneManagerRef.AudioManager.FadeOutSound(
            "Sound/VoiceTimeComplete", 0.5f);

        m_sceneManagerRef.AudioManager.FadeOutSound(
            "Sound/VoiceCongrats", 0.5f);
    }

    /// <summary>
    /// The all-medals screen plays its voice after 3.2 s and other screens after 2.5 s. Only the
    /// three complete modes have a clip, so on the rang and unlock screens the flag is simply
    /// cleared.
    /// </summary>
    private void StateUpdate_Input(float deltaTime)
    {
        if (m_screenMode == XGameEventEpisodeClear.SCREENMODE.ALLMEDALS_COLLECTED)
        {
            if (m_bPlayVoice && m_stateTime >= PLAYVOICE_DELAY_CONGRATS)
            {
                m_sceneManagerRef.AudioManager.PlaySound("Sound/VoiceCongrats", true);
                m_bPlayVoice = false;
            }
        }
        else
        {
            if (m_bPlayVoice && m_stateTime >= PLAYVOICE_DELAY)
            {
                if (m_screenMode == XGameEventEpisodeClear.SCREENMODE.EPISODE_COMPLETE)
                {
                    m_sceneManagerRef.AudioManager.PlaySound("Sound/VoiceEpisodeComplete", true);
                }
                else if (m_screenMode == XGameEventEpisodeClear.SCREENMODE.SCOREATTACK_COMPLETE)
                {
                    m_sceneManagerRef.AudioManager.PlaySound("Sound/VoiceScoreComplete", true);
                }
                else if (m_screenMode == XGameEventEpisodeClear.SCREENMODE.TIMEATTACK_COMPLETE)
                {
                    m_sceneManagerRef.AudioManager.PlaySound("Sound/VoiceTimeComplete", true);
                }

                m_bPlayVoice = false;
            }
        }

        // On a new record, the record pop-in starts 0.2 s into INPUT and the trophy at 0.8 s. The
        // IsStarted checks keep each from restarting on later frames.
        if (m_bNewRecord)
        {
            if (m_stateTime >= 0.2f && !m_spriteNewRecord.IsStarted())
            {
                m_spriteNewRecord.Start();
            }

            if (m_stateTime >= 0.8f && !m_spriteTrophy.IsStarted())
            {
                m_spriteTrophy.Start();
            }
        }

        // The next button or Escape leaves INPUT, which runs the sound fades in StateExit_Input.
        if (m_buttonNext.IsClicked() ||
            Input.GetKeyDown(KeyCode.Escape))
        {
            SetState((int)STATE.FADE_OUT, true);
        }
    }

    private void StateEnter_FadeOut()
    {
    }

    private void StateExit_FadeOut()
    {
    }

    /// <summary>
    /// Mirrors the fade-in: backdrop alpha drops from 0.75 to 0, and x runs from 0 to −640 with
    /// power 2.
    /// </summary>
    private void StateUpdate_FadeOut(float deltaTime)
    {
        float timeRatio = m_stateTime / FADE_DURATION;

        float alpha = JTools.InterpolateLinear(BACKFADE_ALPHA, 0.0f, timeRatio);
        m_spriteBackground.SetAlpha(alpha);

        float moveX = JTools.InterpolatePower(0.0f, -640.0f, 2, timeRatio);
        SetPosX(moveX);

        // After the slide-out, the first pending flag in fixed order picks the next screen; that
        // flag is cleared and the overlay slides in again. With none left, it goes HIDDEN.
        // Example: an RPG first clear that also gains a rang and unlocks an episode shows
        // complete, then rang, episode unlocked and score attack unlocked.
        if (timeRatio >= 1.0f)
        {
            if (m_bRangAcquired)
            {
                m_bRangAcquired = false;

                SetScreenMode(XGameEventEpisodeClear.SCREENMODE.RANG_ACQUIRED);
                SetState((int)STATE.FADE_IN, true);
            }
            else if (m_bEpisodeUnlocked)
            {
                m_bEpisodeUnlocked = false;

                SetScreenMode(XGameEventEpisodeClear.SCREENMODE.EPISODE_UNLOCKED);
                SetState((int)STATE.FADE_IN, true);
            }
            else if (m_bScoreAttackUnlocked)
            {
                m_bScoreAttackUnlocked = false;

                SetScreenMode(XGameEventEpisodeClear.SCREENMODE.SCOREATTACK_UNLOCKED);
                SetState((int)STATE.FADE_IN, true);
            }
            else if (m_bTimeAttackUnlocked)
            {
                m_bTimeAttackUnlocked = false;

                SetScreenMode(XGameEventEpisodeClear.SCREENMODE.TIMEATTACK_UNLOCKED);
                SetState((int)STATE.FADE_IN, true);
            }
            else if (m_bAllMedalsCollected)
            {
                m_bAllMedalsCollected = false;

                SetScreenMode(XGameEventEpisodeClear.SCREENMODE.ALLMEDALS_COLLECTED);
                SetState((int)STATE.FADE_IN, true);
            }
            else
            {
                SetState((int)STATE.HIDDEN, true);
            }
        }
    }
}
