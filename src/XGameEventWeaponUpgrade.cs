/*
 * Runs a slide-in panel where the player spends stat points to raise weapon status ranks, driven
 * by the states in STATE. Start clears the effect sprites, places the screen at x 640 and enters
 * FADE_IN; the panel slides to 0 while the background darkens, then goes to INPUT if
 * XGlobal.m_statPoints is above zero, else to WAIT. Each pick in INPUT leads to UPGRADE, which
 * spends one point, raises the chosen rank, animates a star into place and returns to INPUT or
 * WAIT. WAIT lasts one second before FADE_OUT slides the panel to -640 and HIDDEN hides every
 * sprite.
 */
using UnityEngine;

public class XGameEventWeaponUpgrade : JScreenObj
{
		public enum STATE
		{
				HIDDEN = 0,
				FADE_IN,
				INPUT,
				UPGRADE,
				WAIT,
				FADE_OUT,
		}
		/// <summary>
		/// Seconds for each slide; FADE_IN and FADE_OUT divide m_stateTime by it, so frac reaches 1
		/// after a quarter second.
		/// </summary>
		const float FADE_DURATION = 0.25f;
		/// <summary>
		/// Background alpha at the end of FADE_IN and at the start of FADE_OUT.
		/// </summary>
		const float BACKFADE_ALPHA = 0.75f;
		/// <summary>
		/// Seconds the ring burst and star flash last after each upgrade; Update counts
		/// m_ringEffectTimer down from this value.
		/// </summary>
		const float RINGEFFECT_DURATION = 0.4f;

		JSprite m_spriteBackground;
		XWeaponUpgradeBox m_upgradeBox;
		JSprite m_spriteStar;
		JSprite m_spriteStarFlash;
		JSprite m_ringEffect;
		/// <summary>
		/// Remaining ring effect time, set above zero only when an UPGRADE finishes; Update handles
		/// it outside the state handlers, so it keeps running into INPUT or WAIT.
		/// </summary>
		float m_ringEffectTimer;

		/// <summary>
		/// Status index used by StateEnter_Upgrade to index XGlobal.m_statusRang; -1 until the
		/// first pick, and negative values from GetClickedStatus are stored but never lead to
		/// UPGRADE.
		/// </summary>
		int m_selectedStatus = -1;

		public XGameEventWeaponUpgrade (JSceneManager sceneManager) : base(sceneManager)
		{

		}

		public override void Create ()
		{
				base.Create ();
		
				m_spriteBackground = new JSprite(m_sceneManagerRef);
				m_spriteBackground.Create("SpriteManager_HUDFade");
				m_spriteBackground.SetSize(m_sceneManagerRef.ViewportSize);
				// The UV region is half the viewport in each axis, e.g. a 1280 by 720 viewport
				// gives a 640 by 360 UV size on a full-viewport sprite.
				m_spriteBackground.SetUVSize((int)(m_sceneManagerRef.ViewportSize.x*0.5f), (int)(m_sceneManagerRef.ViewportSize.y*0.5f));
				
				m_upgradeBox = new XWeaponUpgradeBox(m_sceneManagerRef);
				m_upgradeBox.Create();
				// Draw layers 600, 610 and 611 stack the box, the star and the star flash in that
				// order.
				m_upgradeBox.SetDrawLayer(600);
				// Kept disabled outside INPUT; StateEnter_Input and StateExit_Input switch it on
				// and off.
				m_upgradeBox.SetEnable(false);

				m_spriteStar = new JSprite(m_sceneManagerRef);
				m_spriteStar.Create("SpriteManager_HUDGame");
				m_spriteStar.SetDrawLayer(610);
				m_spriteStar.SetSize(64.0f, 64.0f);
				m_spriteStar.SetUVSize(64, 64);
				m_spriteStar.SetUVPos(624, 512);
				// Effect sprites start invisible; Start, StateEnter_Upgrade and the ring countdown
				// set their alpha explicitly.
				m_spriteStar.SetAlpha(0.0f);

				m_spriteStarFlash = new JSprite(m_sceneManagerRef);
				m_spriteStarFlash.Create("SpriteManager_HUDGame");
				m_spriteStarFlash.SetDrawLayer(611);
				m_spriteStarFlash.SetSize(64.0f, 64.0f);
				m_spriteStarFlash.SetUVSize(64, 64);
				m_spriteStarFlash.SetUVPos(752, 512);
				m_spriteStarFlash.SetAlpha(0.0f);

				m_ringEffect = new JSprite(m_sceneManagerRef);
				m_ringEffect.Create("SpriteManager_HUDParticleFront");
				m_ringEffect.SetColor(new Color(1.0f, 0.9f, 0.6f));
				m_ringEffect.SetUVPos(576, 240);
				m_ringEffect.SetUVSize(128, 128);
				m_ringEffect.SetSize(40.0f, 40.0f);
				m_ringEffect.SetAlpha(0.0f);

				// Entering HIDDEN right after creation hides every sprite.
				SetState((int)STATE.HIDDEN, true);
		}

