/*
 * Draws a boss life gauge: a label sprite followed by a row of twenty bar sprites, which a
 * five-state machine slides in from the left and back out. Create builds the sprites, parks the
 * object one viewport width left of x = 0 and puts it in HIDDEN. StartShow moves to FADE_IN_START,
 * which waits until the boss leaves its WARNING state; FADE_IN then eases x to 0 over
 * FADE_DURATION and settles in SHOWN. StartHide runs FADE_OUT, which eases x toward -640 and
 * returns to HIDDEN once x reaches the parked limit. SetLife turns a life ratio into how many bars
 * use frame 0, and Transform lays the row out from the viewport's left side.
 */
using UnityEngine;
using System.Collections.Generic;

public class XGameHUDBossLife : JScreenObj
{
    /// <summary>
    /// Number of bar sprites built in Create, and the bar count SetLife gives for full life.
    /// </summary>
    public const int MAX_LIFEBAR = 20;
    /// <summary>
    /// Seconds each slide takes; both fade states divide their state time by it to get a ratio that
    /// starts at 0.
    /// </summary>
    public const float FADE_DURATION = 0.5f;

    /// <summary>
    /// These values are cast to int for SetState and compared with m_state; StateEnter, StateExit
    /// and StateUpdate dispatch on them.
    /// </summary>
    public enum STATE
    {
        HIDDEN = 0,
        FADE_IN_START,
        FADE_IN,
        SHOWN,
        FADE_OUT
    }


    public XGameHUDBossLife( JSceneManager sceneManager ) : base( sceneManager )
    {
    }


    public override void Create()
    {
        base.Create();

        m_spriteLabel = new JSprite( m_sceneManagerRef );
        m_spriteLabel.Create( "SpriteManager_HUDGame" );
        m_spriteLabel.SetDrawLayer( 510 );
        m_spriteLabel.SetSize( 65f, 32f );
        m_spriteLabel.SetUVSize( 65, 32 );
        m_spriteLabel.SetUVPos( 659, 928 );
        m_spriteLabel.SetAlignH( JScreenObj.HALIGN.LEFT );
        m_spriteLabel.SetColor( XGlobal.COLOR_HUD );

        // Each bar gets two same-sized UV frames 16 pixels apart in the atlas, and SetLife
        // switches between them instead of rebuilding sprites.
        for ( int ithLifeBar = 0; ithLifeBar < MAX_LIFEBAR; ++ithLifeBar ) {

            JSprite lifeBar = new JSprite( m_sceneManagerRef );
            lifeBar.Create( "SpriteManager_HUDGame" );
            lifeBar.SetDrawLayer( 510 );
            lifeBar.SetSize( 16f, 32f );
            lifeBar.SetUVSize( 16, 32 );
            lifeBar.SetUVFrame( 0, 160, 720 ); // frame 0
            lifeBar.SetUVFrame( 1, 176, 720 ); // frame 1

            m_spriteLifeBars.Add( lifeBar );
        }

        // Starts one full viewport width to the left, the same x that FADE_OUT checks before
        // handing back to HIDDEN, so the first fade-in slides in from there.
        SetPosX( -m_sceneManagerRef.ViewportSize.x );
        SetState( (int)STATE.HIDDEN, true );
    }
    public override void Destroy()
    {
        m_spriteLabel.Destroy();
        m_spriteLabel = null;

        // Each sprite is destroyed before its slot is nulled, and the list is then emptied so its
        // count reads zero.
        for ( int ithLifeBar = 0; ithLifeBar < m_spriteLifeBars.Count; ++ithLifeBar ) {
            m_spriteLifeBars[ithLifeBar].Destroy();
            m_spriteLifeBars[ithLifeBar] = null;
        }
        m_spriteLifeBars.Clear();

        base.Destroy();
    }
    public override void Update( float deltaTime )
    {
        base.Update( deltaTime );

        // Only the label gets a per-frame Update here, and only outside HIDDEN; the bars change
        // only through SetLife and Transform.
        if ( m_state != (int)STATE.HIDDEN ) {
            m_spriteLabel.Update( deltaTime );
        }
    }
    public override void Show( bool bShow )
    {
        base.Show( bShow );

        m_spriteLabel.Show( bShow );

        for ( int ithLifeBar = 0; ithLifeBar < m_spriteLifeBars.Count; ++ithLifeBar ) {
            m_spriteLifeBars[ithLifeBar].Show( bShow );
        }
    }
    public override void Transform()
    {
        base.Transform();

        // When shown, positions are recomputed; otherwise each child is only re-transformed at the
        // position it already has.
        if ( m_bShown ) {

            float posX = (float)m_posFinal.x;

            // The left-aligned label starts half a viewport width left of m_posFinal.x plus an
            // 11-unit margin, so at a final x of 0 it begins 11 units right of minus half the
            // viewport width.
            posX -= m_sceneManagerRef.ViewportSize.x * 0.5f;
            posX += 11f;

            m_spriteLabel.SetPos( posX, m_posFinal.y );
            m_spriteLabel.Transform();
            posX += m_spriteLabel.GetScaledSizeX();

            posX += 1;

            for ( int ithLifeBar = 0; ithLifeBar < m_spriteLifeBars.Count; ++ithLifeBar ) {
                // Bars are placed by centre: advance half a width, place, advance the other half,
                // then step back 3 so neighbours overlap. With 16-wide bars the centres sit 13
                // apart, the first at label start + 65 + 1 + 8 at unit scale.
                posX += m_spriteLifeBars[ithLifeBar].GetSize().x * 0.5f;

                m_spriteLifeBars[ithLifeBar].SetPos( posX, m_posFinal.y );
                m_spriteLifeBars[ithLifeBar].Transform();

                posX += m_spriteLifeBars[ithLifeBar].GetSize().x * 0.5f;
                posX -= 3;
            }
        }
        else {
            m_spriteLabel.Transform();

            for ( int ithLifeBar = 0; ithLifeBar < m_spriteLifeBars.Count; ++ithLifeBar ) {
                m_spriteLifeBars[ithLifeBar].Transform();
            }
        }
    }


