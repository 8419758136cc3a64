/*
 * Draws one save slot row: a picture frame background, a one-digit slot number on the left, level
 * and experience readouts, and a count readout on the right. CreateSaveSlotBox builds every child,
 * so it must run before Transform, Show, Update, SetDrawLayer, SetStatus or Destroy, which all
 * forward to those children. Transform places each child relative to the frame's final position.
 * Update pulses the number and frame while m_bSelected is set and greys them otherwise. IsTouched
 * tests the first touch against the box's collide area.
 */
using UnityEngine;

public class XSaveSlotBox : JScreenObj
{
	/// <summary>
	/// These are the two ends of the back colour that Update blends between while the slot is
	/// selected. COLOR_NORMAL is the back colour when it is not.
	/// </summary>
	public static Color COLOR_SELECTED_LIGHT	= new Color( 0.9f, 0.45f, 0.45f );
	public static Color COLOR_SELECTED_DARK		= new Color( 0.7f, 0.3f, 0.3f );
	public static Color COLOR_NORMAL			= new Color( 0.3f, 0.1f, 0.1f );
	public const float BACKFADE_ALPHA = 0.65f;

	// ----------------------------------------
	// members

	XPictureFrame m_pictureFrame;
	JNumberDisplay m_numDispSlot;
	XHUDStatusLevel m_hudLevel;
	XHUDStatusExp m_hudExp;
	XHUDStatusRangCount m_hudRangCount;

	/// <summary>
	/// Only stored by SetSelected; Update reads it each frame, so a change of selection becomes
	/// visible on the next Update.
	/// </summary>
	bool m_bSelected;

	public XSaveSlotBox( JSceneManager sceneManager ) : base( sceneManager )
	{

	}

	public void CreateSaveSlotBox( int slotIndex )
	{
		base.Create();

		// create picture frame
		m_pictureFrame = new XPictureFrame( m_sceneManagerRef );
		m_pictureFrame.CreatePictureFrame( "SpriteManager_HUDGame", new JIntVector2( 8, 2 ), true );
		m_pictureFrame.SetBackColor( COLOR_NORMAL );
		m_pictureFrame.SetBackAlpha( BACKFADE_ALPHA );

		// create slot number display
		m_numDispSlot = new JNumberDisplay( m_sceneManagerRef );
		m_numDispSlot.Create( "SpriteManager_HUDGame", "0123456789", new JIntVector2( 0, 0 ), new JIntVector2( 64, 800 ), new JIntVector2( 1, 10 ) );
		m_numDispSlot.SetNumDigits( 1 );
		m_numDispSlot.SetShowZero( false );
		// Slot indices are zero-based, so index 0 displays as the digit 1.
		m_numDispSlot.SetNumber( slotIndex + 1 );

		// create level display
		m_hudLevel = new XHUDStatusLevel( m_sceneManagerRef );
		m_hudLevel.Create();

		// create exp display
		m_hudExp = new XHUDStatusExp( m_sceneManagerRef );
		m_hudExp.Create();
		m_hudExp.ShowNextExp( false );

		// create rang display
		m_hudRangCount = new XHUDStatusRangCount( m_sceneManagerRef );
		m_hudRangCount.Create();
		m_hudRangCount.SetAlignH( JScreenObj.HALIGN.RIGHT );

		// display collide box to detect touch
		AddCollideBox( new Vector2( -10.0f, 0.0f ), new Vector2( 550f, 80.0f ), 0.0f );

		// start with not selected, update color
		SetSelected( false );
	}

	public override void Destroy()
	{
		m_pictureFrame.Destroy();
		m_pictureFrame = null;

		m_numDispSlot.Destroy();
		m_numDispSlot = null;

		m_hudLevel.Destroy();
		m_hudLevel = null;

		m_hudExp.Destroy();
		m_hudExp = null;

		m_hudRangCount.Destroy();
		m_hudRangCount = null;

		base.Destroy();
	}

