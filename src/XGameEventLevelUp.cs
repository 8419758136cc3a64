/*
 * Plays the level-up banner: a full-screen dim, a horizontal band, a hero figure with an animated
 * tail, side ornaments with glows, flashes and lightning, three scrolling background layers, and a
 * sliding caption. Create builds every sprite once and leaves the object HIDDEN. Start resets
 * alphas and positions and enters FADE_IN, which then runs into WAIT, FADE_OUT and back to HIDDEN
 * with no further outside call. Each frame, Update animates the tail and the background scroll,
 * and Transform places the ornaments relative to the hero body's final position. The state methods
 * share the start and target position fields between phases.
 */
using UnityEngine;
using System.Collections.Generic;
using DRAWLAYER = XGlobal.DRAW_LAYER;

/// <summary>
/// Create must be called before any other member, because every other method dereferences the
/// sprites it builds.
/// </summary>
public class XGameEventLevelUp : JScreenObj
{
    #region Input/Output Interface
        // If you are using this class, here is the space reserved for
        // outside scripts / menus you call this class from to inject
        // their UI buttons and commands into the parameters of 
        // the current UI class.

        public enum STATE {
            /// <summary>
            /// States run in declaration order from FADE_IN to FADE_OUT and then back to HIDDEN.
            /// Their integer values are stored in m_state and compared by the three dispatchers.
            /// </summary>
            HIDDEN,
            FADE_IN,
            WAIT,
            FADE_OUT
        }
    #endregion

    #region Class Variables
        // Outside variables that were passed in by reference are below.
        // Internal variables we keep for just our own class are below.

        public const float FADE_DURATION = 0.3f; 
        /// <summary>
        /// WAIT lasts 3 seconds. FADE_DURATION, 0.3 s, is used for both fades and is also passed to
        /// the sounds in StateEnter_Wait.
        /// </summary>
        public const float WAIT_DURATION = 3.0f;
        /// <summary>
        /// Peak alpha of the full-screen dim. It is also passed as a colour channel to the band,
        /// the glows and the third background layer.
        /// </summary>
        public const float BACKFADE_ALPHA = 0.6f;
        /// <summary>
        /// The background tiles form a 2 by 3 grid. Create takes each tile's column from i %
        /// BACKTILE_COUNT_X and its row from i / BACKTILE_COUNT_X, so NUM_BACKTILES is expected to
        /// equal their product, 6.
        /// </summary>
        public const int BACKTILE_COUNT_X = 2;
        public const int BACKTILE_COUNT_Y = 3;
        /// <summary>
        /// Per-second y change of the hero body during WAIT. Over the 3 second wait this adds about
        /// 45 units.
        /// </summary>
        public const float MOVE_SPEED_LOW = 15.0f;
        public const int NUM_BACKTILES = 6;
        /// <summary>
        /// Number of background layers. Each layer scrolls at 0.4 times the speed of the one before
        /// it.
        /// </summary>
        public const int NUM_BACKLAYERS = 3;

        public const int NUM_FLASH = 3;

        /// <summary>
        /// The tail, ornaments, flashes and lightning are all positioned from this sprite's
        /// PosFinal in Transform.
        /// </summary>
        JSprite                     m_spriteHeroBody;
        JSprite                     m_spriteHeroTail;
        XBubbleSprite               m_spriteLevelUp;
        JSprite                     m_spriteLine;
        JSprite                     m_spriteFade;

        JSprite                     m_spriteRangL;
        JSprite                     m_spriteRangR;
        JSprite                     m_spriteCoronaL;
        JSprite                     m_spriteCoronaR;
        XEffectLaserFlash           m_spriteFlashL;
        XEffectLaserFlash           m_spriteFlashR;
        XBulletLightning            m_spriteLightningL;
        XBulletLightning            m_spriteLightningR;

        /// <summary>
        /// Start and target values for the current phase's tweens. The enter methods capture the
        /// start from the sprite's current position, so a tween begins wherever the sprite is.
        /// </summary>
        float                       m_startPosY;
        float                       m_targetPosY;