		public override void Destroy ()
		{
				m_spriteBackground.Destroy();
				m_spriteBackground = null;

				m_upgradeBox.Destroy();
				m_upgradeBox = null;

				m_spriteStar.Destroy();
				m_spriteStar = null;

				m_spriteStarFlash.Destroy();
				m_spriteStarFlash = null;

				m_ringEffect.Destroy();
				m_ringEffect = null;

				base.Destroy ();
		}

		public override void Transform ()
		{
				// Update Screen Transform
				base.Transform ();

				m_spriteBackground.Transform();

				// Only the background and the upgrade box are transformed here; the star, flash
				// and ring get their positions directly in the upgrade and ring code.
				m_upgradeBox.SetPos(PosFinal);
				m_upgradeBox.Transform();
		}

		public override void Show (bool bShow)
		{	
				base.Show (bShow);

				m_spriteBackground.Show(bShow);
				
				m_upgradeBox.Show(bShow);

				m_spriteStar.Show(bShow);
				m_spriteStarFlash.Show(bShow);
				m_ringEffect.Show(bShow);
		}

		public override void Update (float deltaTime)
		{
				base.Update (deltaTime);
		
				// Nothing animates while HIDDEN, including the background scroll and the ring
				// countdown.
				if (m_state != (int)STATE.HIDDEN) {
						m_upgradeBox.Update(deltaTime);
						// Scrolls the background texture 12 units per second on each axis, in
						// opposite directions.
						m_spriteBackground.ShiftUVOffset(12.0f*deltaTime, -12.0f*deltaTime);
						m_spriteBackground.Update(deltaTime);

						if (m_ringEffectTimer > 0.0f) {
								m_ringEffectTimer -= deltaTime;

								// On expiry both effect sprites are cleared; the Transform calls
								// below still run this frame, after which the timer is no longer
								// above zero and this block stops.
								if (m_ringEffectTimer <= 0.0f) {
										m_spriteStarFlash.SetAlpha ( 0.0f );
										m_ringEffect.SetAlpha( 0.0f );

								} else {
										// Progress from 0 to 1 as the timer falls; e.g. with 0.1 s
										// left, (0.4 - 0.1) / 0.4 = 0.75.
										float curfrac = (RINGEFFECT_DURATION-m_ringEffectTimer)/RINGEFFECT_DURATION;

										float ringscale = JTools.InterpolatePowerInv (1.0f, 2.6f, 2, curfrac);
										float ringalpha = JTools.InterpolateLinear (1.0f, 0.0f, curfrac);
									
										m_ringEffect.SetScale( ringscale );
										m_ringEffect.SetAlpha( ringalpha );
										// The ring is centred on the star, 2 units lower on y, and
										// grows from scale 1 to 2.6 while fading from 1 to 0.
										m_ringEffect.SetPos( m_spriteStar.Pos.x, m_spriteStar.Pos.y-2.0f );


										float stardisp = JTools.InterpolateSin(1.0f, 0.0f, curfrac);
										m_spriteStarFlash.SetAlpha(stardisp);
										m_spriteStarFlash.SetPos(m_spriteStar.Pos);

								}
								m_spriteStarFlash.Transform();
								m_ringEffect.Transform();
						}


						// Re-applies PosFinal to the background and upgrade box after this frame's
						// updates, so the box follows the slide.
						Transform ();
				}
		}

