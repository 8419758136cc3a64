// Stand-in for the Unity engine (UnityEngine): time, screen, input, application, log and player
// preferences. The host program sets the frame time, screen size and input through the internal
// members.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1.0f;
		public static float maximumDeltaTime { get; set; } = 0.3333333f;
	}

	public static class Screen
	{
		public static int width { get; internal set; } = 640;
		public static int height { get; internal set; } = 960;
	}

	public static class Debug
	{
		public static void Log( object message ) { Console.WriteLine( message ); }
	}

	public enum KeyCode
	{
		None = 0, Space = 32, D = 100, I = 105, K = 107, L = 108, N = 110, P = 112, R = 114, S = 115,
		Escape = 27, KeypadPlus = 270, UpArrow = 273, RightArrow = 275, LeftArrow = 276,
	}

	public static class Input
	{
		// Keys held, and keys pressed this frame; the mouse (a single touch) in screen pixels.
		internal static readonly HashSet<KeyCode> s_keysHeld = new HashSet<KeyCode>();
		internal static readonly HashSet<KeyCode> s_keysDown = new HashSet<KeyCode>();
		internal static bool s_mouseHeld;

		public static Vector3 mousePosition { get; internal set; }
		/// <summary>
		/// Only button 0 ever reads as held here. Unity also reports buttons 1 and 2.
		/// </summary>
		public static bool GetMouseButton( int button ) { return button == 0 && s_mouseHeld; }
		public static bool GetKeyDown( KeyCode key ) { return s_keysDown.Contains( key ); }
		public static bool GetKey( KeyCode key ) { return s_keysHeld.Contains( key ) || s_keysDown.Contains( key ); }
	}

	public enum RuntimePlatform { WindowsEditor = 7, IPhonePlayer = 8, LinuxPlayer = 13 }

	public enum SystemLanguage
	{
		Chinese = 6, English = 10, French = 14, German = 15, Italian = 21, Japanese = 22, Korean = 23,
		Portuguese = 28, Russian = 30, Spanish = 34, Unknown = 42,
	}

	public static class Application
	{
		internal static string s_levelToLoad;
		internal static bool s_quit;

		public static int targetFrameRate { get; set; } = -1;
		/// <summary>
		/// This stub always reports the Linux player, whatever the machine. Unity reports the
		/// platform it is running on.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }

		public static SystemLanguage systemLanguage
		{
			get
			{
				switch ( CultureInfo.CurrentUICulture.TwoLetterISOLanguageName )
				{
					case "zh": return SystemLanguage.Chinese;
					case "en": case "iv": return SystemLanguage.English;
					case "fr": return SystemLanguage.French;
					case "de": return SystemLanguage.German;
					case "it": return SystemLanguage.Italian;
					case "ja": return SystemLanguage.Japanese;
					case "ko": return SystemLanguage.Korean;
					case "pt": return SystemLanguage.Portuguese;
					case "ru": return SystemLanguage.Russian;
					case "es": return SystemLanguage.Spanish;
					default: return SystemLanguage.Unknown;
				}
			}
		}

		// The level is built by the host at the end of the frame.
		public static void LoadLevel( string name ) { s_levelToLoad = name; }
		/// <summary>
		/// This stub only prints the address. Unity opens it.
		/// </summary>
		public static void OpenURL( string url ) { Console.WriteLine( "url: " + url ); }
		public static void Quit() { s_quit = true; }
	}

	public static class PlayerPrefs
	{
		// Kept in a text file, one "key<TAB>i|s<TAB>value" line each, written as they change.
		// The game's strings hold no tabs or line breaks.
		private static string s_path = "playerprefs.txt";
		private static Dictionary<string, object> s_values;

		internal static string FilePath
		{
			get { return s_path; }
			set { s_path = value; s_values = null; }
		}

		private static Dictionary<string, object> Values
		{
			get
			{
				if ( s_values == null )
				{
					s_values = new Dictionary<string, object>();
					if ( File.Exists( s_path ) )
					{
						foreach ( string line in File.ReadAllLines( s_path ) )
						{
							string[] part = line.Split( '\t' );
							if ( part.Length != 3 ) continue;
							s_values[part[0]] = part[1] == "i" ? int.Parse( part[2], CultureInfo.InvariantCulture ) : (object)part[2];
						}
					}
				}
				return s_values;
			}
		}

		public static bool HasKey( string key ) { return Values.ContainsKey( key ); }

		public static int GetInt( string key, int defaultValue )
		{
			object value;
			return Values.TryGetValue( key, out value ) && value is int i ? i : defaultValue;
		}

		public static string GetString( string key ) { return GetString( key, string.Empty ); }

		public static string GetString( string key, string defaultValue )
		{
			object value;
			return Values.TryGetValue( key, out value ) && value is string s ? s : defaultValue;
		}

		public static void SetInt( string key, int value ) { Set( key, value ); }
		public static void SetString( string key, string value ) { Set( key, value ); }

		/// <summary>
		/// Every change rewrites the whole file at once. Unity's PlayerPrefs writes to disk only on
		/// Save or when the application quits.
		/// </summary>
		private static void Set( string key, object value )
		{
			Values[key] = value;
			List<string> lines = new List<string>();
			foreach ( KeyValuePair<string, object> pair in s_values )
			{
				lines.Add( pair.Value is int i
					? pair.Key + "\ti\t" + i.ToString( CultureInfo.InvariantCulture )
					: pair.Key + "\ts\t" + (string)pair.Value );
			}
			File.WriteAllLines( s_path, lines );
		}
	}
}
