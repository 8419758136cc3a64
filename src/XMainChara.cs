/*
 * Drives the player character, which is drawn as body, ears and tail sprites that always copy the
 * parent's final position, scale, rotation, visibility and alpha. A state machine moves it through
 * HIDDEN, START, NORMAL, DEATH and DEAD, with TEST used only to show it. In START it rises into
 * place with a blinking invincibility window. In NORMAL, drag input steers it and taps throw a
 * boomerang, and it checks collisions against the objects the caller has put in the collide-check
 * list. A hit lowers XGlobal.m_life and plays a fall in DEATH, which ends back in START or, with
 * no lives left, in DEAD. Picking up stones updates the shared XGlobal score, experience, level
 * and life.
 */
using UnityEngine;
using System.Collections.Generic;

public class XMainChara : JScreenObj {
  //---------------------------------------------------------------------------
  public enum STATE {
    HIDDEN = 0,
    START = 1,
    NORMAL = 2,
    DEATH = 3,
    DEAD = 4,
    TEST = 5,
  }


  //---------------------------------------------------------------------------
  public const string SPRITE_MANAGER = "SpriteManager_GameChara";
  public const string SPRITE_MANAGER_HIT = "SpriteManager_GameCharaHit";

  /// <summary>
  /// Rest height in NORMAL. START climbs 256 units from POSY_START to reach it.
  /// </summary>
  public const float POSY_BASE = -360;
  public const float POSY_START = -616;
  /// <summary>
  /// Amplitude of the vertical bob, whose period is ANIM_DURATION (0.5 s), the same length as one
  /// ear and tail animation cycle.
  /// </summary>
  public const float POSY_OFFSET = 3.0f;
  public const float ANIM_DURATION = 0.5f;

  public const float DAMAGE_EFFECT_DURATION = 0.2f;
  public const float INVINCIBLE_DURATION = 6.0f;
  /// <summary>
  /// Blink half-period: alpha switches between 0.85 and 0.25 every 0.125 s of invincibility.
  /// </summary>
  public const float INVINCIBLE_BLINK = 0.125f;

  private const float DEATH_MOVE_SPEED = 600.0f;
  private const float GRAVITY = 600.0f;
  private const float DEATH_ROT_SPEED = 900.0f;
  /// <summary>
  /// At 360 units per second of slowdown, the initial 900 spin stops after 2.5 s.
  /// </summary>
  private const float DEATH_ROT_DECCEL = 360.0f;

  /// <summary>
  /// Multiplies the control bar drag distance. For example, a drag of 10 moves the character 16
  /// units sideways.
  /// </summary>
  private const float CONTROL_SENSITIVITY = 1.6f;
  /// <summary>
  /// Radius of the separate collision object exposed for gem pickup, much larger than the body
  /// circles.
  /// </summary>
  private const float MAGNET_RADIUS = 100.0f;


  //---------------------------------------------------------------------------
  private JSprite m_spriteBody = null;
  private JAnimSprite m_spriteEars = null;
  private JAnimSprite m_spriteTail = null;
  /// <summary>
  /// Set by ProcessHit and read when DEATH is entered to choose which way the character is knocked.
  /// </summary>
  private JScreenObj m_lastHitScreenObj = null;
  
  /// <summary>
  /// Objects tested in NORMAL. The list is owned by the caller, which fills it through
  /// AddToCollideCheckObjList and clears it through ResetCollideCheckObjList.
  /// </summary>
  private List<JScreenObj> m_collideCheckObjList = new List<JScreenObj>();
  private float m_invincibleTimer = 0.0f;
  
  private Vector2 m_deathMoveVector = Vector2.zero;
  private float m_deathRotSpeed = 0.0f;

  /// <summary>
  /// A circle-only object kept at the character's position in Transform, so gem checks can use a
  /// wider radius than hit checks.
  /// </summary>
  private JScreenObj m_collisionObjForGems = null;


  //---------------------------------------------------------------------------
  public XMainChara( JSceneManager sceneManager ) : base( sceneManager ) {
  }


  //---------------------------------------------------------------------------
  public JScreenObj  CollisionObjForGems {
    get { return m_collisionObjForGems; }
  }



