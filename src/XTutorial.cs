/*
 * Shows a tutorial popup that plays NUM_PAGES pages one after another inside a shared frame with a
 * "next" button. Create builds the text and icon sprites for every page at once, choosing texture
 * regions by page and by language. SetAlpha shows only m_currentPage and sets every other page's
 * alpha to 0. Start resets to page 0 and runs START, FADE_IN, INPUT and FADE_OUT. FADE_OUT
 * advances the page and loops back to FADE_IN until the pages run out, then hides. The object's
 * own Scale and position are copied to every sprite in Transform, so the pop and shrink animations
 * move everything together.
 */
using UnityEngine;

public class XTutorial : JScreenObj
{
	public const string SPRITE_MANAGER		= "SpriteManager_Tutorial";

	public const int NUM_PAGES				= 5;

	/// <summary>
	/// Durations are compared against m_stateTime. The mid points are fractions of each state's
	/// normalised progress.
	/// </summary>
	public const float START_DURATION		= 0.25f;
	public const float FADEIN_DURATION		= 0.4f;
	public const float FADEOUT_DURATION		= 0.3f;
	/// <summary>
	/// During fade-in the frame fades over the first 20% and the page contents over the remaining
	/// 80%.
	/// </summary>
	public const float FADEIN_MID_POINT		= 0.2f;
	/// <summary>
	/// During fade-out the contents fade over the first 60% and the frame over the remaining 40%.
	/// </summary>
	public const float FADEOUT_MID_POINT	= 0.6f;
	/// <summary>
	/// The pop grows to 1.3 over the first 70% of fade-in, then settles back to 1.
	/// </summary>
	public const float POP_MID_POINT		= 0.7f;
	public const float POP_MAX_SCALE		= 1.3f;
	public const float BUTTON_FLASHDURATION	= 0.6f;

	public enum STATE
	{
		HIDDEN		= 0,
		START,
		FADE_IN,
		INPUT,
		FADE_OUT,
	}

	JSprite				m_spriteFrame;
	JSpriteButton		m_buttonNext;

	JSprite[]			m_spriteText		= new JSprite[NUM_PAGES];
	JSprite[]			m_spriteIcon		= new JSprite[NUM_PAGES];

	/// <summary>
	/// Index of the page shown; -1 until Start, and SetAlpha leaves every page at 0 when it matches
	/// none.
	/// </summary>
	int					m_currentPage		= -1;



	public XTutorial(JSceneManager sceneManager) : base(sceneManager)
	{

	}



	public override void Create()
	{
		base.Create();

			m_spriteFrame = new JSprite(m_sceneManagerRef);
			m_spriteFrame.Create(SPRITE_MANAGER);
			m_spriteFrame.SetDrawLayer(100);
			m_spriteFrame.SetSize(480f, 288f);

			m_spriteFrame.SetUVSize(480, 288);
			m_spriteFrame.SetUVPos(0, 16);

		m_buttonNext = new JSpriteButton(m_sceneManagerRef);
		m_buttonNext.Create(SPRITE_MANAGER);
		// Draw layers stack frame 100, text 110, icon 115 and button 120, so the button draws
		// above the page contents.
		m_buttonNext.SetDrawLayer(120);
		m_buttonNext.SetSize(96f, 48f);

			m_buttonNext.SetUVSize(96, 48);
			// The button has two texture frames; Input alternates them to make it flash.
			m_buttonNext.SetUVFrame(0, 480, 16);
			m_buttonNext.SetUVFrame(1, 576, 16);

		m_buttonNext.SetPosOffsetY(-105f);
		m_buttonNext.SetDisabledColor(Color.white);
		m_buttonNext.SetAudioDown("Sound/ButtonDown");

		m_buttonNext.AddCollideCircle(Vector2.zero, 50f);

		for (int i=0; i < NUM_PAGES; i++)
		{
			// Language text sheets sit in a two-column grid 420 apart, with rows 360 lower. For
			// example, language 3 gives column 1 (x 420) and row 1 (y -360).
			int offsetTextX = ((int)XGlobal.m_language % 2) * (420 * 1);
			int offsetTextY = ((int)XGlobal.m_language / 2) * (-360);

			m_spriteText[i] = new JSprite(m_sceneManagerRef);
			m_spriteText[i].Create(SPRITE_MANAGER);
			m_spriteText[i].SetDrawLayer(110);
			m_spriteText[i].SetSize(420f, 72f);

				m_spriteText[i].SetUVSize(420, 72);
				// Pages stack downward 72 apart from v 952; page 2 of language 3 reads from (420,
				// 952 - 144 - 360 = 448).
				m_spriteText[i].SetUVPos(offsetTextX, (952 - i * 72) + offsetTextY);

			m_spriteText[i].SetPosOffsetY(-30f);

			// Icons sit in a three-column grid of 180×120 cells; page 4 lands in column 1, row 1,
			// at UV (660, 64).
			int offsetIconX = (i % 3) * 180;
			int offsetIconY = (i / 3) * (-120);

			m_spriteIcon[i] = new JSprite(m_sceneManagerRef);
			m_spriteIcon[i].Create(SPRITE_MANAGER);
			m_spriteIcon[i].SetDrawLayer(115);
			m_spriteIcon[i].SetSize(180f, 120f);

				m_spriteIcon[i].SetUVSize(180, 120);
				m_spriteIcon[i].SetUVPos(480 + offsetIconX, 184 + offsetIconY);

			m_spriteIcon[i].SetPosOffsetY(70f);
		}

		// The whole popup is placed 200 above the origin; children take this through PosFinal.
		SetPos(0f, 200f);
		SetState((int)STATE.HIDDEN, true);
	}

