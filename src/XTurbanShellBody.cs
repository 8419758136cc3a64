/*
 * Assembles a composite sprite from an eyes sprite, a head sprite and nine animated tentacle
 * sprites, all hung off a zero-sized root rotated 45 degrees. A two-state machine (INSIDE,
 * COMING_OUT), gated by the flag from SetComeOut, moves m_posOffsetRatio between 0 and 1.
 * Transform turns that ratio into child positions: the eyes slide from BODY_POS0 toward BODY_POS1,
 * and the head and tentacles follow the eyes. Update animates the children and adds a sine squash
 * to the head and eyes. Show, SetAlpha, SetDrawLayer and the hit effect fan out to the children,
 * while collision uses only the centre tentacle.
 */
using UnityEngine;

public class XTurbanShellBody : JSprite 
{
    /* Constants */
	//body tentacles
	const int NUM_TENTACLES = 9;
	/// <summary>
	/// Durations passed to AddAnimSequence for sequences 0, 1 and 2 in that order; tentacles 0 to 6
	/// play sequence 1 and tentacles 7 and 8 play sequence 2.
	/// </summary>
	const float TENTACLE_ANIM_DURATION_0 = 	0.65f;
	const float TENTACLE_ANIM_DURATION_1 = 	0.52f;
	const float TENTACLE_ANIM_DURATION_2 = 	0.416f;
	
	//head
	const float HEAD_BOUNCE_DURATION = 1.2f;
	/// <summary>
	/// Eyes offset from the root when fully retracted (ratio 0) and fully out (ratio 1); ratio 0.5
	/// gives (105, -70). These are public static and writable, so a change affects every instance.
	/// </summary>
	public static Vector2 BODY_POS0 = new Vector2( 65.0f, -20.0f );
	public static Vector2 BODY_POS1 = new Vector2( 145.0f, -120.0f );
	
	/// <summary>
	/// Minimum state time spent INSIDE before the body may come out, even if m_bComeOut is already
	/// true.
	/// </summary>
	const float HIDEINSIDE_DURATION = 3.0f;
/* ---------------------------------------------------------------------------*/
	
	
	/* Consructors */
	public XTurbanShellBody( JSceneManager sceneManager ) : base( sceneManager )
	{
		
	}
/* ---------------------------------------------------------------------------*/

