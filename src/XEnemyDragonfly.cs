/*
 * Drives a flying enemy made of a body sprite and a wing sprite whose hit boxes change with the
 * wing frame. Its attack cycle makes short diagonal hops with brief hovers between them. On the
 * fourth hop it climbs if it is high enough, then hovers longer and fires three trails. A
 * boomerang hit is flagged in ProcessHit, and AttackUpdate turns it into a flinch that pushes the
 * enemy away from the hit point. Dropping below the screen bottom during a move wraps it to the
 * top and switches it to BACKHOME.
 */
using UnityEngine;
using System;

/// <summary>
/// Dragonfly enemy.
/// </summary>
public  class XEnemyDragonfly : XEnemyBase
{
  	/// <summary>
  	/// WAIT_SHORT runs the AttackState*_0 handlers, WAIT_LONG runs _1, MOVE runs _2 and FLINCH runs
  	/// _3.
  	/// </summary>
  	public enum ATTACKSTATE {
		NONE = -1,
		WAIT_SHORT = 0,
        WAIT_LONG = 1,
		MOVE = 2,
        FLINCH = 3,
	}

    const float BODY_ANIM_DURATION = 0.45F;
    const float WING_ANIM_DURATION = 0.15F;
    const float MOVE_DISTANCE = 160.0F;
    const float MOVE_SPEED = 320.0F;
    const float MOVE_DURATION = 0.5F;
    const float WAIT_SHORT_DURATION = 0.4F;
    const float WAIT_LONG_DURATION = 2.0F;

    /// <summary>
    /// These are the candidate hop angles. RandomMoveVector takes the first one when bForceMinAngle
    /// is set.
    /// </summary>
    static float[] MOVE_ANGLES = new float[] { 35.0F, 45.0F, 55.0F };

    JAnimSprite m_spriteWings;

    /// <summary>
    /// Counts moves since the last reset. It goes up when MOVE is left and is reset in WAIT_LONG
    /// and AttackBegin. Only the value 3 can trigger a climb.
    /// </summary>
    int m_moveCounter;
    bool m_bMoveUp;
    Vector2 m_moveStartPos = Vector2.zero;
    Vector2 m_moveEndPos = Vector2.zero;
    float m_waitPosY;
    /// <summary>
    /// m_bFire makes a long wait shoot only once. m_bHitByRang carries a boomerang hit from
    /// ProcessHit to the next AttackUpdate.
    /// </summary>
    bool m_bFire;
    bool m_bHitByRang;

    public XEnemyDragonfly( JSceneManager sceneManager ) : base( sceneManager )
    {
    }