        /// <summary>
        /// The same pair for the caption's x. StateEnter_Wait overwrites it as well.
        /// </summary>
        float                       m_startPosX;
        float                       m_targetPosX;

        /// <summary>
        /// The outer list is indexed by layer (0 to 2) and the inner list by tile (0 to 5). It is
        /// filled once in Create and emptied in Destroy.
        /// </summary>
        List<List<JSprite>>         m_spriteBackEffects = new List<List<JSprite>>();

        #region Inherited (Overrideable)
            public XGameEventLevelUp( JSceneManager sceneManager ):base(sceneManager) {}
        #endregion
    #endregion

    #region Inherited (Overrideable)
        /// <summary>
        /// Builds every sprite, then enters HIDDEN so nothing is shown until Start.
        /// </summary>
        public override void Create()
        {
            base.Create();

            m_spriteHeroBody = new JSprite( m_sceneManagerRef );
            m_spriteHeroBody.Create( "SpriteManager_HUDGame" );
            m_spriteHeroBody.SetDrawLayer( DRAWLAYER.EVENT_LEVELUP_HUD );
            m_spriteHeroBody.SetSize( 512.0f, 448.0f );
            m_spriteHeroBody.SetUVSize( 512, 448 );
            m_spriteHeroBody.SetUVPos( 1536, 1600 );

            m_spriteHeroTail = new JSprite( m_sceneManagerRef );
            m_spriteHeroTail.Create( "SpriteManager_HUDGame" );
            // One layer below the hero body, so the tail draws behind it.
            m_spriteHeroTail.SetDrawLayer( DRAWLAYER.EVENT_LEVELUP_HUD - 1 );
            m_spriteHeroTail.SetSize( 112.0f, 192.0f );
            m_spriteHeroTail.SetUVSize( 112, 192 );
            m_spriteHeroTail.SetPosOffset( 0.0f, -85.0f );
            m_spriteHeroTail.SetUVFlipV( true );
            // The five tail frames sit 112 units apart along one atlas row, matching the tail
            // width. Update picks one of indices 0 to 4 each frame.
            m_spriteHeroTail.SetUVFrame( 0, 0, 800 );
            m_spriteHeroTail.SetUVFrame( 1, 112, 800 );
            m_spriteHeroTail.SetUVFrame( 2, 224, 800 );
            m_spriteHeroTail.SetUVFrame( 3, 336, 800 );
            m_spriteHeroTail.SetUVFrame( 4, 448, 800 );

            m_spriteLevelUp = new XBubbleSprite( m_sceneManagerRef );
            m_spriteLevelUp.Create( "SpriteManager_HUDGame" );
            // The caption draws at +2, above the ornaments at +1 and the hero body at the base
            // layer.
            m_spriteLevelUp.SetDrawLayer( DRAWLAYER.EVENT_LEVELUP_HUD + 2 );
            m_spriteLevelUp.SetSize( 323.0f, 80.0f );
            m_spriteLevelUp.SetUVSize( 323, 80 );
            m_spriteLevelUp.SetUVPos( 1536, 1360 );

            m_spriteLine = new JSprite( m_sceneManagerRef );
            m_spriteLine.Create( "SpriteManager_HUDParticleBack" );
            // The band spans the full viewport width. The fades animate its height through ScaleY.
            m_spriteLine.SetSize( m_sceneManagerRef.ViewportSize.x, 80.0f );
            m_spriteLine.SetUVSize( 32, 64 );
            m_spriteLine.SetUVPos( 528, 0 );
            m_spriteLine.SetColor( 0.3f, BACKFADE_ALPHA, 1.0f );

            m_spriteFade = new JSprite( m_sceneManagerRef );
            m_spriteFade.Create( "SpriteManager_HUDFade" );
            m_spriteFade.SetSize( m_sceneManagerRef.ViewportSize );
            m_spriteFade.SetUVSize( 16, 16 );
            m_spriteFade.SetUVPos( 8, 8 );

            m_spriteRangL = new JSprite( m_sceneManagerRef );
            m_spriteRangL.Create( "SpriteManager_HUDGame" );
            m_spriteRangL.SetDrawLayer( DRAWLAYER.EVENT_LEVELUP_HUD + 1 );
            m_spriteRangL.SetSize( 128.0f, 240.0f );
            m_spriteRangL.SetUVSize( 128, 240 );
            m_spriteRangL.SetUVPos( 864, 1424 );
            m_spriteRangL.SetRotation( 40.25f );

            m_spriteRangR = new JSprite( m_sceneManagerRef );
            m_spriteRangR.Create( "SpriteManager_HUDGame" );
            m_spriteRangR.SetDrawLayer( DRAWLAYER.EVENT_LEVELUP_HUD + 1 );
            m_spriteRangR.SetSize( 128.0f, 240.0f );
            m_spriteRangR.SetUVSize( 128, 240 );
            m_spriteRangR.SetUVPos( 864, 1424 );
            m_spriteRangR.SetUVFlipH( true );
            m_spriteRangR.SetRotation( -41.0f );

            m_spriteCoronaL = new JSprite( m_sceneManagerRef );
            m_spriteCoronaL.Create( "SpriteManager_HUDParticleFront" );
            m_spriteCoronaL.SetSize( 128.0f, 240.0f );
            m_spriteCoronaL.SetUVSize( 128, 240 );
            m_spriteCoronaL.SetUVPos( 576, 0 );
            // Copies the ornament's rotation, so m_spriteRangL must be rotated before this line;
            // the same holds for the right side.
            m_spriteCoronaL.SetRotation( m_spriteRangL.Rot );
            m_spriteCoronaL.SetColor( 0.3f, BACKFADE_ALPHA, 1.0f );

            m_spriteCoronaR = new JSprite( m_sceneManagerRef );
            m_spriteCoronaR.Create( "SpriteManager_HUDParticleFront" );
            m_spriteCoronaR.SetSize( 128.0f, 240.0f );
            m_spriteCoronaR.SetUVSize( 128, 240 );
            m_spriteCoronaR.SetUVPos( 576, 0 );
            m_spriteCoronaR.SetUVFlipH( true );
            m_spriteCoronaR.SetRotation( m_spriteRangR.Rot );
            m_spriteCoronaR.SetColor( 0.3f, BACKFADE_ALPHA, 1.0f );

            m_spriteFlashL = new XEffectLaserFlash( m_sceneManagerRef );
            m_spriteFlashL.Create( "SpriteManager_HUDParticleBack" );
            m_spriteFlashL.SetScale( 4.0f );

            m_spriteFlashR = new XEffectLaserFlash( m_sceneManagerRef );
            m_spriteFlashR.Create( "SpriteManager_HUDParticleBack" );
            m_spriteFlashR.SetScale( 4.0f );

            m_spriteLightningL = new XBulletLightning( m_sceneManagerRef );
            m_spriteLightningL.Create( "SpriteManager_HUDParticleBack", 2 );
            m_spriteLightningL.SetScale( 1.4f );
            m_spriteLightningL.SetRotation( 25.0f );
            m_spriteLightningL.SetEffectSpeed( -800.0f );

            m_spriteLightningR = new XBulletLightning( m_sceneManagerRef );
            m_spriteLightningR.Create( "SpriteManager_HUDParticleBack", 2 );
            m_spriteLightningR.SetScale( 1.4f );
            m_spriteLightningR.SetRotation( -25.0f );
            m_spriteLightningR.SetEffectSpeed( -800.0f );

            // Builds three layers of six tiles. Each layer gets its own horizontal UV offset (0,
            // about 106.6 and about 213.1) and its own tint, so the layers do not line up.
            for( int j=0; j<NUM_BACKLAYERS; j++ )
            {
                float uvOffsetX = (float)j * 320.0f * 0.333f;

                List<JSprite> backList = new List<JSprite>();
                for( int i=0; i<NUM_BACKTILES; i++ )
                {
                    JSprite spriteBack = new JSprite( m_sceneManagerRef );
                    spriteBack.Create( "SpriteManager_HUDParticleBack" );
                    spriteBack.SetSize( 320.0f, 378.666667f );
                    spriteBack.SetUVSize( 128, 128 );
                    spriteBack.SetUVPos( 736, 32 );
                    spriteBack.SetUVOffset( uvOffsetX, 0.0f );
                    // Tile i goes to column i % 2 and row i / 2, so x is -160 or 160 and y is
                    // about -378.7, 0 or 378.7. The 320 by 378.7 tiles therefore form a 640 by
                    // 1136 block centred on the origin.
                    float posX = (float)( i % BACKTILE_COUNT_X ) * ( 320.0f ) - ( 160.0f );
                    float posY = (float)( i / BACKTILE_COUNT_X ) * ( 378.666667f ) - ( 378.666667f );
                    spriteBack.SetPos( posX, posY );

                    // Tint per layer. There is no branch for j above 2, so an extra layer would
                    // get no SetColor call.
                    if( j == 0 )
                        spriteBack.SetColor( 1.0f, 1.0f, 0.5f );
                    else if( j == 1 )
                        spriteBack.SetColor( 0.95f, 0.80f, 0.40f );
                    else if( j == 2 )
                        spriteBack.SetColor( 0.90f, BACKFADE_ALPHA, 0.30f );

                    backList.Add( spriteBack );
                }
                m_spriteBackEffects.Add( backList );
            }

            // Entering HIDDEN hides and transforms everything through StateEnter_Hidden.
            SetState( (int)STATE.HIDDEN, true );
        }