	public enum STATE
	{
		/// <summary>
		/// INSIDE eases m_posOffsetRatio back to 0; COMING_OUT raises it toward 1.
		/// </summary>
		INSIDE = 0,
		COMING_OUT,
	}
	
	
	/* Public Functions */
	public override void Create()
	{
		base.Create();
		// The root has zero size and UV size, so it draws nothing and only carries position,
		// rotation and state for the children.
		SetSize( 0.0f, 0.0f );
		SetUVSize( 0, 0 );
		SetRotation( 45.0f );
		
		//creating eyes
		m_spriteEyes = new JSprite( m_sceneManagerRef );
		m_spriteEyes.Create( m_spriteManagerName, m_spriteManagerHitName );
		m_spriteEyes.SetSize( 176.0f, 64.0f );
		m_spriteEyes.SetUVSize( 176, 64 );
		m_spriteEyes.SetUVPos(  1120, 1168 );
		
		//creating head
		m_spriteHead = new JSprite( m_sceneManagerRef );
		m_spriteHead.Create( m_spriteManagerName, m_spriteManagerHitName );
		m_spriteHead.SetSize( 208.0f, 192.0f );
		m_spriteHead.SetUVSize( 208, 192 );
		m_spriteHead.SetUVPos( 1552, 1392 );
		// The head sits 84 units along y from the eyes position it is given in Transform.
		m_spriteHead.SetPosOffset( 0.0f, 84.0f );
		
		//creating body tentacles
		for( int i = 0 ; i < NUM_TENTACLES ; ++i )
		{
			// All nine tentacles share the same nine UV frames and three looping sequences; they
			// differ only in sequence choice, start offset, scale, draw layer and position offset.
			m_spriteTentacles[i] = new JAnimSprite( m_sceneManagerRef  );
			m_spriteTentacles[i].Create( m_spriteManagerName, m_spriteManagerHitName ); 
			m_spriteTentacles[i].SetSize( 112.0f, 256.0f );
			m_spriteTentacles[i].SetUVSize( 112, 256 );
			
			m_spriteTentacles[i].SetUVFrame( 0, 1488, 0 );
			m_spriteTentacles[i].SetUVFrame( 1, 1600, 256 );
			m_spriteTentacles[i].SetUVFrame( 2, 1712, 256 );
			m_spriteTentacles[i].SetUVFrame( 3, 1824, 256 );
			m_spriteTentacles[i].SetUVFrame( 4, 1936, 256 );
			m_spriteTentacles[i].SetUVFrame( 5, 1600, 0 );
			m_spriteTentacles[i].SetUVFrame( 6, 1712, 0 );
			m_spriteTentacles[i].SetUVFrame( 7, 1824, 0 );
			m_spriteTentacles[i].SetUVFrame( 8, 1936, 0 );
			
			
			m_spriteTentacles[i].AddAnimSequence( TENTACLE_ANIM_DURATION_0, new int[] { 1, 2, 3, 4, 0, 5, 6, 7, 8, 7, 6, 5, 0, 4, 3, 2 } );
			m_spriteTentacles[i].AddAnimSequence( TENTACLE_ANIM_DURATION_1, new int[] { 2, 3, 4, 0, 5, 6, 7, 6, 5, 0, 4, 3 } );
			m_spriteTentacles[i].AddAnimSequence( TENTACLE_ANIM_DURATION_2, new int[] { 3, 4, 0, 5, 6, 5, 0, 4 } );
		}

		// Only tentacle 0 gets collision circles, because CheckCollision delegates to it alone.
		m_spriteTentacles[0].PlayAnim( 1, true, true, 0.0f );
		m_spriteTentacles[0].SetScale( 1.0f );
		m_spriteTentacles[0].AddCollideCircle( new Vector2( 0.0f, 65.0f ), 82.0f );
		m_spriteTentacles[0].AddCollideCircle( new Vector2( 0.0f, -20.0f ), 74.0f );

		
		// The fourth argument staggers the tentacles: tentacle 1 gets 0.6 * 0.65 * 0.2 = 0.078 and
		// tentacle 2 gets 0.468. Scales shrink by 0.96 per pair outward: 0.96, 0.9216, 0.8847 and
		// 0.8493.
		m_spriteTentacles[1].PlayAnim( 1, true, true, 0.6f * TENTACLE_ANIM_DURATION_0 * 0.2f);
		m_spriteTentacles[1].SetScale( 0.96f );
		
		m_spriteTentacles[2].PlayAnim( 1, true, true, 0.6f * TENTACLE_ANIM_DURATION_0 * 1.2f);
		m_spriteTentacles[2].SetScale( 0.96f );
		
		m_spriteTentacles[3].PlayAnim( 1, true, true, 0.6f * TENTACLE_ANIM_DURATION_0 * 0.6f);
		m_spriteTentacles[3].SetScale( 0.96f * 0.96f );
		
		m_spriteTentacles[4].PlayAnim( 1, true, true, 0.6f * TENTACLE_ANIM_DURATION_0 * 0.8f);
		m_spriteTentacles[4].SetScale( 0.96f * 0.96f );
		
		m_spriteTentacles[5].PlayAnim( 1, true, true, 0.6f * TENTACLE_ANIM_DURATION_0 * 1.0f);
		m_spriteTentacles[5].SetScale( 0.96f * 0.96f * 0.96f  );
		
		
		
		m_spriteTentacles[6].PlayAnim( 1, true, true, 0.6f * TENTACLE_ANIM_DURATION_0 * 0.4f);
		m_spriteTentacles[6].SetScale( 0.96f * 0.96f * 0.96f  );
		
		// The outer pair plays the shorter eight-frame sequence 2, and tentacle 8 is offset by a
		// third of 0.416, about 0.139.
		m_spriteTentacles[7].PlayAnim( 2, true, true, 0.0f);
		m_spriteTentacles[7].SetScale( 0.96f * 0.96f * 0.96f * 0.96f );

		m_spriteTentacles[8].PlayAnim( 2, true, true, TENTACLE_ANIM_DURATION_2 * 0.333f );
		m_spriteTentacles[8].SetScale( 0.96f * 0.96f * 0.96f * 0.96f );
		

		// This must come after the loop because it writes offsets into all nine tentacles; ratio 0
		// starts them retracted.
		SetTentacleExtention( 0.0f );
		// The body starts inside and comes out only after SetComeOut(true) and HIDEINSIDE_DURATION
		// of state time.
		SetState( (int)STATE.INSIDE, true );
	}
	
