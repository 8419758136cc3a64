/*
 * Drives one of the boss's extendable claws as a group of parts: a wrist, two claw pieces, a
 * charge effect and twenty arm segments, mirrored by the left/right flag. A small state machine
 * runs it through these steps: an idle sway, a 1.5 s charge, a straight lunge over 0.75 s, a held
 * arm that wiggles, and a retract along a spline back to idle. Each state places the wrist and
 * segments, and Update eases the wrist and claw rotations toward their targets. Transform then
 * hangs the main claw on a wrist reference point and the sub claw on a main-claw reference point.
 * StartAttack and StartRetract are the outside triggers, and Reset returns the claw to idle.
 */
using System.Collections.Generic;
using UnityEngine;

public class XMudCrabClaw : JScreenObj
{
	private enum CLAWSTATE
	{
		NONE = -1,
		
		IDLE = 0,
		PRE_ATTACK = 1,
		ATTACK = 2,
		POST_ATTACK = 3
	}

	/// <summary>
	/// Segments sit at fractions i/20 of the arm, from 0 to 0.95, so the last one stops short of
	/// the wrist.
	/// </summary>
	private const int NUM_SEGMENTS = 20;
	private const float NUM_SEGMENTS_INV = 1.0f / NUM_SEGMENTS;

	private const float WRIST_IDLE_ROT = 119.0f;
	/// <summary>
	/// Lunge length limits, applied after the 60-unit player allowance in StateEnter_Attack has
	/// been subtracted.
	/// </summary>
	private const float MIN_ARMLENGTH = 360.0f;
	private const float MAX_ARMLENGTH = 520.0f;
	
	private const float CHARGE_SCALE = 3.2f;
	private const float GUNFLASH_SCALE = 4f;
	
	private const float ATTACK_DURATION = 0.75f;

	private XBossMudCrab m_bossRef;

	private bool m_bLeft = true;	
	
	//-Sprites-
	
	private JSprite m_spriteWrist;
	private JSprite m_spriteClawMain;
	private JSprite m_spriteClawSub;
	
	private XEffectLaserCharge m_spriteCharge;
	
	private List <JSprite> m_spriteSegments = new List< JSprite>();

	//--
	
	private int m_refPointClawMain = -1;
	private int m_refPointClawSub = -1;
	
	/// <summary>
	/// This value has already been mirrored and negated by SetTargetClawRot. Update eases the main
	/// claw's rotation offset toward it.
	/// </summary>
	private float m_targetClawRot = 0.0f;
	private float m_targetWristRot = 0.0f;

	/// <summary>
	/// Four-node path, rebuilt on every post-attack frame from the base, two wiggling midpoints and
	/// the lunge end.
	/// </summary>
	private JSpline m_pathSpline = new JSpline();

	/// <summary>
	/// Lunge length. It is also used to time the retract at 400 units per second.
	/// </summary>
	private float m_distToEnd = 0.0f;

	private Vector2 m_perpendicular = Vector2.zero;
	private Vector2 m_endPos = Vector2.zero;

	private Vector2 m_midPos0 = Vector2.zero;
	private Vector2 m_midPos1 = Vector2.zero;
	
	private float m_subStateTime = 0.0f;

	/// <summary>
	/// Set by StartRetract and cleared only by StartAttack. Both pre-attack and post-attack read it
	/// to head back toward idle.
	/// </summary>
	private bool m_bStartRetract = false;
	
	/// <summary>
	/// 0 while the arm is held out and 1 while it retracts. It is only read in POST_ATTACK.
	/// </summary>
	private int m_subState = -1;

	public	XMudCrabClaw(  XBossMudCrab  boss,  JSceneManager sceneManager,  bool  bLeft  )
        : base( sceneManager )
	{
		m_bossRef = boss;

		m_bLeft = bLeft;
	}

