/*
 * Defines a rabbit enemy made of a body sprite plus ear, arm and leg sprites, kept in step by
 * forwarding each transform, visibility, colour, hit-effect, layer and animation call to all of
 * them. Its one attack state dives in a straight line along a direction taken from _RotToHero.
 * During the dive it speeds up from FALL_SPEED_MIN toward FALL_SPEED_MAX while its rotation eases
 * toward that direction. Once it drops below the bottom screen limit it is moved to the top limit
 * and sent to BACKHOME. The ear frame decides which of four ear collider pairs is active,
 * alongside one body circle.
 */
using UnityEngine;

public class XEnemyRabbit : XEnemyBase
{
	//----------------------------------------------------------
	#region CONSTANT

	private const float NORMAL_ANIM_DURATION = 0.45f;
	private const float ATTACK_ANIM_DURATION = 0.25f;

	// AI
	private const float FALL_SPEED_MIN = 100.0f;
	/// <summary>
	/// Dive speed starts at 100 and grows by FALL_ACCELL per second until capped at 500, which
	/// takes 2 s.
	/// </summary>
	private const float FALL_SPEED_MAX = 500.0f;

	private const float FALL_ACCELL = 200.0f;
	private const float MAX_FALL_ANGLE = 26.0f;

	#endregion
	#region VARIABLE

	/// <summary>
	/// Part sprites drawn with the body; each override below forwards its call to all three.
	/// </summary>
	private JAnimSprite m_spriteEars;
	private JAnimSprite m_spriteArms;
	private JAnimSprite m_spriteLegs;

	/// <summary>
	/// Dive direction and target rotation, fixed when the attack starts, and the dive's current
	/// speed.
	/// </summary>
	private Vector2 m_fallDir = Vector2.zero;
	private float m_fallRot;
	private float m_fallSpeed;

	#endregion
	#region INHERITANCE

	public XEnemyRabbit( JSceneManager sceneManager )
		: base( sceneManager )
	{
	}