	public override void Destroy() 
	{
		// Child references are nulled here, so Update, Transform and the other fan-out methods
		// must not run after Destroy.
		m_spriteEyes.Destroy();
		m_spriteEyes = null;
		m_spriteHead.Destroy();
		m_spriteHead = null;
		
		for( int i = 0 ; i < NUM_TENTACLES ; ++i )
		{
			m_spriteTentacles[i].Destroy();
			m_spriteTentacles[i] = null;
		}
		
		
		base.Destroy();
	}
	
	public override void Update( float deltaTime )
	{
		m_spriteEyes.Update( deltaTime );
		m_spriteHead.Update( deltaTime );
		
		// This is a sine with a 1.2 s period on scene time. At a quarter period the x scale is
		// 1.04 and the y scale is 0.96, and the two reverse half a period later.
		float curveValue = Mathf.Sin( m_sceneManagerRef.SceneTime/HEAD_BOUNCE_DURATION*Mathf.PI*2.0f );
		m_spriteEyes.SetScaleOffset( 1.0f + curveValue * 0.04f, 1.0f -curveValue * 0.04f);
		m_spriteHead.SetScaleOffset( 1.0f + curveValue * 0.04f, 1.0f -curveValue * 0.04f);
		
		for( int i = 0 ; i < NUM_TENTACLES ; ++i )
		{
			m_spriteTentacles[i].Update( deltaTime );	
		}
		base.Update( deltaTime );
	}
	
	public override void Transform()
	{
		// This runs first so that m_posFinal and m_rotFinal are current before the children are
		// placed from them.
		base.Transform();
		
		// The eyes position anchors the head and all tentacles, so the eyes must be positioned and
		// transformed before them.
		Vector2 dummyPos = JTools.InterpolateLinearV2( BODY_POS0, BODY_POS1, m_posOffsetRatio );
		
		m_spriteEyes.SetPos( m_posFinal + dummyPos );
		m_spriteEyes.SetRotation( m_rotFinal );
		m_spriteEyes.Transform();
		
		m_spriteHead.SetPos( m_spriteEyes.Pos );
		m_spriteHead.SetRotation( m_rotFinal );
		m_spriteHead.Transform();
		
		
		// The tentacle offsets follow the same ratio, so the tentacles drop out as the body
		// emerges.
		SetTentacleExtention( m_posOffsetRatio );
		
		for( int i = 0 ; i < NUM_TENTACLES ; ++i )
		{
			m_spriteTentacles[i].SetPos( m_spriteEyes.Pos );
			m_spriteTentacles[i].SetRotation( m_rotFinal );
			m_spriteTentacles[i].Transform();
		}
	}
	
	public override void Show( bool bShow )
	{
		base.Show( bShow );
		m_spriteEyes.Show( bShow );
		m_spriteHead.Show( bShow );
		
		for( int i = 0 ; i < NUM_TENTACLES ; ++i )
		{
			m_spriteTentacles[i].Show( bShow );
		}
	}
	
