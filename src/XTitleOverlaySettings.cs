/*
 * Runs the title screen's settings overlay. Create builds a dim backdrop, a header sprite and six
 * buttons, then parks the overlay in HIDDEN until Start slides it in from x 640. The state machine
 * goes HIDDEN, FADE_IN, INPUT, FADE_OUT and back to HIDDEN. Each fade runs until m_stateTime/0.25
 * reaches 1, ramping the backdrop alpha and moving the whole overlay with SetPosX. Transform
 * anchors every widget except the backdrop to PosFinal at fixed offsets, so the slide carries them
 * along. In INPUT the sound and music toggles act in place, while the other buttons store a choice
 * in Result and close the overlay.
 */
using UnityEngine;

public class XTitleOverlaySettings : JScreenObj
{
	// lifetime
	public XTitleOverlaySettings(JSceneManager sceneManager) : base(sceneManager)
	{
	}	
	
	/// <summary>
	/// Entering HIDDEN at the end of this method calls Show and Transform on every widget, so all
	/// of them must be created before the closing SetState.
	/// </summary>
	public override void Create()
	{
		base.Create();

		// create the gui
		m_spriteFade = new JSprite(m_sceneManagerRef);
		// The backdrop is placed once at 0,0 and is never re-anchored in Transform, so it stays
		// still while the rest of the overlay slides.
		m_spriteFade.Create("SpriteManager_HUDFade");
		m_spriteFade.SetSize(640.0f, 1136.0f);
		m_spriteFade.SetUVSize(16, 16);
		m_spriteFade.SetUVPos(8, 8);
		m_spriteFade.SetPos(0.0f, 0.0f);
		m_spriteFade.SetScaleY(0.463f);

		m_spriteSettings = new XBubbleSprite(m_sceneManagerRef);
		m_spriteSettings.Create("SpriteManager_HUDGame");
		m_spriteSettings.SetDrawLayer(100);
		m_spriteSettings.SetSize(309.0f, 80.0f);
		m_spriteSettings.SetUVSize(309, 80);
		m_spriteSettings.SetUVPos(576, 1728);

		m_buttonBack = new XRoundButton(m_sceneManagerRef, XRoundButton.TYPE.ROUND);
		m_buttonBack.Create("SpriteManager_HUDGame");
		m_buttonBack.SetDrawLayer(100);
		m_buttonBack.SetUVPos(0, 1120);
		m_buttonBack.AddLabel(192, 40);

		m_buttonMusic = new XToggleButton(m_sceneManagerRef);
		m_buttonMusic.Create("SpriteManager_HUDTitle");
		m_buttonMusic.SetDrawLayer(100);
		m_buttonMusic.SetUVPos(128, 544);
		m_buttonMusic.AddLabel(512, 360);

		m_buttonSound = new XToggleButton(m_sceneManagerRef);
		m_buttonSound.Create("SpriteManager_HUDTitle");
		m_buttonSound.SetDrawLayer(100);
		m_buttonSound.SetUVPos(0, 544);
		m_buttonSound.AddLabel(512, 320);

		m_buttonSaveSlot = new XRoundButton(m_sceneManagerRef, XRoundButton.TYPE.ROUND);
		m_buttonSaveSlot.Create("SpriteManager_HUDTitle");
		m_buttonSaveSlot.SetDrawLayer(100);
		m_buttonSaveSlot.SetUVPos(128, 288);
		m_buttonSaveSlot.AddLabel(512, 720);

		m_buttonStatus = new XRoundButton(m_sceneManagerRef, XRoundButton.TYPE.ROUND);
		m_buttonStatus.Create("SpriteManager_HUDTitle");
		m_buttonStatus.SetDrawLayer(100);
		m_buttonStatus.SetUVPos(384, 672);
		m_buttonStatus.AddLabel(512, 280);

		m_buttonReset = new XRoundButton(m_sceneManagerRef, XRoundButton.TYPE.ROUND);
		m_buttonReset.Create("SpriteManager_HUDTitle");
		m_buttonReset.SetDrawLayer(100);
		m_buttonReset.SetUVPos(256, 416);
		m_buttonReset.AddLabel(512, 400);

		// start machine
		SetState((int)STATE.HIDDEN, true);
	}
	