        /// <summary>
        /// Releases every sprite and clears the layer lists. The fields are null afterwards, so
        /// only Create may follow.
        /// </summary>
        public override void Destroy()
        {
            m_spriteHeroBody.Destroy();
            m_spriteHeroBody = null;

            m_spriteHeroTail.Destroy();
            m_spriteHeroTail = null;

            m_spriteLevelUp.Destroy();
            m_spriteLevelUp = null;

            m_spriteLine.Destroy();
            m_spriteLine = null;

            m_spriteFade.Destroy();
            m_spriteFade = null;

            m_spriteRangL.Destroy();
            m_spriteRangL = null;
            m_spriteRangR.Destroy();
            m_spriteRangR = null;

            m_spriteCoronaL.Destroy();
            m_spriteCoronaL = null;
            m_spriteCoronaR.Destroy();
            m_spriteCoronaR = null;

            m_spriteFlashL.Destroy();
            m_spriteFlashL = null;
            m_spriteFlashR.Destroy();
            m_spriteFlashR = null;

            m_spriteLightningL.Destroy();
            m_spriteLightningL = null;
            m_spriteLightningR.Destroy();
            m_spriteLightningR = null;

            for( int j=0; j<m_spriteBackEffects.Count; j++ )
            {
                for( int i=0; i<m_spriteBackEffects[j].Count; i++ )
                {
                    m_spriteBackEffects[j][i].Destroy();
                    m_spriteBackEffects[j][i]=null;
                }
                m_spriteBackEffects[j].Clear();
            }
            m_spriteBackEffects.Clear();

            base.Destroy();
        }