	public override void SetAlpha( float alpha )
	{
		base.SetAlpha( alpha );
		m_spriteEyes.SetAlpha( alpha );
		m_spriteHead.SetAlpha( alpha );
		
		for( int i = 0 ; i < NUM_TENTACLES ; ++i )
		{
			m_spriteTentacles[i].SetAlpha( alpha );
		}
	}
	
	public override void SetScale( float scaleX, float scaleY )
	{
		// Only the head follows the root scale; the eyes and tentacles keep the scales set in
		// Create.
		base.SetScale( scaleX, scaleY );
		m_spriteHead.SetScale( scaleX, scaleY );	
	}
	
	public override void SetDrawLayer( int drawLayer )
	{
		base.SetDrawLayer( drawLayer );
		
		// From front to back: head +11, eyes +10, then tentacle 0 at +9 down to tentacle 8 at +1,
		// so the centre tentacle covers the outer ones.
		m_spriteEyes.SetDrawLayer( drawLayer + 10 );
		m_spriteHead.SetDrawLayer( drawLayer + 11);
		m_spriteTentacles[0].SetDrawLayer( drawLayer + 9 );
		m_spriteTentacles[1].SetDrawLayer( drawLayer + 8 );
		m_spriteTentacles[2].SetDrawLayer( drawLayer + 7 );
		m_spriteTentacles[3].SetDrawLayer( drawLayer + 6 );
		m_spriteTentacles[4].SetDrawLayer( drawLayer + 5 );
		m_spriteTentacles[5].SetDrawLayer( drawLayer + 4 );
		m_spriteTentacles[6].SetDrawLayer( drawLayer + 3 );
		m_spriteTentacles[7].SetDrawLayer( drawLayer + 2 );
		m_spriteTentacles[8].SetDrawLayer( drawLayer + 1 );
	}
	
	public override bool CheckCollision( JScreenObj screenObj ) 
	{
		// A hidden body never collides; otherwise only tentacle 0's two circles count.
		if( !m_bShown)
		{
			return false;
		}
		
		return m_spriteTentacles[0].CheckCollision( screenObj );
	}
	
	public override void StartHitEffect( float effectDuration )
	{
		base.StartHitEffect( effectDuration );
		// The eyes are left out of the hit effect.
		m_spriteHead.StartHitEffect( effectDuration );
		
		
		for( int i = 0 ; i < NUM_TENTACLES ; ++i )
		{
			m_spriteTentacles[i].StartHitEffect( effectDuration  );
		}
	}
	
	
	public void GoInside()
	{
		// This does nothing while already INSIDE. m_bComeOut is left unchanged, so if it is still
		// true the body comes out again after HIDEINSIDE_DURATION.
		if( m_state == (int)STATE.COMING_OUT )
		{
			SetState( (int)STATE.INSIDE, true );
		}
	}
	
	public void SetComeOut( bool bComeOut )
	{
		m_bComeOut = bComeOut;
	}
	
	public Vector2 GetSpawnPos()
	{
		// The eyes position is set in Transform, so this value is current only after Transform has
		// run.
		return m_spriteEyes.Pos;
	}
/* ---------------------------------------------------------------------------*/
	
	
	
