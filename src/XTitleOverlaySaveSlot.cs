/*
 * Shows a slide-in chooser for one of four save slots, each an XSaveSlotBox stacked vertically.
 * Start copies the current slot from XGlobal.m_saveSlot, loads each slot's level, exp and count
 * summary into its box, and enters FADE_IN. While the overlay is not hidden, a touch on another
 * box changes m_selectedSlot, refreshes the highlights and plays a sound. The back button or
 * Escape starts FADE_OUT. Only when that slide finishes is a changed selection written to XGlobal,
 * the settings saved and that slot's progress loaded. Create must run before Start.
 */
using UnityEngine;

public class XTitleOverlaySaveSlot : JScreenObj
{
	public enum STATE
	{
		HIDDEN = 0,
		FADE_IN,
		INPUT,
		FADE_OUT,
	}

	// ----------------------------------------
	// members

	JSprite m_spriteFade;

	XBubbleSprite m_spriteSaveSlot;
	JSprite m_spriteText;

	XRoundButton m_buttonBack;

	/// <summary>
	/// Holds an index from 0 to 3. At the end of the fade-out it is compared with
	/// XGlobal.m_saveSlot to decide whether to save and reload.
	/// </summary>
	int m_selectedSlot;
	/// <summary>
	/// Every loop in this class iterates exactly 4 times, matching this array's length.
	/// </summary>
	XSaveSlotBox[] m_slotFrames = new XSaveSlotBox[ 4 ];

	// ----------------------------------------
	// functions

	public XTitleOverlaySaveSlot( JSceneManager sceneManager ) : base( sceneManager )
	{

	}
	
	public override void Create()
	{
		base.Create();

		// create screen fade sprite
		m_spriteFade = new JSprite( m_sceneManagerRef );
		m_spriteFade.Create( "SpriteManager_HUDFade" );
		m_spriteFade.SetSize( 640.0f, 1136.0f );
		m_spriteFade.SetUVSize( 16, 16 );
		m_spriteFade.SetUVPos( 8, 8 );
		m_spriteFade.SetPos( 0.0f, 65.0f );
		m_spriteFade.SetScaleY( 0.576f );

		// create save slot popup sprite
		m_spriteSaveSlot = new XBubbleSprite( m_sceneManagerRef );
		m_spriteSaveSlot.Create( "SpriteManager_HUDGame" );
		m_spriteSaveSlot.SetDrawLayer( 100 );
		m_spriteSaveSlot.SetSize( 349.0f, 80.0f );
		m_spriteSaveSlot.SetUVSize( 349, 80 );
		m_spriteSaveSlot.SetUVPos( 0, 1968 );
	
		// create text sprite
		m_spriteText = new JSprite( m_sceneManagerRef );
		m_spriteText.Create( "SpriteManager_HUDTitle" );
		m_spriteText.SetDrawLayer( 100 );
		m_spriteText.SetSize( 512.0f, 40.0f );
		m_spriteText.SetUVSize( 512, 40 );
		m_spriteText.SetUVPos( 0, 1560 - (int)XGlobal.m_language * 40 );

		// create back button
		m_buttonBack = new XRoundButton( m_sceneManagerRef, XRoundButton.TYPE.ROUND );
		m_buttonBack.Create( "SpriteManager_HUDGame" );
		m_buttonBack.SetDrawLayer( 100 );
		m_buttonBack.SetUVPos( 0, 1120 );
		m_buttonBack.AddLabel( 192, 40 );

		for( int i = 0; i < 4; ++i )
		{
			m_slotFrames[ i ] = new XSaveSlotBox( m_sceneManagerRef );
			m_slotFrames[ i ].CreateSaveSlotBox( i );
			// Slots get base layers 101, 111, 121 and 131. Each box uses its base up to base+3, so
			// the ranges never overlap and all sit above the popup's layer 100.
			m_slotFrames[ i ].SetDrawLayer( 101 + i * 10 );
		}
		SetState( (int)STATE.HIDDEN, true );
	}