	public	void  Create(  string  spriteManagerName, string spriteManagerHitName  )
	{
        base.Create();

        //--

		m_spriteWrist = new JSprite(m_sceneManagerRef);
		m_spriteWrist.Create(spriteManagerName, spriteManagerHitName);
		m_spriteWrist.SetSize( 64f, 80f );
		m_spriteWrist.SetUVSize( 64, 80 );
		
		m_spriteClawMain = new JSprite(m_sceneManagerRef);
		m_spriteClawMain.Create(spriteManagerName, spriteManagerHitName);
		m_spriteClawMain.SetSize( 112f, 176f );
		m_spriteClawMain.SetUVSize( 112, 176 );
		
		m_spriteClawSub = new JSprite(m_sceneManagerRef);
		m_spriteClawSub.Create(spriteManagerName, spriteManagerHitName);
		m_spriteClawSub.SetSize( 48f, 112f );
		m_spriteClawSub.SetUVSize(48,112);
		
		m_spriteCharge				= new XEffectLaserCharge( m_sceneManagerRef );
		m_spriteCharge.Create( "SpriteManager_ParticleFront" );
		m_spriteCharge.SetScale( CHARGE_SCALE );

		if( m_bLeft )
		{
			m_spriteWrist.SetUVPos( 1232, 1648 );
			m_spriteWrist.SetPosOffset( 2, 8 );
			// The left and right branches mirror each other: x offsets, collision centres and
			// reference points flip sign.
			m_spriteWrist.AddCollideCircle( new Vector2( -1, -2 ), 26 );
			m_refPointClawMain = m_spriteWrist.AddRefPoint( new Vector2( 8f, 12f ) );

			m_spriteClawMain.SetUVPos( 1328, 1440 );
			m_spriteClawMain.SetPosOffset( -4, 60 );
			m_spriteClawMain.AddCollideCircle( new Vector2( 2f, -38f ), 38 );
			m_spriteClawMain.AddCollideCircle( new Vector2( 24f, 4f ), 22 );
			m_spriteClawMain.AddCollideCircle( new Vector2( 21f, 30f ), 19 );
			m_spriteClawMain.AddCollideCircle( new Vector2( 17f, 56f ), 14 );
			m_refPointClawSub = m_spriteClawMain.AddRefPoint( new Vector2( -22f, -18f ) );

			m_spriteClawSub.SetUVPos( 1328, 1216 );
			m_spriteClawSub.SetPosOffset( -3, 38 );
			m_spriteClawSub.AddCollideCircle( new Vector2( 1f, -28f ), 15 );
			m_spriteClawSub.AddCollideCircle( new Vector2( -2f, -2f ), 14 );
			m_spriteClawSub.AddCollideCircle( new Vector2( 2, 22 ), 12 );
		}
		else
		{
			m_spriteWrist.SetUVPos( 1232, 1568 );
			m_spriteWrist.SetPosOffset( -2, 8 );
			m_spriteWrist.AddCollideCircle( new Vector2( 1, -2 ), 26 );
			m_refPointClawMain = m_spriteWrist.AddRefPoint( new Vector2( -8f, 12f ) );
			
			m_spriteClawMain.SetUVPos( 1440, 1440 );
			m_spriteClawMain.SetPosOffset( 4, 60 );
			m_spriteClawMain.AddCollideCircle( new Vector2( -2f, -38f ), 38 );
			m_spriteClawMain.AddCollideCircle( new Vector2( -24f, 4f ), 22 );
			m_spriteClawMain.AddCollideCircle( new Vector2( -21f, 30f ), 19 );
			m_spriteClawMain.AddCollideCircle( new Vector2( -17f, 56f ), 14 );
			m_refPointClawSub = m_spriteClawMain.AddRefPoint( new Vector2( 22, -18f ) );
			
			m_spriteClawSub.SetUVPos( 1376, 1216 );
			m_spriteClawSub.SetPosOffset( 3, 38 );
			m_spriteClawSub.AddCollideCircle( new Vector2( -1f, -28f ), 15 );
			m_spriteClawSub.AddCollideCircle( new Vector2( 2f, -2f ), 14 );
			m_spriteClawSub.AddCollideCircle( new Vector2( -2, 22 ), 12 );
		}

		for( int i = 0; i < NUM_SEGMENTS; i++ )
		{
			JSprite  spriteSeg = new JSprite(m_sceneManagerRef);
			spriteSeg.Create(spriteManagerName, spriteManagerHitName);
			spriteSeg.SetSize( 64f, 64f );
			spriteSeg.SetUVSize( 64, 64 );
			spriteSeg.SetUVPos( 944, 1168 );
			spriteSeg.AddCollideCircle( new Vector2( 0f, 0f ), 19f );
			
			m_spriteSegments.Add( spriteSeg );
		}

		
		//-Spline-

		m_pathSpline.Create(4);
	}

