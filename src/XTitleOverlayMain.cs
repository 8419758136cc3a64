/*
 * Runs the title screen's main menu overlay: a title with wings, a subtitle, a hero picture and
 * three buttons, all placed relative to the overlay's own position. Create builds the sprites and
 * buttons in the HIDDEN state. Start places the overlay to the right and slides it in over 0.25 s.
 * After that, a button click or Escape sets Result and slides the overlay off to the left over
 * 0.25 s before it returns to HIDDEN. While the overlay is not hidden, Update animates the title
 * and wings from the scene time and calls Transform every frame to place every part.
 */
using UnityEngine;

public class XTitleOverlayMain : JScreenObj
{
	/// <summary>
	/// A visit runs HIDDEN → FADE_IN → INPUT → FADE_OUT → HIDDEN; the base class stores the current
	/// state's int value in m_state.
	/// </summary>
	public enum STATE
	{
		HIDDEN,
		FADE_IN,
		INPUT,
		FADE_OUT
	}
	/// <summary>
	/// NONE while waiting for a choice. Any other value stays readable through Result after the
	/// overlay has slid out, until INPUT is entered again.
	/// </summary>
	public enum RESULT
	{
		NONE,
		PLAY,
		SETTINGS,
		INFO,
		QUIT
	}

	// -------------------------------------------------------
	private JSprite m_spriteTitle;
	private JSprite m_spriteSubTitle; 
	private JSprite m_spriteFree;
	private JSprite m_spriteWingL;
	private JSprite m_spriteWingR;
	private JSprite m_spriteHeroBody;
	
	private XRoundButton m_buttonPlay;
	private XRoundButton m_buttonSettings;
	private XRoundButton m_buttonInfo;

	/// <summary>
	/// Indices returned by AddRefPoint on the title sprite; -1 until Create runs.
	/// </summary>
	private int m_refPointWingL = -1;
	private int m_refPointWingR = -1;

	private RESULT m_result = RESULT.NONE;
	// -------------------------------------------------------
	public XTitleOverlayMain( JSceneManager sceneManager ) : base(sceneManager)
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
		
		// Title.
		m_spriteTitle = new JSprite(m_sceneManagerRef);
		m_spriteTitle.Create("SpriteManager_HUDTitle");
		m_spriteTitle.SetDrawLayer(XGlobal.DRAW_LAYER.HUD_TITLE);
		m_spriteTitle.SetSize(304.0f, 224.0f);
		m_spriteTitle.SetUVSize(304, 224);
		m_spriteTitle.SetUVPos(1216, 1408);


		// Get ref points.
		m_refPointWingL = m_spriteTitle.AddRefPoint(new Vector2(-142.0f, -66.0f));
		// Both ref points are offsets on the title sprite, so in Transform the wings follow its
		// bob and tilt through GetRefPoint.
		m_refPointWingR = m_spriteTitle.AddRefPoint(new Vector2(142.0f, -66.0f));

		m_spriteSubTitle = new JSprite(m_sceneManagerRef);
		m_spriteSubTitle.Create("SpriteManager_HUDTitle");
		m_spriteSubTitle.SetDrawLayer(XGlobal.DRAW_LAYER.HUD_TITLE_SUBTITLE);
		m_spriteSubTitle.SetSize(192.0f, 64.0f);
		m_spriteSubTitle.SetUVSize(192, 64);
		// The UV row moves up 64 pixels per language value; for example, language 1 reads from y
		// 992.
		m_spriteSubTitle.SetUVPos(480, 1056 - ((int)XGlobal.m_language * 64));
		m_spriteSubTitle.SetPosOffset(0.0f, 111.0f);

		m_spriteFree = new JSprite(m_sceneManagerRef);
		m_spriteFree.Create("SpriteManager_HUDTitle");
		m_spriteFree.SetDrawLayer(XGlobal.DRAW_LAYER.HUD_TITLE_FREE);
		m_spriteFree.SetSize(128.0f, 48.0f);
		m_spriteFree.SetUVSize(128, 48);
		m_spriteFree.SetUVPos(512, 1280);
		m_spriteFree.SetPosOffset(0.0f, -100.0f);