	public override void Transform()
	{
		base.Transform();

		// picture frame on center
		m_pictureFrame.SetPos( PosFinal );
		// The frame sits 27 units right of the box origin. Every other child is placed from the
		// frame's PosFinal, so the frame must be transformed first.
		m_pictureFrame.ShiftPos( 27.0f, 0.0f );
		m_pictureFrame.Transform();

		// part on left
		m_numDispSlot.SetPos( m_pictureFrame.PosFinal );
		m_numDispSlot.ShiftPos( -276.0f, 0.0f );
		m_numDispSlot.Transform();

		// parts on right
		m_hudRangCount.SetPos( m_pictureFrame.PosFinal );
		m_hudRangCount.ShiftPos( 206.0f, 0.0f );
		m_hudRangCount.Transform();

		// Level starts 206 left of the frame centre, and exp follows after the level's displayed
		// width plus a 6-unit gap. For example, with a level width of 40 and the frame at x 0,
		// level sits at -206 and exp at -160.
		float posX = m_pictureFrame.PosFinal.x - 206f;
		m_hudLevel.SetPos( posX, m_pictureFrame.PosFinal.y );
		m_hudLevel.Transform();

		posX += m_hudLevel.GetDisplayWidth() + 6.0f;
		m_hudExp.SetPos( posX, m_pictureFrame.PosFinal.y );
		m_hudExp.Transform();
	}

	public override void Show( bool bShow )
	{
		base.Show( bShow );

		m_pictureFrame.Show( bShow );

		m_numDispSlot.Show( bShow );

		m_hudLevel.Show( bShow );
		m_hudExp.Show( bShow );
		m_hudRangCount.Show( bShow );
	}

	public override void Update( float deltaTime )
	{
		base.Update( deltaTime );

		m_pictureFrame.Update( deltaTime );
		m_numDispSlot.Update( deltaTime );
		m_hudLevel.Update( deltaTime );
		m_hudExp.Update( deltaTime );
		m_hudRangCount.Update( deltaTime );

		if( m_bSelected )
		{
			// This sine has a 0.75-second period of scene time. The scale swings between 1.38 and
			// 1.62 around 1.5.
			float rateSin = Mathf.Sin( m_sceneManagerRef.SceneTime / 0.75f * Mathf.PI * 2.0f );
			m_numDispSlot.SetScaleOffset( 1.5f + rateSin * 0.12f );
			m_numDispSlot.SetColor( Color.white );

			// This sine has a 0.5-second period and is remapped from -1..1 to 0..1, so the back
			// colour cycles from dark to light and back.
			float rate = Mathf.Sin( m_sceneManagerRef.SceneTime / 0.5f * Mathf.PI * 2.0f ) * 0.5f + 0.5f;
			m_pictureFrame.SetFrameColor( Color.white );
			m_pictureFrame.SetBackColor( JTools.InterpolateColor( COLOR_SELECTED_DARK, COLOR_SELECTED_LIGHT, rate ) );
		}
		else
		{
			m_numDispSlot.SetScaleOffset( 1.0f );
			m_numDispSlot.SetColor( 0.6f, 0.6f, 0.6f );
			m_pictureFrame.SetFrameColor( 0.6f, 0.6f, 0.6f );
			m_pictureFrame.SetBackColor( COLOR_NORMAL );
		}
	}

	public void SetDrawLayer( int drawLayer )
	{
		m_pictureFrame.SetDrawLayer( drawLayer );

		// The frame draws at the base layer, the number and count at base+2, and level and exp at
		// base+3. With base 101 these are 103 and 104, so all text draws above the frame.
		drawLayer += 2;
		m_numDispSlot.SetDrawLayerOffset( drawLayer );
		m_hudRangCount.SetDrawLayer( drawLayer );

		drawLayer += 1;
		m_hudLevel.SetDrawLayer( drawLayer );
		m_hudExp.SetDrawLayer( drawLayer );
	}

	public void SetSelected( bool bSelected )
	{
		m_bSelected = bSelected;
	}

	public void SetStatus( int level, int exp, int numRangs )
	{
		m_hudLevel.SetLevel( level );
		m_hudExp.SetExp( exp );
		m_hudRangCount.SetNumRangs( numRangs );
	}

	public bool IsTouched()
	{
		// True only while touch index 0 is down and its position falls inside the collide box.
		return m_sceneManagerRef.Input.Touched( 0 ) && CheckCollision( m_sceneManagerRef.Input.TouchPos( 0 ) );
	}
}
