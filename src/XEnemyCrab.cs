/*
 * Builds a crab from one body sprite plus two leg and two claw JAnimSprite parts, then walks it
 * along a fixed row of map points, pausing between steps to wave its claws. CreateCrab does all of
 * the setup because CreateEnemy and Create are empty, and its bGold flag picks the atlas frames,
 * score and drop list. The lifecycle and rendering overrides pass each call on to the base and to
 * all four parts, which keeps the parts in step with the body. During an attack the MOVE and WAIT
 * states take turns and advance m_pathNodeIndex. Reaching the last node hides the crab again.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Crab enemy with regular and gold variants.
/// </summary>
public class XEnemyCrab : XEnemyBase
{
  	/// <summary>
  	/// MOVE runs the AttackState*_0 handlers and WAIT runs the _1 handlers, as the SetAttackState
  	/// calls in them show.
  	/// </summary>
  	public enum ATTACKSTATE {
		NONE = -1,
        MOVE = 0,
		WAIT = 1,
	}

    const float LEG_ANIM_DURATION = 0.25F;
    const float CLAW_ANIM_DURATION = 0.4F;

    const float CLAW_MOVE_DURATION = 0.4F;
	const float MOVE_SPEED = 200.0F;
	const float WAIT_DURATION = 5.5F;
	const int SCORE_NORMAL = 3000;
	const int SCORE_GOLD = 5000;

	JAnimSprite[] m_spriteLegs = new JAnimSprite[ 2 ];
    JAnimSprite[] m_spriteClaws = new JAnimSprite[ 2 ];

	/// <summary>
	/// These are handles from AddRefPoint for the claw anchors, plus the rotation offset each claw
	/// eases toward in Update.
	/// </summary>
	int[] m_refPointClaws = new int[ 2];
	float[] m_clawTargetRot = new float[ 2 ];

	/// <summary>
	/// m_path holds the map-space nodes from CreatePath. m_pathNodeIndex is the start node of the
	/// current segment, so it must stay below m_path.Count - 1 while moving.
	/// </summary>
	List< JIntVector2 > m_path = new List< JIntVector2 >();
	int m_pathNodeIndex;
	float m_moveDuration;
	Vector2 m_startPos = Vector2.zero;
	Vector2 m_endPos = Vector2.zero;

	public XEnemyCrab( JSceneManager sceneManager ) : base( sceneManager )
	{
	}

	public override void CreateEnemy( XEnemyInfo enemyInfo )
	{
	}
	
	public override void Create()
	{
	}

	/// <summary>
	/// This is the only setup path. Every sprite adds its sequences in matching slots because
	/// PlayAnim passes one index to all of them. Slot 0 walks the legs, slot 3 snaps the claws, and
	/// slots 1 and 2 hold still frames.
	/// </summary>
	public void CreateCrab( bool bGold )
	{
		base.Create();

		CreatePath();

		SetSize( 64.0F, 64.0F );
		SetUVSize( 64, 64 );
		AddAnimSequence( 0.0F, new int[] { 0 } );
		AddAnimSequence( 0.0F, new int[] { 1 } );
		AddAnimSequence( 0.0F, new int[] { 1 } );
		AddAnimSequence( 0.0F, new int[] { 0 } );

		// Claw anchors are in body space. Transform reads them back through GetRefPoint to place
		// each claw sprite.
		m_refPointClaws[ 0 ] = AddRefPoint( new Vector2( -26.0F, -6.0F ) );
		m_refPointClaws[ 1 ] = AddRefPoint( new Vector2( 30.0F, -2.0F ) );
		m_clawTargetRot[ 0 ] = 0.0F;
		m_clawTargetRot[ 1 ] = 0.0F;

		m_spriteLegs[ 0 ] = new JAnimSprite( m_sceneManagerRef );
		m_spriteLegs[ 0 ].Create( m_spriteManagerName, m_spriteManagerHitName );
		m_spriteLegs[ 0 ].SetPosOffset( -46.0F, 6.0F );
		m_spriteLegs[ 0 ].SetSize( 64.0F, 64.0F );
		m_spriteLegs[ 0 ].SetUVSize( 64, 64 );
		m_spriteLegs[ 0 ].AddAnimSequence( LEG_ANIM_DURATION, new int[] { 1, 2, 1, 0 } );
		m_spriteLegs[ 0 ].AddAnimSequence( 0.0F, new int[] { 2 } );
		m_spriteLegs[ 0 ].AddAnimSequence( 0.0F, new int[] { 2 } );
		m_spriteLegs[ 0 ].AddAnimSequence( 0.0F, new int[] { 1 } );

		m_spriteLegs[ 1 ] = new JAnimSprite( m_sceneManagerRef );
		m_spriteLegs[ 1 ].Create( m_spriteManagerName, m_spriteManagerHitName );
		m_spriteLegs[ 1 ].SetPosOffset( 46.0F, 6.0F );
		m_spriteLegs[ 1 ].SetSize( 64.0F, 64.0F );
		m_spriteLegs[ 1 ].SetUVSize( 64, 64 );
		m_spriteLegs[ 1 ].AddAnimSequence( LEG_ANIM_DURATION, new int[] { 1, 0, 1, 2} );
		m_spriteLegs[ 1 ].AddAnimSequence( 0.0F, new int[] { 2 } );
		m_spriteLegs[ 1 ].AddAnimSequence( 0.0F, new int[] { 2 } );
		m_spriteLegs[ 1 ].AddAnimSequence( 0.0F, new int[] { 1 } );

		m_spriteClaws[ 0 ] = new JAnimSprite( m_sceneManagerRef );
		m_spriteClaws[ 0 ].Create( m_spriteManagerName, m_spriteManagerHitName );
		m_spriteClaws[ 0 ].SetPosOffset( 11.0F, -8.0F );
		m_spriteClaws[ 0 ].SetSize( 48.0F, 48.0F );
		m_spriteClaws[ 0 ].SetUVSize( 48, 48 );
		m_spriteClaws[ 0 ].SetUVFrame( 0, 832, 384 );
		m_spriteClaws[ 0 ].SetUVFrame( 1, 832, 432 );
		m_spriteClaws[ 0 ].SetUVFrame( 2, 832, 480 );
		m_spriteClaws[ 0 ].AddAnimSequence( 0.0F, new int[] { 1 } );
		m_spriteClaws[ 0 ].AddAnimSequence( 0.0F, new int[] { 1 } );
		m_spriteClaws[ 0 ].AddAnimSequence( 0.0F, new int[] { 1 } );
        m_spriteClaws[ 0 ].AddAnimSequence( CLAW_ANIM_DURATION, new int[] { 1, 2, 1, 0} );

		m_spriteClaws[ 1 ] = new JAnimSprite( m_sceneManagerRef );
		m_spriteClaws[ 1 ].Create( m_spriteManagerName, m_spriteManagerHitName );
		m_spriteClaws[ 1 ].SetPosOffset( -15.0F, -12.0F );
		m_spriteClaws[ 1 ].SetSize( 64.0F, 48.0F );
		m_spriteClaws[ 1 ].SetUVSize( 64, 48 );
		m_spriteClaws[ 1 ].SetUVFrame( 0, 1024, 480 );
		m_spriteClaws[ 1 ].SetUVFrame( 1, 1024, 528 );
		m_spriteClaws[ 1 ].SetUVFrame( 2, 1024, 576 );
		m_spriteClaws[ 1 ].AddAnimSequence( 0.0F, new int[] { 1 } );
		m_spriteClaws[ 1 ].AddAnimSequence( 0.0F, new int[] { 1 } );
		m_spriteClaws[ 1 ].AddAnimSequence( 0.0F, new int[] { 1 } );
        m_spriteClaws[ 1 ].AddAnimSequence( CLAW_ANIM_DURATION, new int[] { 1, 0, 1, 2} );

		// Each variant points the body, legs and claws at its own atlas regions. Only the frames
		// change; sizes and sequences stay as set above.
		if( !bGold )
		{
			SetUVFrame( 0, 1088, 480 );
			SetUVFrame( 1, 1088, 544 );

			m_spriteLegs[ 0 ].SetUVFrame( 0, 1024, 288 );
			m_spriteLegs[ 0 ].SetUVFrame( 1, 1024, 352 );
			m_spriteLegs[ 0 ].SetUVFrame( 2, 1024, 416 );

			m_spriteLegs[ 1 ].SetUVFrame( 0, 1088, 288 );
			m_spriteLegs[ 1 ].SetUVFrame( 1, 1088, 352 );
			m_spriteLegs[ 1 ].SetUVFrame( 2, 1088, 416 );

			m_spriteClaws[ 0 ].SetUVFrame( 0, 832, 384 );
			m_spriteClaws[ 0 ].SetUVFrame( 1, 832, 432 );
			m_spriteClaws[ 0 ].SetUVFrame( 2, 832, 480 );

			m_spriteClaws[ 1 ].SetUVFrame( 0, 1024, 480 );
			m_spriteClaws[ 1 ].SetUVFrame( 1, 1024, 528 );
			m_spriteClaws[ 1 ].SetUVFrame( 2, 1024, 576 );
		}
		else
		{
			SetUVFrame( 0, 1232, 192 );
			SetUVFrame( 1, 1232, 256 );

			m_spriteLegs[ 0 ].SetUVFrame( 0, 1168, 0 );
			m_spriteLegs[ 0 ].SetUVFrame( 1, 1168, 64 );
			m_spriteLegs[ 0 ].SetUVFrame( 2, 1168, 128 );

			m_spriteLegs[ 1 ].SetUVFrame( 0, 1232, 0 );
			m_spriteLegs[ 1 ].SetUVFrame( 1, 1232, 64 );
			m_spriteLegs[ 1 ].SetUVFrame( 2, 1232, 128 );

			m_spriteClaws[ 0 ].SetUVFrame( 0, 832, 528 );
			m_spriteClaws[ 0 ].SetUVFrame( 1, 832, 576 );
			m_spriteClaws[ 0 ].SetUVFrame( 2, 832, 624 );

			m_spriteClaws[ 1 ].SetUVFrame( 0, 1168, 192 );
			m_spriteClaws[ 1 ].SetUVFrame( 1, 1168, 240 );
			m_spriteClaws[ 1 ].SetUVFrame( 2, 1168, 288 );
		}
		
		// One central circle covers the shell and one sits on each side.
		AddCollideCircle( new Vector2( 0.0F, 0.0F ), 28.0F );
		AddCollideCircle( new Vector2( -38.0F, 4.0F ), 20.0F );
		AddCollideCircle( new Vector2( 38.0F, 4.0F ), 20.0F );

		// Life comes from the episode data and is the same for both variants. Only the score and
		// the drop list differ.
		m_iniLife = ( ( XGameManager )m_sceneManagerRef ).EpisodeInfo.m_crabLife;
		m_life = m_iniLife;
		if( !bGold )
		{
			m_score = SCORE_NORMAL;
			GenerateDropStoneList( ( ( XGameManager )m_sceneManagerRef ).EpisodeInfo.m_crabStones );
		}
		else
		{
			m_score = SCORE_GOLD;
			GenerateDropStoneList( ( ( XGameManager )m_sceneManagerRef ).EpisodeInfo.m_crabStonesGold );
		}
		m_bDropHeart = true;

		SetState( ( int )STATE.HIDDEN, true );
	}

    /// <summary>
    /// Parts are destroyed and set to null before base.Destroy, so no override here may run
    /// afterwards.
    /// </summary>
    public override void Destroy()
    {
		m_path.Clear();
        for( int i = 0; i < 2; i++ )
        {
            m_spriteLegs[ i ].Destroy();
            m_spriteLegs[ i ] = null;
            m_spriteClaws[ i ].Destroy();
            m_spriteClaws[ i ] = null;
        }

        base.Destroy();
    }

    /// <summary>
    /// Each frame, the claw rotation eases toward m_clawTargetRot through
    /// JTools.TranslateSmoothRot. Changing the target elsewhere therefore gives smooth motion
    /// rather than a jump.
    /// </summary>
    public override void Update( float deltaTime )
    {
        for( int i = 0; i < 2; i++ )
        {
            m_spriteLegs[ i ].Update( deltaTime );
	        float clawRot = JTools.TranslateSmoothRot( m_spriteClaws[ i ].RotOffset, m_clawTargetRot[ i ], 
				12.0F, 0.01F, deltaTime );
			m_spriteClaws[ i ].SetRotationOffset( clawRot );
            m_spriteClaws[ i ].Update( deltaTime );
        }

        base.Update( deltaTime );
    }

    /// <summary>
    /// base.Transform runs first so that m_posFinal, m_rot and the ref points are current. The legs
    /// then sit on the body position with their own offsets, and the claws sit on the rotated
    /// anchors.
    /// </summary>
    public override void Transform()
    {
        base.Transform();

        for( int i = 0; i < 2; i++ )
        {
            m_spriteLegs[ i ].SetPos( m_posFinal );
            m_spriteLegs[ i ].SetRotation( m_rot );
            m_spriteLegs[ i ].Transform();

            m_spriteClaws[ i ].SetPos( GetRefPoint( m_refPointClaws[ i ] ) );
            m_spriteClaws[ i ].SetRotation( m_rot );
            m_spriteClaws[ i ].Transform();
		}
    }

    public override void Show( bool bShow )
    {
        base.Show( bShow );
        for( int i = 0; i < 2; i++ )
        {
            m_spriteLegs[ i ].Show( bShow );
            m_spriteClaws[ i ].Show( bShow );
        }
	}

    public override void StartHitEffect( float effectDuration )
    {
        base.StartHitEffect( effectDuration );
        for( int i = 0; i < 2; i++ )
        {
            m_spriteLegs[ i ].StartHitEffect( effectDuration );
            m_spriteClaws[ i ].StartHitEffect( effectDuration );
        }
    }

    public override void SetAlpha( float alpha )
    {
        base.SetAlpha( alpha );
        for( int i = 0; i < 2; i++ )
        {
            m_spriteLegs[ i ].SetAlpha( alpha );
            m_spriteClaws[ i ].SetAlpha( alpha );
        }
    }

    /// <summary>
    /// Legs stack under the body and claws above it. With drawLayer 5 the legs get 5, the body 6,
    /// claw 0 gets 7 and claw 1 gets 8.
    /// </summary>
    public override void SetDrawLayer( int drawLayer )
    {
        base.SetDrawLayer( drawLayer + 1 );
        for( int i = 0; i < 2; i++ )
        {
            m_spriteLegs[ i ].SetDrawLayer( drawLayer );
            m_spriteClaws[ i ].SetDrawLayer( drawLayer + 2 + i );
        }
    }

    public override void PlayAnim( int animIndex, bool bRepeat, bool bRestart, float animTimeOffset = 0.0F )
    {
        base.PlayAnim( animIndex, bRepeat, bRestart, animTimeOffset );
        for( int i = 0; i < 2; i++ )
        {
            m_spriteLegs[ i ].PlayAnim( animIndex, bRepeat, bRestart, animTimeOffset );
            m_spriteClaws[ i ].PlayAnim( animIndex, bRepeat, bRestart, animTimeOffset );
        }
    }

	/// <summary>
	/// Five nodes at y 0, from x -10 to 10 in steps of 5, give four segments.
	/// XDatabase.ConvertMapPoint turns them into screen space when they are used.
	/// </summary>
	void CreatePath()
	{
		m_path.Add( new JIntVector2( -10, 0 ) );
		m_path.Add( new JIntVector2( -5, 0 ) );
		m_path.Add( new JIntVector2( 0, 0 ) );
		m_path.Add( new JIntVector2( 5, 0 ) );
		m_path.Add( new JIntVector2( 10, 0 ) );
	}

	protected override void AttackBegin()
	{
		base.AttackBegin();

		m_pathNodeIndex = 0;
		m_clawTargetRot[ 0 ] = 0.0F;
		m_clawTargetRot[ 1 ] = 0.0F;
	}
	
	/// <summary>
	/// Places the crab on the first node and transforms right away so the parts follow before the
	/// next update.
	/// </summary>
	protected override void StateEnter_StandBy()
	{
		SetPos( XDatabase.ConvertMapPoint( m_path[ 0 ] ) );
		Transform();
	}

	protected override void StateExit_StandBy()
	{
	}

	protected override void StateUpdate_StandBy( float deltaTime )
	{
	}

	/// <summary>
	/// Sets up the segment from the current node to the next. Its time is distance over MOVE_SPEED,
	/// so a 100-unit segment takes 0.5 s. Slot 0 is played with bRestart false, so an already
	/// running walk cycle carries on across segments.
	/// </summary>
	protected override void AttackStateEnter_0()
	{
		m_startPos = XDatabase.ConvertMapPoint( m_path[ m_pathNodeIndex ] );
		m_endPos = XDatabase.ConvertMapPoint( m_path[ m_pathNodeIndex + 1 ] );
		float dist = ( m_endPos - m_startPos ).magnitude;
		m_moveDuration = dist / MOVE_SPEED;
		PlayAnim( 0, true, false );
	}

	protected override void AttackStateExit_0()
	{
	}

	/// <summary>
	/// t reaches 1 once the segment time has passed, and the node index then advances. After the
	/// move from node 3 to node 4 the index equals Count - 1 (4), so the crab hides; earlier nodes
	/// lead to WAIT. This gives four moves and three waits.
	/// </summary>
	protected override void AttackStateUpdate_0( float deltaTime )
	{
		float t = m_attackStateTime / m_moveDuration;
		Vector2 posMove = JTools.InterpolateLinearV2( m_startPos, m_endPos, t );
		SetPos( posMove );
		
		if ( t >= 1.0F )
		{
			m_pathNodeIndex++;
			if( m_pathNodeIndex >= ( m_path.Count - 1 ) )
				SetState( ( int )STATE.HIDDEN, true );
			else
				SetAttackState( ( int )ATTACKSTATE.WAIT );
		}
	}

	/// <summary>
	/// Slot 3 animates the claw snap while the legs and body hold still frames.
	/// </summary>
	protected override void AttackStateEnter_1()
	{
		PlayAnim( 3, true, false );
	}

	/// <summary>
	/// Resetting the targets lets the claws ease back to rest while walking.
	/// </summary>
	protected override void AttackStateExit_1()
	{
		m_clawTargetRot[ 0 ] = 0.0F;
		m_clawTargetRot[ 1 ] = 0.0F;
	}

	/// <summary>
	/// Both targets follow a sine with one period per CLAW_ANIM_DURATION and an amplitude of 20. At
	/// 0.1 s, t is 0.25 and the target is 20; at 0.3 s it is -20. After WAIT_DURATION (5.5 s) the
	/// crab walks the next segment.
	/// </summary>
	protected override void AttackStateUpdate_1( float deltaTime )
	{
		float t = m_attackStateTime / CLAW_ANIM_DURATION;
		float s = Mathf.Sin( t * 2.0F * Mathf.PI );
		float rot = s * 20.0F;
		m_clawTargetRot[ 0 ] = rot;
		m_clawTargetRot[ 1 ] = rot;

		if( m_attackStateTime >= WAIT_DURATION )
            SetAttackState( ( int )ATTACKSTATE.MOVE );
	}
}