	/// <summary>
	/// Each widget is destroyed and its field nulled before base.Destroy runs. After this,
	/// Transform, Show or Update would dereference null fields, so the overlay must not be driven
	/// again.
	/// </summary>
	public override void Destroy()
	{
		// destroy the gui
		m_spriteFade.Destroy();
		m_spriteFade = null;	
		
		m_spriteSettings.Destroy();
		m_spriteSettings = null;

		m_buttonBack.Destroy();
		m_buttonBack = null;

		m_buttonMusic.Destroy();
		m_buttonMusic = null;

		m_buttonSound.Destroy();
		m_buttonSound = null;

		m_buttonSaveSlot.Destroy();
		m_buttonSaveSlot = null;

		m_buttonStatus.Destroy();
		m_buttonStatus = null;

		m_buttonReset.Destroy();
		m_buttonReset = null;
		
		base.Destroy();
	}
	
	public override void Transform()
	{
		base.Transform();
		
		m_spriteFade.Transform();

		// Each widget is reset to PosFinal before its shift, so offsets never pile up over frames.
		// For example, the back button always ends at PosFinal plus (-200, -360).
		m_spriteSettings.SetPos(PosFinal);
		m_spriteSettings.ShiftPos(0.0f, 197.0f);
		m_spriteSettings.Transform();

		m_buttonBack.SetPos(PosFinal);
		m_buttonBack.ShiftPos(-200.0f, -360.0f);
		m_buttonBack.Transform();		

		m_buttonSound.SetPos(PosFinal);
		m_buttonSound.ShiftPos(-100.0f, 48.0f);
		m_buttonSound.Transform();

		m_buttonMusic.SetPos(PosFinal);
		m_buttonMusic.ShiftPos(100.0f, 48.0f);
		m_buttonMusic.Transform();

		m_buttonStatus.SetPos(PosFinal);
		m_buttonStatus.ShiftPos(-200.0f, -136.0f);
		m_buttonStatus.Transform();

		m_buttonSaveSlot.SetPos(PosFinal);
		m_buttonSaveSlot.ShiftPos(0.0f, -136.0f);
		m_buttonSaveSlot.Transform();

		m_buttonReset.SetPos(PosFinal);
		m_buttonReset.ShiftPos(200.0f, -136.0f);
		m_buttonReset.Transform();
	}
	
	public override void Show(bool bShow)
	{
		base.Show(bShow);
		
		// show the GUI
		m_spriteFade.Show(bShow);
		m_spriteSettings.Show(bShow);

		m_buttonBack.Show(bShow);
		m_buttonMusic.Show(bShow);
		m_buttonSound.Show(bShow);
		m_buttonSaveSlot.Show(bShow);
		m_buttonStatus.Show(bShow);
		m_buttonReset.Show(bShow);
	}
	
	public override void Update(float deltaTime)
	{
		base.Update(deltaTime);
		
		// Children update only outside HIDDEN. Transform then runs every frame so widget positions
		// follow any SetPosX made by the fade states.
		if (m_state != (int)STATE.HIDDEN)
		{
			// update GUI
			m_spriteFade.Update(deltaTime);

			m_spriteSettings.Update(deltaTime);

			m_buttonBack.Update(deltaTime);
			m_buttonMusic.Update(deltaTime);
			m_buttonSound.Update(deltaTime);
			m_buttonSaveSlot.Update(deltaTime);
			m_buttonStatus.Update(deltaTime);
			m_buttonReset.Update(deltaTime);

			// just to be sure
			Transform();		
		}
	}

	// external access
	public void Start()
	{
		// show the overlay
		m_buttonSound.SetToggle(XGlobal.m_bSoundOn);
		// The toggles are re-synced from the globals on every opening, so they show sound and
		// music changes made elsewhere.
		m_buttonMusic.SetToggle(XGlobal.m_bMusicOn);
		m_spriteFade.SetAlpha(0.0f);
		// x 640 and alpha 0 equal the FADE_IN start values, so the first visible frame does not
		// jump.
		SetPos(640.0f, 0.0f);
		Show(true);
		Transform();

		// play the open transition
		SetState((int)STATE.FADE_IN, true);
	}