	public override void CreateEnemy( XEnemyInfo enemyInfo )
	{
		base.CreateEnemy( enemyInfo );

		//-------------------------------------
		// Sprite
		SetSize( 80.0f, 64.0f );
		SetUVSize( 80, 64 );

		SetUVFrame( 0, 416, 512 );
		SetUVFrame( 1, 416, 576 );

		// Body sequences 0 and 3 show frame 0 and sequences 1 and 2 show frame 1; none of them
		// animate.
		AddAnimSequence( 0.0f, 0 );
		AddAnimSequence( 0.0f, 1 );
		AddAnimSequence( 0.0f, 1 );
		AddAnimSequence( 0.0f, 0 );


		//-------------------------------------
		// Ears
		m_spriteEars = new JAnimSprite( m_sceneManagerRef );
		m_spriteEars.Create( m_spriteManagerName, m_spriteManagerHitName );

		m_spriteEars.SetPosOffset( 0.0f, 36.0f );
		m_spriteEars.SetSize( 112.0f, 64.0f );
		m_spriteEars.SetUVSize( 112, 64 );

		m_spriteEars.SetUVFrame( 0, 624, 432 );
		m_spriteEars.SetUVFrame( 1, 624, 496 );
		m_spriteEars.SetUVFrame( 2, 624, 560 );
		m_spriteEars.SetUVFrame( 3, 624, 624 );

		// Ear sequence 0 cycles 1-2-1-0, and sequences 1 to 3 hold frames 1, 2 and 3, so the dive
		// (sequence 3) shows ear frame 3.
		m_spriteEars.AddAnimSequence( NORMAL_ANIM_DURATION, 1, 2, 1, 0 );
		m_spriteEars.AddAnimSequence( 0.0f, 1 );
		m_spriteEars.AddAnimSequence( 0.0f, 2 );
		m_spriteEars.AddAnimSequence( 0.0f, 3 );
		
		// Each ear frame change re-selects the ear colliders.
		m_spriteEars.eventFrameChanged += OnFrameChanged_Ears;


		//-------------------------------------
		// Arms
		m_spriteArms = new JAnimSprite( m_sceneManagerRef );
		m_spriteArms.Create( m_spriteManagerName, m_spriteManagerHitName );

		m_spriteArms.SetPosOffset( 0.0f, -4.0f );
		m_spriteArms.SetSize( 80.0f, 32.0f );
		m_spriteArms.SetUVSize( 80, 32 );

		m_spriteArms.SetUVFrame( 0, 256, 560 );
		m_spriteArms.SetUVFrame( 1, 256, 592 );
		m_spriteArms.SetUVFrame( 2, 256, 624 );
		m_spriteArms.SetUVFrame( 3, 256, 656 );

		// Arms and legs stay on frame 0 except in sequence 3, which cycles 1-2-3-2 during the
		// dive.
		m_spriteArms.AddAnimSequence( 0.0f, 0 );
		m_spriteArms.AddAnimSequence( 0.0f, 0 );
		m_spriteArms.AddAnimSequence( 0.0f, 0 );
		m_spriteArms.AddAnimSequence( ATTACK_ANIM_DURATION, 1, 2, 3, 2 );

		// Legs
		m_spriteLegs = new JAnimSprite( m_sceneManagerRef );
		m_spriteLegs.Create( m_spriteManagerName, m_spriteManagerHitName );

		m_spriteLegs.SetPosOffset( 0.0f, -27.0f );
		m_spriteLegs.SetSize( 80.0f, 40.0f );
		m_spriteLegs.SetUVSize( 80, 40 );

		m_spriteLegs.SetUVFrame( 0, 176, 560 );
		m_spriteLegs.SetUVFrame( 1, 176, 600 );
		m_spriteLegs.SetUVFrame( 2, 176, 640 );
		m_spriteLegs.SetUVFrame( 3, 176, 680 );

		m_spriteLegs.AddAnimSequence( 0.0f, 0 );
		m_spriteLegs.AddAnimSequence( 0.0f, 0 );
		m_spriteLegs.AddAnimSequence( 0.0f, 0 );
		m_spriteLegs.AddAnimSequence( ATTACK_ANIM_DURATION, 1, 2, 3, 2 );


		//-------------------------------------
		// Collider

		// ears
		AddCollideCircle( new Vector2( -18.0f, 38.0f ), 8.0f );
		// Ear circles come in left/right pairs, one pair for each ear frame 0 to 3, filling list
		// indices 0-7 that OnFrameChanged_Ears addresses; the body circle follows at index 8.
		AddCollideCircle( new Vector2( 18.0f, 38.0f ), 8.0f );

		AddCollideCircle( new Vector2( -28.0f, 31.0f ), 8.0f );
		AddCollideCircle( new Vector2( 28.0f, 31.0f ), 8.0f );

		AddCollideCircle( new Vector2( -35.0f, 23.0f ), 8.0f );
		AddCollideCircle( new Vector2( 35.0f, 23.0f ), 8.0f );

		AddCollideCircle( new Vector2( -7.0f, 42.0f ), 8.0f );
		AddCollideCircle( new Vector2( 7.0f, 42.0f ), 8.0f );

		AddCollideCircle( new Vector2( 0.0f, 0.0f ), 27.0f );


		// Run once so that the enabled ear circles match the starting ear frame.
		OnFrameChanged_Ears( this, null );


		//-------------------------------------
		// Stat
		Transform();

		m_score = 120;
		m_iniLife = 8;
		m_life = m_iniLife;

		GenerateDropStoneList( new int[] { 0, 0, 1, 0, 0 } );


		//-------------------------------------
		SetState( (int)STATE.HIDDEN, true );
	}

	public override void Destroy()
	{
		m_spriteEars.Destroy();
		m_spriteEars = null;

		m_spriteArms.Destroy();
		m_spriteArms = null;

		m_spriteLegs.Destroy();
		m_spriteLegs = null;

		base.Destroy();
	}

	public override void Update( float deltaTime )
{
		// All three part sprites advance their animations before the base update.
		m_spriteEars.Update( deltaTime );
		m_spriteArms.Update( deltaTime );
		m_spriteLegs.Update( deltaTime );

		base.Update( deltaTime );
	}

	public override void Transform()
	{
		base.Transform();

		// sprite ears
		m_spriteEars.SetPos( m_posFinal );
		m_spriteEars.SetRotation( m_rot );
		m_spriteEars.Transform();

		// sprite arms
		m_spriteArms.SetPos( m_posFinal );
		m_spriteArms.SetRotation( m_rot );
		m_spriteArms.Transform();

		// sprite legs
		m_spriteLegs.SetPos( m_posFinal );
		m_spriteLegs.SetRotation( m_rot );
		m_spriteLegs.Transform();
	}

	public override void Show( bool bShow )
	{
		base.Show( bShow );

		// sprite ears
		m_spriteEars.Show( bShow );

		// sprite arms
		m_spriteArms.Show( bShow );

		// sprite legs
		m_spriteLegs.Show( bShow );
	}

	public override void StartHitEffect( float effectDuration )
	{
		base.StartHitEffect( effectDuration );

		// sprite ears
		m_spriteEars.StartHitEffect( effectDuration );

		// sprite arms
		m_spriteArms.StartHitEffect( effectDuration );

		// sprite legs
		m_spriteLegs.StartHitEffect( effectDuration );
	}