    public void SetLife( int bossLife, int bossMaxLife )
    {
        int unitLife = 0;

        // Zero or negative life shows no bars, and life at or above the maximum shows all twenty.
        // This also means the division below runs only when 0 < bossLife < bossMaxLife, so a zero
        // maximum never reaches it.
        if ( bossLife <= 0 ) {
            unitLife = 0;
        }
        else if ( bossLife >= bossMaxLife ) {
            unitLife = MAX_LIFEBAR;
        }
        else {
            // Worked numbers: 37 of 100 gives 7.4 + 1 = 8.4, truncated to 8 bars; 1 of 100 gives
            // 1.2, so 1 bar; 99 of 100 gives 20.8, so 20.
            float unitLifeF = (float)bossLife / (float)bossMaxLife * MAX_LIFEBAR + 1f; // add 1 to show a remained life
            unitLife = (int)unitLifeF;
        }

        // m_unitLife starts at -1, so the first call always rewrites every bar's frame; after that
        // the frames are touched only when the bar count changes.
        if ( m_unitLife != unitLife ) {
            m_unitLife = unitLife;

            for ( int ithLifeBar = 0; ithLifeBar < m_spriteLifeBars.Count; ++ithLifeBar ) {

                // Bars below the count use frame 0 and the rest use frame 1, filling from index 0,
                // which is laid out next to the label.
                if ( ithLifeBar < m_unitLife ) {
                    m_spriteLifeBars[ithLifeBar].SetUVFrameIndex( 0, false );
                }
                else {
                    m_spriteLifeBars[ithLifeBar].SetUVFrameIndex( 1, false );
                }
            }
        }
    }
    public bool IsShown()
    {
        // FADE_IN_START counts as shown, so this returns true as soon as StartShow is called, even
        // while the boss is still in its warning.
        return ( State == (int)STATE.SHOWN || State == (int)STATE.FADE_IN || State == (int)STATE.FADE_IN_START );
    }
    public void StartShow()
    {
        // Enters the waiting state, not FADE_IN; the slide starts only when
        // StateUpdate_FadeInStart sees the boss out of WARNING.
        SetState( (int)STATE.FADE_IN_START, true );
    }
    public void StartHide()
    {
        SetState( (int)STATE.FADE_OUT, true );
    }