	// external reference
	public RESULT Result
	{
		// Holds the last choice after the overlay closes, because it is cleared only when INPUT is
		// entered again.
		get { return m_result; }
	}

	public enum RESULT
	{
		NONE,
		BACK,
		MUSIC,
		SOUND,
		SAVESLOT,
		STATUS,
		RESET,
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
		// t is 0 on entry and reaches 1 at m_stateTime 0.25; at 0.125, t is 0.5. The endpoints
		// passed are alpha 0 to 0.5 and x 640 to 0.
		float t = m_stateTime/0.25f;
		
		float fadeExtent = JTools.InterpolateLinear(0.0f, 0.5f, t);
		m_spriteFade.SetAlpha(fadeExtent);

		float vSlideX = JTools.InterpolatePowerInv(640.0f, 0.0f, 2, t);
		SetPosX(vSlideX);

		// Moves to INPUT on the first update where t is at least 1.
		if (t >= 1.0f)
		{
			SetState((int)STATE.INPUT, true);
		}
	}


	// INPUT
	private void StateEnter_Input()
	{
		// Cleared on every entry so a choice from an earlier opening does not close the overlay at
		// once.
		m_result = RESULT.NONE;
	}

	private void StateExit_Input()
	{
	}

	private void StateUpdate_Input(float deltaTime)
	{
		// The else-if chain handles at most one button per update, and back or Escape is checked
		// first.
		if (m_buttonBack.IsClicked() || Input.GetKeyDown(KeyCode.Escape))
		{
			m_result = RESULT.BACK;
		}
		else if (m_buttonSaveSlot.IsClicked())
		{
			m_result = RESULT.SAVESLOT;
		}
		else if (m_buttonStatus.IsClicked())
		{
			m_result = RESULT.STATUS;
		}
		else if (m_buttonReset.IsClicked())
		{
			m_result = RESULT.RESET;
		}
		else if (m_buttonSound.IsClicked())
		{
			// A toggle flips, writes its new flag to XGlobal and mutes or unmutes the audio
			// manager. It leaves m_result at NONE, so the overlay stays open.
			m_buttonSound.DoToggle();
			XGlobal.m_bSoundOn = m_buttonSound.IsToggleOn(); 
			m_sceneManagerRef.AudioManager.MuteSound(!XGlobal.m_bSoundOn);
		}
		else if (m_buttonMusic.IsClicked())
		{
			m_buttonMusic.DoToggle();
			XGlobal.m_bMusicOn = m_buttonMusic.IsToggleOn();
			m_sceneManagerRef.AudioManager.MuteMusic(!XGlobal.m_bMusicOn);
			// Turning music on restarts the title track; turning it off fades it out over 0.5.
			if (XGlobal.m_bMusicOn)
			{
				m_sceneManagerRef.AudioManager.PlayMusic("Music/Title");
			}
			else
			{
				m_sceneManagerRef.AudioManager.FadeOutMusic(0.5f);
			}
		}

		// Any stored choice starts the closing slide on the same update.
		if (m_result != RESULT.NONE)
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

		// Slides on to x -640, so the overlay leaves on the side opposite to where it came in. At
		// t 1 it returns to HIDDEN, which hides every widget.
		float vSlideX = JTools.InterpolatePower(0.0f, -640.0f, 2, t);
		SetPosX(vSlideX);
		
		if (t >= 1.0f)
		{
			SetState((int)STATE.HIDDEN, true);
		}
	}



	// high level components
	RESULT m_result;

	// the gui view stuff
	JSprite m_spriteFade;
	XBubbleSprite m_spriteSettings;

	XRoundButton m_buttonBack;
	XToggleButton m_buttonMusic;
	XToggleButton m_buttonSound;
	XRoundButton m_buttonSaveSlot;
	XRoundButton m_buttonStatus;
	XRoundButton m_buttonReset;
}
