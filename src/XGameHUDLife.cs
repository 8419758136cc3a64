/*
 * Shows the player's lives as a label followed by three heart sprites, each switched between two
 * frames by SetLife, plus a ring sprite that can flash over one heart. While shown, Update scales
 * every heart with a shared sine pulse. If StartHeartRingEffect has set the timer, Update also
 * grows and fades the ring until the timer runs out. Transform lays out the label and hearts left
 * to right from the object's x and puts the ring on the heart at m_ringEffectPos.
 */
using UnityEngine;
using System.Collections.Generic;

public class XGameHUDLife : JScreenObj
{
    /// <summary>
    /// Pulse amplitude, so the heart scale swings between 0.93 and 1.07.
    /// </summary>
    private const float HEARTPUMP_OFFSETSCALE = 0.07f;
    /// <summary>
    /// Seconds of scene time for one full pulse.
    /// </summary>
    private const float HEARTPUMP_DURATION    = 0.5f;

    /// <summary>
    /// Seconds the ring takes to grow from scale 1 to 2.6 while fading from alpha 1 to 0.
    /// </summary>
    private const float RINGEFFECT_DURATION = 0.4f;


    public XGameHUDLife( JSceneManager sceneManager ) : base( sceneManager )
    {
    }


    public override void Create()
    {
        base.Create();

        m_spriteLabel = new JSprite( m_sceneManagerRef );
        m_spriteLabel.Create( "SpriteManager_HUDGame" );
        m_spriteLabel.SetDrawLayer( 510 );
        m_spriteLabel.SetSize( 52f, 32f );
        m_spriteLabel.SetUVSize( 52, 32 );
        m_spriteLabel.SetUVPos( 707, 960 );
        m_spriteLabel.SetAlignH( JScreenObj.HALIGN.LEFT );
        m_spriteLabel.SetColor( XGlobal.COLOR_HUD );

        m_ringEffect = new JSprite( m_sceneManagerRef );
        m_ringEffect.Create( "SpriteManager_HUDParticleFront" );
        m_ringEffect.SetColor( new Color( 1f, 0.9f, 0.6f ) );
        m_ringEffect.SetUVPos( 576, 240 );
        m_ringEffect.SetUVSize( 128, 128 );
        m_ringEffect.SetSize( 40f, 40f );
        // The ring starts fully transparent; Update changes its alpha only while the ring timer
        // runs.
        m_ringEffect.SetAlpha( 0f );

        for ( int ithHeart = 0; ithHeart < 3; ++ithHeart ) {

            JSprite heart = new JSprite( m_sceneManagerRef );
            heart.Create( "SpriteManager_HUDGame" );
            // The hearts get draw layers 513, 512 and 511, so overlapping neighbours sit on
            // distinct layers.
            heart.SetDrawLayer( 513 - ithHeart );
            heart.SetSize( 40f, 40f );
            heart.SetUVSize( 40, 40 );
            heart.SetUVFrame( 0, 128, 640 ); // frame 0
            heart.SetUVFrame( 1, 128, 680 ); // frame 1

            m_spriteHearts.Add( heart );
        }
    }
    public override void Destroy()
    {
        m_spriteLabel.Destroy();
        m_spriteLabel = null;

        m_ringEffect.Destroy();
        m_ringEffect = null;

        for ( int ithHeart = 0; ithHeart < m_spriteHearts.Count; ++ithHeart ) {
            m_spriteHearts[ithHeart].Destroy();
            m_spriteHearts[ithHeart] = null;
        }
        m_spriteHearts.Clear();

        base.Destroy();
    }
    public override void Update( float deltaTime )
    {
        base.Update( deltaTime );

        // Nothing animates while hidden, and the ring timer does not count down then.
        if ( Shown ) {

            m_spriteLabel.Update( deltaTime );

            for ( int ithHeart = 0; ithHeart < m_spriteHearts.Count; ++ithHeart ) {

                // The phase comes from scene time alone, so all hearts pulse together; at 0.125 s
                // the sine is 1 and the scale is 1.07.
                float sinValue = Mathf.Sin( m_sceneManagerRef.SceneTime / HEARTPUMP_DURATION * Mathf.PI * 2f );
                float pumpScale = 1f + sinValue * HEARTPUMP_OFFSETSCALE;
                m_spriteHearts[ithHeart].SetScale( pumpScale );

                m_spriteHearts[ithHeart].Update( deltaTime );
            }

            if ( m_ringEffectTimer > 0f ) {
                m_ringEffectTimer -= deltaTime;

                // When the timer crosses zero the ring is set fully transparent instead of being
                // interpolated at ratio 1.
                if ( m_ringEffectTimer <= 0f ) {
                    m_ringEffect.SetAlpha( 0f );
                }
                else {
                    // The ratio is elapsed time over the duration; with 0.1 s left it is 0.75,
                    // giving alpha 0.25 and a scale eased most of the way to 2.6.
                    float durationRatio = ( RINGEFFECT_DURATION - m_ringEffectTimer ) / RINGEFFECT_DURATION;

                    float scale = JTools.InterpolatePowerInv( 1f, 2.6f, 2, durationRatio );
                    float alpha = JTools.InterpolateLinear( 1f, 0f, durationRatio );

                    m_ringEffect.SetScale( scale );
                    m_ringEffect.SetAlpha( alpha );
                }

                m_ringEffect.Update( deltaTime );
            }
        }
    }
    public override void Show( bool bShow )
    {
        base.Show( bShow );

        m_spriteLabel.Show( bShow );

        m_ringEffect.Show( bShow );

        for ( int ithHeart = 0; ithHeart < m_spriteHearts.Count; ++ithHeart ) {
            m_spriteHearts[ithHeart].Show( bShow );
        }
    }
    public override void Transform()
    {
        base.Transform();

        if ( m_bShown ) {

            float posX = (float)m_posFinal.x;

            m_spriteLabel.SetPos( posX, m_posFinal.y - 3f );
            m_spriteLabel.Transform();
            posX += m_spriteLabel.GetScaledSizeX();
            posX += 1;

            for ( int ithHeart = 0; ithHeart < m_spriteHearts.Count; ++ithHeart ) {
                // Hearts are placed by centre and overlap by 4. With 40-wide hearts the centres
                // are 36 apart, the first at label start + 52 + 1 + 20 at unit scale.
                posX += m_spriteHearts[ithHeart].GetSize().x * 0.5f;

                m_spriteHearts[ithHeart].SetPos( posX, m_posFinal.y - 1f );
                m_spriteHearts[ithHeart].Transform();

                posX += m_spriteHearts[ithHeart].GetSize().x * 0.5f;
                posX -= 4;
            }

            // The ring is centred on the position just set for the chosen heart in the loop above.
            m_ringEffect.SetPos( m_spriteHearts[m_ringEffectPos].Pos.x, m_spriteHearts[m_ringEffectPos].Pos.y );
            m_ringEffect.Transform();
        }
        else {
            m_spriteLabel.Transform();

            m_ringEffect.Transform();

            for ( int ithHeart = 0; ithHeart < m_spriteHearts.Count; ++ithHeart ) {
                m_spriteHearts[ithHeart].Transform();
            }
        }
    }