  //---------------------------------------------------------------------------
  // OVERRIDE FUNCTIONS FROM JSprite
  //---------------------------------------------------------------------------
  public override void  Create() {
    base.Create();
    
    m_spriteBody = new JSprite( m_sceneManagerRef );
    m_spriteBody.Create( SPRITE_MANAGER, SPRITE_MANAGER_HIT );
    // Increasing draw layers put the ears above the body and the tail above both.
    m_spriteBody.SetDrawLayer( 1010 );
    m_spriteBody.SetSize( 64, 96 );
    m_spriteBody.SetUVSize( 64, 96 );
    m_spriteBody.SetUVPos( 0, 0 );


    m_spriteEars = new JAnimSprite( m_sceneManagerRef );
    m_spriteEars.Create( SPRITE_MANAGER, SPRITE_MANAGER_HIT );
    m_spriteEars.SetDrawLayer( 1011 );
    // Child offsets are relative to the shared position: ears sit 19 units above the centre and
    // the tail 39 units below.
    m_spriteEars.SetPosOffset( 0.0f, 19.0f );
    m_spriteEars.SetSize( 112, 80 );
    m_spriteEars.SetUVSize( 112, 80 );
    m_spriteEars.SetUVFrame( 0, 64, 0 );
    m_spriteEars.SetUVFrame( 1, 64, 72 );
    m_spriteEars.SetUVFrame( 2, 64, 144 );
    m_spriteEars.SetUVFrame( 3, 64, 216 );
    m_spriteEars.SetUVFrame( 4, 64, 288 );
    // Sequence 0 plays frames back and forth, 2,3,4,3,2,1,0,1, over ANIM_DURATION.
    m_spriteEars.AddAnimSequence( ANIM_DURATION, new int[] {
      2, 3, 4, 3, 2, 1, 0, 1 } );
    // Sequence 1 uses the same frames at twice the speed; DEATH switches to it through
    // PlayAnim(1).
    m_spriteEars.AddAnimSequence( ANIM_DURATION * 0.5f, new int[] {
      2, 3, 4, 3, 2, 1, 0, 1 } );


    m_spriteTail = new JAnimSprite( m_sceneManagerRef );
    m_spriteTail.Create( SPRITE_MANAGER, SPRITE_MANAGER_HIT );
    m_spriteTail.SetDrawLayer( 1012 );
    m_spriteTail.SetPosOffset( 0.0f, -39.0f );
    m_spriteTail.SetSize( 48, 40 );
    m_spriteTail.SetUVSize( 48, 40 );
    m_spriteTail.SetUVFrame( 0, 0, 96 );
    m_spriteTail.SetUVFrame( 1, 0, 136 );
    m_spriteTail.SetUVFrame( 2, 0, 176 );
    m_spriteTail.SetUVFrame( 3, 0, 216 );
    m_spriteTail.SetUVFrame( 4, 0, 256 );
    m_spriteTail.AddAnimSequence( ANIM_DURATION, new int[] {
      2, 3, 4, 3, 2, 1, 0, 1 } );
    m_spriteTail.AddAnimSequence( ANIM_DURATION * 0.5f, new int[] {
      2, 3, 4, 3, 2, 1, 0, 1 } );
    

    // Four circles make up the hit shape used by MoveWithCollisionCheck in NORMAL.
    AddCollideCircle( new Vector2( 0,   9 ), 17 );
    AddCollideCircle( new Vector2( 0, -15 ), 14 );
    AddCollideCircle( new Vector2( -14, -30 ), 6 );
    AddCollideCircle( new Vector2(  14, -30 ), 6 );

    m_collisionObjForGems = new JScreenObj( m_sceneManagerRef );
    // Centred on the object's own origin, so the circle follows the character when Transform
    // copies the position.
    m_collisionObjForGems.AddCollideCircle( new Vector2( 0, 0 ), MAGNET_RADIUS );

    SetPos( 0, POSY_BASE );
    Transform();
    // A new character starts hidden; ResetForNewStage puts it into START.
    SetState( (int)STATE.HIDDEN, true );
  }


