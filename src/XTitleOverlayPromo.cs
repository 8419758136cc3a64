/*
 * Shows a promotional overlay that slides in over the title screen, scrolls six screenshots in an
 * endless strip and offers a back button and a full-version button. Create builds every sprite and
 * ends hidden, and Start resets the strip and begins FADE_IN, a quarter-second slide and fade that
 * ends in INPUT. In INPUT, a back click or Escape leads through FADE_OUT to HIDDEN. A full-version
 * click leads to OPEN, which waits for the button's ring effect, opens a store URL and returns to
 * INPUT. While not HIDDEN, Update moves the strip, pulses two flashing labels and repositions
 * everything through Transform; callers read the choice through Result.
 */
using UnityEngine;

public class XTitleOverlayPromo : JScreenObj
{
	public enum STATE
	{
		HIDDEN,
		FADE_IN,
		INPUT,
		OPEN,
		FADE_OUT
	}
	public enum RESULT
	{
		NONE,
		BACK,
		FULLVERSION,
	}
	// -------------------------------------------------------
	const int NUM_SCREENSHOTS = 6;
	const float FLASH_DURATION = 0.4f;
	const float SCROLL_SPEED = 50.0f;

	JSprite m_spriteFade;

	JSprite [] m_spriteScreenShots = new JSprite [NUM_SCREENSHOTS];
	/// <summary>
	/// Current x of each screenshot, set by Start and moved by Update; Transform reads it, so the
	/// strip does not follow the overlay's own x.
	/// </summary>
	float [] m_screenPosX = new float [NUM_SCREENSHOTS];
	JAnimSprite m_spriteWantMore;
	JAnimSprite m_spriteGetFull;

	XRoundButton m_buttonBack;
	XRoundButton m_buttonFullVersion;
	
	/// <summary>
	/// Set in INPUT and read through Result. BACK stays set through FADE_OUT and HIDDEN until the
	/// next entry to INPUT clears it, while FULLVERSION is cleared once the URL opens.
	/// </summary>
	RESULT m_result = RESULT.NONE;

	// -------------------------------------------------------
	public XTitleOverlayPromo( JSceneManager sceneManager ) : base(sceneManager)
	{
	}
	// -------------------------------------------------------
	public RESULT Result
	{
		get { return m_result; }
	}
	// -------------------------------------------------------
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
		
		// UV origins form a grid of three columns 320 px apart and two rows 480 px apart; for i =
		// 4, column 1 and row 1 give x = 327 and y = 76.
		for (int i = 0; i < NUM_SCREENSHOTS; ++i)
		{
			int column = i % 3;
			int row = i/3;
			int x = 0 + 7 + column*320;
			int y = 544 + 12 - row*480;
			
			m_spriteScreenShots[i] = new JSprite(m_sceneManagerRef);
			m_spriteScreenShots[i].Create("SpriteManager_HUDPromo");
			m_spriteScreenShots[i].SetDrawLayer(XGlobal.DRAW_LAYER.HUD_PROMO_SCREENSHOT + i);
			m_spriteScreenShots[i].SetSize(306.0f, 456.0f);
			m_spriteScreenShots[i].SetUVSize(306, 456);
			m_spriteScreenShots[i].SetUVPos(x, y);			
		}

		// Free zone.
		m_spriteWantMore = new JAnimSprite(m_sceneManagerRef);
		m_spriteWantMore.Create("SpriteManager_HUDTitle");
		m_spriteWantMore.SetDrawLayer(XGlobal.DRAW_LAYER.HUD_PROMO_WANTMORE);
		m_spriteWantMore.SetSize(192.0f, 80.0f);
		m_spriteWantMore.SetUVSize(192, 80);
		// The two frames share a row and sit 192 px apart, the sprite's width, and the looping
		// sequence flashes between them.
		m_spriteWantMore.SetUVFrame(0, 608, 1872);
		m_spriteWantMore.SetUVFrame(1, 800, 1872);
		m_spriteWantMore.AddAnimSequence_FullFrames(FLASH_DURATION, 0);
		m_spriteWantMore.PlayAnim(0, true, true, 0.0f);