	public override void Destroy()
	{
		m_spriteFrame.Destroy();
		m_spriteFrame = null;

		m_buttonNext.Destroy();
		m_buttonNext = null;

		for (int i=0; i < NUM_PAGES; i++)
		{
			m_spriteText[i].Destroy();
			m_spriteText[i] = null;

			m_spriteIcon[i].Destroy();
			m_spriteIcon[i] = null;
		}

		base.Destroy();
	}

	public override void Transform()
	{
		base.Transform();

		m_spriteFrame.SetPos(PosFinal);
		// Scale is passed to each sprite so the pop and shrink animations affect the whole popup.
		m_spriteFrame.SetScale(Scale);
		m_spriteFrame.Transform();

		m_buttonNext.SetPos(PosFinal);
		m_buttonNext.SetScale(Scale);
		m_buttonNext.Transform();

		for (int i=0; i < NUM_PAGES; i++)
		{
			m_spriteText[i].SetPos(PosFinal);
			m_spriteText[i].SetScale(Scale);
			m_spriteText[i].Transform();

			m_spriteIcon[i].SetPos(PosFinal);
			m_spriteIcon[i].SetScale(Scale);
			m_spriteIcon[i].Transform();
		}
	}

	public override void Show(bool bShow)
	{
		base.Show(bShow);

		m_spriteFrame.Show(bShow);

		m_buttonNext.Show(bShow);

		for (int i=0; i < NUM_PAGES; i++)
		{
			m_spriteText[i].Show(bShow);

			m_spriteIcon[i].Show(bShow);
		}
	}

	/// <summary>
	/// Pages that are not current get alpha 0 and stay shown, so switching pages needs no Show
	/// calls.
	/// </summary>
	public void SetAlpha(float frameAlpha, float contentsAlpha)
	{
		m_spriteFrame.SetAlpha(frameAlpha);

		m_buttonNext.SetAlpha(contentsAlpha);

		for (int i=0; i < NUM_PAGES; i++)
		{
			if (i == m_currentPage)
			{
				m_spriteText[i].SetAlpha(contentsAlpha);
				m_spriteIcon[i].SetAlpha(contentsAlpha);
			}
			else
			{
				m_spriteText[i].SetAlpha(0f);
				m_spriteIcon[i].SetAlpha(0f);
			}
		}
	}

	public override void Update(float deltaTime)
	{
		base.Update(deltaTime);

		if (m_state != (int)STATE.HIDDEN)
		{
			m_spriteFrame.Update(deltaTime);

			m_buttonNext.Update(deltaTime);

			for (int i=0; i < NUM_PAGES; i++)
			{
				m_spriteText[i].Update(deltaTime);

				m_spriteIcon[i].Update(deltaTime);
			}

			Transform();
		}
	}

	public void Start()
	{
		m_currentPage = 0;

		// Alpha is zeroed before Show so every part starts invisible and then fades in.
		SetAlpha(0f, 0f);

		Show(true);
		Transform();

		SetState((int)STATE.START, true);
	}

	protected override void StateEnter()
	{
		if (m_state == (int)STATE.HIDDEN)			StateEnter_Hidden();
		else if (m_state == (int)STATE.START)		StateEnter_Start();
		else if (m_state == (int)STATE.FADE_IN)		StateEnter_FadeIn();
		else if (m_state == (int)STATE.INPUT)		StateEnter_Input();
		else if (m_state == (int)STATE.FADE_OUT)	StateEnter_FadeOut();
	}

	protected override void StateExit()
	{
		if (m_state == (int)STATE.HIDDEN)			StateExit_Hidden();
		else if (m_state == (int)STATE.START)		StateExit_Start();
		else if (m_state == (int)STATE.FADE_IN)		StateExit_FadeIn();
		else if (m_state == (int)STATE.INPUT)		StateExit_Input();
		else if (m_state == (int)STATE.FADE_OUT)	StateExit_FadeOut();
	}

	protected override void StateUpdate(float deltaTime)
	{
		if (m_state == (int)STATE.HIDDEN)			StateUpdate_Hidden(deltaTime);
		else if (m_state == (int)STATE.START)		StateUpdate_Start(deltaTime);
		else if (m_state == (int)STATE.FADE_IN)		StateUpdate_FadeIn(deltaTime);
		else if (m_state == (int)STATE.INPUT)		StateUpdate_Input(deltaTime);
		else if (m_state == (int)STATE.FADE_OUT)	StateUpdate_FadeOut(deltaTime);
	}