    /// <summary>
    /// Sets up both sprites, collision, score, life and drops, then starts hidden. Sequence slots
    /// line up across both sprites because PlayAnim passes one index to each. Slot 0 flaps the
    /// wings and cycles the body, while slot 2 flaps the wings as the body holds frame 3.
    /// </summary>
    public override void CreateEnemy( XEnemyInfo enemyInfo )
    {
		base.CreateEnemy( enemyInfo );

        SetSize( 48.0F, 96.0F );
        SetUVSize( 48, 96 );
        SetUVFrame( 0, 832, 0 );
        SetUVFrame( 1, 832, 96 );
        SetUVFrame( 2, 832, 192 );
        SetUVFrame( 3, 832, 288 );
        AddAnimSequence( BODY_ANIM_DURATION, new int[] { 0, 1, 0, 2 } );
        AddAnimSequence( 0.0F, new int[] { 3 } );
        AddAnimSequence( 0.0F, new int[] { 3 } );

        m_spriteWings = new JAnimSprite(m_sceneManagerRef);
        m_spriteWings.Create( m_spriteManagerName, m_spriteManagerHitName );
        m_spriteWings.SetPosOffset( 0.0F, 16.0F );
        m_spriteWings.SetSize( 144.0F, 96.0F );
        m_spriteWings.SetUVSize( 144, 96 );
        m_spriteWings.SetUVFrame( 0, 1024, 0 );
        m_spriteWings.SetUVFrame( 1, 1024, 96 );
        m_spriteWings.SetUVFrame( 2, 1024, 192 );
        m_spriteWings.AddAnimSequence( WING_ANIM_DURATION, new int[] { 0, 1, 2, 1 } );
        m_spriteWings.AddAnimSequence( 0.0F, new int[] { 2 } );
        m_spriteWings.AddAnimSequence( WING_ANIM_DURATION, new int[] { 0, 1, 2, 1 } );
        // The handler reselects the active wing boxes whenever the wing frame changes.
        m_spriteWings.eventFrameChanged += new EventHandler( OnFrameChanged_Wings );

        // Sixteen boxes come in groups of four, one group per wing frame index.
        // OnFrameChanged_Wings enables only the group for the current UVFrameIndex.
        m_spriteWings.AddCollideBox( new Vector2( 32.0F, 3.0F ), new Vector2( 58.0F, 10.0F ), 10.0F );
        m_spriteWings.AddCollideBox( new Vector2( 30.0F, -10.0F ), new Vector2( 56.0F, 10.0F ), -10.0F );
        m_spriteWings.AddCollideBox( new Vector2( -32.0F, 3.0F ), new Vector2( 58.0F, 10.0F ), -10.0F );
        m_spriteWings.AddCollideBox( new Vector2( -30.0F, -10.0F ), new Vector2( 56.0F, 10.0F ), 10.0F );

        m_spriteWings.AddCollideBox( new Vector2( 31.0F, 9.0F ), new Vector2( 58.0F, 10.0F ), 25.0F );
        m_spriteWings.AddCollideBox( new Vector2( 29.0F, -16.0F ), new Vector2( 56.0F, 10.0F ), -25.0F );
        m_spriteWings.AddCollideBox( new Vector2( -31.0F, 9.0F ), new Vector2( 58.0F, 10.0F ), -25.0F );
        m_spriteWings.AddCollideBox( new Vector2( -29.0F, -16.0F ), new Vector2( 56.0F, 10.0F ), 25.0F );

        m_spriteWings.AddCollideBox( new Vector2( 25.0F, 18.0F ), new Vector2( 58.0F, 10.0F ), 45.0F );
        m_spriteWings.AddCollideBox( new Vector2( 21.0F, -20.0F ), new Vector2( 56.0F, 10.0F ), -45.0F );
        m_spriteWings.AddCollideBox( new Vector2( -25.0F, 18.0F ), new Vector2( 58.0F, 10.0F ), -45.0F );
        m_spriteWings.AddCollideBox( new Vector2( -21.0F, -20.0F ), new Vector2( 56.0F, 10.0F ), 45.0F );

        m_spriteWings.AddCollideBox( new Vector2( 31.0F, 9.0F ), new Vector2( 58.0F, 10.0F ), 25.0F );
        m_spriteWings.AddCollideBox( new Vector2( 29.0F, -16.0F ), new Vector2( 56.0F, 10.0F ), -25.0F );
        m_spriteWings.AddCollideBox( new Vector2( -31.0F, 9.0F ), new Vector2( 58.0F, 10.0F ), -25.0F );
        m_spriteWings.AddCollideBox( new Vector2( -29.0F, -16.0F ), new Vector2( 56.0F, 10.0F ), 25.0F );

        AddCollideBox( new Vector2( 0.0F, 2.0F ), new Vector2( 20.0F, 70.0F ), 0.0F );
        // Called once directly so the boxes for the starting frame are enabled before any frame
        // change raises the event.
        OnFrameChanged_Wings( this, null );

        Transform();

		m_score = 200;
        m_iniLife = 24;
        m_life = m_iniLife;
        GenerateDropStoneList( new int[] {0, 0, 1, 1, 0} );

        SetState( ( int )STATE.HIDDEN, true );
    }

    public override void Destroy()
    {
        m_spriteWings.Destroy();
        m_spriteWings = null;

        base.Destroy();
    }

    public override void Update( float deltaTime )
    {
        m_spriteWings.Update( deltaTime );

        base.Update( deltaTime );
    }