		// Unlock Full version.
		m_spriteGetFull = new JAnimSprite(m_sceneManagerRef);
		m_spriteGetFull.Create("SpriteManager_HUDTitle");
		m_spriteGetFull.SetDrawLayer(XGlobal.DRAW_LAYER.HUD_PROMO_WANTMORE);
		m_spriteGetFull.SetSize(192.0f, 80.0f);
		m_spriteGetFull.SetUVSize(192, 80);
		m_spriteGetFull.SetUVFrame(0, 608, 1792);
		m_spriteGetFull.SetUVFrame(1, 800, 1792);
		m_spriteGetFull.AddAnimSequence_FullFrames(FLASH_DURATION, 0);
		m_spriteGetFull.PlayAnim(0, true, true, 0.0f);

		// Back button.
		m_buttonBack = new XRoundButton(m_sceneManagerRef, XRoundButton.TYPE.ROUND);
		m_buttonBack.Create("SpriteManager_HUDGame");
		m_buttonBack.SetDrawLayer(XGlobal.DRAW_LAYER.HUD_PROMO_WANTMORE);
		m_buttonBack.SetUVPos(0, 1120);
		m_buttonBack.AddLabel(192, 40);

		// Full version.
		m_buttonFullVersion = new XRoundButton(m_sceneManagerRef, XRoundButton.TYPE.ROUND);
		m_buttonFullVersion.Create("SpriteManager_HUDTitle");
		m_buttonFullVersion.SetDrawLayer(XGlobal.DRAW_LAYER.HUD_PROMO_FULLVERSION);
		m_buttonFullVersion.SetUVPos(0, 416);
		m_buttonFullVersion.AddLabel(512, 680);

