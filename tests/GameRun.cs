// Plays the game on the host as the program does, for the tests: a new run with its own
// preferences file, timed taps and keys, and the game's printed output.
using System;
using System.IO;
using UnityEngine;

[assembly: Xunit.CollectionBehavior( DisableTestParallelization = true )]

public sealed class GameRun : IDisposable
{
	public readonly GameHost Host;
	public readonly string PrefsPath;
	private readonly bool m_ownPrefs;
	private readonly StringWriter m_output = new StringWriter();
	private readonly TextWriter m_console = Console.Out;

	// A new run of the program: from the logo to the title's main menu, as the start command plays.
	public GameRun( string prefsPath = null )
	{
		m_ownPrefs = prefsPath == null;
		PrefsPath = prefsPath ?? NewPrefsPath();
		Console.SetOut( m_output );
		Host = new GameHost( PrefsPath, 640, 960 );
		Host.LoadScene( "Logo" );
		if ( !RunUntil( () => Scene == "Title" ) ) throw new Exception( "the logo never gave way to the title" );
		Run( 1.0f );
	}

	// From the title's main menu: Play, the selected episode's Play, the stage at that place.
	public void StartStage( float stageX = -234.0f, float stageY = 288.0f )
	{
		Tap( new Vector2( 0.0f, -360.0f ) );
		Run( 0.5f );
		Tap( new Vector2( 0.0f, -180.0f ) );
		Run( 0.5f );
		Tap( new Vector2( stageX, stageY ) );
		if ( !RunUntil( () => Scene == "Game" ) ) throw new Exception( "no stage started" );
	}

	public T Manager<T>() where T : JSceneManager { return (T)Host.SceneManager; }

	public static string NewPrefsPath() { return Path.Combine( Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString( "N" ) + ".txt" ); }

	public string Output { get { return m_output.ToString(); } }
	public string Scene { get { return Host.Scene; } }

	public void Run( float seconds ) { Host.RunUntil( Host.Time + seconds ); }

	// Runs until the condition holds; false if it doesn't within the time.
	public bool RunUntil( Func<bool> condition, float maxSeconds = 60.0f )
	{
		float end = Host.Time + maxSeconds;
		while ( !condition() )
		{
			if ( Host.Time >= end || Host.Quit ) return false;
			Host.Step();
		}
		return true;
	}

	// A tap at a point of the game's world (on the 640x960 screen, world (0, 0) is its centre).
	public void Tap( Vector2 world, float hold = 0.1f )
	{
		Touch( world );
		Run( hold );
		Release();
	}

	public void Touch( Vector2 world )
	{
		Host.AddInput( Host.Time, string.Format( System.Globalization.CultureInfo.InvariantCulture, "down {0} {1}", world.x + 320.0f, world.y + 480.0f ) );
		Run( GameHost.FRAME_TIME );
	}

	public void Release()
	{
		Host.AddInput( Host.Time, "up" );
		Run( 0.2f );
	}

	public void Key( string name )
	{
		Host.AddInput( Host.Time, "key " + name );
		Run( GameHost.FRAME_TIME );
	}

	public void Dispose()
	{
		Console.SetOut( m_console );
		if ( m_ownPrefs ) File.Delete( PrefsPath );
	}
}