    public override void Transform()
    {
        base.Transform();

        m_spriteWings.SetPos( m_posFinal );
        m_spriteWings.SetRotation( m_rot );
        m_spriteWings.Transform();
    }

    public override void Show( bool bShow )
    {
        base.Show( bShow );
        m_spriteWings.Show( bShow );
    }

    public override void StartHitEffect( float effectDuration )
    {
        base.StartHitEffect( effectDuration );
        m_spriteWings.StartHitEffect( effectDuration );
    }

    public override void SetAlpha( float alpha )
    {
        base.SetAlpha( alpha );
        m_spriteWings.SetAlpha( alpha );
    }

    public override void SetColor( float R, float G, float B )
    {
        base.SetColor( R, G, B );
        m_spriteWings.SetColor( R, G, B );
    }

    /// <summary>
    /// Wings draw below the body: with drawLayer 5 the wings get 5 and the body 6.
    /// </summary>
    public override void SetDrawLayer( int drawLayer )
    {
        base.SetDrawLayer( drawLayer + 1 );
        m_spriteWings.SetDrawLayer( drawLayer );
    }

    public override void PlayAnim( int animIndex, bool bRepeat, bool bRestart, float animTimeOffset = 0.0F )
    {
        base.PlayAnim( animIndex, bRepeat, bRestart, animTimeOffset );
        m_spriteWings.PlayAnim( animIndex, bRepeat, bRestart, animTimeOffset );
    }

    /// <summary>
    /// Disables all sixteen wing boxes, then enables boxes 4i to 4i+3 for wing frame i; frame 2
    /// enables boxes 8 to 11. The frame index must stay within 0 to 3 for these indices to fit the
    /// list.
    /// </summary>
    public void OnFrameChanged_Wings( object sender, EventArgs e )
    {
        for( int i = 0; i < 16; i++ )
            m_spriteWings.CollideObjList[ i ].Enabled = false;
        m_spriteWings.CollideObjList[ m_spriteWings.UVFrameIndex * 4 ].Enabled = true;
        m_spriteWings.CollideObjList[ m_spriteWings.UVFrameIndex * 4 + 1 ].Enabled = true;
        m_spriteWings.CollideObjList[ m_spriteWings.UVFrameIndex * 4 + 2 ].Enabled = true;
        m_spriteWings.CollideObjList[ m_spriteWings.UVFrameIndex * 4 + 3 ].Enabled = true;
    }

    /// <summary>
    /// There are no hits while hidden, in standby or dying. Otherwise a hit on either the body or
    /// the wings counts.
    /// </summary>
    public override bool CheckCollision(JScreenObj screenObj)
    {
        if( m_state == ( int )STATE.HIDDEN || m_state == ( int )STATE.STANDBY || m_state == ( int )STATE.DEATH )
            return false;

        return base.CheckCollision( screenObj ) || m_spriteWings.CheckCollision( screenObj );
    }

    /// <summary>
    /// Only records the hit. The switch to FLINCH happens on the next AttackUpdate.
    /// </summary>
    public override bool ProcessHit( XBoomerang boomerang )
    {
        m_bHitByRang = true;
        return base.ProcessHit( boomerang );
    }
        
	/// <summary>
	/// Clears the hit flag and the move count. Returning from the base FLINCH state resumes with a
	/// move; otherwise the enemy first hovers briefly.
	/// </summary>
	protected override void AttackBegin()
	{
        m_bHitByRang = false;
        m_moveCounter = 0;
        if( m_statePrev == ( int )STATE.FLINCH )
            SetAttackState( ( int )ATTACKSTATE.MOVE );
        else
            SetAttackState( ( int )ATTACKSTATE.WAIT_SHORT );
	}
	
	/// <summary>
	/// The flag is checked after base.AttackUpdate, then cleared so one hit starts only one flinch.
	/// </summary>
	protected override void AttackUpdate( float deltaTime )
	{
		base.AttackUpdate( deltaTime );

        if( m_bHitByRang )
        {
            m_bHitByRang = false;
            SetAttackState( ( int )ATTACKSTATE.FLINCH );
        }
    }

