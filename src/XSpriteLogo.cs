/// <summary>
/// Animates the logo sprite through a fixed sequence of states: a short wait, a fade-in that
/// stretches the sprite in X and Y, a hold, a fade-out, another short wait, and then FINISHED,
/// which XLogoManager polls through IsFinished. Each state's update divides the inherited
/// m_stateTime by that state's duration constant and calls SetState for the next state once the
/// ratio reaches 1. Separately, Update drifts the scale offset from 0.9 to 1.0 and the rotation
/// from -3 to 3 over TOTAL_DURATION. The fade-in and hold states start the two logo sounds, which
/// the owning scene must already have added to its AudioManager.
/// </summary>
public class XSpriteLogo : JSprite {
	//********************************************************************************
	// 定数宣言
	//********************************************************************************
	// ステート
	private enum STATE {
		WAIT_0,
		FADEIN,
		WAIT_1,
		FADEOUT,
		WAIT_2,
		FINISHED,
	}
	
	/// <summary>
	/// Seconds spent in each state. The wait states only time out and do not change any sprite
	/// property.
	/// </summary>
	public const float WAIT0_DURATION	= 0.25f;
	public const float FADEIN_DURATION	= 0.25f;
	public const float WAIT1_DURATION	= 2.5f;
	public const float FADEOUT_DURATION	= 0.8f;
	public const float WAIT2_DURATION	= 0.2f;
	
	/// <summary>
	/// Divisor for the whole-animation drift in Update. It is a separate literal, so changing one
	/// of the per-state durations does not change it.
	/// </summary>
	public const float TOTAL_DURATION	= 3.8f;
	
	
	/// <summary>
	/// Seconds since Create, accumulated in Update. Unlike m_stateTime, only Create resets it.
	/// </summary>
	private float		m_localTime;
	
	//********************************************************************************
	// 生成・破棄
	//********************************************************************************
	public XSpriteLogo( JSceneManager sceneManager ) : base( sceneManager ) {
		m_spriteManagerName  = "SpriteManager_Logo";
		m_bPixelPerfect      = false;
	}

	public override void Create() {
		// Maps a 512x256 texture region at the origin onto a 512x256 quad, starting fully
		// transparent so nothing shows before the fade-in.
		base.Create              ();
		SetUVPos                 ( 0, 0 );
		SetUVSize                ( 512, 256 );
		SetSize                  ( 512.0f, 256.0f );
		SetAlpha                 ( 0.0f );
		Transform                ();
		
		// Reset before entering WAIT_0 so that the drift starts again from its first endpoints
		// whenever Create runs.
		m_localTime = 0.0f;
		SetState                 ( (int) STATE.WAIT_0, true );
	}

	public override void Destroy() {
		base.Destroy();
	}
	
	//********************************************************************************
	// 更新
	//********************************************************************************
	public override void Update( float deltaTime ) {
		base.Update             ( deltaTime );
		
		m_localTime += deltaTime;
		// For example, 1.9 s gives 1.9 / 3.8 = 0.5. prog reaches 1 at 3.8 s and keeps growing
		// after that, because nothing here caps it before the interpolation calls.
		float prog = m_localTime / TOTAL_DURATION;
		
		float scaleOffset = JTools.InterpolateLinear( 0.9f, 1.0f, prog );
		SetScaleOffset          ( scaleOffset );
		
		float rot = JTools.InterpolateLinear( -3.0f, 3.0f, prog );
		SetRotation             ( rot );
		
		Transform();
	}
	
	public bool IsFinished() {
		// Becomes true once WAIT_2 times out. FINISHED has an empty update, so it stays true until
		// Create sets WAIT_0 again.
		return ( m_state == (int) STATE.FINISHED );
	}
	
	//********************************************************************************
	// ステート関連
	//********************************************************************************
	protected override void StateEnter() {
		// Routes to the enter handler for the current state. A new STATE value needs a branch
		// here, in StateExit and in StateUpdate.
		if ( m_state == (int) STATE.WAIT_0 ) {
			StateEnter_Wait0();
		}
		else if ( m_state == (int) STATE.FADEIN ) {
			StateEnter_FadeIn();
		}
		else if ( m_state == (int) STATE.WAIT_1 ) {
			StateEnter_Wait1();
		}
		else if ( m_state == (int) STATE.FADEOUT ) {
			StateEnter_FadeOut();
		}
		else if ( m_state == (int) STATE.WAIT_2 ) {
			StateEnter_Wait2();
		}
		else if ( m_state == (int) STATE.FINISHED ) {
			StateEnter_Finished();
		}
	}