  //---------------------------------------------------------------------------
  public override void  Destroy() {
    // The collide list is emptied before the sprites and the gem object are destroyed, and
    // base.Destroy runs last.
    ResetCollideCheckObjList();

    m_spriteBody.Destroy();
    m_spriteBody = null;
    
    m_spriteEars.Destroy();
    m_spriteEars = null;
    
    m_spriteTail.Destroy();
    m_spriteTail = null;

    m_collisionObjForGems.Destroy();
    m_collisionObjForGems = null;

    base.Destroy();
  }
  
  
  //---------------------------------------------------------------------------
  public override void  Update( float deltaTime ) {
    m_spriteBody.Update( deltaTime );
    m_spriteEars.Update( deltaTime );
    m_spriteTail.Update( deltaTime );
    m_collisionObjForGems.Update( deltaTime );

    if ( m_invincibleTimer > 0.0f ) {
      // Counts blink steps down the timer. For example, 6.0 / 0.125 = 48, which is even, giving
      // alpha 0.85; 5.9 / 0.125 truncates to 47, which is odd, giving 0.25.
      int timerCounter = (int)( m_invincibleTimer / INVINCIBLE_BLINK ) % 2;

      if ( timerCounter == 0 ) {
        SetAlpha( 0.85f );
      } else {
        SetAlpha( 0.25f );
      }

      // The timer is clamped at zero so the full-alpha reset below runs exactly when it runs out.
      m_invincibleTimer = JTools.MaxF( 0.0f, m_invincibleTimer - deltaTime );
      if ( m_invincibleTimer <= 0.0f ) {
        SetAlpha( 1.0f );
      }
    }

    base.Update( deltaTime );
    // Transform runs after base.Update so the children and gem circle pick up any position change
    // made this frame.
    Transform();
  }


  //---------------------------------------------------------------------------
  public override void Transform() {
    base.Transform();
    // Children take m_posFinal, the base position after offsets such as the NORMAL bob, so they
    // move with it.
    m_spriteBody.SetPos( m_posFinal );
    m_spriteBody.Transform();

    m_spriteEars.SetPos( m_posFinal );
    m_spriteEars.Transform();
    m_spriteTail.SetPos( m_posFinal );
    m_spriteTail.Transform();

    m_collisionObjForGems.SetPos( m_posFinal );
    m_collisionObjForGems.Transform();
  }
  
  
  //---------------------------------------------------------------------------
  public override void SetPos( float posX, float posY ) {
    // Keeps the centre 18 units inside the viewport on both sides. The clamp covers every SetPos
    // call, including the fall in DEATH; y is never clamped.
    posX = JTools.ClampF( posX,
      m_sceneManagerRef.ViewportMinPos.x + 18.0f,
      m_sceneManagerRef.ViewportMaxPos.x - 18.0f );
    base.SetPos( posX, posY );
  }


  //---------------------------------------------------------------------------
  public void  ResetCollideCheckObjList() {
    // References are cleared before the list itself is emptied.
    for(int i=0;i<m_collideCheckObjList.Count;i++) {
      m_collideCheckObjList[i]  = null;
    }
    m_collideCheckObjList.Clear();
  }
  
  
  //---------------------------------------------------------------------------
  public void  AddToCollideCheckObjList( JScreenObj screenObj ) {
    // Null single objects are skipped.
    if ( screenObj != null ) {
      m_collideCheckObjList.Add( screenObj );
    }
  }
  
  
  //---------------------------------------------------------------------------
  public void  AddToCollideCheckObjList<T>( List<T> screenObjList ) where T : JScreenObj {
    // A null list is ignored; otherwise each element is appended in order, so repeated calls can
    // add the same object more than once.
    if ( screenObjList != null ) {
      for ( int i = 0; i < screenObjList.Count; ++i ) {
        m_collideCheckObjList.Add( screenObjList[i] );
      }
    }
  }


  //---------------------------------------------------------------------------
  public void  ResetForNewStage() {
    // Entering START restores invincibility, the start height and the boomerang hold state.
    SetState( (int)STATE.START, true );
  }


  //---------------------------------------------------------------------------
  public void  ProcessHit( JScreenObj collidedObj ) {
    // Must be stored before SetState below, because StateEnter_Death reads it to choose the knock
    // direction.
    m_lastHitScreenObj = collidedObj;
    // Life never goes below zero; StateEnter_Death and StateUpdate_Death use 0 to decide on final
    // death.
    XGlobal.m_life = JTools.MaxI( 0, XGlobal.m_life - 1 );
    ( (XGameManager)m_sceneManagerRef ).ParticleManager.
      CreateCriticalFlash( m_pos, 2.2f );

    SetState( (int)STATE.DEATH, true );
  }