		// Title graphics.
		m_spriteWingL = new JSprite(m_sceneManagerRef);
		m_spriteWingL.Create("SpriteManager_HUDTitle");
		m_spriteWingL.SetDrawLayer(XGlobal.DRAW_LAYER.HUD_TITLE_WINGS);
		m_spriteWingL.SetSize(192.0f, 304.0f);
		m_spriteWingL.SetUVSize(192, 304);
		m_spriteWingL.SetUVPos(1024, 1328);
		m_spriteWingL.SetPosOffset(-78.0f, 116.0f);
		
		m_spriteWingR = new JSprite(m_sceneManagerRef);
		m_spriteWingR.Create("SpriteManager_HUDTitle");
		m_spriteWingR.SetDrawLayer(XGlobal.DRAW_LAYER.HUD_TITLE_WINGS);
		m_spriteWingR.SetSize(192.0f, 304.0f);
		m_spriteWingR.SetUVSize(192, 304);
		m_spriteWingR.SetUVPos(1024, 1328);
		// The right wing reuses the left wing's image, mirrored horizontally.
		m_spriteWingR.SetUVFlipH(true);
		m_spriteWingR.SetPosOffset(78.0f, 116.0f);
		
		m_spriteHeroBody = new JSprite(m_sceneManagerRef);
		m_spriteHeroBody.Create("SpriteManager_HUDTitle");
		m_spriteHeroBody.SetDrawLayer(XGlobal.DRAW_LAYER.HUD_TITLE_HERO);
		m_spriteHeroBody.SetSize(512.0f,416.0f);
		m_spriteHeroBody.SetUVSize(512,416);
		m_spriteHeroBody.SetUVPos(1024,1632);

		// The Play button is oval; the other two are round.
		m_buttonPlay = new XRoundButton(m_sceneManagerRef, XRoundButton.TYPE.OVAL);
		m_buttonPlay.Create("SpriteManager_HUDTitle");
		m_buttonPlay.SetDrawLayer(XGlobal.DRAW_LAYER.HUD_TITLE_BUTTONS);
		m_buttonPlay.SetUVPos(144, 144);
		m_buttonPlay.AddLabel(512, 120);

		m_buttonSettings = new XRoundButton(m_sceneManagerRef, XRoundButton.TYPE.ROUND);
		m_buttonSettings.Create("SpriteManager_HUDTitle");
		m_buttonSettings.SetDrawLayer(XGlobal.DRAW_LAYER.HUD_TITLE_BUTTONS);
		m_buttonSettings.SetUVPos(128, 416);
		m_buttonSettings.AddLabel(512, 200);

		m_buttonInfo = new XRoundButton(m_sceneManagerRef, XRoundButton.TYPE.ROUND);
		m_buttonInfo.Create("SpriteManager_HUDTitle");
		m_buttonInfo.SetDrawLayer(XGlobal.DRAW_LAYER.HUD_TITLE_BUTTONS);
		m_buttonInfo.SetUVPos(384, 544);
		m_buttonInfo.AddLabel(512, 240);