	public override void  Destroy()
	{
		m_bossRef = null;

		m_spriteWrist.Destroy(); m_spriteWrist = null;
		m_spriteClawMain.Destroy(); m_spriteClawMain = null;
		m_spriteClawSub.Destroy(); m_spriteClawSub = null;

		m_spriteCharge.Destroy(); m_spriteCharge = null;
		
		// Segments are destroyed before the list is cleared. base.Destroy runs last, after every
		// child part is gone.
		for( int i = 0; i < m_spriteSegments.Count; i++ )
		{
			( ( JSprite )m_spriteSegments[i] ).Destroy();
			m_spriteSegments[i] = null;
		}
		m_spriteSegments.Clear();
		
		m_pathSpline.Destroy();

        base.Destroy();
	}

	public override void  Update( float deltaTime  )
	{
		m_spriteWrist.Update( deltaTime );
		m_spriteClawMain.Update( deltaTime );
		m_spriteClawSub.Update( deltaTime );

		m_spriteCharge.Update( deltaTime );

		for( int i = 0; i < m_spriteSegments.Count; i++ )
		{
			( ( JSprite )m_spriteSegments[i] ).Update( deltaTime );
		}

		//--

		float		wristAngle		= JTools.TranslateSmoothRot( m_spriteWrist.Rot, m_targetWristRot, 8f, 0.01f, deltaTime );

		m_spriteWrist.SetRotation( wristAngle );
		
		float		clawAngle		= JTools.TranslateSmoothRot( m_spriteClawMain.RotOffset, m_targetClawRot, 8f, 0.01f, deltaTime );
		
		m_spriteClawMain.SetRotationOffset( clawAngle );
		// The sub claw turns twice as far the other way: a main offset of 10 degrees gives the sub
		// -20.
		m_spriteClawSub.SetRotationOffset( -clawAngle * 2f );

		//--

		base.Update( deltaTime );
	}
	

	public override void  Transform()
	{
		base.Transform();

		m_spriteWrist.Transform();

		for( int i = 0; i < m_spriteSegments.Count; i++ )
		{
			( ( JSprite )m_spriteSegments[i] ).Transform();
		}

		// Order matters here. The wrist must be transformed before the main claw takes its
		// reference point and final rotation, and the main claw must be transformed before the sub
		// claw does the same.
		m_spriteClawMain.SetPos( m_spriteWrist.GetRefPoint(m_refPointClawMain) );
		m_spriteClawMain.SetRotation( m_spriteWrist.RotFinal );
		m_spriteClawMain.Transform();
		
		m_spriteClawSub.SetPos( m_spriteClawMain.GetRefPoint(m_refPointClawSub) );
		m_spriteClawSub.SetRotation( m_spriteClawMain.RotFinal );
		m_spriteClawSub.Transform();
		
		// The charge effect follows the main claw's final position.
		m_spriteCharge.SetPos( m_spriteClawMain.PosFinal );
		m_spriteCharge.Transform();
	}