    public void SetLife( int life )
    {
        // m_life starts at -1, so the first call always sets the frames. A life of 3 or more puts
        // frame 0 on every heart, and 0 or less puts frame 1 on every heart.
        if ( m_life != life ) {
            m_life = life;

            for ( int ithHeart = 0; ithHeart < m_spriteHearts.Count; ++ithHeart ) {

                if ( ithHeart < m_life ) {
                    m_spriteHearts[ithHeart].SetUVFrameIndex( 0, false );
                }
                else {
                    m_spriteHearts[ithHeart].SetUVFrameIndex( 1, false );
                }
            }
        }
    }
    public void StartHeartRingEffect( int heartPosIndex )
    {
        // An out-of-range index is ignored and leaves any running ring alone. A valid call
        // restarts the timer even if a ring is already playing.
        if ( heartPosIndex >= 0 && heartPosIndex < m_spriteHearts.Count ) {
            m_ringEffectPos = heartPosIndex;
            m_ringEffectTimer = RINGEFFECT_DURATION;
        }
    }


    private JSprite m_spriteLabel;
    private List<JSprite> m_spriteHearts = new List<JSprite>();
    private int m_life = -1;

    private JSprite m_ringEffect;
    private float m_ringEffectTimer = 0f;
    /// <summary>
    /// Index into m_spriteHearts; only StartHeartRingEffect changes it, and only to a valid index.
    /// </summary>
    private int m_ringEffectPos = 0;
}
