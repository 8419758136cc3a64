// The collision objects as JScreenObj joins them, JInput on the running game, and the number displays.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

public class CollisionInputNumberTests
{
	[Fact]
	public void ShapesCollideByTheirRealGeometry()
	{
		using ( GameRun run = new GameRun() )
		{
			JSceneManager manager = run.Manager<XTitleManager>();
			JScreenObj circle = Circle( manager, 0.0f, 0.0f, 20.0f );
			JScreenObj wideBox = Box( manager, 0.0f, 0.0f, 100.0f, 60.0f, 0.0f, 0.0f );
			JScreenObj square = Box( manager, 0.0f, 0.0f, 40.0f, 40.0f, 0.0f, 0.0f );

			// Both radii are 20, so centres 39 apart overlap by 1 and centres 41 apart leave a gap
			// of 1.
			AssertCollision( true, circle, Circle( manager, 39.0f, 0.0f, 20.0f ) );
			AssertCollision( false, circle, Circle( manager, 41.0f, 0.0f, 20.0f ) );
			// The bounding circles meet in each of these: the shapes decide.
			AssertCollision( true, wideBox, Circle( manager, 0.0f, 38.0f, 10.0f ) );
			// The box's top edge is 30 above its centre. A circle of radius 10 at 38 reaches down
			// to 28 and overlaps; one at 42 stops at 32.
			AssertCollision( false, wideBox, Circle( manager, 0.0f, 42.0f, 10.0f ) );
			// The turned box's corner lies 20·√2 ≈ 28.3 from its centre, so from x 45 it reaches x
			// ≈ 16.7, inside the square's edge at 20.
			AssertCollision( true, square, Box( manager, 45.0f, 0.0f, 40.0f, 40.0f, 0.0f, 45.0f ) );		// a corner of the turned box reaches in
			// On the x and y axes the turned box spans about 6.7 to 63.3 and overlaps the square's
			// −20 to 20. Along the diagonal, though, the square's corner (20, 20) is 15·√2 ≈ 21.2
			// from the box's centre, past the 20 to its edge.
			AssertCollision( false, square, Box( manager, 35.0f, 35.0f, 40.0f, 40.0f, 0.0f, 45.0f ) );		// only its edge's normal separates them

			// Turned 90° on its own, the box stands 100 tall and 20 wide, so a point 45 up is
			// inside and one 45 across is not.
			JScreenObj upright = Box( manager, 0.0f, 0.0f, 100.0f, 20.0f, 90.0f, 0.0f );
			Assert.True( upright.CheckCollision( new Vector2( 0.0f, 45.0f ) ) );
			Assert.False( upright.CheckCollision( new Vector2( 45.0f, 0.0f ) ) );

			JScreenObj disabled = Circle( manager, 39.0f, 0.0f, 20.0f );
			disabled.SetEnableCollision( false );
			AssertCollision( false, circle, disabled );
			Assert.False( disabled.CheckCollision( new Vector2( 39.0f, 0.0f ) ) );
		}
	}

	[Fact]
	public void ATouchStartsHoldsAndEndsAndOnlyAShortStillOneIsATap()
	{
		using ( GameRun run = new GameRun() )
		{
			JInput input = run.Manager<XTitleManager>().Input;

			run.Touch( new Vector2( 100.0f, 250.0f ) );
			Assert.True( input.TouchStarted( 0 ) && input.Touched( 0 ) );
			AssertNear( new Vector2( 100.0f, 250.0f ), input.TouchPos( 0 ) );
			run.Run( 0.1f );
			// A frame later the touch is still held but no longer started.
			Assert.True( input.Touched( 0 ) && !input.TouchStarted( 0 ) );
			Up( run );
			// Lifting after a short, unmoving touch reports a tap at the touched place.
			Assert.True( input.TapDetected( 0 ) && !input.Touched( 0 ) );
			AssertNear( new Vector2( 100.0f, 250.0f ), input.LastTapPos( 0 ) );

			run.Touch( new Vector2( 100.0f, 250.0f ) );
			// After this move, the previous position is the one from before the frame, and the
			// current one is where the move ended.
			Move( run, new Vector2( 160.0f, 250.0f ) );
			AssertNear( new Vector2( 100.0f, 250.0f ), input.TouchPosPrev( 0 ) );
			AssertNear( new Vector2( 160.0f, 250.0f ), input.TouchPos( 0 ) );
			Up( run );
			// A touch that moved 60 is not a tap, yet its start and end positions are kept.
			Assert.False( input.TapDetected( 0 ) );
			AssertNear( new Vector2( 100.0f, 250.0f ), input.TouchStartPos( 0 ) );
			AssertNear( new Vector2( 160.0f, 250.0f ), input.TouchEndPos( 0 ) );

			run.Touch( new Vector2( 100.0f, 250.0f ) );
			// Held still for 0.5 s, the touch is too long to count as a tap.
			run.Run( 0.5f );
			Up( run );
			Assert.False( input.TapDetected( 0 ) );
		}
	}