    protected override void StateEnter()
    {
        if ( m_state == (int)STATE.HIDDEN ) {
            StateEnter_Hidden();
        }
        else if ( m_state == (int)STATE.FADE_IN_START ) {
            StateEnter_FadeInStart();
        }
        else if ( m_state == (int)STATE.FADE_IN ) {
            StateEnter_FadeIn();
        }
        else if ( m_state == (int)STATE.SHOWN ) {
            StateEnter_Shown();
        }
        else if ( m_state == (int)STATE.FADE_OUT ) {
            StateEnter_FadeOut();
        }
    }
    protected override void StateExit()
    {
        if ( m_state == (int)STATE.HIDDEN ) {
            StateExit_Hidden();
        }
        else if ( m_state == (int)STATE.FADE_IN_START ) {
            StateExit_FadeInStart();
        }
        else if ( m_state == (int)STATE.FADE_IN ) {
            StateExit_FadeIn();
        }
        else if ( m_state == (int)STATE.SHOWN ) {
            StateExit_Shown();
        }
        else if ( m_state == (int)STATE.FADE_OUT ) {
            StateExit_FadeOut();
        }
    }
    protected override void StateUpdate( float deltaTime )
    {
        if ( m_state == (int)STATE.HIDDEN ) {
            StateUpdate_Hidden( deltaTime );
        }
        else if ( m_state == (int)STATE.FADE_IN_START ) {
            StateUpdate_FadeInStart( deltaTime );
        }
        else if ( m_state == (int)STATE.FADE_IN ) {
            StateUpdate_FadeIn( deltaTime );
        }
        else if ( m_state == (int)STATE.SHOWN ) {
            StateUpdate_Shown( deltaTime );
        }
        else if ( m_state == (int)STATE.FADE_OUT ) {
            StateUpdate_FadeOut( deltaTime );
        }
    }
    private void StateEnter_Hidden()
    {
        // Hides every child sprite, then runs Transform so the children are re-transformed in the
        // same call.
        Show( false );

        Transform();
    }
    private void StateExit_Hidden()
    {
        // Makes the sprites visible before the first fade frame; Transform then runs again with
        // the new visibility.
        Show( true );

        Transform();
    }
    private void StateUpdate_Hidden( float deltaTime )
    {}
    private void StateEnter_FadeInStart()
    {}
    private void StateExit_FadeInStart()
    {}
    private void StateUpdate_FadeInStart( float deltaTime )
    {
        // Casts the scene manager to the game manager to read the current boss's state; the row
        // stays parked until that state is something other than WARNING.
        XGameManager gameManager = (XGameManager)m_sceneManagerRef;

        if ( gameManager.BossManager.Boss.State != (int)XBossBase.STATE.WARNING ) {
            SetState( (int)STATE.FADE_IN, true );
        }
    }
    private void StateEnter_FadeIn()
    {
        // Takes the current x as the slide's start, so a fade-in begun during a fade-out carries
        // on from wherever the row is.
        m_startPosX = m_pos.x;
    }
    private void StateExit_FadeIn()
    {}
    private void StateUpdate_FadeIn( float deltaTime )
    {
        // The ratio may pass 1 on the last frame; the check below leaves the state once it reaches
        // 1, with the position eased toward 0.
        float ratio = m_stateTime / FADE_DURATION;

        float posX = JTools.InterpolatePowerInv( m_startPosX, 0f, 2, ratio );
        SetPosX( posX );

        if ( ratio >= 1f ) {
            SetState( (int)STATE.SHOWN, true );
        }
    }
    private void StateEnter_Shown()
    {}
    private void StateExit_Shown()
    {}
    private void StateUpdate_Shown( float deltaTime )
    {}
    private void StateEnter_FadeOut()
    {
        // Like the fade-in, this takes the current x as its start, so hiding during a partial
        // slide begins where the row is.
        m_startPosX = m_pos.x;
    }
    private void StateExit_FadeOut()
    {}
    private void StateUpdate_FadeOut( float deltaTime )
    {
        float ratio = m_stateTime / FADE_DURATION;

        float posX = JTools.InterpolatePower( m_startPosX, -640f, 2, ratio );
        SetPosX( posX );

        // Unlike fade-in, this state ends on position: HIDDEN is entered once x is at or left of
        // minus one viewport width, not when the ratio reaches 1.
        if ( m_pos.x <= -m_sceneManagerRef.ViewportSize.x ) {
            SetState( (int)STATE.HIDDEN, true );
        }
    }


    private JSprite m_spriteLabel;
    /// <summary>
    /// Bar sprites in left-to-right layout order; index i uses frame 0 when i is below m_unitLife.
    /// </summary>
    private List<JSprite> m_spriteLifeBars = new List<JSprite>();
    private float m_startPosX;
    private int m_unitLife = -1;
}