		public void Start ()
		{
				// Clears effects left from a previous run so a restart begins with no star, flash
				// or ring visible.
				m_spriteBackground.SetAlpha(0.0f);
				m_spriteStar.SetAlpha (0.0f);
				m_spriteStarFlash.SetAlpha (0.0f);
				m_ringEffect.SetAlpha (0.0f);
				m_ringEffectTimer = 0.0f;

				// Off to the right at x 640; StateUpdate_FadeIn slides it to 0.
				SetPos (640.0f, 0.0f);
		
				Show (true);
				Transform ();
		
				SetState ((int)STATE.FADE_IN, true);
		}
		
		/// <summary>
		/// Dispatches to the handler for m_state; a value outside STATE does nothing. StateExit and
		/// StateUpdate follow the same pattern.
		/// </summary>
		protected override void StateEnter ()
		{
				if (m_state == (int)STATE.HIDDEN) {
						StateEnter_Hidden ();
				} else if (m_state == (int)STATE.FADE_IN) {
						StateEnter_FadeIn ();
				} else if (m_state == (int)STATE.INPUT) {
						StateEnter_Input ();
				} else if (m_state == (int)STATE.UPGRADE) {
						StateEnter_Upgrade ();
				} else if (m_state == (int)STATE.WAIT) {
						StateEnter_Wait ();
				} else if (m_state == (int)STATE.FADE_OUT) {
						StateEnter_FadeOut ();
				}
		}

		protected override void StateExit ()
		{
				if (m_state == (int)STATE.HIDDEN) {
						StateExit_Hidden ();
				} else if (m_state == (int)STATE.FADE_IN) {
						StateExit_FadeIn ();
				} else if (m_state == (int)STATE.INPUT) {
						StateExit_Input ();
				} else if (m_state == (int)STATE.UPGRADE) {
						StateExit_Upgrade ();
				} else if (m_state == (int)STATE.WAIT) {
						StateExit_Wait ();
				} else if (m_state == (int)STATE.FADE_OUT) {
						StateExit_FadeOut ();
				}
		}

