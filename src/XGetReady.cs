/*
 * Shows a timed get-ready banner with the stage number, sliding in from the right, holding, then
 * sliding out to the left. Start loads XGlobal.m_stage + 1 into the number display, places the
 * screen at x 640 and enters START; every later state advances on its own after a fixed time,
 * START 0.25 s, FADE_IN 0.25 s, WAIT 1.5 s, FADE_OUT 0.25 s and END 1.0 s, before HIDDEN hides all
 * three parts. Swoosh sounds play on both slides and a voice line at the start of WAIT.
 */
using UnityEngine;

public class XGetReady : JScreenObj
{
		public enum STATE
		{
				HIDDEN = 0,
				START,
				 FADE_IN,
				WAIT,
				FADE_OUT,
				END,
		}
		
		/// <summary>
		/// The whole run from Start to HIDDEN takes 0.25 + 0.25 + 1.5 + 0.25 + 1.0 = 3.25 seconds.
		/// </summary>
		const float START_DURATION = 0.25f;
		const float FADE_DURATION = 0.25f;
		const float WAIT_DURATION = 1.5f;
		const float END_DURATION = 1.0f;
		
		XBubbleSprite m_spriteGetReady;
		XBubbleSprite m_spriteStage;
		XBubbleNumber m_numDispStage;
		
		public XGetReady (JSceneManager sceneManager) : base(sceneManager)
		{
		}
		
		public override void Create ()
		{
				base.Create ();
				
				m_spriteGetReady = new XBubbleSprite (m_sceneManagerRef);
				m_spriteGetReady.Create ("SpriteManager_HUDGame");
				m_spriteGetReady.SetDrawLayer (450);
				m_spriteGetReady.SetSize (0x168, 0x50);
				m_spriteGetReady.SetUVSize (0x168, 0x50);
				m_spriteGetReady.SetUVPos (0x0, 0x710);
		
				m_spriteStage = new XBubbleSprite (m_sceneManagerRef);
				m_spriteStage.Create ("SpriteManager_HUDGame");
				m_spriteStage.SetDrawLayer (451);
				m_spriteStage.SetSize (0xCE, 0x50);
				m_spriteStage.SetUVSize (0xCE, 0x50);
				m_spriteStage.SetUVPos (0x170, 0x710);
				// The label shifts left by 32 and the number right by 106 from the shared
				// position, so the two sit side by side on the same row.
				m_spriteStage.SetPosOffsetX (-32.0f);
		
				m_numDispStage = new XBubbleNumber (m_sceneManagerRef);
				m_numDispStage.Create ("SpriteManager_HUDGame", "0123456789", new JIntVector2 (0x0, 0x0),
		                       new JIntVector2 (64, 800), new JIntVector2 (1, 10));
				m_numDispStage.SetDrawLayerOffset (452);
				m_numDispStage.SetNumDigits (2);
				m_numDispStage.SetShowZero (false);
				m_numDispStage.SetCharWidth (48.0f);
				m_numDispStage.SetGapWidth (-12.0f);
				m_numDispStage.SetPosOffsetX (106.0f);
		
				// Begins hidden; Start must be called to show it.
				SetState ((int)STATE.HIDDEN, true);
		}
		
		public override void Destroy ()
		{
				m_spriteGetReady.Destroy ();
				m_spriteGetReady = null;
		
				m_spriteStage.Destroy ();
				m_spriteStage = null;
		
				m_numDispStage.Destroy ();
				m_numDispStage = null;
		
				base.Destroy ();
		}
		
		public override void Transform ()
		{
				// Update Screen Transform
				base.Transform ();
		
				// The stage row sits 200 along y from PosFinal and the banner 80, so both rows
				// slide together with the screen.
				m_spriteStage.SetPos (PosFinal);	
				m_spriteStage.ShiftPos (0.0f, 200.0f);
				m_spriteStage.Transform ();

				m_numDispStage.SetPos (PosFinal);	
				m_numDispStage.ShiftPos (0.0f, 200.0f);
				m_numDispStage.Transform ();
				
				m_spriteGetReady.SetPos (PosFinal);
				m_spriteGetReady.ShiftPos (0.0f, 80.0f);
				m_spriteGetReady.Transform ();
		}
		
		public override void Show (bool bShow)
		{
				base.Show (bShow);
				
				m_spriteGetReady.Show (bShow);
				m_spriteStage.Show (bShow);
				m_numDispStage.Show(bShow);
		}
		
		public override void Update (float deltaTime)
		{
				base.Update (deltaTime);
				
				// While hidden no child update or transform runs.
				if (m_state != (int)STATE.HIDDEN) {
						m_spriteGetReady.Update (deltaTime);
						m_spriteStage.Update (deltaTime);
						m_numDispStage.Update(deltaTime);
						 
						Transform ();
				}
		}
		
		/// <summary>
		/// Applies one alpha to all three parts; only the number is transformed again here.
		/// </summary>
		public void SetAlpha (float alpha)
		{
				m_spriteGetReady.SetAlpha (alpha);
				m_spriteStage.SetAlpha (alpha);
				m_numDispStage.SetAlpha(alpha);
				m_numDispStage.Transform();
		}
		
