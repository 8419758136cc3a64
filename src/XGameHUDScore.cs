/*
 * Shows a score as a label plus a rolling number, in a large or small style fixed at construction.
 * Both styles right-align the number at the object's x, put the label to its left and store the
 * total width for GetDisplayWidth. SetScore sets the value at once. AddScore builds on the
 * display's target value, so several adds during a roll add up instead of being lost.
 */
using UnityEngine;

public class XGameHUDScore : JScreenObj
{
    public XGameHUDScore( JSceneManager sceneManager, bool bLarge ) : base( sceneManager )
    {
        // Read only in Create and Transform and set only here, so a different style needs a new
        // object.
        m_bLarge = bLarge;
    }


    public override void Create()
    {
        base.Create();

        // The large style draws on layer 700 with a 48-tall label and a 12-glyph "0123456789.:"
        // strip. The small style uses layer 500 and the 13-glyph strip shared with the other HUD
        // numbers.
        if ( m_bLarge ) {

            m_spriteLabel = new JSprite( m_sceneManagerRef );
            m_spriteLabel.Create( "SpriteManager_HUDGame" );
            m_spriteLabel.SetDrawLayer( 700 );
            m_spriteLabel.SetSize( 128f, 48f );
            m_spriteLabel.SetUVSize( 128, 48 );
            m_spriteLabel.SetUVPos( 0, 1520 );
            m_spriteLabel.SetAlignH( JScreenObj.HALIGN.RIGHT );
            m_spriteLabel.SetColor( XGlobal.COLOR_HUD );

            m_numDispScore = new JRollNumberDisplay( m_sceneManagerRef );
            m_numDispScore.Create(
                "SpriteManager_HUDGame",
                "0123456789.:",
                new JIntVector2( 64, 0 ),
                new JIntVector2( 40, 768 ),
                new JIntVector2( 1, 12 ) );
            m_numDispScore.SetDrawLayerOffset( 700 );
            // Digit slots equal the decimal length of XGlobal.MAX_SCORE.
            m_numDispScore.SetNumDigits( XGlobal.MAX_SCORE.ToString().Length );
            m_numDispScore.SetShowZero( false );
            m_numDispScore.SetCharWidth( 34f );
            m_numDispScore.SetGapWidth( -1f );
            m_numDispScore.SetAlignH( JScreenObj.HALIGN.RIGHT );
            m_numDispScore.SetRollingParams(
                2.5f,
                20f );
        }
        else {

            m_spriteLabel = new JSprite( m_sceneManagerRef );
            m_spriteLabel.Create( "SpriteManager_HUDGame" );
            m_spriteLabel.SetDrawLayer( 500 );
            m_spriteLabel.SetSize( 80f, 32f );
            m_spriteLabel.SetUVSize( 80, 32 );
            m_spriteLabel.SetUVPos( 560, 800 );
            m_spriteLabel.SetAlignH( JScreenObj.HALIGN.RIGHT );
            m_spriteLabel.SetColor( XGlobal.COLOR_HUD );

            m_numDispScore = new JRollNumberDisplay( m_sceneManagerRef );
            m_numDispScore.Create(
                "SpriteManager_HUDGame",
                "0123456789/-+",
                new JIntVector2( 128, 0 ),
                new JIntVector2( 32, 520 ),
                new JIntVector2( 1, 13 ) );
            m_numDispScore.SetDrawLayerOffset( 500 );
            m_numDispScore.SetNumDigits( XGlobal.MAX_SCORE.ToString().Length );
            m_numDispScore.SetShowZero( false );
            m_numDispScore.SetCharWidth( 21f );
            m_numDispScore.SetGapWidth( -3f );
            m_numDispScore.SetAlignH( JScreenObj.HALIGN.RIGHT );
            m_numDispScore.SetRollingParams(
                2.5f,
                20f );
        }
    }
    public override void Destroy()
    {
        m_spriteLabel.Destroy();
        m_spriteLabel = null;

        m_numDispScore.Destroy();
        m_numDispScore = null;

        base.Destroy();
    }
    public override void Update( float deltaTime )
    {
        base.Update( deltaTime );

        m_spriteLabel.Update( deltaTime );

        m_numDispScore.Update( deltaTime );
    }
    public override void Show( bool bShow )
    {
        base.Show( bShow );

        m_spriteLabel.Show( bShow );

        m_numDispScore.Show( bShow );
    }
    public override void Transform()
    {
        base.Transform();

        if ( m_bShown ) {

            float posX = (float)m_posFinal.x;

            m_numDispScore.SetPos( posX, m_posFinal.y );
            m_numDispScore.Transform();
            posX -= m_numDispScore.GetDisplayWidth();

            // The large label gets an extra 3-unit gap and a -5 y offset; the small one sits right
            // against the number at -3 y.
            if ( m_bLarge ) {
                posX -= 3;

                m_spriteLabel.SetPos( posX, m_posFinal.y - 5f );
            }
            else {
                m_spriteLabel.SetPos( posX, m_posFinal.y - 3f );
            }

            m_spriteLabel.Transform();
            posX -= m_spriteLabel.GetScaledSizeX();

            // Width from the right anchor to the label's left edge; it keeps its last shown value
            // while hidden.
            m_displayWidth = m_posFinal.x - posX;
        }
        else {
            m_numDispScore.Transform();

            m_spriteLabel.Transform();
        }
    }


    public void SetAlpha( float alpha )
    {
        // Fades the label and the number together; nothing else in this class sets alpha.
        m_spriteLabel.SetAlpha( alpha );
        m_numDispScore.SetAlpha( alpha );
    }
    public void SetScore( int score )
    {
        m_numDispScore.SetNumber( (long)score );
    }
    public void AddScore( int score )
    {
        // Caps the target at 999999999; a target of 999999990 plus 20 becomes 999999999.
        int targetScore = JTools.MinI( GetScore() + score, 999999999 );
        m_numDispScore.SetTargetNumber( targetScore );
    }
    public float GetDisplayWidth()
    {
        return m_displayWidth;
    }
    public int GetScore()
    {
        // Reports the target rather than the number shown mid-roll, narrowed from long to int.
        return (int)(m_numDispScore.GetTargetNumber());
    }


    private bool m_bLarge;

    private JSprite m_spriteLabel;
    private JRollNumberDisplay m_numDispScore;
    private float m_displayWidth = 0f;
}
