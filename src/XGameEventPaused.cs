/*
 * Shows the pause overlay: a dimmed, slowly scrolling background, a caption, a hero figure with
 * four rising Z sprites, and Resume and Exit buttons. Create builds the sprites and leaves the
 * object HIDDEN. Start places the panel 640 to the right and enters FADE_IN, which slides it to 0
 * and then waits in INPUT. A click or the Escape key sets Result and starts FADE_OUT, which slides
 * the panel to -640 and returns to HIDDEN. Every element except the background is positioned from
 * the object's own PosFinal, so moving the object moves the whole panel.
 */
using UnityEngine;
using System.Collections.Generic;
using DRAWLAYER = XGlobal.DRAW_LAYER;

public class XGameEventPaused : JScreenObj
{
    #region Input/Output Interface
        // If you are using this class, here is the space reserved for
        // outside scripts / menus you call this class from to inject
        // their UI buttons and commands into the parameters of 
        // the current UI class.

        public enum STATE {
            /// <summary>
            /// States advance in this order and end back in HIDDEN.
            /// </summary>
            HIDDEN,
            FADE_IN,
            INPUT,
            FADE_OUT
        }

        public enum RESULT {
            NONE,
            RESUME,
            EXIT
        }
        /// <summary>
        /// Read by the caller once the panel leaves INPUT. It keeps its value through FADE_OUT and
        /// HIDDEN until INPUT is entered again, which resets it to NONE. Before the first INPUT it
        /// is NONE, the enum's zero value.
        /// </summary>
        public RESULT Result { get{ return m_result; } }
    #endregion

    #region Class Variables
        // Outside variables that were passed in by reference are below.
        // Internal variables we keep for just our own class are below.

        JSprite                     m_spriteHeroBody;
        JSprite                     m_spriteBackground;
        XBubbleSprite               m_spritePaused;
        XRoundButton                m_buttonResume;
        XRoundButton                m_buttonExit;

        RESULT                      m_result;

        /// <summary>
        /// Both slides and both background fades last 0.25 s. The Z animation also spaces its
        /// sprites by multiples of this value.
        /// </summary>
        private const float FADE_DURATION = 0.25f; 
        private const float BACKFADE_ALPHA = 0.75f;

        private const int NUM_ZZZ = 4;
        private List<JSprite> m_spriteZZZ = new List<JSprite>();
        #region Inherited (Overrideable)
            public XGameEventPaused( JSceneManager sceneManager ):base(sceneManager) {}
        #endregion
    #endregion