  //---------------------------------------------------------------------------
  public void  ProcessPickStone( XStone stone ) {
    // Stones reward by mode: score in score attack, experience in RPG mode. Hearts matter only in
    // time and score attack.
    if ( stone.IsStone ) {
      m_sceneManagerRef.AudioManager.PlaySound(
        ( (XGameManager)m_sceneManagerRef ).AudioPickGem, true, 0.0f );
      
      if ( XGlobal.IsScoreAttackMode() ) {
        int score = stone.Score;
        ( (XGameManager)m_sceneManagerRef ).GameHUDManager.HUDScore.AddScore( score );
        ( (XGameManager)m_sceneManagerRef ).GameHUDManager.AddPopup( score, false );
      } else if ( XGlobal.IsRPGMode() ) {
        // Experience is capped at 999999999, the same ceiling the leaderboard uses, and then
        // checked for a level-up.
        XGlobal.m_statusExp = JTools.MinI( XGlobal.m_statusExp + stone.Exp, 999999999 );
        ( (XGameManager)m_sceneManagerRef ).GameHUDManager.AddPopup( stone.Exp, false );
        ProcessLevelUp();
      }
   
    } else if ( stone.IsHeart && ( XGlobal.IsTimeAttackMode() ||
                                    XGlobal.IsScoreAttackMode() ) ) {
      // At full life, which is 3, a heart gives only a bonus sound, plus score in score attack;
      // the popup is flagged true in that case.
      if ( XGlobal.m_life >= 3) {
        m_sceneManagerRef.AudioManager.PlaySound(
          ( (XGameManager)m_sceneManagerRef ).AudioBonus, true, 0.0f );
        
        if ( XGlobal.IsScoreAttackMode() ) {
          int score = stone.Score;
          ( (XGameManager)m_sceneManagerRef ).GameHUDManager.HUDScore.AddScore( score );
          ( (XGameManager)m_sceneManagerRef ).GameHUDManager.AddPopup( score, true);
        }
      } else {
        m_sceneManagerRef.AudioManager.PlaySound(
          ( (XGameManager)m_sceneManagerRef ).AudioPickHeart, true, 0.0f );

        // Life rises by one to at most 3, and the ring effect index is zero-based. For example,
        // going from 1 to 2 lives starts ring 1.
        XGlobal.m_life = JTools.MinI( 3, XGlobal.m_life + 1 );
        ( (XGameManager)m_sceneManagerRef ).
          GameHUDManager.StartHeartRingEffect( XGlobal.m_life - 1 );
      }
    }
  }


  //---------------------------------------------------------------------------
  public void  ProcessLevelUp() {
    // Runs only while below max level, below the experience cap and at or above the next level's
    // threshold.
    if ( XGlobal.m_statusLevel < XDatabase.GetMaxLevel() &&
          XGlobal.m_statusExp < 999999999 && 
          XGlobal.m_statusExp >= XDatabase.GetExpForLevel( XGlobal.m_statusLevel + 1 ) ) {
      // Jumps straight to the level the experience allows, so several levels can be gained at
      // once. For example, level 4 with enough experience for level 7 goes to 7, yet stat points
      // still rise by only 1.
      XGlobal.m_statusLevel = XDatabase.GetLevelForExp( XGlobal.m_statusExp );
      // Stat points are capped at 3.
      XGlobal.m_statPoints = JTools.MinI( XGlobal.m_statPoints + 1, 3 );
      ( (XGameManager)m_sceneManagerRef ).ShowLevelUpEvent();
    }
  }



  //---------------------------------------------------------------------------
  public override void SetScale( float scaleX, float scaleY ) {
    // Each override forwards to all three sprites so the layered parts stay aligned.
    base.SetScale( scaleX, scaleY );
    m_spriteBody.SetScale( scaleX, scaleY );
    m_spriteEars.SetScale( scaleX, scaleY );
    m_spriteTail.SetScale( scaleX, scaleY );
  }
  
  
  //---------------------------------------------------------------------------
  public override void SetScaleOffset( float scaleOffsetX, float scaleOffsetY ) {
    base.SetScaleOffset( scaleOffsetX, scaleOffsetY );
    m_spriteBody.SetScaleOffset( scaleOffsetX, scaleOffsetY );
    m_spriteEars.SetScaleOffset( scaleOffsetX, scaleOffsetY );
    m_spriteTail.SetScaleOffset( scaleOffsetX, scaleOffsetY );
  }


