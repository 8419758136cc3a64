/*
 * Shows a stage-clear banner that slides in from the right, holds, and slides out to the left on a
 * fixed timeline. Start places the screen at x 640 and enters START; after 0.5 s it moves through
 * FADE_IN (0.25 s), WAIT (1.5 s) and FADE_OUT (0.25 s) to END, where it stays until Reset returns
 * it to HIDDEN and hides the sprite. Swoosh sounds mark both slides.
 */
using UnityEngine;

public class XStageClear : JScreenObj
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
		
		const float FADE_DURATION = 0.25f;
		/// <summary>
		/// START advances to FADE_IN after half a second.
		/// </summary>
		const float START_DURATION = 0.5f;
		const float WAIT_DURATION = 1.5f;
		
		XBubbleSprite m_spriteStageClear;
		
		public XStageClear (JSceneManager sceneManager) : base(sceneManager)
		{
		}
		
		public override void Create ()
		{
				base.Create ();
		
				m_spriteStageClear = new XBubbleSprite (m_sceneManagerRef);
				m_spriteStageClear.Create ("SpriteManager_HUDGame");
				m_spriteStageClear.SetDrawLayer (450);
				m_spriteStageClear.SetSize (0x1B1, 0x50);
				m_spriteStageClear.SetUVSize (0x1B1, 0x50);
				m_spriteStageClear.SetUVPos (0x0, 0x620);
		
				// Begins hidden; Start must be called to show it.
				SetState ((int)STATE.HIDDEN, true);
		}
		
		public override void Destroy ()
		{
				m_spriteStageClear.Destroy ();
				m_spriteStageClear = null;
		
				base.Destroy ();
		}
		
		public override void Transform ()
		{
				// Update Screen Transform
				base.Transform ();
		
				m_spriteStageClear.SetPos (PosFinal);
				// The banner sits 140 along y from the screen position and follows it during both
				// slides.
				m_spriteStageClear.ShiftPos (0.0f, 140.0f);
				m_spriteStageClear.Transform ();
		}
		
		public override void Show (bool bShow)
		{
				base.Show (bShow);

				m_spriteStageClear.Show (bShow);
		}
		
		public override void Update (float deltaTime)
		{
				base.Update (deltaTime);
				
				// While hidden neither the sprite update nor the transform runs.
				if (m_state != (int)STATE.HIDDEN) {
						m_spriteStageClear.Update (deltaTime);
						
						Transform ();
				}
		}
		
		public void SetAlpha (float alpha)
		{
				m_spriteStageClear.SetAlpha (alpha);
		}

		public void Start ()
		{
				SetPos (640.0f, 0.0f);
		
				Show (true);
				Transform ();
		
				SetState ((int)STATE.START, true);
		}
		
		/// <summary>
		/// Returns to HIDDEN from any state; END has no timed exit, so this is what hides the
		/// sprite after the slide out.
		/// </summary>
		public void Reset ()
		{
				SetState ((int)STATE.HIDDEN, true);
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
				// Entering HIDDEN from Create, Reset or any other path hides the sprite and
				// applies the transform.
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
				if (m_stateTime >= START_DURATION) {
						SetState ((int)STATE.FADE_IN, true);
				}
		}
		
		void StateEnter_FadeIn ()
		{
				m_sceneManagerRef.AudioManager.PlaySound(((XGameManager)m_sceneManagerRef).AudioSwooshSmall, true, 0.0f);
		}
		
		void StateExit_FadeIn ()
		{	
		}
		
		void StateUpdate_FadeIn (float deltaTime)
		{
				float frac = m_stateTime / FADE_DURATION;
				float newx = JTools.InterpolatePowerInv (640.0f, 0.0f, 2, frac);
				// Slides from 640 to 0 over a quarter second; at frac 1 x is 0 and WAIT begins.
				SetPosX (newx);
				if (frac >= 1.0f) {
						SetState ((int)STATE.WAIT, true);
				}
		}
		
		void StateEnter_Wait ()
		{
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
				m_sceneManagerRef.AudioManager.PlaySound(((XGameManager)m_sceneManagerRef).AudioSwooshSmall, true, 0.0f);
		}
		
		void StateExit_FadeOut ()
		{	
		}
		
		void StateUpdate_FadeOut (float deltaTime)
		{
				float frac = m_stateTime / FADE_DURATION;
				// Slides to -640 and enters END, leaving the sprite shown but off to the left.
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
		
		/// <summary>
		/// END never changes state here; Reset moves it to HIDDEN.
		/// </summary>
		void StateUpdate_End (float deltaTime)
		{
		}
}