	// Screens of other shapes: bars above and below, or at the sides; a pixel maps to the world as the camera shows it.
	[Theory]
	[InlineData( 640, 1280, 480.0f, 840.0f, 160.0f, 200.0f )]
	[InlineData( 960, 960, 640.0f, 720.0f, 160.0f, 240.0f )]
	public void TouchesMapThroughTheLetterbox( int screenWidth, int screenHeight, float pixelX, float pixelY, float worldX, float worldY )
	{
		string prefs = GameRun.NewPrefsPath();
		try
		{
			// On 640 × 1280 the 640 × 960 view keeps one unit per pixel, with 160-pixel bars above
			// and below. So pixel (480, 840) less its centre (320, 640) is world (160, 200). On
			// 960 × 960 the bars are at the sides, and (640, 720) less (480, 480) is (160, 240).
			GameHost host = new GameHost( prefs, screenWidth, screenHeight );
			// One Step builds the scene so its manager exists. The press is then queued at the
			// host's current time, and the next Step delivers it.
			host.LoadScene( "Logo" );
			host.Step();
			host.AddInput( host.Time, string.Format( System.Globalization.CultureInfo.InvariantCulture, "down {0} {1}", pixelX, pixelY ) );
			host.Step();
			AssertNear( new Vector2( worldX, worldY ), host.SceneManager.Input.TouchPos( 0 ) );
		}
		finally { System.IO.File.Delete( prefs ); }
	}

	[Fact]
	public void NumbersShowWithinTheirDigitsWithZerosAndPrefixAsAsked()
	{
		using ( GameRun run = new GameRun() )
		{
			JNumberDisplay number = new JNumberDisplay( run.Manager<XTitleManager>() );
			number.Create( "SpriteManager_HUDGame", "0123456789/-+", new JIntVector2( 128, 0 ), new JIntVector2( 32, 520 ), new JIntVector2( 1, 13 ) );
			// With 5 digits, 42 shows without leading zeros and 0 still shows one zero. 1234567 is
			// too long and shows as the largest 5-digit number.
			number.SetNumDigits( 5 );
			number.SetNumber( 42 );
			Assert.Equal( "42", Shown( number ) );
			number.SetNumber( 0 );
			Assert.Equal( "0", Shown( number ) );
			number.SetNumber( 1234567L );
			Assert.Equal( "99999", Shown( number ) );
			// Show-zero pads 42 to all 5 digits. With zeros off again, the prefix char goes just
			// before the number.
			number.SetShowZero( true );
			number.SetNumber( 42 );
			Assert.Equal( "00042", Shown( number ) );
			number.SetShowZero( false );
			number.SetPrefixChar( '+' );
			Assert.Equal( "+42", Shown( number ) );
		}
	}

	[Fact]
	public void ARollingNumberRollsToItsTarget()
	{
		using ( GameRun run = new GameRun() )
		{
			JRollNumberDisplay number = new JRollNumberDisplay( run.Manager<XTitleManager>() );
			number.Create( "SpriteManager_HUDGame", "0123456789/-+", new JIntVector2( 128, 0 ), new JIntVector2( 32, 520 ), new JIntVector2( 1, 13 ) );
			number.SetNumDigits( 9 );
			number.SetRollingParams( 1.5f, 10.0f );
			number.SetNumber( 0 );
			number.SetTargetNumber( 1000 );

			// One frame moves the number off 0 but not all the way to 1000. It must then arrive
			// within 600 more frames.
			number.Update( GameHost.FRAME_TIME );
			long first = long.Parse( Shown( number ) );
			Assert.InRange( first, 1, 999 );
			for ( int frame = 0; frame < 600 && Shown( number ) != "1000"; frame++ ) number.Update( GameHost.FRAME_TIME );
			Assert.Equal( "1000", Shown( number ) );
		}
	}

	static JScreenObj Circle( JSceneManager manager, float x, float y, float radius )
	{
		JScreenObj obj = new JScreenObj( manager );
		obj.AddCollideCircle( Vector2.zero, radius );
		obj.SetPos( x, y );
		// Transform runs once, as a frame would, so the shapes sit at the set position before any
		// check.
		obj.Transform();
		return obj;
	}

	// A box of its own rotation on an object turned by another.
	static JScreenObj Box( JSceneManager manager, float x, float y, float width, float height, float boxRotation, float objRotation )
	{
		JScreenObj obj = new JScreenObj( manager );
		obj.AddCollideBox( Vector2.zero, new Vector2( width, height ), boxRotation );
		obj.SetPos( x, y );
		obj.SetRotation( objRotation );
		obj.Transform();
		return obj;
	}

	/// <summary>
	/// Both orders are checked, so each case holds whichever object asks.
	/// </summary>
	static void AssertCollision( bool expected, JScreenObj a, JScreenObj b )
	{
		Assert.Equal( expected, a.CheckCollision( b ) );
		Assert.Equal( expected, b.CheckCollision( a ) );
	}

	static void Move( GameRun run, Vector2 world )
	{
		// World (0, 0) sits at pixel (320, 480) with one unit per pixel, as the touch checks show.
		// So the world point gains 320 and 480 to become the pixel sent.
		run.Host.AddInput( run.Host.Time, string.Format( System.Globalization.CultureInfo.InvariantCulture, "move {0} {1}", world.x + 320.0f, world.y + 480.0f ) );
		run.Host.Step();
	}

	// The finger lifts; the frame that sees it is the one that reports a tap.
	static void Up( GameRun run )
	{
		run.Host.AddInput( run.Host.Time, "up" );
		run.Host.Step();
	}

	static void AssertNear( Vector2 expected, Vector2 actual )
	{
		Assert.True( ( expected - actual ).magnitude < 0.01f, "expected " + expected + ", got " + actual );
	}

	// The characters the display lays out after its Transform, as the game calls it each frame.
	static readonly FieldInfo TEXT = typeof( JTextDisplay ).GetField( "m_text", BindingFlags.NonPublic | BindingFlags.Instance );

	static string Shown( JTextDisplay display )
	{
		// Transform lays the characters out as a frame would. Empty slots hold NULLCHAR and are
		// dropped, so only visible characters are compared.
		display.Transform();
		return new string( ( (List<char>)TEXT.GetValue( display ) ).FindAll( c => c != JTextDisplay.NULLCHAR ).ToArray() );
	}
}