    #region Inherited (Overrideable)
        public override void Create()
        {
            base.Create();

            m_spriteHeroBody = new JSprite( m_sceneManagerRef );
            m_spriteHeroBody.Create( "SpriteManager_HUDGame" );
            m_spriteHeroBody.SetDrawLayer( DRAWLAYER.EVENT_LEVELUP_HUD - 1 );
            m_spriteHeroBody.SetSize( 544.0f, 352.0f );
            m_spriteHeroBody.SetUVSize( 544, 352 );
            m_spriteHeroBody.SetUVPos( 992, 1312 );

            m_spriteBackground = new JSprite( m_sceneManagerRef );
            m_spriteBackground.Create( "SpriteManager_HUDFade" );
            m_spriteBackground.SetSize( m_sceneManagerRef.ViewportSize );
            // The UV area is half the viewport in each axis. Update scrolls it diagonally.
            m_spriteBackground.SetUVSize( (int)(m_sceneManagerRef.ViewportSize.x*0.5f), (int)(m_sceneManagerRef.ViewportSize.y*0.5f) );

            m_spritePaused = new XBubbleSprite( m_sceneManagerRef );
            m_spritePaused.Create( "SpriteManager_HUDGame" );
            m_spritePaused.SetDrawLayer( DRAWLAYER.EVENT_LEVELUP_HUD );
            m_spritePaused.SetSize( 256.0f, 80.0f );
            m_spritePaused.SetUVSize( 256, 80 );
            m_spritePaused.SetUVPos( 576, 1808 );

            m_buttonResume = new XRoundButton( m_sceneManagerRef, XRoundButton.TYPE.ROUND );
            m_buttonResume.Create( "SpriteManager_HUDGame" );
            m_buttonResume.SetDrawLayer( DRAWLAYER.EVENT_LEVELUP_HUD + 1 );
            m_buttonResume.SetUVPos( 0, 992 );
            m_buttonResume.AddLabel( 192, 160 );

            m_buttonExit = new XRoundButton( m_sceneManagerRef, XRoundButton.TYPE.ROUND );
            m_buttonExit.Create( "SpriteManager_HUDGame" );
            m_buttonExit.SetDrawLayer( DRAWLAYER.EVENT_LEVELUP_HUD + 2 );
            m_buttonExit.SetUVPos( 0, 1120 );
            m_buttonExit.AddLabel( 192, 0 );

            for( int i=0; i<NUM_ZZZ; i++ )
            {
                JSprite sprite = new JSprite( m_sceneManagerRef );
                sprite.Create( "SpriteManager_HUDGame" );
                // The Z sprites draw at +3 to +6, each one above the previous one and above both
                // buttons.
                sprite.SetDrawLayer( DRAWLAYER.EVENT_LEVELUP_HUD + 3 + i );
                sprite.SetSize( 48.0f, 48.0f );
                sprite.SetUVSize( 48, 48 );
                sprite.SetUVPos( 896, 1744 );

                m_spriteZZZ.Add( sprite );
            }

            SetState( (int)STATE.HIDDEN, true );
        }
        
        /// <summary>
        /// Releases every sprite and empties the Z list. The fields are null afterwards.
        /// </summary>
        public override void Destroy()
        {
            m_spriteHeroBody.Destroy();
            m_spriteHeroBody = null;

            m_spriteBackground.Destroy();
            m_spriteBackground = null;

            m_spritePaused.Destroy();
            m_spritePaused = null;

            m_buttonResume.Destroy();
            m_buttonResume = null;

            m_buttonExit.Destroy();
            m_buttonExit = null;

            for( int i=0; i<m_spriteZZZ.Count; i++ )
            {
                m_spriteZZZ[i].Destroy();
                m_spriteZZZ[i] = null;
            }
            m_spriteZZZ.Clear();

            base.Destroy();
        }

        /// <summary>
        /// The background stays where Create put it. The other elements are offset from PosFinal:
        /// caption (0, 280), hero (0, 40), Exit (-100, -260) and Resume (100, -260). The Z sprites
        /// get their positions in Update.
        /// </summary>
        public override void Transform()
        {
            base.Transform();

            m_spriteBackground.Transform();
            
            m_spritePaused.SetPos( PosFinal );
            m_spritePaused.ShiftPos( 0.0f, 280.0f );
            m_spritePaused.Transform();

            m_spriteHeroBody.SetPos( PosFinal );
            m_spriteHeroBody.ShiftPos( 0.0f, 40.0f );
            m_spriteHeroBody.Transform();

            m_buttonExit.SetPos( PosFinal );
            m_buttonExit.ShiftPos( -100.0f, -260.0f );
            m_buttonExit.Transform();

            m_buttonResume.SetPos( PosFinal );
            m_buttonResume.ShiftPos( 100.0f, -260.0f );
            m_buttonResume.Transform();

            for( int i=0; i<m_spriteZZZ.Count; i++ )
            {
                m_spriteZZZ[i].Transform();
            }
        }

        public override void Show( bool bShow )
        {
            base.Show( bShow );

            m_spriteHeroBody.Show( bShow );
            m_spriteBackground.Show( bShow );
            m_spritePaused.Show( bShow );
            m_buttonResume.Show( bShow );
            m_buttonExit.Show( bShow );

            for( int i=0; i<m_spriteZZZ.Count; i++ )
            {
                m_spriteZZZ[i].Show( bShow );
            }
        }