	public override void Destroy()
	{
		m_spriteFade.Destroy();
		m_spriteFade = null;

		m_spriteSaveSlot.Destroy();
		m_spriteSaveSlot = null;

		m_spriteText.Destroy();
		m_spriteText = null;

		m_buttonBack.Destroy();
		m_buttonBack = null;

		for( int i = 0; i < 4; ++i )
		{
			m_slotFrames[ i ].Destroy();
			m_slotFrames[ i ] = null;
		}

		base.Destroy();
	}

	public override void Transform()
	{
		base.Transform();

		m_spriteFade.Transform();

		m_spriteSaveSlot.SetPos( PosFinal );
		m_spriteSaveSlot.ShiftPos( 0.0f, 327.0f );
		m_spriteSaveSlot.Transform();

		m_spriteText.SetPos( m_spriteSaveSlot.PosFinal );
		m_spriteText.ShiftPos( 0.0f, -74.0f );
		m_spriteText.Transform();

		m_buttonBack.SetPos( PosFinal );
		m_buttonBack.ShiftPos( -200f, -360.0f );
		m_buttonBack.Transform();

		for( int i = 0; i < 4; ++i )
		{
			m_slotFrames[ i ].SetPos( PosFinal );
			// The vertical offsets are 152, 40, -72 and -184, 112 apart, with slot 0 on top.
			m_slotFrames[ i ].ShiftPos( 0.0f, 152 - i * 112 );
			m_slotFrames[ i ].Transform();
		}
	}

	public override void Show( bool bShow )
	{
		base.Show( bShow );

		m_spriteFade.Show( bShow );

		m_spriteSaveSlot.Show( bShow );
		m_spriteText.Show( bShow );

		m_buttonBack.Show( bShow );

		for( int i = 0; i < 4; ++i )
		{
			m_slotFrames[ i ].Show( bShow );
		}
	}

	public override void Update( float deltaTime )
	{
		base.Update( deltaTime );

		if( m_state != (int)STATE.HIDDEN )
		{
			m_spriteFade.Update( deltaTime );
			m_spriteSaveSlot.Update( deltaTime );
			m_spriteText.Update( deltaTime );

			m_buttonBack.Update( deltaTime );

			for( int i = 0; i < 4; ++i )
			{
				// Touching the box that is already selected does nothing, so the sound plays only
				// on a real change. This check runs in every non-hidden state, including during
				// the fades.
				if( m_slotFrames[ i ].IsTouched() &&
					m_selectedSlot != i )
				{
					m_selectedSlot = i;

					OnSelectionChanged();
					( (XTitleManager)m_sceneManagerRef ).AudioManager.PlaySound( "Sound/SlotSelect", true );
				}

				// Each box is updated after the selection check, so a new highlight appears in the
				// same frame.
				m_slotFrames[ i ].Update( deltaTime );
			}

			Transform();
		}
	}

	public void Start()
	{
		// Starting from the stored slot means closing without touching anything triggers no save
		// or reload.
		m_selectedSlot = XGlobal.m_saveSlot;
		OnSelectionChanged();

		// update slot status
		int level, exp, numRangs;
		for( int i = 0; i < 4; ++i )
		{
			// Summaries for all four slots are reloaded every time the overlay opens.
			XGlobal.LoadProgressSummary( i, out level, out exp, out numRangs );
			m_slotFrames[ i ].SetStatus( level, exp, numRangs );
		}

		m_spriteFade.SetAlpha( 0.0f );

		SetPos( 640.0f, 0.0f );
		Show( true );
		Transform();

		SetState( (int)STATE.FADE_IN, true );
	}

	/// <summary>
	/// Exactly one box is flagged when m_selectedSlot is between 0 and 3. Any other value leaves
	/// every box unselected.
	/// </summary>
	void OnSelectionChanged()
	{
		for( int i = 0; i < 4; ++i )
		{
			m_slotFrames[ i ].SetSelected( m_selectedSlot == i );
		}
	}