        /// <summary>
        /// Order matters here. The hero body is transformed before anything that reads its
        /// PosFinal, and each ornament is transformed before its glow copies the ornament's
        /// PosFinal.
        /// </summary>
        public override void Transform()
        {
            base.Transform();

            m_spriteFade.Transform();

            m_spriteLine.Transform();

            m_spriteLevelUp.Transform();

            m_spriteHeroBody.Transform();

            for( int j=0; j<m_spriteBackEffects.Count; j++ )
            {
                for( int i=0; i<m_spriteBackEffects[j].Count; i++ )
                {
                    m_spriteBackEffects[j][i].Transform();
                }
            }

            // The tail sits 5 units across and -140 units in y from the body's final position.
            m_spriteHeroTail.SetPos( m_spriteHeroBody.PosFinal );
            m_spriteHeroTail.ShiftPos( 5.0f, -140.0f );
            m_spriteHeroTail.Transform();

            m_spriteRangL.SetPos( m_spriteHeroBody.PosFinal );
            m_spriteRangL.ShiftPos( -143.0f, 56.0f );
            m_spriteRangL.Transform();
            m_spriteCoronaL.SetPos( m_spriteRangL.PosFinal );
            m_spriteCoronaL.Transform();

            m_spriteRangR.SetPos( m_spriteHeroBody.PosFinal );
            m_spriteRangR.ShiftPos( 145.0f, 106.0f );
            m_spriteRangR.Transform();
            m_spriteCoronaR.SetPos( m_spriteRangR.PosFinal );
            m_spriteCoronaR.Transform();

            // On each side the flash and the lightning share one offset from the body: (-196, 99)
            // on the left and (197, 147) on the right.
            m_spriteFlashL.SetPos( m_spriteHeroBody.PosFinal );
            m_spriteFlashL.ShiftPos( -196.0f, 99.0f );
            m_spriteFlashL.Transform();

            m_spriteFlashR.SetPos( m_spriteHeroBody.PosFinal );
            m_spriteFlashR.ShiftPos( 197.0f, 147.0f );
            m_spriteFlashR.Transform();

            m_spriteLightningL.SetPos( m_spriteHeroBody.PosFinal );
            m_spriteLightningL.ShiftPos( -196.0f, 99.0f );
            m_spriteLightningL.Transform();

            m_spriteLightningR.SetPos( m_spriteHeroBody.PosFinal );
            m_spriteLightningR.ShiftPos( 197.0f, 147.0f );
            m_spriteLightningR.Transform();
        }