		public void Start ()
		{
				// The stage is shown plus one, so XGlobal.m_stage 0 displays as 1.
				m_numDispStage.SetNumber (XGlobal.m_stage + 1);
		
				// Starts off to the right at x 640; FADE_IN brings it to 0.
				SetPos (640.0f, 0.0f);
		
				Show (true);
				Transform ();
		
				SetState ((int)STATE.START, true);
		}
		
		protected override void StateEnter ()
		{
				if (m_state == (int)STATE.HIDDEN) {
						StateEnter_Hidden ();
				} else if (m_state == (int)STATE.START) {
						StateEnter_Start ();
				} else if (m_state == (int)STATE.FADE_IN) {
						StateEnter_FadeIn ();
				} else if (m_state == (int)STATE.WAIT) {
						StateEnter_Wait ();
				} else if (m_state == (int)STATE.FADE_OUT) {
						StateEnter_FadeOut ();
				} else if (m_state == (int)STATE.END) {
						StateEnter_End ();
				}
		}
		
		protected override void StateExit ()
		{
				if (m_state == (int)STATE.HIDDEN) {
						StateExit_Hidden ();
				} else if (m_state == (int)STATE.START) {
						StateExit_Start ();
				} else if (m_state == (int)STATE.FADE_IN) {
						StateExit_FadeIn ();
				} else if (m_state == (int)STATE.WAIT) {
						StateExit_Wait ();
				} else if (m_state == (int)STATE.FADE_OUT) {
						StateExit_FadeOut ();
				} else if (m_state == (int)STATE.END) {
						StateExit_End ();
				}
		}
		
		protected override void StateUpdate (float deltaTime)
		{
				if (m_state == (int)STATE.HIDDEN) {
						StateUpdate_Hidden (deltaTime);
				} else if (m_state == (int)STATE.START) {
						StateUpdate_Start (deltaTime);
				} else if (m_state == (int)STATE.FADE_IN) {
						StateUpdate_FadeIn (deltaTime);
				} else if (m_state == (int)STATE.WAIT) {
						StateUpdate_Wait (deltaTime);
				} else if (m_state == (int)STATE.FADE_OUT) {
						StateUpdate_FadeOut (deltaTime);
				} else if (m_state == (int)STATE.END) {
						StateUpdate_End (deltaTime);
				}
		}
		
		void StateEnter_Hidden ()
		{
				Show (false);
				Transform ();
		}
		
		void StateExit_Hidden ()
		{	
		}
		
		void StateUpdate_Hidden (float deltaTime)
		{
		}
		
		void StateEnter_Start ()
		{
		}
		
		void StateExit_Start ()
		{	
		}
		
		void StateUpdate_Start (float deltaTime)
		{
				// Short pause after Start before the slide begins.
				if (m_stateTime >= START_DURATION) {
						SetState ((int)STATE.FADE_IN, true);
				}
		}
		
		void StateEnter_FadeIn ()
		{
				m_sceneManagerRef.AudioManager.PlaySound((( XGameManager)m_sceneManagerRef).AudioSwooshSmall, true, 0.0f);
		}
		
		void StateExit_FadeIn ()
		{	
		}
		
		void StateUpdate_FadeIn (float deltaTime)
		{
				float frac = m_stateTime / FADE_DURATION;
				// Slides from 640 to 0 over FADE_DURATION, then holds in WAIT.
				float newx = JTools.InterpolatePowerInv (640.0f, 0.0f, 2, frac);
				SetPosX (newx);
				
				if (frac >= 1.0f) {
						SetState ((int)STATE.WAIT, true);
				}
		}
		
		void StateEnter_Wait ()
		{
				// The voice line starts once the banner has arrived.
				m_sceneManagerRef.AudioManager.PlaySound((( XGameManager)m_sceneManagerRef).AudioVoiceGetReady, true, 0.0f);
		}
		
		void StateExit_Wait ()
		{	
		}
		
		void StateUpdate_Wait (float deltaTime)
		{
				if (m_stateTime >= WAIT_DURATION) {
						SetState ((int)STATE.FADE_OUT, true);
				}
		}
		
		void StateEnter_FadeOut ()
		{
				m_sceneManagerRef.AudioManager.PlaySound((( XGameManager)m_sceneManagerRef).AudioSwooshSmall, true, 0.0f);
		}
		
		void StateExit_FadeOut ()
		{	
		}
		
		void StateUpdate_FadeOut (float deltaTime)
		{
				float frac = m_stateTime / FADE_DURATION;
				// Slides out to -640, the side opposite to where it entered.
				float newx = JTools.InterpolatePower (0.0f, -640.0f, 2, frac);
				SetPosX (newx);
				if (frac >= 1.0f) {
						SetState ((int)STATE.END, true);
				}
		}
		
		void StateEnter_End ()
		{
		}
		
		void StateExit_End ()
		{	
		}
		
		void StateUpdate_End (float deltaTime)
		{
				// END waits a further second with the banner off screen before HIDDEN hides the
				// sprites.
				if (m_stateTime >= END_DURATION) {
						SetState ((int)STATE.HIDDEN, true);
				}
		}
}
