// The start: plays the game from its Logo scene.
// dotnet run --project host -- [--seconds N] [--input FILE] [--prefs FILE] [--screen WxH]
using System;
using System.Globalization;
using System.IO;

public static class Program
{
	public static int Main( string[] args )
	{
		float seconds = 60.0f;
		string input = null, prefs = "playerprefs.txt";
		int width = 640, height = 960;
		for ( int i = 0; i < args.Length; i++ )
		{
			// The option's value is the next argument, or null when the option comes last.
			string value = i + 1 < args.Length ? args[i + 1] : null;
			switch ( args[i] )
			{
				case "--seconds": seconds = float.Parse( value, CultureInfo.InvariantCulture ); break;
				case "--input": input = value; break;
				case "--prefs": prefs = value; break;
				case "--screen":
					string[] size = value.Split( 'x' );
					width = int.Parse( size[0] );
					height = int.Parse( size[1] );
					break;
				default:
					Console.Error.WriteLine( "usage: host [--seconds N] [--input FILE] [--prefs FILE] [--screen WxH]" );
					return 2;
			}
			// Every recognised option takes one value, so this skips it and the loop resumes at
			// the next option name.
			i++;
		}

		// The prefs path is made absolute. Input is added before the first scene loads, so event
		// times count from game time zero.
		GameHost host = new GameHost( Path.GetFullPath( prefs ), width, height );
		if ( input != null ) host.AddInput( File.ReadAllLines( input ) );
		host.LoadScene( "Logo" );
		// Plays frames until the requested seconds of game time have passed or the game quits.
		host.RunUntil( seconds );
		return 0;
	}
}
