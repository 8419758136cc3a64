/*
 * Shows an experience readout laid out right to left from the object's x. At the far right sits
 * either the next-level value or a MAX sprite, then a slash, the current value as a rolling
 * number, and a label. Show and Transform both check m_bNextExpMax to choose the right-hand piece,
 * so a SetNextExpMax change appears at the next call to either one. Transform also records the
 * total width it used, which GetDisplayWidth returns.
 */
using UnityEngine;

public class XGameHUDExp : JScreenObj
{
    public XGameHUDExp( JSceneManager sceneManager ) : base( sceneManager )
    {
    }


    public override void Create()
    {
        base.Create();

        m_spriteLabel = new JSprite( m_sceneManagerRef );
        m_spriteLabel.Create( "SpriteManager_HUDGame" );
        m_spriteLabel.SetDrawLayer( 500 );
        m_spriteLabel.SetSize( 50f, 32f );
        m_spriteLabel.SetUVSize( 50, 32 );
        m_spriteLabel.SetUVPos( 560, 896 );
        m_spriteLabel.SetAlignH( JScreenObj.HALIGN.RIGHT );
        m_spriteLabel.SetColor( XGlobal.COLOR_HUD );

        m_spriteSlash = new JSprite( m_sceneManagerRef );
        m_spriteSlash.Create( "SpriteManager_HUDGame" );
        m_spriteSlash.SetDrawLayer( 500 );
        m_spriteSlash.SetSize( 24f, 32f );
        m_spriteSlash.SetUVSize( 24, 32 );
        m_spriteSlash.SetUVPos( 160, 320 );
        m_spriteSlash.SetAlignH( JScreenObj.HALIGN.RIGHT );

        m_spriteMax = new JSprite( m_sceneManagerRef );
        m_spriteMax.Create( "SpriteManager_HUDGame" );
        m_spriteMax.SetDrawLayer( 500 );
        m_spriteMax.SetSize( 99f, 32f );
        m_spriteMax.SetUVSize( 99, 32 );
        m_spriteMax.SetUVPos( 560, 928 );
        m_spriteMax.SetAlignH( JScreenObj.HALIGN.RIGHT );

        m_numDispExp = new JRollNumberDisplay( m_sceneManagerRef );
        m_numDispExp.Create(
            "SpriteManager_HUDGame",
            "0123456789/-+",
            new JIntVector2( 128, 0 ),
            new JIntVector2( 32, 520 ),
            new JIntVector2( 1, 13 ) );
        m_numDispExp.SetDrawLayerOffset( 500 );
        // The digit count is the length of XGlobal.MAX_EXP written in decimal, so both readouts
        // reserve room for the largest experience value.
        m_numDispExp.SetNumDigits( XGlobal.MAX_EXP.ToString().Length );
        m_numDispExp.SetShowZero( false );
        // Glyphs advance 21 units with a -3 gap, so digits overlap slightly; the next-level
        // readout below uses smaller 17-unit glyphs.
        m_numDispExp.SetCharWidth( 21f );
        m_numDispExp.SetGapWidth( -3f );
        m_numDispExp.SetAlignH( JScreenObj.HALIGN.RIGHT );
        m_numDispExp.SetRollingParams(
            1.5f,
            10f );

        m_numDispExpNext = new JNumberDisplay( m_sceneManagerRef );
        m_numDispExpNext.Create(
            "SpriteManager_HUDGame",
            "0123456789/-+",
            new JIntVector2( 160, 0 ),
            new JIntVector2( 24, 416 ),
            new JIntVector2( 1, 13 ) );
        m_numDispExpNext.SetDrawLayerOffset( 500 );
        m_numDispExpNext.SetNumDigits( XGlobal.MAX_EXP.ToString().Length );
        m_numDispExpNext.SetShowZero( false );
        m_numDispExpNext.SetCharWidth( 17f );
        m_numDispExpNext.SetGapWidth( -3f );
        m_numDispExpNext.SetAlignH( JScreenObj.HALIGN.RIGHT );
    }
    public override void Destroy()
    {
        m_spriteLabel.Destroy();
        m_spriteLabel = null;

        m_spriteSlash.Destroy();
        m_spriteSlash = null;

        m_spriteMax.Destroy();
        m_spriteMax = null;

        m_numDispExp.Destroy();
        m_numDispExp = null;

        m_numDispExpNext.Destroy();
        m_numDispExpNext = null;

        base.Destroy();
    }
    public override void Update( float deltaTime )
    {
        base.Update( deltaTime );

        m_spriteLabel.Update( deltaTime );

        m_spriteSlash.Update( deltaTime );

        m_spriteMax.Update( deltaTime );

        m_numDispExp.Update( deltaTime );

        m_numDispExpNext.Update( deltaTime );
    }
    public override void Show( bool bShow )
    {
        base.Show( bShow );

        m_spriteLabel.Show( bShow );

        m_spriteSlash.Show( bShow );

        // This method only ever makes one of the MAX sprite and the next-level number visible; the
        // other is hidden whatever bShow is.
        if ( m_bNextExpMax ) {
            m_spriteMax.Show( bShow );
        }
        else {
            m_spriteMax.Show( false );
        }

        m_numDispExp.Show( bShow );

        if ( m_bNextExpMax ) {
            m_numDispExpNext.Show( false );
        }
        else {
            m_numDispExpNext.Show( bShow );
        }
    }
    public override void Transform()
    {
        base.Transform();

        if ( m_bShown ) {

            // Every piece is right-aligned, so posX is each piece's right edge, and it moves left
            // by that piece's width after the piece is placed.
            float posX = (float)m_posFinal.x;

            // The small x and y offsets only nudge neighbouring pieces. In the MAX case at unit
            // scale, the slash's right edge ends up at x + 4 - 99 + 6 = x - 89.
            if ( m_bNextExpMax ) {
                posX += 4f;

                // Transform re-applies visibility as well, so the chosen right-hand piece follows
                // the object's Shown flag and the other stays hidden.
                m_numDispExpNext.Show( false );
                m_numDispExpNext.Transform();

                m_spriteMax.SetPos( posX, m_posFinal.y - 5f );
                m_spriteMax.Show( Shown );
                m_spriteMax.Transform();
                posX -= m_spriteMax.GetScaledSizeX();

                posX += 6;
            }
            else {
                m_spriteMax.Show( false );
                m_spriteMax.Transform();

                m_numDispExpNext.SetPos( posX, m_posFinal.y - 4f );
                m_numDispExpNext.Show( Shown );
                m_numDispExpNext.Transform();
                // The next-level number reports its own width, so the slash moves with the
                // number's width.
                posX -= m_numDispExpNext.GetDisplayWidth();

                posX += 5f;
            }

            m_spriteSlash.SetPos( posX, m_posFinal.y - 4f );
            m_spriteSlash.Transform();
            posX -= m_spriteSlash.GetScaledSizeX();

            posX += 4;

            m_numDispExp.SetPos( posX, m_posFinal.y );
            m_numDispExp.Transform();
            posX -= m_numDispExp.GetDisplayWidth();

            posX -= 1;

            m_spriteLabel.SetPos( posX, m_posFinal.y - 3f );
            m_spriteLabel.Transform();
            posX -= m_spriteLabel.GetScaledSizeX();

            // Width from the right anchor to the label's left edge, returned by GetDisplayWidth;
            // it starts at 0 and keeps its last value while hidden.
            m_displayWidth = m_posFinal.x - posX;
        }
        else {
            m_spriteLabel.Transform();

            m_spriteSlash.Transform();

            m_spriteMax.Transform();

            m_numDispExp.Transform();

            m_numDispExpNext.Transform();
        }
    }


    public void SetExp( long exp )
    {
        // Sets the displayed number with SetNumber, while RollExp below passes the value through
        // SetTargetNumber instead.
        m_numDispExp.SetNumber( exp );
    }
    public void RollExp( long exp )
    {
        m_numDispExp.SetTargetNumber( exp );
    }
    public void SetNextExp( long nextExp )
    {
        m_numDispExpNext.SetNumber( nextExp );
    }
    public void SetNextExpMax( bool bNextExpMax )
    {
        // Only stores the flag; nothing is shown, hidden or re-laid out until Show or Transform
        // runs.
        m_bNextExpMax = bNextExpMax;
    }
    public float GetDisplayWidth()
    {
        return m_displayWidth;
    }


    private JSprite m_spriteLabel;
    private JSprite m_spriteSlash;
    private JSprite m_spriteMax;
    private JRollNumberDisplay m_numDispExp;
    private JNumberDisplay m_numDispExpNext;
    private float m_displayWidth = 0f;
    private bool m_bNextExpMax = false;
}