        /// <summary>
        /// Toggles visibility of the whole set, including every background tile.
        /// </summary>
        public override void Show( bool bShow )
        {
            base.Show( bShow );

            m_spriteHeroBody.Show( bShow );
            m_spriteHeroTail.Show( bShow );
            m_spriteLevelUp.Show( bShow );
            m_spriteLine.Show( bShow );
            m_spriteFade.Show( bShow );
            m_spriteRangL.Show( bShow );
            m_spriteRangR.Show( bShow );
            m_spriteCoronaL.Show( bShow );
            m_spriteCoronaR.Show( bShow );
            m_spriteFlashL.Show( bShow );
            m_spriteFlashR.Show( bShow );
            m_spriteLightningL.Show( bShow );
            m_spriteLightningR.Show( bShow );
            for( int j=0; j<m_spriteBackEffects.Count; j++ )
            {
                for( int i=0; i<m_spriteBackEffects[j].Count; i++ )
                {
                    m_spriteBackEffects[j][i].Show( bShow );
                }
            }
        }

        public override void Update( float deltaTime )
        {
            base.Update( deltaTime );

            // Nothing animates while HIDDEN, though the base update still runs first.
            if( m_state != (int)STATE.HIDDEN )
            {
                m_spriteHeroBody.Update( deltaTime );
                m_spriteLevelUp.Update( deltaTime );

                // Dividing SceneTime by 0.75 gives a 0.75 second tail cycle. The result is scaled
                // by 2π and treated as a phase from 0 to 2π, as the range test below assumes.
                float timeWave = JTools.NormalizeF( m_sceneManagerRef.SceneTime / 0.75f, 0.0f, 1.0f ) * Mathf.PI * 2.0f;
                float heroTailWave = Mathf.Sin( timeWave );
                int heroTailFrameIndex = 0;
                // Between π/2 and 3π/2 the sine falls from 1 to -1, and frames 3, 2, 1, 0 are
                // picked as it drops. Otherwise the sine rises, and frames 1, 2, 3, then 4 are
                // picked. Example: a phase of 1.6π gives a sine of about -0.95, takes the else
                // branch, and picks frame 1.
                if( timeWave >= Mathf.PI * 0.5f && timeWave < ( Mathf.PI * 0.5f ) + Mathf.PI )
                {
                    heroTailFrameIndex = 0;
                    if( heroTailWave > 0.90f ) heroTailFrameIndex = 3;
                    else if( heroTailWave > 0.60f ) heroTailFrameIndex = 2;
                    else if( heroTailWave > 0.10f ) heroTailFrameIndex = 1;
                }
                else
                {
                    heroTailFrameIndex = 4;
                    if( heroTailWave < -0.90f ) heroTailFrameIndex = 1;
                    else if( heroTailWave < -0.60f ) heroTailFrameIndex = 2;
                    else if( heroTailWave < -0.10f ) heroTailFrameIndex = 3;
                }
                m_spriteHeroTail.SetUVFrameIndex( heroTailFrameIndex, false );
                // The tail swings up to 30 degrees either way with the same sine; at a phase of
                // 1.6π that is about -28.5 degrees.
                m_spriteHeroTail.SetRotation( heroTailWave * 30.0f );
                m_spriteHeroTail.Update( deltaTime );

                m_spriteFlashL.Update( deltaTime );
                m_spriteFlashR.Update( deltaTime );

                m_spriteLightningL.Update( deltaTime );
                m_spriteLightningR.Update( deltaTime );

                // Layer 0 scrolls at 500 UV units per second, layer 1 at 200 and layer 2 at 80.
                float moveSpeed = 500.0f;
                for( int j=0; j<m_spriteBackEffects.Count; j++ )
                {
                    // The new offset is read from the layer's first tile and written to all six,
                    // so the tiles of a layer always share one offset. It passes through
                    // NormalizeF with range 0 to 128, the tile's UV height. At 60 fps, layer 0
                    // advances about 8.3 units per frame.
                    float backOffset = JTools.NormalizeF( m_spriteBackEffects[j][0].UVOffset.y + moveSpeed * deltaTime, 0.0f, 128.0f );
                    for( int i=0; i<m_spriteBackEffects[j].Count; i++ )
                    {
                        m_spriteBackEffects[j][i].SetUVOffsetY( backOffset );
                        m_spriteBackEffects[j][i].Update( deltaTime );
                    }
                    moveSpeed *= 0.4f;
                }

                // Applies this frame's position changes to the sprites.
                Transform();
            }
        }
    #endregion