		protected override void StateUpdate (float deltaTime)
		{
				if (m_state == (int)STATE.HIDDEN) {
						StateUpdate_Hidden (deltaTime);
				} else if (m_state == (int)STATE.FADE_IN) {
						StateUpdate_FadeIn (deltaTime);
				} else if (m_state == (int)STATE.INPUT) {
						StateUpdate_Input (deltaTime);
				} else if (m_state == (int)STATE.UPGRADE) {
						StateUpdate_Upgrade (deltaTime);
				} else if (m_state == (int)STATE.WAIT) {
						StateUpdate_Wait (deltaTime);
				} else if (m_state == (int)STATE.FADE_OUT) {
						StateUpdate_FadeOut (deltaTime);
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

		void StateEnter_FadeIn ()
		{
		}
		
		void StateExit_FadeIn ()
		{	
		}
		
		void StateUpdate_FadeIn (float deltaTime)
		{
				// E.g. at 0.125 s frac is 0.5 and the background alpha 0.375; at frac 1 the alpha
				// is 0.75 and x is 0.
				float frac = m_stateTime / FADE_DURATION;
				float backalpha = JTools.InterpolateLinear (0.0f, BACKFADE_ALPHA, frac);
				m_spriteBackground.SetAlpha (backalpha);

				float newx = JTools.InterpolatePowerInv (640.0f, 0.0f, 2, frac);
				SetPosX (newx);
				// Without stat points INPUT is skipped and the panel only holds in WAIT before
				// sliding out.
				if (frac >= 1.0f) {
						if (XGlobal.m_statPoints > 0) {
								SetState ((int)STATE.INPUT, true);
						} else {
								SetState ((int)STATE.WAIT, true);
						}
				}
		}

		void StateEnter_Input ()
		{
				m_upgradeBox.SetEnable (true);
		}
		
		void StateExit_Input ()
		{	
				m_upgradeBox.SetEnable (false);
		}
		
		void StateUpdate_Input (float deltaTime)
		{
				// Leaves INPUT when the box reports nothing clickable; StateExit_Input then
				// disables the box.
				if (!m_upgradeBox.CanClickSomething ()) {

						SetState ((int)STATE.WAIT, true);

				} else {

						m_selectedStatus = m_upgradeBox.GetClickedStatus ();
						if (m_selectedStatus >= 0) {
		
								SetState ((int)STATE.UPGRADE, true);
						}
				}
		}
	
		void StateEnter_Upgrade ()
		{
				// Spends one point, never going below zero, and raises the chosen rank by one up
				// to 4; a rank already at 4 stays 4 while the point is still spent.
				XGlobal.m_statPoints = JTools.MaxI (XGlobal.m_statPoints-1,0);
				XGlobal.m_statusRang[m_selectedStatus] = JTools.MinI(XGlobal.m_statusRang[m_selectedStatus]+1,4);

				// The star starts at the box slot for the new rank, invisible until
				// StateUpdate_Upgrade fades it in.
				m_spriteStar.SetPos (m_upgradeBox.GetStartPosition (m_selectedStatus, XGlobal.m_statusRang [m_selectedStatus]));
				m_spriteStar.SetAlpha(0.0f);
				m_spriteStar.Transform ();
		}
		
		void StateExit_Upgrade ()
		{	
				m_spriteStar.SetAlpha (0.0f);
		}
		
		void StateUpdate_Upgrade (float deltaTime)
		{
				// Star animation length in seconds; stimer reaches 1 after one second in UPGRADE.
				float durationStar = 1.0f;
				
				float stimer = m_stateTime / durationStar;
				// Over that second the star fades in, shrinks from scale 6 to 1 and rotates from
				// 360 back to 0.
				float fadein = JTools.InterpolateSin (0.0f, 1.0f, stimer);
				float scale = JTools.InterpolateSin (6.0f, 1.0f, stimer);
				float rot = JTools.InterpolateSin (360.0f, 0.0f, stimer);
				
				m_spriteStar.SetScale (scale);
				m_spriteStar.SetRotation (rot);
				m_spriteStar.SetAlpha (fadein);
				m_spriteStar.Transform ();
				
				if (stimer >= 1.0f) {
						// When the star lands: sound, refreshed box stars, a reset of the
						// RangManager status and a fresh ring timer, whose burst then plays on in
						// Update after the state change.
						m_sceneManagerRef.AudioManager.PlaySound("Sound/WeaponUpgrade", true, 0.0f);
						m_upgradeBox.RefreshStars ();
						( (XGameManager)m_sceneManagerRef ).RangManager.ResetStatus ();

						m_ringEffectTimer = RINGEFFECT_DURATION;

						// Remaining points loop back to INPUT for another pick; otherwise WAIT
						// leads to FADE_OUT.
						if (XGlobal.m_statPoints > 0) {
								SetState ((int)STATE.INPUT, true);
						} else {
								SetState ((int)STATE.WAIT, true);
						}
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
				// Holds the panel on screen for one second.
				if (m_stateTime >= 1.0f) {
						SetState ((int)STATE.FADE_OUT, true);
				}
		}

		void StateEnter_FadeOut ()
		{
		}
		
		void StateExit_FadeOut ()
		{	
		}
		
		void StateUpdate_FadeOut (float deltaTime)
		{
				// Mirrors the fade in: background alpha 0.75 to 0 while x moves from 0 to -640,
				// leaving on the left; HIDDEN then hides everything.
				float frac = m_stateTime / FADE_DURATION;
				float backalpha = JTools.InterpolateLinear (BACKFADE_ALPHA, 0.0f, frac);
				m_spriteBackground.SetAlpha (backalpha);		

				float newx = JTools.InterpolatePower (0.0f, -640.0f, 2, frac);
				SetPosX (newx);
				if (frac >= 1.0f) {
						SetState ((int)STATE.HIDDEN, true);
				}
		}
}
