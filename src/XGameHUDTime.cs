/*
 * Shows an elapsed-time readout: a label plus a time display in MM_SS_S mode, in a large or small
 * style chosen at construction. Between StartTimer and StopTimer, Update adds each frame's
 * deltaTime to the display's time. GetTime reads that same value back, so the display itself holds
 * the clock. Transform right-aligns the time at the object's x, puts the label to its left and
 * stores the total width.
 */
using UnityEngine;

public class XGameHUDTime : JScreenObj
{
    public XGameHUDTime( JSceneManager sceneManager, bool bLarge ) : base( sceneManager )
    {
        m_bLarge = bLarge;
    }


    public override void Create()
    {
        base.Create();

        // The large style uses layer 700, a 48-tall label and a 12-glyph "0123456789.:" strip. The
        // small style uses layer 500 and a 15-glyph strip that adds '.' and ':' to the digits and
        // signs.
        if ( m_bLarge ) {

            m_spriteLabel = new JSprite( m_sceneManagerRef );
            m_spriteLabel.Create( "SpriteManager_HUDGame" );
            m_spriteLabel.SetDrawLayer( 700 );
            m_spriteLabel.SetSize( 100f, 48f );
            m_spriteLabel.SetUVSize( 100, 48 );
            m_spriteLabel.SetUVPos( 128, 1520 );
            m_spriteLabel.SetAlignH( JScreenObj.HALIGN.RIGHT );
            m_spriteLabel.SetColor( XGlobal.COLOR_HUD );

            m_timeDispTime = new JTimeDisplay( m_sceneManagerRef );
            m_timeDispTime.Create(
                "SpriteManager_HUDGame",
                "0123456789.:",
                new JIntVector2( 64, 0 ),
                new JIntVector2( 40, 768 ),
                new JIntVector2( 1, 12 ) );
            m_timeDispTime.SetDrawLayerOffset( 700 );
            m_timeDispTime.SetMode( JTimeDisplay.MODE.MM_SS_S );
            m_timeDispTime.SetCharWidth( 34f );
            m_timeDispTime.SetGapWidth( -1f );
            m_timeDispTime.SetAlignH( JScreenObj.HALIGN.RIGHT );
            // The separators are narrowed to 0.6 and 0.7 of a glyph width so the digits stay close
            // together.
            m_timeDispTime.SetWidthScaleOfCharacter( '.', 0.6f );
            m_timeDispTime.SetWidthScaleOfCharacter( ':', 0.7f );
        }
        else {

            m_spriteLabel = new JSprite( m_sceneManagerRef );
            m_spriteLabel.Create( "SpriteManager_HUDGame" );
            m_spriteLabel.SetDrawLayer( 500 );
            m_spriteLabel.SetSize( 65f, 32f );
            m_spriteLabel.SetUVSize( 65, 32 );
            m_spriteLabel.SetUVPos( 724, 928 );
            m_spriteLabel.SetAlignH( JScreenObj.HALIGN.RIGHT );
            m_spriteLabel.SetColor( XGlobal.COLOR_HUD );

            m_timeDispTime = new JTimeDisplay( m_sceneManagerRef );
            m_timeDispTime.Create(
                "SpriteManager_HUDGame",
                "0123456789/-+.:",
                new JIntVector2( 128, 0 ),
                new JIntVector2( 32, 600 ),
                new JIntVector2( 1, 15 ) );
            m_timeDispTime.SetDrawLayerOffset( 500 );
            m_timeDispTime.SetMode( JTimeDisplay.MODE.MM_SS_S );
            m_timeDispTime.SetCharWidth( 21f );
            m_timeDispTime.SetGapWidth( -3f );
            m_timeDispTime.SetAlignH( JScreenObj.HALIGN.RIGHT );
            m_timeDispTime.SetWidthScaleOfCharacter( '.', 0.6f );
            m_timeDispTime.SetWidthScaleOfCharacter( ':', 0.7f );
        }
    }
    public override void Destroy()
    {
        m_spriteLabel.Destroy();
        m_spriteLabel = null;

        m_timeDispTime.Destroy();
        m_timeDispTime = null;

        base.Destroy();
    }
    public override void Update( float deltaTime )
    {
        base.Update( deltaTime );

        m_spriteLabel.Update( deltaTime );

        // Time builds up whenever the timer is on, even while hidden, because this does not check
        // Shown; AddTime runs before the display's own Update.
        if ( m_bTimerOn ) {
            m_timeDispTime.AddTime( deltaTime );
        }

        m_timeDispTime.Update( deltaTime );
    }
    public override void Show( bool bShow )
    {
        base.Show( bShow );

        m_spriteLabel.Show( bShow );

        m_timeDispTime.Show( bShow );
    }
    public override void Transform()
    {
        base.Transform();

        if ( m_bShown ) {

            float posX = (float)m_posFinal.x;

            m_timeDispTime.SetPos( posX, m_posFinal.y );
            m_timeDispTime.Transform();
            posX -= m_timeDispTime.GetDisplayWidth();

            // Same label offsets as the score readout: an extra 3-unit gap and -5 y for large, -3
            // y for small.
            if ( m_bLarge ) {
                posX -= 3;

                m_spriteLabel.SetPos( posX, m_posFinal.y - 5f );
            }
            else {
                m_spriteLabel.SetPos( posX, m_posFinal.y - 3f );
            }

            m_spriteLabel.Transform();
            posX -= m_spriteLabel.GetScaledSizeX();

            // Width from the right anchor to the label's left edge, kept from the last shown
            // layout.
            m_displayWidth = m_posFinal.x - posX;
        }
        else {
            m_timeDispTime.Transform();

            m_spriteLabel.Transform();
        }
    }


    public void SetAlpha( float alpha )
    {
        m_spriteLabel.SetAlpha( alpha );
        m_timeDispTime.SetAlpha( alpha );
    }
    public void SetTime( double time )
    {
        // Passes the value to the display; if the timer is running, Update keeps adding deltaTime
        // on top of it.
        m_timeDispTime.SetTime( time );
    }
    public void StartTimer()
    {
        // Only sets the flag; time starts building up at the next Update.
        m_bTimerOn = true;
    }
    public void StopTimer()
    {
        m_bTimerOn = false;
    }
    public float GetDisplayWidth()
    {
        return m_displayWidth;
    }
    public double GetTime()
    {
        // Reads the display's own accumulated time, which SetTime and the running timer both
        // change.
        return m_timeDispTime.Time;
    }


    private bool m_bLarge;

    private JSprite m_spriteLabel;
    private JTimeDisplay m_timeDispTime;
    private float m_displayWidth = 0f;
    private bool m_bTimerOn = false;
}