    #region Functions / Subroutines
        /// <summary>
        /// Resets every faded value to zero and the background scroll to 0, then places the hero
        /// and the caption outside the 640 by 1136 area. It then shows and transforms everything
        /// before entering FADE_IN.
        /// </summary>
        public void Start()
        {
            m_spriteFade.SetAlpha( 0.0f );
            m_spriteCoronaL.SetAlpha( 0.0f );
            m_spriteCoronaR.SetAlpha( 0.0f );
            m_spriteFlashL.SetAlpha( 0.0f );
            m_spriteFlashR.SetAlpha( 0.0f );
            m_spriteLightningL.SetAlpha( 0.0f );
            m_spriteLightningR.SetAlpha( 0.0f );
            for( int j=0; j<m_spriteBackEffects.Count; j++ )
            {
                for( int i=0; i<m_spriteBackEffects[j].Count; i++ )
                {
                    m_spriteBackEffects[j][i].SetUVOffsetY( 0.0f );
                    m_spriteBackEffects[j][i].SetAlpha( 0.0f );
                }
            }

            // The band starts collapsed at ScaleY 0, at y -300.
            m_spriteLine.SetScaleY( 0.0f );
            m_spriteLine.SetPos( 0.0f, -300.0f );

            // The hero starts half its height beyond -568. With an unscaled height of 448, that
            // puts it at y -792.
            m_spriteHeroBody.SetPos( 0.0f, ( -568.0f - m_spriteHeroBody.GetScaledSizeY() * 0.5f ) );
            // The caption starts at x 481.5, which is 320 plus half its 323 width.
            m_spriteLevelUp.SetPos( 320.0f + m_spriteLevelUp.GetScaledSizeX() * 0.5f, -300.0f );

            Show( true );
            Transform();

            SetState( (int)STATE.FADE_IN, true );
        }