	// Color
	public override void SetAlpha( float alpha )
	{
		base.SetAlpha( alpha );

		// sprite ears
		m_spriteEars.SetAlpha( alpha );

		// sprite arms
		m_spriteArms.SetAlpha( alpha );

		// sprite legs
		m_spriteLegs.SetAlpha( alpha );
	}

	public override void SetColor( float R, float G, float B )
	{
		base.SetColor( R, G, B );

		// sprite ears
		m_spriteEars.SetColor( R, G, B );

		// sprite arms
		m_spriteArms.SetColor( R, G, B );

		// sprite legs
		m_spriteLegs.SetColor( R, G, B );
	}

	// DrawLayer
	public override void SetDrawLayer( int drawLayer )
	{
		// The body keeps the given layer, the ears go one above it, and the arms and legs share
		// the layer two above it.
		base.SetDrawLayer( drawLayer );

		// sprite ears
		m_spriteEars.SetDrawLayer( drawLayer + 1 );

		// sprite arms
		m_spriteArms.SetDrawLayer( drawLayer + 2 );

		// sprite legs
		m_spriteLegs.SetDrawLayer( drawLayer + 2 );
	}

	// Anim
	public override void PlayAnim( int animIndex, bool bRepeat, bool bRestart, float animTimeOffset = 0.0f )
	{
		// All four sprites play the same sequence index, so each defines sequences 0 to 3.
		base.PlayAnim( animIndex, bRepeat, bRestart, animTimeOffset );

		// sprite ears
		m_spriteEars.PlayAnim( animIndex, bRepeat, bRestart, animTimeOffset );

		// sprite arms
		m_spriteArms.PlayAnim( animIndex, bRepeat, bRestart, animTimeOffset );

		// sprite legs
		m_spriteLegs.PlayAnim( animIndex, bRepeat, bRestart, animTimeOffset );
	}

	#endregion
	//----------------------------------------------------------
	#region ANIM

	// Ears
	public void OnFrameChanged_Ears( object sender, System.EventArgs e )
	{
		// Switch off the eight ear circles, then enable the pair for the current ear frame. For
		// example, frame 3 enables indices 6 and 7 at x ±7, y 42. The ear frame must stay within
		// 0..3.
		for( int i = 0; i < 8; ++i )
		{
			m_collideObjList[i].Enabled = false;
		}

		m_collideObjList[m_spriteEars.UVFrameIndex * 2 + 0].Enabled = true;
		m_collideObjList[m_spriteEars.UVFrameIndex * 2 + 1].Enabled = true;
	}

	#endregion
	//----------------------------------------------------------
	// state

	#region ATTACKSTATE

	public enum ATTACKSTATE
	{
		NONE = -1,

		/// <summary>
		/// FALL, value 0, is the only attack state and is handled by the _0 overrides.
		/// </summary>
		FALL = 0,
	};

	#endregion
	#region ATTACKBEGIN

	protected override void AttackBegin()
	{
		// Adds nothing beyond the base behaviour.
		base.AttackBegin();
	}

	#endregion
	#region ATTACKSTATE_0

	protected override void AttackStateEnter_0()
	{
		//---------------------------------------
		float rot = _RotToHero( m_pos, 4.0f, MAX_FALL_ANGLE );

		// Direction and rotation are stored once, so the dive does not steer after it starts.
		m_fallDir = JTools.ConvertRotToDir( rot );
		m_fallRot = rot;

		m_fallSpeed = FALL_SPEED_MIN;

		PlayAnim( 3, true, false );
	}

	protected override void AttackStateExit_0()
	{
		m_pathSpline.Reset();
	}

	protected override void AttackStateUpdate_0( float deltaTime )
	{
		// Moves along the fixed direction at the speed from before this frame's acceleration.
		ShiftPos( m_fallDir * m_fallSpeed * deltaTime );

		// Each frame the rotation eases from m_rot toward m_fallRot instead of snapping to it.
		float rot = JTools.TranslateSmoothRot( m_rot, m_fallRot, 6.0f, 0.01f, deltaTime );
		SetRotation( rot );

		// Example: after 1.5 s the speed is about 100 + 200 × 1.5 = 400, and from 2 s on it stays
		// at 500.
		m_fallSpeed = JTools.MinF( m_fallSpeed + FALL_ACCELL * deltaTime, FALL_SPEED_MAX );

		//---------------------------------------
		if( m_pos.y < (m_sceneManagerRef as XGameManager).ScreenLimitBottom )
		{
			// Below the bottom limit the rabbit reappears at the top limit with its x kept and its
			// rotation cleared, then BACKHOME takes over.
			SetPosY( (m_sceneManagerRef as XGameManager).ScreenLimitTop );
			SetRotation( 0.0f );

			SetState( (int)STATE.BACKHOME, true );
		}
	}

	#endregion
}