	void StateEnter_Hidden()
	{
		Show(false);
		Transform();
	}

	void StateExit_Hidden()
	{
	}

	void StateUpdate_Hidden(float deltaTime)
	{
	}

	void StateEnter_Start()
	{
	}

	void StateExit_Start()
	{
	}

	void StateUpdate_Start(float deltaTime)
	{
		// A short pause before the first page pops in.
		if (m_stateTime >= START_DURATION)
		{
			SetState((int)STATE.FADE_IN, true);
		}
	}

	void StateEnter_FadeIn()
	{
		m_sceneManagerRef.AudioManager.PlaySound("Sound/Bubble", true, 0f);

		m_buttonNext.SetUVFrameIndex(0, false);
		// The button is disabled during the fade so it can't be pressed before INPUT.
		m_buttonNext.SetEnable(false);
	}

	void StateExit_FadeIn()
	{
	}

	void StateUpdate_FadeIn(float deltaTime)
	{
		float stateNormF	= m_stateTime / FADEIN_DURATION;

		if (stateNormF < POP_MID_POINT)
		{
			// Example: at progress 0.35, popNormF is 0.5 on the way from 0 to 1.3.
			float popNormF	= stateNormF / POP_MID_POINT;
			float scale		= JTools.InterpolatePowerInv(0f, POP_MAX_SCALE, 2, popNormF);

			SetScale(scale);
		}
		else
		{
			// Example: at progress 0.85, popNormF is (0.85 - 0.7) / 0.3 = 0.5 on the way from 1.3
			// back to 1.
			float popNormF	= (stateNormF - POP_MID_POINT) / (1f - POP_MID_POINT);
			float scale		= JTools.InterpolatePower(POP_MAX_SCALE, 1f, 2, popNormF);

			SetScale(scale);
		}

		if (stateNormF < FADEIN_MID_POINT)
		{
			float frameNormF	= stateNormF / FADEIN_MID_POINT;
			float frameAlpha	= JTools.InterpolateLinear(0f, 1f, frameNormF);

			SetAlpha(frameAlpha, 0f);
		}
		else
		{
			// Example: at progress 0.6, contentsNormF is (0.6 - 0.2) / 0.8 = 0.5, giving contents
			// alpha 0.5.
			float contentsNormF		= (stateNormF - FADEIN_MID_POINT) / (1f - FADEIN_MID_POINT);
			float contentsAlpha		= JTools.InterpolateLinear(0f, 1f, contentsNormF);

			SetAlpha(1f, contentsAlpha);
		}

		if (stateNormF >= 1f)
		{
			SetState((int)STATE.INPUT, true);
		}
	}

	void StateEnter_Input()
	{
		m_buttonNext.SetEnable(true);
	}

	void StateExit_Input()
	{
	}

	void StateUpdate_Input(float deltaTime)
	{
		// t comes from m_stateTime over the 0.6 flash period. The button shows frame 1 while t is
		// below 0.5 and frame 0 after.
		float t		= JTools.NormalizeF(m_stateTime / BUTTON_FLASHDURATION, 0f, 1f);

		if (t < 0.5f)
		{
			m_buttonNext.SetUVFrameIndex(1, false);
		}
		else
		{
			m_buttonNext.SetUVFrameIndex(0, false);
		}

		if (m_buttonNext.IsClicked())
		{
			SetState((int)STATE.FADE_OUT, true);
		}
	}

	void StateEnter_FadeOut()
	{
		// Disabled again so one click can't advance more than one page.
		m_buttonNext.SetEnable(false);
		m_buttonNext.SetUVFrameIndex(0, false);
	}

	void StateExit_FadeOut()
	{
	}

	void StateUpdate_FadeOut(float deltaTime)
	{
		float stateNormF	= m_stateTime / FADEOUT_DURATION;

		// The popup shrinks from 1 to 0 over the whole fade-out while the alphas drop.
		float scale = JTools.InterpolateSin(1f, 0f, stateNormF);
		SetScale(scale);

		if (stateNormF < FADEOUT_MID_POINT)
		{
			float contentsNormF		= stateNormF / FADEOUT_MID_POINT;
			float contentsAlpha		= JTools.InterpolateLinear(1f, 0f, contentsNormF);

			SetAlpha(1f, contentsAlpha);
		}
		else
		{
			float frameNormF	= (stateNormF - FADEOUT_MID_POINT) / (1f - FADEOUT_MID_POINT);

			// no need to slow it down - content is not visible
			float frameAlpha	= JTools.InterpolateLinear(1f, 0f, frameNormF);

			SetAlpha(frameAlpha, 0f);
		}

		if (stateNormF >= 1f)
		{
			// Moving past the last index (4) hides the tutorial; otherwise the next page pops in
			// through FADE_IN.
			m_currentPage++;

			if (m_currentPage >= NUM_PAGES)		SetState((int)STATE.HIDDEN, true);
			else								SetState((int)STATE.FADE_IN, true);
		}
	}
}