        public override void Update( float deltaTime )
        {
            base.Update( deltaTime );

            if( m_state != (int)STATE.HIDDEN )
            {
                m_spriteHeroBody.Update( deltaTime );
                m_spritePaused.Update( deltaTime );
                m_buttonResume.Update( deltaTime );
                m_buttonExit.Update( deltaTime );

                for( int i=0; i<m_spriteZZZ.Count; i++ )
                {
                    // Offsets of 0, 1.2, 2.4 and 3.6 spread the four sprites evenly over the 4.8 s
                    // cycle.
                    float phaseOffsetMS = i*4.8f*FADE_DURATION;
                    // Gives the position within a 4.8 s cycle. normalizedTime maps it to 0 to 1 to
                    // drive scale 0.6 to 1, x offset 0 to 60 (power-inverse, exponent 3) and y
                    // offset 0 to 200. Example: a cycle position of 1.6 gives 0.333, a scale of
                    // about 0.73 and a y offset of about 66.7.
                    float sceneTimeNormalized = JTools.NormalizeF( m_sceneManagerRef.SceneTime + phaseOffsetMS, 0.0f, 4.8f );
                    float normalizedTime = sceneTimeNormalized/4.8f;

                    float newZZZScale = JTools.InterpolateLinear( 0.6f, 1.0f, normalizedTime );
                    float newZZZOffsetX = JTools.InterpolatePowerInv( 0.0f, 60.0f, 3, normalizedTime );
                    float newZZZOffsetY = JTools.InterpolateLinear( 0.0f, 200.0f, normalizedTime );

                    // A separate 1.6 s wobble of up to 8 degrees, using the same phase offset.
                    float timeWave = JTools.NormalizeF( (m_sceneManagerRef.SceneTime + phaseOffsetMS ) / 1.6f, 0.0f, 1.0f );
                    float zzzRotate = Mathf.Sin( timeWave * Mathf.PI*2.0f ) * -8.0f;

                    float fadeInSceneTimeNormalized = sceneTimeNormalized / 1.20f;
                    float fadeOutSceneTimeNormalized = ( sceneTimeNormalized - 3.6000001f ) / 1.20f;

                    // Alpha fades in over the first 1.2 s of the cycle and out over the last 1.2 s
                    // (3.6 to 4.8), and stays at 1 in between. A position of 4.2 gives 0.5.
                    float newAlpha = 1.0f;
                    if( sceneTimeNormalized < 1.20f )
                    {
                        newAlpha = JTools.InterpolateLinear( 0.0f, 1.0f, fadeInSceneTimeNormalized );
                    }
                    else if( sceneTimeNormalized > 3.6000001f )
                    {
                        newAlpha = JTools.InterpolateLinear( 1.0f, 0.0f, fadeOutSceneTimeNormalized );
                    }

                    m_spriteZZZ[i].SetScale( newZZZScale );
                    m_spriteZZZ[i].SetAlpha( newAlpha );
                    m_spriteZZZ[i].SetRotation( zzzRotate );
                    m_spriteZZZ[i].SetPos( PosFinal );
                    m_spriteZZZ[i].ShiftPos( 140.0f+ newZZZOffsetX, 20.0f + newZZZOffsetY );
                    m_spriteZZZ[i].Update( deltaTime );
                }

                // Scrolls 12 UV units per second on each axis, with opposite signs.
                m_spriteBackground.ShiftUVOffset( 12.0f * deltaTime, -12.0f * deltaTime );
                m_spriteBackground.Update( deltaTime );

                Transform();
            }
        }
    #endregion

    #region Functions / Subroutines
        /// <summary>
        /// The background and Z sprites start transparent, and the panel starts at x 640 before
        /// FADE_IN brings it to 0.
        /// </summary>
        public void Start()
        {            
            m_spriteBackground.SetAlpha( 0.0f );

            for( int i=0; i<m_spriteZZZ.Count; i++ )
            {
                m_spriteZZZ[i].SetAlpha( 0.0f );
            }

            SetPos( 640.0f, 0.0f );
            Show( true );
            Transform();

            SetState( (int)STATE.FADE_IN, true );
        }