  //---------------------------------------------------------------------------
  public override void SetRotation( float angle ) {
    base.SetRotation( angle );
    m_spriteBody.SetRotation( angle );
    m_spriteEars.SetRotation( angle );
    m_spriteTail.SetRotation( angle );
  }
  
  
  //---------------------------------------------------------------------------
  public override void SetRotationOffset( float rotOffset ) {
    base.SetRotationOffset( rotOffset );
    m_spriteBody.SetRotationOffset( rotOffset );
    m_spriteEars.SetRotationOffset( rotOffset );
    m_spriteTail.SetRotationOffset( rotOffset );
  }
  
  
  //---------------------------------------------------------------------------
  public override void  Show( bool bShow ) {
    base.Show( bShow );
    m_spriteBody.Show( bShow );
    m_spriteEars.Show( bShow );
    m_spriteTail.Show( bShow );
  }


  //---------------------------------------------------------------------------
  public void  StartHitEffect( float effectDuration ) {
    m_spriteBody.StartHitEffect( effectDuration );
    m_spriteEars.StartHitEffect( effectDuration );
    m_spriteTail.StartHitEffect( effectDuration );
  }
  
  
  //---------------------------------------------------------------------------
  public void  SetColor( Color color ) {
    m_spriteBody.SetColor( color );
    m_spriteEars.SetColor( color );
    m_spriteTail.SetColor( color );
  }


  //---------------------------------------------------------------------------
  public void  SetAlpha( float alpha ) {
    m_spriteBody.SetAlpha( alpha );
    m_spriteEars.SetAlpha( alpha );
    m_spriteTail.SetAlpha( alpha );
  }


  //---------------------------------------------------------------------------
  public void  PlayAnim( int animIndex, bool bRepeat, bool bRestart,
    float animTimeOffset = 0.0f ) {
    // Only the ears and tail animate; the body keeps its single fixed frame.
    m_spriteEars.PlayAnim( animIndex, bRepeat, bRestart, animTimeOffset );
    m_spriteTail.PlayAnim( animIndex, bRepeat, bRestart, animTimeOffset );
  }


  //---------------------------------------------------------------------------
  public void  SetInvincibileTimer( float timer ) {
    m_invincibleTimer = timer;
  }



  //---------------------------------------------------------------------------
  // OVERRIDDEN FUNCTIONS
  //---------------------------------------------------------------------------
  protected override void  StateEnter() {
    // Dispatches on m_state; an unlisted value does nothing.
    if ( m_state == (int)STATE.HIDDEN ) {
      StateEnter_Hidden();
    } else if( m_state == (int)STATE.START ) {
      StateEnter_Start();
    } else if ( m_state == (int)STATE.NORMAL ) {
      StateEnter_Normal();
    } else if ( m_state == (int)STATE.DEATH ) {
      StateEnter_Death();
    } else if ( m_state == (int)STATE.DEAD ) {
      StateEnter_Dead();
    } else if(m_state == (int)STATE.TEST) {
      StateEnter_Test();
    }
  }


  //---------------------------------------------------------------------------
  protected override void  StateExit() {
    if ( m_state == (int)STATE.HIDDEN ) {
      StateExit_Hidden();
    } else if( m_state == (int)STATE.START ) {
      StateExit_Start();
    } else if ( m_state == (int)STATE.NORMAL ) {
      StateExit_Normal();
    } else if ( m_state == (int)STATE.DEATH ) {
      StateExit_Death();
    } else if ( m_state == (int)STATE.DEAD ) {
      StateExit_Dead();
    } else if(m_state == (int)STATE.TEST) {
      StateExit_Test();
    }
  }