    /// <summary>
    /// Builds a move of length moveDist at one of MOVE_ANGLES, or the first one when bForceMinAngle
    /// is set. bMoveUp sets the vertical sign, and room inside x ±325 sets the horizontal one. If
    /// both sides fit it picks at random; if neither fits it heads toward the main character's x.
    /// For example, at x 300 with an x length of 90, the right end 390 is out and the left end 210
    /// is in, so it goes left.
    /// </summary>
    Vector2 RandomMoveVector( bool bMoveUp, float moveDist, bool bForceMinAngle = false )
    {
        float randomAngle = bForceMinAngle ? MOVE_ANGLES[ 0 ] : MOVE_ANGLES[ JTools.RandomI( 0, MOVE_ANGLES.Length ) ];
        Vector2 dir = JTools.ConvertRotToDir( randomAngle );
        Vector2 result = dir * moveDist;

        float absX = Mathf.Abs( result.x );
        bool bLeftFree = ( m_pos.x - absX ) > -325.0F;
        bool bRightFree = ( m_pos.x + absX ) < 325.0F;

        bool bMoveRight = JTools.RandomB();
        if( bRightFree && !bLeftFree )
            bMoveRight = true;
        else if ( !bRightFree && bLeftFree )
            bMoveRight = false;
        else if ( !bRightFree && !bLeftFree )
            bMoveRight = ( ( XGameManager )m_sceneManagerRef ).MainChara.PosFinal.x > m_pos.x;

        result.y = Mathf.Abs( result.y ) * ( bMoveUp ? 1.0F : -1.0F );
        result.x = Mathf.Abs( result.x ) * ( bMoveRight ? 1.0F : -1.0F );
        return result;
    }

    /// <summary>
    /// Saves the hover height that the update bobs around.
    /// </summary>
    protected override void AttackStateEnter_0()
    {
        m_waitPosY = m_pos.y;
        PlayAnim( 0, true, false );
    }

    protected override void AttackStateExit_0()
    {
    }

    protected override void AttackStateUpdate_0( float deltaTime )
    {
        // Bobs ±5 units on a 0.9 s sine around the saved height. It moves again after
        // WAIT_SHORT_DURATION (0.4 s), before one full bob period has passed.
        float sinRot = Mathf.Sin( ( m_attackStateTime / 0.9F ) * 2.0F * Mathf.PI ) * 5.0F;
        SetPosY( m_waitPosY + sinRot );

        if( m_attackStateTime >= WAIT_SHORT_DURATION )
            SetAttackState( ( int )ATTACKSTATE.MOVE );
    }

    protected override void AttackStateEnter_1()
    {
        // Arms a single volley for this long wait.
        m_bFire = true;
        m_waitPosY = m_pos.y;
        PlayAnim( 0, true, false );
    }

    protected override void AttackStateExit_1()
    {
    }

    protected override void AttackStateUpdate_1( float deltaTime )
    {
        // Bobs with the opposite phase. At 1.0 s (WAIT_SHORT_DURATION × 2.5) it plays the shot
        // sound, spawns three OVAL_RED trails from the current position and clears m_bFire so they
        // fire once. At 2.0 s it resets the move count and moves again.
        float sinRot = Mathf.Sin( ( m_attackStateTime / 0.9F ) * 2.0F * Mathf.PI ) * 5.0F * ( -1.0F );
        SetPosY( m_waitPosY + sinRot );

        if( m_bFire && ( m_attackStateTime >= ( WAIT_SHORT_DURATION * 2.5F ) ) )
        {
            m_sceneManagerRef.AudioManager.PlaySound( ((XGameManager)m_sceneManagerRef).AudioShootBullet, true, 0.0F );
            ( ( XGameManager )m_sceneManagerRef ).BulletManager.CreateTrail( XBulletTrail.TYPE.OVAL_RED, m_pos, 180.0F,
                EpisodeInfo.m_roundBulletSpeed );
            ( ( XGameManager )m_sceneManagerRef ).BulletManager.CreateTrail( XBulletTrail.TYPE.OVAL_RED, m_pos, 
                MOVE_DISTANCE, EpisodeInfo.m_roundBulletSpeed );
            ( ( XGameManager )m_sceneManagerRef ).BulletManager.CreateTrail( XBulletTrail.TYPE.OVAL_RED, m_pos, 200.0F,
                EpisodeInfo.m_roundBulletSpeed );
            m_bFire = false;
        }

        if( m_attackStateTime >= WAIT_LONG_DURATION )
        {
            m_moveCounter = 0;
            SetAttackState( ( int )ATTACKSTATE.MOVE );
        }
    }