	public override void  Show(  bool  bShow  )
	{
		// The charge sprite is left out here. Its visibility is set only by Reset and by the
		// pre-attack state.
		base.Show( bShow );

		m_spriteWrist.Show( bShow );
		m_spriteClawMain.Show( bShow );
		m_spriteClawSub.Show( bShow );

		for( int i = 0; i < m_spriteSegments.Count; i++ )
		{
			( ( JSprite )m_spriteSegments[i] ).Show( bShow );
		}
	}

	public override bool CheckCollision( JScreenObj screenObj )
	{
		// Tests the wrist and both claw pieces first, then the segments, and returns on the first
		// hit. The charge effect never collides.
		if(
			m_spriteWrist.CheckCollision( screenObj ) ||
			m_spriteClawMain.CheckCollision( screenObj ) ||
			m_spriteClawSub.CheckCollision( screenObj )
		)
		{
			return true;
		}
		
		for( int i = 0; i < m_spriteSegments.Count; i++ )
		{
			if( ( ( JSprite )m_spriteSegments[i] ).CheckCollision( screenObj ) )
			{
				return true;
			}
		}

		return false;
	}
	
	public	void  SetAlpha(   float  alpha  )
	{
		m_spriteWrist.SetAlpha( alpha );
		m_spriteClawMain.SetAlpha( alpha );
		m_spriteClawSub.SetAlpha( alpha );

		for( int i = 0; i < m_spriteSegments.Count; i++ )
		{
			( ( JSprite )m_spriteSegments[i] ).SetAlpha( alpha );
		}
	}

	public	void  SetDrawLayer(  int  drawLayer  )
	{
		// Layers are handed out in rising order. With drawLayer 10, the segments get 10 to 29, the
		// wrist 30, the sub claw 31 and the main claw 32.
		int drawLayerInc = 0;

		for( int i = 0; i < m_spriteSegments.Count; i++ )
		{
			( ( JSprite )m_spriteSegments[i] ).SetDrawLayer( drawLayer + drawLayerInc );
			drawLayerInc++;
		}

		m_spriteWrist.SetDrawLayer( drawLayer + drawLayerInc );
		drawLayerInc++;
		
		m_spriteClawSub.SetDrawLayer( drawLayer + drawLayerInc );
		drawLayerInc++;
		
		m_spriteClawMain.SetDrawLayer( drawLayer + drawLayerInc );
	}

	public	void  StartHitEffect(   float  effectDuration  )
	{
		m_spriteWrist.StartHitEffect( effectDuration );
		m_spriteClawMain.StartHitEffect( effectDuration );
		m_spriteClawSub.StartHitEffect( effectDuration );

		for( int i = 0; i < m_spriteSegments.Count; i++ )
		{
			( ( JSprite )m_spriteSegments[i] ).StartHitEffect( effectDuration );
		}
	}

	public	void  SetTargetClawRot(  float  angle  )
	{
		// The angle is mirrored for right claws and then negated: 50 becomes -50 on the left and
		// stays 50 on the right.
		if( m_bLeft == false )
			angle *= -1;

		m_targetClawRot =  -angle;
	}

	public	void  Reset()
	{
		m_spriteCharge.Show( false );

		SetState( (int)CLAWSTATE.IDLE, true );
	}

	public	void  StartAttack()
	{
		// Starts only from idle, so calls made during an attack are ignored.
		if( State == (int)CLAWSTATE.IDLE )
		{
			m_bStartRetract = false;

			SetState( (int)CLAWSTATE.PRE_ATTACK, true );
		}
	}

	public	void  StartRetract()
	{
		// Acts in pre-attack, where it cancels to idle, and in post-attack, where it begins the
		// retract. During idle or the lunge the request simply waits in the flag.
		m_bStartRetract = true;
	}
	
	public	bool  IsIdle()
	{
		return State == (int)CLAWSTATE.IDLE;
	}