		// Ends hidden, so nothing shows until Start is called.
		SetState((int)STATE.HIDDEN, true);
	}
	// -------------------------------------------------------
	public override void Destroy()
	{
		// Fade.
		m_spriteFade.Destroy();
		// Each reference is cleared after its Destroy, so a later Transform or Show on this
		// overlay throws instead of reaching a destroyed sprite.
		m_spriteFade = null;
		
		// Screenshots.
		for (int i = 0; i < NUM_SCREENSHOTS; ++i)
		{
			m_spriteScreenShots[i].Destroy();
			m_spriteScreenShots[i] = null;
		}

		// Free zone.
		m_spriteWantMore.Destroy();
		m_spriteWantMore = null;

		// Unlock full version.
		m_spriteGetFull.Destroy();
		m_spriteGetFull = null;

		// Back.
		m_buttonBack.Destroy();
		m_buttonBack = null;

		// Full version.
		m_buttonFullVersion.Destroy();
		m_buttonFullVersion = null;

		base.Destroy();
	}
	// -------------------------------------------------------
	public override void Transform()
	{
		base.Transform();

		// Fade.
		m_spriteFade.Transform();
		
		// Screenshots.
		for (int i = 0; i < NUM_SCREENSHOTS; ++i)
		{
			// Screenshots take their x from the scrolling strip but their y from the overlay, so
			// they slide vertically with the fades while scrolling sideways on their own.
			m_spriteScreenShots[i].SetPos(m_screenPosX[i], PosFinal.y);
			m_spriteScreenShots[i].ShiftPosY(176.0f);
			m_spriteScreenShots[i].Transform();
		}

		// Free zone.
		m_spriteWantMore.SetPos(PosFinal);
		m_spriteWantMore.ShiftPos(-200.0f, -136.0f);
		m_spriteWantMore.Transform();

		// Unlock full version.
		m_spriteGetFull.SetPos(PosFinal);
		m_spriteGetFull.ShiftPos(200.0f, -136.0f);
		m_spriteGetFull.Transform();

		// Full version.
		m_buttonFullVersion.SetPos(PosFinal);
		m_buttonFullVersion.ShiftPos(0.0f, -136.0f);
		m_buttonFullVersion.Transform();

		// Back.
		m_buttonBack.SetPos(PosFinal);
		m_buttonBack.ShiftPos(-200.0f, -360.0f);
		m_buttonBack.Transform();
	}
	// -------------------------------------------------------
	public override void Show(bool bShow)
	{
		base.Show(bShow);
		m_spriteFade.Show(bShow);
		m_spriteWantMore.Show(bShow);
		m_spriteGetFull.Show(bShow);
		m_buttonBack.Show(bShow);
		m_buttonFullVersion.Show(bShow);
		for (int i = 0; i < NUM_SCREENSHOTS; ++i)
		{
			m_spriteScreenShots[i].Show(bShow);
		}
	}
	// -------------------------------------------------------
	public override void Update(float deltaTime)
	{
		base.Update(deltaTime);
		// Only a visible overlay animates; while HIDDEN the children are neither updated nor
		// transformed.
		if (m_state != (int)STATE.HIDDEN)
		{
			// Fade.
			m_spriteFade.Update(deltaTime);
			
			// WantMore/GetFull.
			m_spriteWantMore.Update(deltaTime);
			m_spriteGetFull.Update(deltaTime);

			// Buttons.
			m_buttonBack.Update(deltaTime);
			m_buttonFullVersion.Update(deltaTime);
	
			// Screenshots.
			for (int i = 0; i < NUM_SCREENSHOTS; ++i)
			{
				// Moves each screenshot left at 50 units per second, and one that passes x = -480
				// jumps 1920 ahead to the end of the strip. At 60 fps a step is about 0.83, so a
				// shot reaching -480.5 lands at 1439.5, keeping the 320 spacing.
				m_screenPosX[i] -= SCROLL_SPEED * deltaTime;
				if (m_screenPosX[i] < -480.0f)
					m_screenPosX[i] += 1920.0f;
				m_spriteScreenShots[i].Update(deltaTime);
			}

			// WantMore/GetFull.
			float wantMoreScale = Mathf.Sin((m_sceneManagerRef.SceneTime/0.8f)*Mathf.PI*2.0f);
			m_spriteWantMore.SetScaleOffset(1.0f + (wantMoreScale * 0.05f));
			m_spriteGetFull.SetScaleOffset(1.0f + (wantMoreScale * 0.05f));
			Transform();
		}
	}
	// -------------------------------------------------------
	public void Start()
	{
		// Screenshots.
		float posX = -160.0f;
		// Lays the strip out at -160, 160, 480, 800, 1120 and 1440, so every opening starts from
		// the same spacing that the wrap in Update keeps.
		for (int i = 0; i < NUM_SCREENSHOTS; ++i)
		{
			m_screenPosX[i] = posX;
			posX += 320.0f;
		}

		m_spriteFade.SetAlpha(0.0f);
		// Starts at y = -1136 with a transparent fade, the same values at which FADE_IN's
		// interpolation begins.
		SetPos(0.0f, -1136.0f);
		Show(true);
		Transform();
		SetState((int)STATE.FADE_IN, true);
	}
	// -------------------------------------------------------
	// -------------------------------------------------------
	// -------------------------------------------------------
	protected override void StateEnter()
	{
		// Casts the base's integer state; a value outside STATE runs no handler.
		STATE state = (STATE)m_state;
		
		if(state == STATE.HIDDEN) { this.StateEnter_Hidden(); }
		else if(state == STATE.FADE_IN) { this.StateEnter_FadeIn(); }
		else if(state == STATE.INPUT) { this.StateEnter_Input(); }
		else if(state == STATE.OPEN) { this.StateEnter_Open(); }
		else if(state == STATE.FADE_OUT) { this.StateEnter_FadeOut(); }
	}
	// -------------------------------------------------------
	protected override void StateExit()
	{
		STATE state = (STATE)m_state;
		
		if(state == STATE.HIDDEN) { this.StateExit_Hidden(); }
		else if(state == STATE.FADE_IN) { this.StateExit_FadeIn(); }
		else if(state == STATE.INPUT) { this.StateExit_Input(); }
		else if(state == STATE.OPEN) { this.StateExit_Open(); }
		else if(state == STATE.FADE_OUT) { this.StateExit_FadeOut(); }
	}
	// -------------------------------------------------------
	protected override void StateUpdate(float deltaTime)
	{
		STATE state = (STATE)m_state;
		
		if(state == STATE.HIDDEN) { this.StateUpdate_Hidden(deltaTime); }
		else if(state == STATE.FADE_IN) { this.StateUpdate_FadeIn(deltaTime); }
		else if(state == STATE.INPUT) { this.StateUpdate_Input(deltaTime); }
		else if(state == STATE.OPEN) { this.StateUpdate_Open(deltaTime); }
		else if(state == STATE.FADE_OUT) { this.StateUpdate_FadeOut(deltaTime); }
	}
	// -------------------------------------------------------
	private void StateEnter_Hidden()
	{
		// Hides every sprite and button and places them once more, since Update stops transforming
		// while HIDDEN.
		this.Show(false);
		this.Transform();
	}
	// -------------------------------------------------------
	private void StateExit_Hidden()
	{
	}
	// -------------------------------------------------------
	private void StateUpdate_Hidden(float deltaTime)
	{
	}
	// -------------------------------------------------------
	private void StateEnter_FadeIn()
	{
	}
	// -------------------------------------------------------
	private void StateExit_FadeIn()
	{
	}
	// -------------------------------------------------------
	private void StateUpdate_FadeIn(float deltaTime)
	{
		float timeFinal = 0.25f;
		// t goes from 0 to 1 over 0.25 s of state time: the fade's alpha rises linearly from 0 to
		// 0.5 (0.25 at t = 0.5), and y moves from -1136 to 0 along a power-2 curve.
		float t = m_stateTime / timeFinal;

		float alpha = JTools.InterpolateLinear(0.0f, 0.5f, t);
		m_spriteFade.SetAlpha(alpha);

		float posY = JTools.InterpolatePowerInv(-1136.0f, 0.0f, 2, t);
		
		SetPosY(posY);
		
		if(t >= 1.0f)
		{
			SetState((int)STATE.INPUT, true);
		}
	}
	// -------------------------------------------------------
	private void StateEnter_Input()
	{
		// Clears the choice on every entry, including the return from OPEN.
		m_result = RESULT.NONE;
	}
	// -------------------------------------------------------
	private void StateExit_Input()
	{
	}
	// -------------------------------------------------------
	private void StateUpdate_Input(float deltaTime)
	{
		// When both happen in one frame, back or Escape wins, because the else branch then never
		// checks the full-version button.
		if (m_buttonBack.IsClicked() == true ||
			Input.GetKeyDown(KeyCode.Escape) == true)
		{
			m_result = RESULT.BACK;
		}
		else if(m_buttonFullVersion.IsClicked() == true)
		{
			m_result = RESULT.FULLVERSION;
		}
		
		if(m_result != RESULT.NONE)
		{
			if (m_result == RESULT.BACK)
			{
				SetState((int)STATE.FADE_OUT, true);
			}
			else
			{
				SetState((int)STATE.OPEN, true);
			}
		}
	}
	// -------------------------------------------------------
	private void StateEnter_Open()
	{
		// Both buttons ignore input while OPEN waits, so no second click arrives; StateExit_Open
		// turns them back on when the state returns to INPUT.
		m_buttonBack.SetInputEnabled(false);
		m_buttonFullVersion.SetInputEnabled(false);
	}
	// -------------------------------------------------------
	private void StateExit_Open()
	{
		m_buttonBack.SetInputEnabled(true);
		m_buttonFullVersion.SetInputEnabled(true);
	}
	// -------------------------------------------------------
	private void StateUpdate_Open(float deltaTime)
	{
		// Waits for the button's ring effect to finish, opens the URL once and clears the result,
		// so the next update takes the else branch back to INPUT.
		if (m_result == RESULT.FULLVERSION)
		{
    		if(m_buttonFullVersion.IsRingEffectFinished() == true)
    		{
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.landelor.puppywings");
				m_result = RESULT.NONE;
    		}
		}
		else
		{
			SetState((int)STATE.INPUT, true);
		}
	}
	// -------------------------------------------------------
	private void StateEnter_FadeOut()
	{
	}
	// -------------------------------------------------------
	private void StateExit_FadeOut()
	{
	}
	// -------------------------------------------------------
	private void StateUpdate_FadeOut(float deltaTime)
	{
		float timeFinal = 0.25f;
		float t = m_stateTime / timeFinal;

		// Reverse of the fade-in: alpha falls from 0.5 to 0 and y rises from 0 to 1136 over 0.25 s
		// using InterpolatePower rather than its inverse, and then HIDDEN hides everything.
		float alpha = JTools.InterpolateLinear(0.5f, 0.0f, t);
		m_spriteFade.SetAlpha(alpha);
		
		float posY = JTools.InterpolatePower(0.0f, 1136.0f, 2, t);
		
		SetPosY(posY);
		
		if(t >= 1.0f)
		{
			SetState((int)STATE.HIDDEN, true);
		}
	}
	// -------------------------------------------------------
}