        /// <summary>
        /// The three dispatchers route m_state to the matching handler. A value outside STATE calls
        /// nothing.
        /// </summary>
        protected override void StateEnter()
        {
            if( m_state == (int)STATE.HIDDEN ) StateEnter_Hidden();
            else if( m_state == (int)STATE.FADE_IN ) StateEnter_FadeIn();
            else if( m_state == (int)STATE.WAIT ) StateEnter_Wait();
            else if( m_state == (int)STATE.FADE_OUT ) StateEnter_FadeOut();
        }
        protected override void StateExit()
        {
            if( m_state == (int)STATE.HIDDEN ) StateExit_Hidden();
            else if( m_state == (int)STATE.FADE_IN ) StateExit_FadeIn();
            else if( m_state == (int)STATE.WAIT ) StateExit_Wait();
            else if( m_state == (int)STATE.FADE_OUT ) StateExit_FadeOut();
        }
        protected override void StateUpdate( float deltaTime )
        {
                 if( m_state == (int)STATE.HIDDEN ) StateUpdate_Hidden( deltaTime );
            else if( m_state == (int)STATE.FADE_IN ) StateUpdate_FadeIn( deltaTime );
            else if( m_state == (int)STATE.WAIT ) StateUpdate_Wait( deltaTime );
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

        /// <summary>
        /// Captures the current positions as tween starts. After Start, the hero moves from -792 to
        /// 60 and the caption slides from 481.5 to 30.
        /// </summary>
        private void StateEnter_FadeIn()
        {
            m_sceneManagerRef.AudioManager.PlaySound( "Sound/LevelUpBack", true, 0.0f );

            m_startPosY = m_spriteHeroBody.Pos.y;
            m_targetPosY = 60.0f;

            m_startPosX = m_spriteLevelUp.Pos.x;
            m_targetPosX = 30.0f;
        }

        private void StateExit_FadeIn()
        {}

        /// <summary>
        /// normalizedTime runs from 0 to 1 over 0.3 s. At 0.15 s (0.5), the dim is at alpha 0.3 and
        /// the band at half height.
        /// </summary>
        private void StateUpdate_FadeIn( float deltaTime )
        {
            float normalizedTime = m_stateTime / FADE_DURATION;

            float newAlpha = JTools.InterpolateLinear( 0.0f, BACKFADE_ALPHA, normalizedTime );
            m_spriteFade.SetAlpha( newAlpha );

            // The band's scale doubles as the alpha of the glows, flashes and lightning, so they
            // all fade in together.
            float newLineScaleY = JTools.InterpolateLinear( 0.0f, 1.0f, normalizedTime );
            m_spriteLine.SetScaleY( newLineScaleY );

            m_spriteCoronaL.SetAlpha( newLineScaleY );
            m_spriteCoronaR.SetAlpha( newLineScaleY );
            m_spriteFlashL.SetAlpha( newLineScaleY );
            m_spriteFlashR.SetAlpha( newLineScaleY );
            m_spriteLightningL.SetAlpha( newLineScaleY );
            m_spriteLightningR.SetAlpha( newLineScaleY );

            for( int j=0; j<m_spriteBackEffects.Count; j++ )
            {
                // The layers peak at alphas 0.9, 0.7 and 0.5.
                float newAlphaStar = JTools.InterpolateLinear( 0.0f, 0.9f - ( j * 0.2f ), normalizedTime );
                for( int i=0; i<m_spriteBackEffects[j].Count; i++ )
                {
                    m_spriteBackEffects[j][i].SetAlpha( newAlphaStar );
                }
            }

            // Both positions ease with InterpolateSin here; FADE_OUT uses InterpolateSinInv.
            float newPosY = JTools.InterpolateSin( m_startPosY, m_targetPosY, normalizedTime );
            m_spriteHeroBody.SetPosY( newPosY );

            float newPosX = JTools.InterpolateSin( m_startPosX, m_targetPosX, normalizedTime );
            m_spriteLevelUp.SetPosX( newPosX );

            // Moves to WAIT once 0.3 s has elapsed, after this frame's fade values have already
            // been applied.
            if( normalizedTime >= 1.0f )
            {
                SetState( (int)STATE.WAIT, true );
            }
        }

        private void StateEnter_Wait()
        {
            // Both level-up sounds start on entering WAIT, with FADE_DURATION (0.3) and 1.3 as the
            // third argument.
            m_sceneManagerRef.AudioManager.PlaySound( "Sound/LevelUp", true, FADE_DURATION );
            m_sceneManagerRef.AudioManager.PlaySound( "Sound/VoiceLevelUp", true, FADE_DURATION+1.0f );

            // The caption starts from where FADE_IN left it (30) and drifts linearly to -30 over
            // the 3 seconds.
            m_startPosX = m_spriteLevelUp.Pos.x;
            m_targetPosX = -30.0f;
        }

        private void StateExit_Wait()
        {}

        private void StateUpdate_Wait( float deltaTime )
        {
            float normalizedTime = m_stateTime / WAIT_DURATION;

            // Shifts y by 15 per second, so FADE_OUT starts with the hero near y 105.
            m_spriteHeroBody.ShiftPosY( MOVE_SPEED_LOW * deltaTime );

            float newPosX = JTools.InterpolateLinear( m_startPosX, m_targetPosX, normalizedTime );
            m_spriteLevelUp.SetPosX( newPosX );

            if( normalizedTime >= 1.0f )
            {
                SetState( (int)STATE.FADE_OUT, true );
            }
        }

        /// <summary>
        /// The hero's exit target is 888: 568, plus half the 448 body, plus half the 192 tail, so
        /// the attached tail clears the area too. The caption exits to -481.5, mirroring its start.
        /// </summary>
        private void StateEnter_FadeOut()
        {
            m_startPosY = m_spriteHeroBody.Pos.y;
            m_targetPosY = ( 568.0f + m_spriteHeroBody.GetScaledSizeY() * 0.5f ) + m_spriteHeroTail.GetScaledSizeY() * 0.5f;

            m_startPosX = m_spriteLevelUp.Pos.x;
            m_targetPosX = -320.0f - m_spriteLevelUp.GetScaledSizeX() * 0.5f;
        }

        private void StateExit_FadeOut()
        {}

        /// <summary>
        /// Mirrors FADE_IN over 0.3 s with the alphas reversed and SinInv easing on both positions.
        /// Reaching 1 returns to HIDDEN, which hides everything.
        /// </summary>
        private void StateUpdate_FadeOut( float deltaTime )
        {
            float normalizedTime = m_stateTime / FADE_DURATION;

            float newAlpha = JTools.InterpolateLinear( BACKFADE_ALPHA, 0.0f, normalizedTime );
            m_spriteFade.SetAlpha( newAlpha );

            float newLineScaleY = JTools.InterpolateLinear( 1.0f, 0.0f, normalizedTime );
            m_spriteLine.SetScaleY( newLineScaleY );

            m_spriteCoronaL.SetAlpha( newLineScaleY );
            m_spriteCoronaR.SetAlpha( newLineScaleY );
            m_spriteFlashL.SetAlpha( newLineScaleY );
            m_spriteFlashR.SetAlpha( newLineScaleY );
            m_spriteLightningL.SetAlpha( newLineScaleY );
            m_spriteLightningR.SetAlpha( newLineScaleY );

            for( int j=0; j<m_spriteBackEffects.Count; j++ )
            {
                float newAlphaStar = JTools.InterpolateLinear( 0.9f - ( j * 0.2f ), 0.0f, normalizedTime );
                for( int i=0; i<m_spriteBackEffects[j].Count; i++ )
                {
                    m_spriteBackEffects[j][i].SetAlpha( newAlphaStar );
                }
            }

            float newPosY = JTools.InterpolateSinInv( m_startPosY, m_targetPosY, normalizedTime );
            m_spriteHeroBody.SetPosY( newPosY );

            float newPosX = JTools.InterpolateSinInv( m_startPosX, m_targetPosX, normalizedTime );
            m_spriteLevelUp.SetPosX( newPosX );

            if( normalizedTime >= 1.0f )
            {
                SetState( (int)STATE.HIDDEN, true );
            }
        }
    #endregion
}