	protected override void  StateEnter()
	{
		if( m_state == (int)CLAWSTATE.IDLE )
		{
			StateEnter_Idle();
		}
		else if( m_state == (int)CLAWSTATE.PRE_ATTACK )
		{
			StateEnter_PreAttack();
		}
		else if( m_state == (int)CLAWSTATE.ATTACK )
		{
			StateEnter_Attack();
		}
		else if( m_state == (int)CLAWSTATE.POST_ATTACK )
		{
			StateEnter_PostAttack();
		}
	}

	protected override void  StateExit()
	{
		if( m_state == (int)CLAWSTATE.IDLE )
		{
			StateExit_Idle();
		}
		else if( m_state == (int)CLAWSTATE.PRE_ATTACK )
		{
			StateExit_PreAttack();
		}
		else if( m_state == (int)CLAWSTATE.ATTACK )
		{
			StateExit_Attack();
		}
		else if( m_state == (int)CLAWSTATE.POST_ATTACK )
		{
			StateExit_PostAttack();
		}
	}

	protected override void  StateUpdate(  float deltaTime  )
	{
		if( m_state == (int)CLAWSTATE.IDLE )
		{
			StateUpdate_Idle( deltaTime );
		}
		else if( m_state == (int)CLAWSTATE.PRE_ATTACK )
		{
			StateUpdate_PreAttack( deltaTime );
		}
		else if( m_state == (int)CLAWSTATE.ATTACK )
		{
			StateUpdate_Attack( deltaTime );
		}
		else if( m_state == (int)CLAWSTATE.POST_ATTACK )
		{
			StateUpdate_PostAttack( deltaTime );
		}
	}

	private void  StateEnter_Idle()
	{
		// Collapses the wrist and all segments onto the claw base.
		m_spriteWrist.SetPos( Pos );
		
		for( int i = 0; i < m_spriteSegments.Count; i++ )
		{
			( ( JSprite )m_spriteSegments[i] ).SetPos( Pos );
		}
		
		if( m_bLeft == true )
		{
			m_targetWristRot =  -WRIST_IDLE_ROT;
		}
		else
		{
			m_targetWristRot =  WRIST_IDLE_ROT;
		}
		
		SetTargetClawRot( 0.0f );
	}
	
	private void  StateExit_Idle()
	{
	}
	
	private void  StateUpdate_Idle(  float  deltaTime  )
	{
		// The claw sways ±8 degrees with a 0.6 s period, and the wrist sways ±10 around its idle
		// angle with a 1.2 s period.
		float	clawAngle	= Mathf.Sin( m_stateTime / 0.6f * 2 * Mathf.PI ) * 8f;
		
		SetTargetClawRot( clawAngle );



		float	wristAngle	= Mathf.Sin( m_stateTime / 1.2f * 2 * Mathf.PI ) * 10f;
		
		if( m_bLeft == true )
		{
			m_targetWristRot =  -WRIST_IDLE_ROT + wristAngle;
		}
		else
		{
			m_targetWristRot =  WRIST_IDLE_ROT + wristAngle;
		}
		
		// The parts are pinned again every frame, so the folded arm follows Pos if it moves.
		m_spriteWrist.SetPos( Pos );
		
		for( int i = 0; i < m_spriteSegments.Count; i++ )
		{
			( ( JSprite )m_spriteSegments[i] ).SetPos( Pos );
		}
	}
	
	private void  StateEnter_PreAttack()
	{
		m_sceneManagerRef.AudioManager.PlaySound( ( ( XGameManager )m_sceneManagerRef ).AudioLaserCharge, true, 0.0f );

		if( m_bLeft == true )
		{
			// Raises the wrist to 99 degrees (mirrored for the right claw) while charging.
			m_targetWristRot =  -99;
		}
		else
		{
			m_targetWristRot =  99;
		}
		
		SetTargetClawRot( -8f );
		
		m_spriteCharge.SetAlpha( 0f );
		m_spriteCharge.Show( true );
	}
	