    protected override void AttackStateEnter_2()
    {
        // Climbs only on the move where the count is exactly 3 and the enemy is above
        // TouchHeroPosYLimit(60). Below TouchHeroPosYLimit(10) the shallowest angle is forced. If
        // the count is 3 but the enemy is too low, it keeps descending and the count passes 3, so
        // no climb happens until AttackBegin resets it.
        m_bMoveUp = ( m_moveCounter == 3 ) && ( m_pos.y > TouchHeroPosYLimit( 60.0F ) );
        bool bForceMinAngle = m_pos.y < TouchHeroPosYLimit( 10.0F );
        Vector2 moveVec = RandomMoveVector( m_bMoveUp, MOVE_DISTANCE, bForceMinAngle );

        m_moveStartPos = m_pos;
        m_moveEndPos = m_pos + moveVec;
		PlayAnim( 0, true, false );
    }

    protected override void AttackStateExit_2()
    {
        m_moveCounter++;
    }

    protected override void AttackStateUpdate_2( float deltaTime )
    {
        // Eases from start to end over MOVE_DURATION through JTools.InterpolatePowerInvV2 with
        // power 3.
        float t = ( m_attackStateTime / MOVE_DURATION );

        Vector2 posMove = JTools.InterpolatePowerInvV2( m_moveStartPos, m_moveEndPos, 3, t );
        SetPos( posMove );

        // At the end of a move, a position below ScreenLimitBottom wraps to ScreenLimitTop and
        // switches to BACKHOME. A climb leads to the long wait, and any other move leads to a
        // short one.
        if( t >= 1.0F)
        {
            if( m_pos.y < ( ( XGameManager )m_sceneManagerRef ).ScreenLimitBottom )
            {
                SetPosY( ( ( XGameManager )m_sceneManagerRef ).ScreenLimitTop );
                SetState( ( int )STATE.BACKHOME, true );
            }
            else if( m_bMoveUp )
            {
                SetAttackState( ( int )ATTACKSTATE.WAIT_LONG );
            }
            else
            {
                SetAttackState( ( int )ATTACKSTATE.WAIT_SHORT );
            }
        }
    }

	protected override void AttackStateEnter_3()
	{
		// Pushes the enemy 120 units away from the last boomerang hit position. The direction
		// first goes through JTools.CropDirRot with -90 and 90, then ScaleDirRot with 0.5.
		Vector2 unitDir = ( m_pos - m_lastHitRangPos ).normalized;
        Vector2 moveDir = JTools.CropDirRot( unitDir, -90.0F, 90.0F );
        moveDir = JTools.ScaleDirRot( moveDir, 0.5F );

        m_moveStartPos = m_pos;
        m_moveEndPos = m_pos + moveDir * 120.0F;
        PlayAnim( 2, true, false );
	}

	protected override void AttackStateExit_3()
	{
	}
	
	protected override void AttackStateUpdate_3( float deltaTime )
	{
        // FLINCH_DURATION comes from the base class. After it the enemy hovers briefly and resumes
        // the cycle.
        float t = m_attackStateTime / FLINCH_DURATION;

        Vector2 posMove = JTools.InterpolatePowerInvV2( m_moveStartPos, m_moveEndPos, 3, t );
        SetPos( posMove );

        if( t >= 1.0F )
        {
            SetAttackState( ( int )ATTACKSTATE.WAIT_SHORT );
        }
	}
}