  //---------------------------------------------------------------------------
  protected override void  StateUpdate( float deltaTime ) {
    if ( m_state == (int)STATE.HIDDEN ) {
      StateUpdate_Hidden( deltaTime );
    } else if ( m_state == (int)STATE.START ) {
      StateUpdate_Start( deltaTime );
    } else if ( m_state == (int)STATE.NORMAL ) {
      StateUpdate_Normal( deltaTime );
    } else if ( m_state == (int)STATE.DEATH ) {
      StateUpdate_Death( deltaTime );
    } else if ( m_state == (int)STATE.DEAD ) {
      StateUpdate_Dead( deltaTime );
    } else if(m_state == (int)STATE.TEST) {
      StateUpdate_Test( deltaTime );
    }
  }


  //---------------------------------------------------------------------------
  // State: HIDDEN
  //---------------------------------------------------------------------------
  private void  StateEnter_Hidden() {
    // HIDDEN and DEAD both hide every sprite and apply the change at once through Transform.
    Show( false );
    Transform();
  }


  //---------------------------------------------------------------------------
  private void  StateExit_Hidden() {
  }


  //---------------------------------------------------------------------------
  private void  StateUpdate_Hidden( float deltaTime ) {
  }



  //---------------------------------------------------------------------------
  // State: DEAD
  //---------------------------------------------------------------------------
  private void  StateEnter_Dead() {
    Show( false );
    Transform();
  }


  //---------------------------------------------------------------------------
  private void  StateExit_Dead() {
  }


  //---------------------------------------------------------------------------
  private void  StateUpdate_Dead( float deltaTime ) {
  }
  
  
  
  //---------------------------------------------------------------------------
  // State: START
  //---------------------------------------------------------------------------
  private void  StateEnter_Start() {
    // The new life starts with the full 6 s of blinking invincibility, during which NORMAL skips
    // collision checks.
    m_invincibleTimer = INVINCIBLE_DURATION;
    PlayAnim( 0, true, true );
    // SetPos is used with x 0, so the character respawns centred at the start height.
    SetPos( 0, POSY_START );
    Show( true );
    Transform();
    ( (XGameManager)m_sceneManagerRef ).RangManager.ResetToHold();
  }


  //---------------------------------------------------------------------------
  private void  StateExit_Start() {
  }


  //---------------------------------------------------------------------------
  private void  StateUpdate_Start( float deltaTime ) {
    // The climb takes 3 s of state time. At 1.5 s the ratio is 0.5 and posY is -488; at a ratio of
    // 1 or more the state switches to NORMAL.
    float ratio = m_stateTime / 3;
    float posY = JTools.InterpolateLinear( POSY_START, POSY_BASE, ratio );
    SetPosY( posY );

    if ( ratio >= 1.0f ) {
      SetState( (int)STATE.NORMAL, true );
    }
  }


  //---------------------------------------------------------------------------
  // State: NORMAL
  //---------------------------------------------------------------------------
  private void  StateEnter_Normal() {
    // Passes false for restart, so an animation already playing from START continues without a
    // jump.
    PlayAnim( 0, true, false );
  }


  //---------------------------------------------------------------------------
  private void  StateExit_Normal() {
    // Clears the bob so DEATH and later states start from the undisplaced position.
    SetPosOffsetY( 0.0f );
  }


  //---------------------------------------------------------------------------
  private void  StateUpdate_Normal( float deltaTime ) {
    Vector2 pos = m_pos;
    // The target x is computed here but applied only below, either directly or through the
    // collision move.
    pos.x += ( (XGameManager)m_sceneManagerRef ).GameHUDManager.ControlBar.DragDistance * CONTROL_SENSITIVITY;
    
    if ( ( (XGameManager)m_sceneManagerRef ).GameHUDManager.ControlBar.TapDetected ) {
      ( (XGameManager)m_sceneManagerRef ).RangManager.ThrowAvailableBoomerang();
    }

    // Negated sine with period ANIM_DURATION, shifted by 0.05 s, moved through a ±3 offset. At
    // state time 0.05 the offset is 0, and a quarter period later it reaches -3.
    float sineValue = Mathf.Sin( ( m_stateTime - 0.05f ) /
      ANIM_DURATION * Mathf.PI * 2.0f ) * -1;
    SetPosOffsetY( sineValue * POSY_OFFSET );

    // While invincible the character moves straight to the target and nothing can hit it.
    if ( m_invincibleTimer > 0.0f ) {
      SetPos( pos );
    } else {
      List<JScreenObj> collidedObjList =
        MoveWithCollisionCheck( pos, m_collideCheckObjList, false );

      if ( collidedObjList.Count > 0 ) {
        // Only the first collided object counts; ProcessHit switches to DEATH, so there is at most
        // one hit per frame.
        ProcessHit( collidedObjList[0] );
      }
    }
  }