        protected override void StateEnter()
        {
            if( m_state == (int)STATE.HIDDEN ) StateEnter_Hidden();
            else if( m_state == (int)STATE.FADE_IN ) StateEnter_FadeIn();
            else if( m_state == (int)STATE.INPUT ) StateEnter_Input();
            else if( m_state == (int)STATE.FADE_OUT ) StateEnter_FadeOut();
        }
        protected override void StateExit()
        {
            if( m_state == (int)STATE.HIDDEN ) StateExit_Hidden();
            else if( m_state == (int)STATE.FADE_IN ) StateExit_FadeIn();
            else if( m_state == (int)STATE.INPUT ) StateExit_Input();
            else if( m_state == (int)STATE.FADE_OUT ) StateExit_FadeOut();
        }
        protected override void StateUpdate( float deltaTime )
        {
                 if( m_state == (int)STATE.HIDDEN ) StateUpdate_Hidden( deltaTime );
            else if( m_state == (int)STATE.FADE_IN ) StateUpdate_FadeIn( deltaTime );
            else if( m_state == (int)STATE.INPUT ) StateUpdate_Input( deltaTime );
            else if( m_state == (int)STATE.FADE_OUT ) StateUpdate_FadeOut( deltaTime );
        }

        private void StateEnter_Hidden()
        {
            Show( false );
            Transform();
        }

        private void StateExit_Hidden()
        {}

        private void StateUpdate_Hidden( float deltaTime )
        {}

        private void StateEnter_FadeIn()
        {}

        private void StateExit_FadeIn()
        {}

        private void StateUpdate_FadeIn( float deltaTime )
        {
            float normalizedTime = m_stateTime / FADE_DURATION;
            float newAlpha = JTools.InterpolateLinear( 0.0f, BACKFADE_ALPHA, normalizedTime );
            m_spriteBackground.SetAlpha( newAlpha );

            // Slides from 640 to 0 with InterpolatePowerInv at exponent 2, while the dim rises to
            // 0.75.
            float newPosX = JTools.InterpolatePowerInv( 640.0f, 0.0f, 2, normalizedTime );
            SetPosX( newPosX );

            if( normalizedTime >= 1.0f )
            {
                SetState( (int)STATE.INPUT, true );
            }
        }

        private void StateEnter_Input()
        {
            // Cleared on every entry, so each pause waits for fresh input.
            m_result = RESULT.NONE;
        }

        private void StateExit_Input()
        {}

        private void StateUpdate_Input( float deltaTime )
        {
            // Resume is tested first, so a Resume click wins over Exit or Escape in the same
            // frame. Escape counts as Exit.
            if( m_buttonResume.IsClicked() )
            {
                m_result = RESULT.RESUME;
            }
            else if( m_buttonExit.IsClicked() || Input.GetKeyDown( KeyCode.Escape ) )
            {
                m_result = RESULT.EXIT;
            }

            // Any choice starts FADE_OUT at once, and Result stays set for the caller.
            if( m_result != RESULT.NONE )
            {
                SetState( (int)STATE.FADE_OUT, true );
            }
        }

        private void StateEnter_FadeOut()
        {}

        private void StateExit_FadeOut()
        {}

        private void StateUpdate_FadeOut( float deltaTime )
        {
            float normalizedTime = m_stateTime / FADE_DURATION;
            float newAlpha = JTools.InterpolateLinear( BACKFADE_ALPHA, 0.0f, normalizedTime );
            m_spriteBackground.SetAlpha( newAlpha );

            // Slides from 0 to -640 with InterpolatePower at exponent 2, so the panel leaves on
            // the side opposite its entry, while the dim drops back to 0.
            float newPosX = JTools.InterpolatePower( 0.0f, -640.0f, 2, normalizedTime );
            SetPosX( newPosX );

            if( normalizedTime >= 1.0f )
            {
                SetState( (int)STATE.HIDDEN, true );
            }
        }
    #endregion
}