	protected override void StateExit() {
		if ( m_state == (int) STATE.WAIT_0 ) {
			StateExit_Wait0();
		}
		else if ( m_state == (int) STATE.FADEIN ) {
			StateExit_FadeIn();
		}
		else if ( m_state == (int) STATE.WAIT_1 ) {
			StateExit_Wait1();
		}
		else if ( m_state == (int) STATE.FADEOUT ) {
			StateExit_FadeOut();
		}
		else if ( m_state == (int) STATE.WAIT_2 ) {
			StateExit_Wait2();
		}
		else if ( m_state == (int) STATE.FINISHED ) {
			StateExit_Finished();
		}
	}

	protected override void StateUpdate( float deltaTime ) {
		if ( m_state == (int) STATE.WAIT_0 ) {
			StateUpdate_Wait0( deltaTime );
		}
		else if ( m_state == (int) STATE.FADEIN ) {
			StateUpdate_FadeIn( deltaTime );
		}
		else if ( m_state == (int) STATE.WAIT_1 ) {
			StateUpdate_Wait1( deltaTime );
		}
		else if ( m_state == (int) STATE.FADEOUT ) {
			StateUpdate_FadeOut( deltaTime );
		}
		else if ( m_state == (int) STATE.WAIT_2 ) {
			StateUpdate_Wait2( deltaTime );
		}
		else if ( m_state == (int) STATE.FINISHED ) {
			StateUpdate_Finished( deltaTime );
		}
	}
	
	private void StateEnter_Wait0() {
		SetAlpha               ( 0.0f );
	}
	
	private void StateExit_Wait0() {
	}
	
	private void StateUpdate_Wait0( float deltaTime ) {
		// For example, at an m_stateTime of 0.25 s, prog is 1.0 and the fade-in begins.
		float prog = m_stateTime / WAIT0_DURATION;
		if ( prog >= 1.0f ) {
			SetState           ( (int) STATE.FADEIN, true );
		}
	}
	
	private void StateEnter_FadeIn() {
		// Starts the base sound as the logo begins to appear. The clip must already be added by
		// the owning scene.
		m_sceneManagerRef.AudioManager.PlaySound( "Sound/ZalnonixLogoBase", true, 0.0f );
	}
	
	private void StateExit_FadeIn() {
	}
	
	private void StateUpdate_FadeIn( float deltaTime ) {
		float prog = m_stateTime / FADEIN_DURATION;
		
		// The arguments run alpha from 0 to 1, X scale from 20 to 1 and Y scale from 0.05 to 1,
		// with exponents 2, 2 and 3, all over 0.25 s.
		float alpha = JTools.InterpolatePowerInv( 0.0f, 1.0f, 2, prog );
		SetAlpha               ( alpha );
		
		float scaleX = JTools.InterpolatePower( 20.0f, 1.0f, 2, prog );
		SetScaleX              ( scaleX );
		
		float scaleY = JTools.InterpolatePower( 0.05f, 1.0f, 3, prog );
		SetScaleY              ( scaleY );

		// The state changes on the frame that reaches or passes prog 1, so the last frame may
		// overshoot slightly.
		if ( prog >= 1.0f ) {
			SetState           ( (int) STATE.WAIT_1, true );
		}
	}
	
	private void StateEnter_Wait1() {
		// The voice clip starts as the hold begins and plays during the 2.5 s wait.
		m_sceneManagerRef.AudioManager.PlaySound( "Sound/ZalnonixLogoVoice", true, 0.0f );
	}
	
	private void StateExit_Wait1() {
	}
	
	private void StateUpdate_Wait1( float deltaTime ) {
		float prog = m_stateTime / WAIT1_DURATION;
		if ( prog >= 1.0f ) {
			SetState           ( (int) STATE.FADEOUT, true );
		}
	}
	
	private void StateEnter_FadeOut() {
	}

	private void StateExit_FadeOut() {
	}
	
	private void StateUpdate_FadeOut( float deltaTime ) {
		float prog = m_stateTime / FADEOUT_DURATION;
		
		// Alpha runs from 1 down to 0 over 0.8 s with exponent 2, while the drift in Update keeps
		// going.
		float alpha = JTools.InterpolatePower( 1.0f, 0.0f, 2, prog );
		SetAlpha               ( alpha );
		
		if ( prog >= 1.0f ) {
			SetState           ( (int) STATE.WAIT_2, true );
		}
	}
	
	private void StateEnter_Wait2() {
	}
	
	private void StateExit_Wait2() {
	}
	
	private void StateUpdate_Wait2( float deltaTime ) {
		float prog = m_stateTime / WAIT2_DURATION;
		// After 0.2 s more, FINISHED lets XLogoManager begin its screen fade and the scene change.
		if ( prog >= 1.0f ) {
			SetState           ( (int) STATE.FINISHED, true );
		}
	}
	
	private void StateEnter_Finished() {
	}

	private void StateExit_Finished() {
	}
	
	private void StateUpdate_Finished( float deltaTime ) {
	}
}