	private void  StateExit_PreAttack()
	{
		m_sceneManagerRef.AudioManager.FadeOutSound( ( ( XGameManager )m_sceneManagerRef ).AudioLaserCharge, 0.25f );

		m_spriteCharge.Show( false );
	}

	private void  StateUpdate_PreAttack(  float  deltaTime  )
	{
		// The charge glow fades in from 0 to 0.7 over 1.125 s. The lunge begins at 1.5 s unless a
		// retract was requested.
		float	time			= m_stateTime / 1.125f;
		float	alpha			= JTools.InterpolateSin( 0f, 0.7f, time );
		
		m_spriteCharge.SetAlpha( alpha );
		
		//--

		if( m_bStartRetract == true )
		{
			SetState( (int)CLAWSTATE.IDLE, true );
		}
		else
		{
			if( m_stateTime >= 1.5f )
			{
				SetState( (int)CLAWSTATE.ATTACK, true );
			}
		}
	}
	
	private void  StateEnter_Attack()
	{
		m_sceneManagerRef.AudioManager.PlaySound( ( ( XGameManager )m_sceneManagerRef ).AudioArmAttack, true, 0.0f );

		Vector2 playerPos = ( ( XGameManager )m_sceneManagerRef ).MainChara.PosFinal;

        Vector2 dir = playerPos - m_pos;
        Vector2 moveDir = dir.normalized;

		// The reach stops 60 units short of the player and is then clamped. A player 300 away
		// gives 240, which is raised to 360; a player 600 away gives 540, which is cut to 520.
		m_distToEnd	= ( playerPos - m_pos ).magnitude - 60;		//60f = Player size
		m_distToEnd	= JTools.ClampF( m_distToEnd, MIN_ARMLENGTH, MAX_ARMLENGTH );
		
		float desiredWristRot = JTools.ConvertDirToRot( moveDir );
		// The boss limits the wrist angle, so the end point follows the limited direction and may
		// not line up with the player.
		m_targetWristRot = m_bossRef.LimitArmAngle( desiredWristRot, m_bLeft );

		Vector2 moveFocus = JTools.ConvertRotToDir( m_targetWristRot );
		// The end point and the perpendicular of this direction are kept for the post-attack
		// spline.
		m_endPos = m_pos + ( moveFocus * m_distToEnd );
		
		//--

		m_perpendicular = JTools.Perpendicular( moveFocus, true );

		//--
		
		SetTargetClawRot( 50f );
		
		( (XGameManager) m_sceneManagerRef ).ParticleManager.CreateGunShotFlash( m_pos, GUNFLASH_SCALE );

		JTools.Log( "WristRot " + "Desired=" + desiredWristRot + ", Actual=" + m_targetWristRot );
	}
	
	private void  StateExit_Attack()
	{
		
	}

	private void  StateUpdate_Attack(  float  deltaTime  )
	{
		// Progress is clamped at 1, so the wrist never passes m_endPos. The segments are spread
		// between the base and the current wrist position.
		float	time			= JTools.MinF( m_stateTime / ATTACK_DURATION, 1f );
		
		Vector2	wristPos		= JTools.InterpolateLinearV2( m_pos, m_endPos, time );
		
		m_spriteWrist.SetPos( wristPos );
		
		for( int i = 0; i < m_spriteSegments.Count; i++ )
		{
			Vector2 segPos = JTools.InterpolateLinearV2(  m_pos, m_spriteWrist.Pos,  (NUM_SEGMENTS_INV * ((float)i)) );
			( ( JSprite )m_spriteSegments[i] ).SetPos( segPos );
		}

		if( time >= 1f )
		{
			SetState( (int)CLAWSTATE.POST_ATTACK, true );
		}
	}