		// Starts in HIDDEN; only Start makes the overlay visible and slides it in.
		SetState((int)STATE.HIDDEN, true);
	}
	// -------------------------------------------------------
	public override void Destroy()
	{
		// Every part is destroyed and dropped before the base, so Destroy must follow Create.
		m_spriteTitle.Destroy();
		m_spriteTitle = null;

		m_spriteSubTitle.Destroy();
		m_spriteSubTitle = null;

		m_spriteFree.Destroy();
		m_spriteFree = null;

		m_spriteWingL.Destroy();
		m_spriteWingL = null;

		m_spriteWingR.Destroy();
		m_spriteWingR = null;
		
		m_spriteHeroBody.Destroy();
		m_spriteHeroBody = null;

		m_buttonPlay.Destroy();
		m_buttonPlay = null;

		m_buttonSettings.Destroy();
		m_buttonSettings = null;

		m_buttonInfo.Destroy();
		m_buttonInfo = null;
		
		base.Destroy();
	}
	// -------------------------------------------------------
	public override void Transform()
	{
		// The base transform runs first so PosFinal is current before the parts are placed from
		// it.
		base.Transform();

		m_spriteTitle.SetPos(this.PosFinal);
		// The title sits 270 above the overlay's position. The subtitle and free label are placed
		// at its final position and rotation, with the offsets given in Create.
		m_spriteTitle.ShiftPos(0.0f, 270.0f);
		m_spriteTitle.Transform();

		m_spriteSubTitle.SetPos(m_spriteTitle.PosFinal);
		m_spriteSubTitle.SetRotation(m_spriteTitle.RotFinal);
		m_spriteSubTitle.Transform();

		m_spriteFree.SetPos(m_spriteTitle.PosFinal);
		m_spriteFree.SetRotation(m_spriteTitle.RotFinal);
		m_spriteFree.Transform();

		// The wings are placed at the title's ref points, so they move and turn with it.
		m_spriteWingL.SetPos(m_spriteTitle.GetRefPoint(m_refPointWingL));
		m_spriteWingL.SetRotation(m_spriteTitle.RotFinal);
		m_spriteWingL.Transform();
		
		m_spriteWingR.SetPos(m_spriteTitle.GetRefPoint(m_refPointWingR));
		m_spriteWingR.SetRotation(m_spriteTitle.RotFinal);
		m_spriteWingR.Transform();
		
		m_spriteHeroBody.SetPos(this.PosFinal);
		m_spriteHeroBody.ShiftPos(0.0f, -38.0f);
		m_spriteHeroBody.Transform();

		// Buttons.
		m_buttonPlay.SetPos(this.PosFinal);
		// The three buttons share a row 360 below the overlay's position, at x -200, 0 and 200.
		m_buttonPlay.ShiftPos(0.0f, -360.0f);
		m_buttonPlay.Transform();

		m_buttonSettings.SetPos(this.PosFinal);
		m_buttonSettings.ShiftPos(-200.0f, -360.0f);
		m_buttonSettings.Transform();

		m_buttonInfo.SetPos(this.PosFinal);
		m_buttonInfo.ShiftPos(200.0f, -360.0f);
		m_buttonInfo.Transform();
	}
	// -------------------------------------------------------
	public override void Show(bool bShow)
	{
		base.Show(bShow);

		m_spriteTitle.Show(bShow);
		m_spriteSubTitle.Show(bShow);
		// The free label appears only in the free version, even while the overlay is shown.
		m_spriteFree.Show(bShow && XGlobal.FREE_VERSION);
		m_spriteWingL.Show(bShow);
		m_spriteWingR.Show(bShow);
		m_spriteHeroBody.Show(bShow);
		m_buttonPlay.Show(bShow);
		m_buttonSettings.Show(bShow);
		m_buttonInfo.Show(bShow);
	}
	// -------------------------------------------------------
	public override void Update(float deltaTime)
	{
		base.Update(deltaTime);
		// Nothing is animated or moved while hidden.
		if(m_state != (int)STATE.HIDDEN)
		{
			m_spriteTitle.Update(deltaTime);
			m_spriteSubTitle.Update(deltaTime);
			m_spriteWingL.Update(deltaTime);
			m_spriteWingR.Update(deltaTime);
			m_spriteHeroBody.Update(deltaTime);
			m_buttonPlay.Update(deltaTime);
			m_buttonSettings.Update(deltaTime);
			m_buttonInfo.Update(deltaTime);

			// Title bob.
			float titleOffset = Mathf.Sin((m_sceneManagerRef.SceneTime/1.2f)*Mathf.PI*2.0f)*9.0f;
			// A sine wave with a 1.2 s period and an amplitude of 9; at scene time 0.3 s the title
			// is raised by 9.
			m_spriteTitle.SetPosOffsetY( titleOffset );

			// Wings bob.
			float wingRot = Mathf.Sin((m_sceneManagerRef.SceneTime/1.2f)*Mathf.PI*2.0f)*9.0f + 6.0f;
			// The same wave plus 6, so the left wing swings between -3 and 15 and the right wing
			// mirrors it with the opposite sign.
			m_spriteWingL.SetRotationOffset(wingRot);
			m_spriteWingR.SetRotationOffset(-wingRot);

			// Title Rot.
			float titleRot = Mathf.Sin((m_sceneManagerRef.SceneTime/2.4f)*Mathf.PI*2.0f)*4.0f;
			// A slower wave, 2.4 s and ±4, tilts the title; the subtitle, free label and wings
			// copy the tilt through RotFinal.
			m_spriteTitle.SetRotation(titleRot);

			// Called every frame so the animated offsets and the slide position reach the sprites.
			Transform();
		}
	}
	// -------------------------------------------------------
	public void Start()
	{
		// Starts 640 to the right, where FADE_IN begins its slide.
		SetPos(640.0f, 0.0f);
		this.Show(true);
		this.Transform();
		SetState((int)STATE.FADE_IN, true);
	}
	// -------------------------------------------------------
	// -------------------------------------------------------
	// -------------------------------------------------------
	protected override void StateEnter()
	{
		// m_state holds a STATE's int value, and each branch handles exactly one state.
		STATE state = (STATE)m_state;
		
		if(state == STATE.HIDDEN) { this.StateEnter_Hidden(); }
		else if(state == STATE.FADE_IN) { this.StateEnter_FadeIn(); }
		else if(state == STATE.INPUT) { this.StateEnter_Input(); }
		else if(state == STATE.FADE_OUT) { this.StateEnter_FadeOut(); }
	}
	// -------------------------------------------------------
	protected override void StateExit()
	{
		STATE state = (STATE)m_state;
		
		if(state == STATE.HIDDEN) { this.StateExit_Hidden(); }
		else if(state == STATE.FADE_IN) { this.StateExit_FadeIn(); }
		else if(state == STATE.INPUT) { this.StateExit_Input(); }
		else if(state == STATE.FADE_OUT) { this.StateExit_FadeOut(); }
	}
	// -------------------------------------------------------
	protected override void StateUpdate(float deltaTime)
	{
		STATE state = (STATE)m_state;
		
		if(state == STATE.HIDDEN) { this.StateUpdate_Hidden(deltaTime); }
		else if(state == STATE.FADE_IN) { this.StateUpdate_FadeIn(deltaTime); }
		else if(state == STATE.INPUT) { this.StateUpdate_Input(deltaTime); }
		else if(state == STATE.FADE_OUT) { this.StateUpdate_FadeOut(deltaTime); }
	}
	// -------------------------------------------------------
	private void StateEnter_Hidden()
	{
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
		// The slide lasts 0.25 s, so at m_stateTime 0.125 t is 0.5. The state changes on the first
		// frame where t reaches 1.
		float t = m_stateTime / timeFinal;
		
		// Slides x from 640 to 0 with power 2; FADE_OUT uses InterpolatePower for its way out.
		float posX = JTools.InterpolatePowerInv(640.0f, 0.0f, 2, t);

		this.SetPosX(posX);

		if(t >= 1.0f)
		{
			SetState((int)STATE.INPUT, true);
		}
	}
	// -------------------------------------------------------
	private void StateEnter_Input()
	{
		// Clearing the result here keeps a choice from the previous visit from ending the new one
		// at once.
		m_result = RESULT.NONE;
	}
	// -------------------------------------------------------
	private void StateExit_Input()
	{
	}
	// -------------------------------------------------------
	private void StateUpdate_Input(float deltaTime)
	{
		// The buttons are checked in order, so only the first one clicked in a frame sets the
		// result. Escape, read from Unity's Input directly, counts only when no button was
		// clicked.
		if(m_buttonPlay.IsClicked() == true)
		{
			m_result = RESULT.PLAY;
		}
		else if(m_buttonSettings.IsClicked() == true)
		{
			m_result = RESULT.SETTINGS;
		}
		else if(m_buttonInfo.IsClicked() == true)
		{
			m_result = RESULT.INFO;
		}
		else if (Input.GetKeyDown(KeyCode.Escape))
		{
			m_result = RESULT.QUIT;
		}

		if(m_result != RESULT.NONE)
		{
			// Any result leaves INPUT at once, so each visit yields exactly one result.
			SetState((int)STATE.FADE_OUT, true);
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

		// Slides from 0 to -640, the side opposite the one it came in from.
		float posX = JTools.InterpolatePower(0.0f, -640.0f, 2, t);
		
		SetPosX(posX);

		if(t >= 1.0f)
		{
			// Back in HIDDEN, whose enter step hides and places the parts, while Result still
			// holds the choice.
			SetState((int)STATE.HIDDEN, true);
		}
	}
	// -------------------------------------------------------
}