	protected override void StateEnter()
	{
		if( m_state == (int)STATE.HIDDEN )
		{
			StateEnter_Hidden();
		}
		else if( m_state == (int)STATE.FADE_IN )
		{
			StateEnter_FadeIn();
		}
		else if( m_state == (int)STATE.INPUT )
		{
			StateEnter_Input();
		}
		else if( m_state == (int)STATE.FADE_OUT )
		{
			StateEnter_FadeOut();
		}
	}

	protected override void StateExit()
	{
		if( m_state == (int)STATE.HIDDEN )
		{
			StateExit_Hidden();
		}
		else if( m_state == (int)STATE.FADE_IN )
		{
			StateExit_FadeIn();
		}
		else if( m_state == (int)STATE.INPUT )
		{
			StateExit_Input();
		}
		else if( m_state == (int)STATE.FADE_OUT )
		{
			StateExit_FadeOut();
		}
	}

	protected override void StateUpdate( float deltaTime )
	{
		if( m_state == (int)STATE.HIDDEN )
		{
			StateUpdate_Hidden( deltaTime );
		}
		else if( m_state == (int)STATE.FADE_IN )
		{
			StateUpdate_FadeIn( deltaTime );
		}
		else if( m_state == (int)STATE.INPUT )
		{
			StateUpdate_Input( deltaTime );
		}
		else if( m_state == (int)STATE.FADE_OUT )
		{
			StateUpdate_FadeOut( deltaTime );
		}
	}

	void StateEnter_Hidden()
	{
		Show( false );
		Transform();
	}

	void StateExit_Hidden()
	{

	}

	void StateUpdate_Hidden( float deltaTime )
	{

	}

	void StateEnter_FadeIn()
	{

	}

	void StateExit_FadeIn()
	{

	}

	void StateUpdate_FadeIn( float deltaTime )
	{
		// Rate is 1 after 0.25 seconds. For example, at 0.125 seconds the alpha is 0.25 on its way
		// to 0.5.
		float rate = m_stateTime / 0.25f;

		// alpha
		float alpha = JTools.InterpolateLinear( 0.0f, 0.5f, rate );
		m_spriteFade.SetAlpha( alpha );

		// popup, move to final position
		float posX = JTools.InterpolatePowerInv( 640.0f, 0.0f, 2, rate );
		SetPosX( posX );

		if( rate >= 1.0f )
		{
			SetState( (int)STATE.INPUT, true );
		}
	}

	void StateEnter_Input()
	{
	
	}

	void StateExit_Input()
	{
		
	}

	/// <summary>
	/// Slot touches are handled in Update. This handler only watches for leaving.
	/// </summary>
	void StateUpdate_Input( float deltaTime )
	{
		if( m_buttonBack.IsClicked() || Input.GetKeyDown( KeyCode.Escape ) )
		{
			SetState( (int)STATE.FADE_OUT, true );
		}
	}

	void StateEnter_FadeOut()
	{

	}

	void StateExit_FadeOut()
	{

	}

	void StateUpdate_FadeOut( float deltaTime )
	{
		// This mirrors the fade-in. The alpha falls from 0.5 to 0 and x moves from 0 to -640 over
		// 0.25 seconds.
		float rate = m_stateTime / 0.25f;

		// alpha
		float alpha = JTools.InterpolateLinear( 0.5f, 0.0f, rate );
		m_spriteFade.SetAlpha( alpha );

		// popup, move out of the screen
		float posX = JTools.InterpolatePower( 0.0f, -640.0f, 2, rate );
		SetPosX( posX );

		if( rate >= 1.0f )
		{
			// m_saveSlot is updated before SaveSettings and LoadProgress run, and both happen only
			// after the popup is off-screen. Picking the slot that was already active leaves the
			// loaded progress untouched.
			if( XGlobal.m_saveSlot != m_selectedSlot )
			{
				XGlobal.m_saveSlot = m_selectedSlot;

				// save settings (save last played slot index)
				XGlobal.SaveSettings();

				// load saved progress file
				XGlobal.LoadProgress();
			}

			// The overlay hides on every exit, whether or not the slot changed.
			SetState( (int)STATE.HIDDEN, true );
		}
	}
}
