/*
 * Shows a level label with a number, both right-aligned, so the number ends at the object's x and
 * the label ends where the number begins. SetLevel passes the value to the number display.
 * Transform recomputes the layout while shown and only re-transforms the two parts while hidden.
 */
using UnityEngine;

public class XGameHUDLevel : JScreenObj
{
    public XGameHUDLevel( JSceneManager sceneManager ) : base( sceneManager )
    {
    }


    public override void Create()
    {
        base.Create();

        m_spriteLabel = new JSprite( m_sceneManagerRef );
        m_spriteLabel.Create( "SpriteManager_HUDGame" );
        m_spriteLabel.SetDrawLayer( 510 );
        m_spriteLabel.SetSize( 73f, 32f );
        m_spriteLabel.SetUVSize( 73, 32 );
        m_spriteLabel.SetUVPos( 560, 864 );
        m_spriteLabel.SetAlignH( JScreenObj.HALIGN.RIGHT );
        m_spriteLabel.SetColor( XGlobal.COLOR_HUD );

        m_numDispLevel = new JNumberDisplay( m_sceneManagerRef );
        m_numDispLevel.Create(
            "SpriteManager_HUDGame",
            "0123456789/-+",
            new JIntVector2( 128, 0 ),
            new JIntVector2( 32, 520 ),
            new JIntVector2( 1, 13 ) );
        m_numDispLevel.SetDrawLayerOffset( 510 );
        // 10.ToString().Length is 2, so two digit slots are reserved.
        m_numDispLevel.SetNumDigits( 10.ToString().Length );
        m_numDispLevel.SetShowZero( false );
        // Glyphs advance 21 units with a -3 gap, the same spacing as the other small HUD numbers.
        m_numDispLevel.SetCharWidth( 21f );
        m_numDispLevel.SetGapWidth( -3f );
        m_numDispLevel.SetAlignH( JScreenObj.HALIGN.RIGHT );
    }
    public override void Destroy()
    {
        m_spriteLabel.Destroy();
        m_spriteLabel = null;

        m_numDispLevel.Destroy();
        m_numDispLevel = null;

        base.Destroy();
    }
    public override void Update( float deltaTime )
    {
        base.Update( deltaTime );

        m_spriteLabel.Update( deltaTime );

        m_numDispLevel.Update( deltaTime );
    }
    public override void Show( bool bShow )
    {
        base.Show( bShow );

        m_spriteLabel.Show( bShow );

        m_numDispLevel.Show( bShow );
    }
    public override void Transform()
    {
        base.Transform();

        if ( m_bShown ) {

            float posX = (float)m_posFinal.x;

            m_numDispLevel.SetPos( posX, m_posFinal.y );
            m_numDispLevel.Transform();
            // The label's right edge is put at the number's left edge, offset by -3 in y.
            posX -= m_numDispLevel.GetDisplayWidth();

            m_spriteLabel.SetPos( posX, m_posFinal.y - 3f );
            m_spriteLabel.Transform();
        }
        else {
            m_numDispLevel.Transform();

            m_spriteLabel.Transform();
        }
    }


    /// <summary>
    /// The int level is passed straight to the number display, which has two digit slots.
    /// </summary>
    public void SetLevel( int level )
    {
        m_numDispLevel.SetNumber( level );
    }


    private JSprite m_spriteLabel;
    private JNumberDisplay m_numDispLevel;
}