	private void  StateEnter_PostAttack()
	{
		// Spline midpoints at one third and two thirds of the lunge. Each frame they are pushed
		// sideways along m_perpendicular.
		m_midPos0 = JTools.InterpolateLinearV2( m_pos, m_endPos, 0.33333f );
		m_midPos1 = JTools.InterpolateLinearV2( m_pos, m_endPos, 0.66666f );
		
		//--
		
		SetTargetClawRot( -8f );
		
		//--

		m_subState = 0;
		m_subStateTime = 0f;
	}
	
	private void  StateExit_PostAttack()
	{
		// Stops the retract sound whenever post-attack ends.
		m_sceneManagerRef.AudioManager.StopSound( ( ( XGameManager )m_sceneManagerRef ).AudioArmRetreat );
	}
	
	private void  StateUpdate_PostAttack(  float  deltaTime  )
	{
		m_subStateTime += deltaTime;
		
		//-Angle-
		
		float	maxAngle		= 30f;
		
		// The midpoints swing ±30 along the perpendicular with a 1 s period, in opposite
		// directions, which bends the arm into an S shape. Left claws flip the sign.
		float	angleCurr		= Mathf.Sin( m_stateTime / 1f * 2 * Mathf.PI ) * maxAngle;
				angleCurr		= angleCurr * ( m_bLeft ? -1f : 1f );
		
		//-Path-
		
		m_pathSpline.Reset();
		// The nodes are reset and added again every frame because the midpoints move.
		m_pathSpline.AddNode( m_pos );
		m_pathSpline.AddNode( m_midPos0 + ( m_perpendicular * angleCurr ) );
		m_pathSpline.AddNode( m_midPos1 - ( m_perpendicular * angleCurr ) );
		m_pathSpline.AddNode( m_endPos );
		
		//--
		
		if( m_subState == 0 )
		{
			//-Update segment positions-

			for( int i = 0; i < m_spriteSegments.Count; i++ )
			{
				( ( JSprite )m_spriteSegments[i] ).SetPos( m_pathSpline.GetPosition( NUM_SEGMENTS_INV * ( (float)i ) ) );
			}
			
			if( m_bStartRetract == true )
			{
				m_sceneManagerRef.AudioManager.PlaySound( ( ( XGameManager )m_sceneManagerRef ).AudioArmRetreat, true, 0.0f );
				
				m_subState = 1;
				m_subStateTime = 0f;
			}
		}
		else if( m_subState == 1 )
		{
			//-Update segment positions-
			
			float		animTime		= m_subStateTime / ( m_distToEnd / 400.0f );
			
			// The retract lasts m_distToEnd/400 s, so 1.3 s for a 520-unit arm. The wrist moves
			// back along the spline to parameter 1-animTime while the segments squeeze into [0,
			// 1-animTime]. At animTime 0.5 the wrist is at 0.5 and the last segment at 0.475.
			Vector2		wristPos		= m_pathSpline.GetPosition( 1f - ( animTime ) );
			
			m_spriteWrist.SetPos( ( Vector2 )wristPos );
			
			for( int i = 0; i < m_spriteSegments.Count; i++ )
			{
				( ( JSprite )m_spriteSegments[i] ).SetPos( m_pathSpline.GetPosition( NUM_SEGMENTS_INV * ( (float)i ) * ( 1f - animTime ) ) );
			}
			
			// Entering idle collapses the arm back onto the base.
			if( animTime >= 1f )
			{
				SetState( (int)CLAWSTATE.IDLE, true );
			}
		}
		
		//-Wrist angle-
		
		Vector2		moveDir			= m_spriteWrist.Pos - ( Vector2 )m_spriteSegments[m_spriteSegments.Count-1].Pos;

		// The wrist faces away from the last segment. The step is skipped when the two coincide,
		// because a zero vector has no direction.
		if( moveDir.sqrMagnitude > 0f )
		{
			m_targetWristRot	= JTools.ConvertDirToRot( moveDir );
			// Set directly as well as targeted, so Update's easing has nothing left to do.
			m_spriteWrist.SetRotation( m_targetWristRot );
		}
		
	}

}