  //---------------------------------------------------------------------------
  // State: DEATH
  //---------------------------------------------------------------------------
  private void  StateEnter_Death() {
    // Music fades and the death sound plays only when this hit used the last life.
    if ( XGlobal.m_life <= 0 ) {
      m_sceneManagerRef.AudioManager.FadeOutMusic( 0.5f );
      m_sceneManagerRef.AudioManager.PlaySound(
        ( (XGameManager)m_sceneManagerRef ).AudioHeroDeath,
        true, DAMAGE_EFFECT_DURATION );
    }

    m_sceneManagerRef.AudioManager.PlaySound(
      ( (XGameManager)m_sceneManagerRef ).AudioHeroDamage, true, 0.0f );
    m_sceneManagerRef.AudioManager.PlaySound(
      ( (XGameManager)m_sceneManagerRef ).AudioVoiceOuch, true, 0.0f );
    
    // Invincibility is cancelled and alpha restored so the blink from a recent respawn does not
    // carry into the fall.
    m_invincibleTimer = 0.0f;
    SetAlpha( 1.0f );
    
    ( (XGameManager)m_sceneManagerRef ).RangManager.FadeOutAllBoomerangs();
    
    StartHitEffect( DAMAGE_EFFECT_DURATION );
    
    // Knock angle is ±25: -25 when the character is right of the object that hit it, +25
    // otherwise.
    Vector2 rotationVector = JTools.ConvertRotToDir(
      25.0f * ( m_pos.x > m_lastHitScreenObj.Pos.x ? -1.0f : 1.0f ) );

    m_deathMoveVector = rotationVector * DEATH_MOVE_SPEED;
    m_deathRotSpeed = DEATH_ROT_SPEED;

    PlayAnim( 1, true, true );
  }


  //---------------------------------------------------------------------------
  private void  StateExit_Death() {
    SetRotation( 0.0f );
  }


  //---------------------------------------------------------------------------
  private void  StateUpdate_Death( float deltaTime ) {
    SetPos( Pos + m_deathMoveVector * deltaTime );
    // Spin direction is opposite to the sign of the horizontal velocity, and the spin slows as
    // m_deathRotSpeed decays.
    ShiftRotation( m_deathRotSpeed * deltaTime *
      ( m_deathMoveVector.x > 0 ? -1.0f : 1.0f ) );
    Transform();
    
    // Velocity changes after the move, so gravity takes effect from the next frame onward.
    m_deathMoveVector.y -= GRAVITY * deltaTime;
    m_deathRotSpeed = JTools.MaxF( m_deathRotSpeed - DEATH_ROT_DECCEL * deltaTime, 0.0f );

    // Once below the screen limit, the fall ends in DEAD if no lives remain, or in START to
    // respawn.
    if ( m_pos.y < ( (XGameManager)m_sceneManagerRef ).ScreenLimitBottom ) {
      if ( XGlobal.m_life <= 0 ) {
        SetState( (int)STATE.DEAD, true );
      } else {
        SetState( (int)STATE.START, true );
      }
    }
  }
  
  
  //---------------------------------------------------------------------------
  // State: TEST
  //---------------------------------------------------------------------------
  private void  StateEnter_Test() {
    // Shows the character at the rest height, idling with the bob only; there is no input or
    // collision.
    Show( true );
    SetPos( 0, POSY_BASE );
    Transform();
    PlayAnim( 0, true, false );
  }


  //---------------------------------------------------------------------------
  private void  StateExit_Test() {
  }


  //---------------------------------------------------------------------------
  private void  StateUpdate_Test( float deltaTime ) {
    float sineValue = Mathf.Sin( ( m_stateTime - 0.05f ) /
      ANIM_DURATION * Mathf.PI * 2.0f ) * -1;
    SetPosOffsetY( sineValue * POSY_OFFSET );
  }
}
