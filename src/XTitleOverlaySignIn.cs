/*
 * Runs the title screen's sign-in overlay: a dim backdrop, a text sprite picked by language, and a
 * back button. Start slides it in from x 640 while the backdrop fades up, and entering INPUT asks
 * the leaderboard to authenticate manually. Back or Escape slides it out to x -640 and returns it
 * to HIDDEN, which hides every widget. Each fade runs until m_stateTime/0.25 reaches 1. Transform
 * anchors the button and text to PosFinal so they move with the overlay, while the backdrop stays
 * at 0,0.
 */
using UnityEngine;

public class XTitleOverlaySignIn : JScreenObj
{
	// lifetime
	public XTitleOverlaySignIn(JSceneManager sceneManager) : base(sceneManager)
	{
	}	
	
	/// <summary>
	/// Entering HIDDEN at the end of this method calls Show and Transform on all three widgets, so
	/// each must already exist.
	/// </summary>
	public override void Create()
	{
		base.Create();

		// create the gui
		m_spriteFade = new JSprite(m_sceneManagerRef);
		m_spriteFade.Create("SpriteManager_HUDFade");
		m_spriteFade.SetSize(640.0f, 1136.0f);
		m_spriteFade.SetUVSize(16, 16);
		m_spriteFade.SetUVPos(8, 8);
		m_spriteFade.SetPos(0.0f, 0.0f);
		m_spriteFade.SetScaleY(0.2f);

		m_buttonBack = new XRoundButton(m_sceneManagerRef, XRoundButton.TYPE.ROUND);
		m_buttonBack.Create("SpriteManager_HUDGame");
		m_buttonBack.SetDrawLayer(100);
		m_buttonBack.SetUVPos(0, 1120);
		m_buttonBack.AddLabel(192, 40);

		m_spriteText = new JSprite(m_sceneManagerRef);
		m_spriteText.Create("SpriteManager_HUDTitle");
		m_spriteText.SetDrawLayer(100);
		m_spriteText.SetSize(512.0f, 40.0f);
		m_spriteText.SetUVSize(512, 40);
		// Language rows are 40 texels tall and stacked upward from v 1560; a language value of 2
		// selects v 1480.
		m_spriteText.SetUVPos(512, 1560 - (int)XGlobal.m_language*40);

		// start machine
		SetState((int)STATE.HIDDEN, true);
	}
	
	/// <summary>
	/// Widgets are released before base.Destroy. After this the null fields make the overlay
	/// unusable.
	/// </summary>
	public override void Destroy()
	{
		// destroy the gui
		m_spriteFade.Destroy();
		m_spriteFade = null;	

		m_buttonBack.Destroy();
		m_buttonBack = null;

		m_spriteText.Destroy();
		m_spriteText = null;
		
		base.Destroy();
	}
	
	public override void Transform()
	{
		base.Transform();
		
		m_spriteFade.Transform();

		m_buttonBack.SetPos(PosFinal);
		m_buttonBack.ShiftPos(-200.0f, -360.0f);
		m_buttonBack.Transform();		

		// The text gets no shift, so it sits at the overlay origin.
		m_spriteText.SetPos(PosFinal);
		m_spriteText.Transform();
	}
	
	public override void Show(bool bShow)
	{
		base.Show(bShow);
		
		// show the GUI
		m_spriteFade.Show(bShow);

		m_buttonBack.Show(bShow);
		m_spriteText.Show(bShow);
	}
	
	public override void Update(float deltaTime)
	{
		base.Update(deltaTime);
		
		// While hidden, no child updates or Transform calls run. Otherwise Transform follows the
		// child updates so positions track the slide.
		if (m_state != (int)STATE.HIDDEN)
		{
			// update GUI
			m_spriteFade.Update(deltaTime);

			m_buttonBack.Update(deltaTime);

			m_spriteText.Update(deltaTime);

			// just to be sure
			Transform();		
		}
	}

	// external access
	public void Start()
	{
		// show the overlay
		m_spriteFade.SetAlpha(0.0f);
		// x 640 and alpha 0 equal the FADE_IN start values, so the first visible frame does not
		// jump.
		SetPos(640.0f, 0.0f);
		Show(true);
		Transform();

		// play the open transition
		SetState((int)STATE.FADE_IN, true);
	}

	// state machine //////////////////////////////////////////////////////////
	
	public enum STATE
	{
		HIDDEN,
		FADE_IN,
		INPUT,
		FADE_OUT,
	}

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


	// HIDDEN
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


	// FADE_IN
	private void StateEnter_FadeIn()
	{
	}

	private void StateExit_FadeIn()
	{
	}

	private void StateUpdate_FadeIn(float deltaTime)
	{
		// t is 0 on entry and reaches 1 at m_stateTime 0.25; at 0.125 it is 0.5. The fade goes
		// from alpha 0 to 0.5 and from x 640 to 0.
		float t = m_stateTime/0.25f;
		
		float fadeExtent = JTools.InterpolateLinear(0.0f, 0.5f, t);
		m_spriteFade.SetAlpha(fadeExtent);

		float vSlideX = JTools.InterpolatePowerInv(640.0f, 0.0f, 2, t);
		SetPosX(vSlideX);

		if (t >= 1.0f)
		{
			SetState((int)STATE.INPUT, true);
		}
	}


	// INPUT
	private void StateEnter_Input()
	{
		// Runs on every entry to INPUT, so each opening requests authentication again. The overlay
		// neither waits for the outcome nor reads it.
		XGlobal.Leaderboard.ManualAuthenticate();
	}

	private void StateExit_Input()
	{
	}

	private void StateUpdate_Input(float deltaTime)
	{
		// Back or Escape is the only way out, and no result is recorded for the caller.
		if (m_buttonBack.IsClicked() || Input.GetKeyDown(KeyCode.Escape))
		{
			SetState((int)STATE.FADE_OUT, true);
		}
	}


	// FADE_OUT
	private void StateEnter_FadeOut()
	{
	}

	private void StateExit_FadeOut()
	{
	}

	private void StateUpdate_FadeOut(float deltaTime)
	{
		float t = m_stateTime/0.25f;
		
		float fadeExtent = JTools.InterpolateLinear(0.5f, 0.0f, t);
		m_spriteFade.SetAlpha(fadeExtent);

		float vSlideX = JTools.InterpolatePower(0.0f, -640.0f, 2, t);
		// Slides on to x -640 and returns to HIDDEN once t reaches 1, hiding every widget.
		SetPosX(vSlideX);
		
		if (t >= 1.0f)
		{
			SetState((int)STATE.HIDDEN, true);
		}
	}

	// the gui view stuff
	JSprite m_spriteFade;

	XRoundButton m_buttonBack;

	JSprite m_spriteText;
}