	/* Private Functions */
	void SetTentacleExtention( float ratio )
	{
		// The inverted, clamped ratio becomes a lift of up to 70 units. Ratio 0 raises every
		// tentacle by 70, ratio 0.5 raises them by 35, and ratio 1 leaves them at base offsets.
		// Each pair outward steps about 18 units in x and 4 in y.
		float fval = JTools.ClampF( 1.0f - ratio, 0.0f, 1.0f );
		float offset = fval * 70.0f;
		m_spriteTentacles[0].SetPosOffset( 0.0f, -80.0f + offset); 
		m_spriteTentacles[1].SetPosOffset( -18.0f, -76.0f + offset );
		m_spriteTentacles[2].SetPosOffset( 18.0f, -76.0f + offset );
		
		m_spriteTentacles[3].SetPosOffset( -36.0f, -72.0f + offset);
		m_spriteTentacles[4].SetPosOffset( 36.0f, -72.0f + offset);
		
		m_spriteTentacles[5].SetPosOffset( -53.0f, -68.0f + offset);
		m_spriteTentacles[6].SetPosOffset( 53.0f, -68.0f + offset);
		
		m_spriteTentacles[7].SetPosOffset( -70.0f, -64.0f + offset);
		m_spriteTentacles[8].SetPosOffset( 70.0f, -64.0f + offset);
		
	}
	
	/// <summary>
	/// Each state hook dispatches on m_state to the matching per-state method; any other value does
	/// nothing.
	/// </summary>
	protected override void StateEnter()
	{
		if(  m_state == (int)STATE.INSIDE )
		{
			StateEnter_Inside();
		}
		else if(  m_state == (int)STATE.COMING_OUT )
		{
			StateEnter_ComingOut();
		}
	}
	
	protected override void StateExit()
	{
		if(  m_state == (int)STATE.INSIDE )
		{
			StateExit_Inside();
		}
		else if(  m_state == (int)STATE.COMING_OUT )
		{
			StateExit_ComingOut();
		}
		
	}
	
	protected override void StateUpdate( float deltaTime )
	{
		if(  m_state == (int)STATE.INSIDE )
		{
			StateUpdate_Inside( deltaTime );
		}
		else if(  m_state == (int)STATE.COMING_OUT )
		{
			StateUpdate_ComingOut( deltaTime );
		}
		
	}
	
	
	
	void StateEnter_Inside()
	{
	}
	
	void StateExit_Inside()
	{
		
	}
	
	void StateUpdate_Inside( float deltaTime )
	{
		// This eases the ratio back toward 0 through JTools.TranslateSmooth, which retracts the
		// eyes and tentacles.
		m_posOffsetRatio = JTools.TranslateSmooth( m_posOffsetRatio, 0.0f, 8.0f, 0.01f, deltaTime);
		
		// Both conditions must hold: coming out must be requested, and the body must have stayed
		// inside for HIDEINSIDE_DURATION.
		if( m_bComeOut && m_stateTime >= HIDEINSIDE_DURATION)
		{
			SetState( (int)STATE.COMING_OUT, true );
		}
	}
	
	void StateEnter_ComingOut()
	{
		
	}
	
	void StateExit_ComingOut()
	{
		
	}
	
	void StateUpdate_ComingOut( float deltaTime )
	{
		// The ratio rises linearly by 0.15 per second, capped at 1; starting from 0, the body is
		// fully out after about 6.7 s.
		m_posOffsetRatio = JTools.MinF( 1.0f, m_posOffsetRatio + 0.15f * deltaTime);
		
		// Clearing the flag sends the body straight back INSIDE, with no minimum time spent out.
		if( !m_bComeOut)
		{
			SetState( (int)STATE.INSIDE, true );
		}
	}
/* ---------------------------------------------------------------------------*/
	
	
	/* Members */
	JSprite m_spriteEyes;
	JSprite m_spriteHead;
	
	/// <summary>
	/// Index 0 is the centre tentacle; pairs 1-2, 3-4, 5-6 and 7-8 sit left and right at increasing
	/// distance.
	/// </summary>
	JAnimSprite[] m_spriteTentacles = new JAnimSprite[NUM_TENTACLES];
	/// <summary>
	/// 0 means retracted and 1 means fully out; the state updates write it and Transform reads it.
	/// </summary>
	float m_posOffsetRatio = 0.0f;
	
	bool m_bComeOut = false;
/* ---------------------------------------------------------------------------*/
}
