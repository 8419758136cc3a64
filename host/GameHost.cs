// The host: does what Unity's player did for the game's scripts. It builds each scene's objects
// (scene files are not written), calls Start, Update and LateUpdate on the live behaviours each
// frame of 1/60 s, feeds the timed input, and builds the next scene on Application.LoadLevel.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public class GameHost
{
	public const float FRAME_TIME = 1.0f / 60.0f;
	private const int TEXTURE_SIZE = 2048;

	// Each scene: its manager script and the sprite managers its classes look up.
	private static readonly string[] DEBUG_SPRITEMANAGERS = { "DebugLetterBox", "DebugGrid", "DebugCircle", "DebugBox" };
	private static readonly Dictionary<string, Type> SCENE_MANAGERS = new Dictionary<string, Type>
	{
		{ "Logo", typeof( XLogoManager ) },
		{ "Title", typeof( XTitleManager ) },
		{ "Game", typeof( XGameManager ) },
	};
	private static readonly Dictionary<string, string[]> SCENE_SPRITEMANAGERS = new Dictionary<string, string[]>
	{
		{ "Logo", new[] { "Logo", "HourGlass", "ScreenFade" } },
		{ "Title", new[] { "Background", "HUDTitle", "HUDGame", "HUDFade", "HUDPromo", "HUDParticleFront", "HourGlass", "ScreenFade" } },
		{ "Game", new[] { "Background", "GameChara", "GameCharaHit", "HUDGame", "HUDFade", "HUDParticleBack", "HUDParticleFront",
			"ParticleBack", "ParticleFront", "Tutorial", "HourGlass", "ScreenFade" } },
	};

	private List<KeyValuePair<float, string>> m_input = new List<KeyValuePair<float, string>>();
	private int m_inputIndex;

	public float Time { get; private set; }
	public string Scene { get; private set; }
	public bool Quit { get { return Application.s_quit; } }
	public JSceneManager SceneManager { get; private set; }

	// A new run: nothing of an earlier one is left in the engine.
	public GameHost( string prefsPath, int screenWidth, int screenHeight )
	{
		GameObject.s_live.Clear();
		Application.s_levelToLoad = null;
		Application.s_quit = false;
		UnityEngine.Input.s_keysHeld.Clear();
		UnityEngine.Input.s_keysDown.Clear();
		UnityEngine.Input.s_mouseHeld = false;
		PlayGameServices.s_signedIn = false;
		XDatabase.m_episodeList.Clear();			// the game's tables, which the logo fills, start empty as in a new process
		XDatabase.m_levelExpList.Clear();
		XDatabaseEntryPath.m_pathGroupList.Clear();
		PlayerPrefs.FilePath = prefsPath;
		Screen.width = screenWidth;
		Screen.height = screenHeight;
	}

	// Input lines: "<seconds> down X Y", "move X Y", "up", "key NAME"; '#' starts a comment.
	public void AddInput( IEnumerable<string> lines )
	{
		foreach ( string raw in lines )
		{
			string line = raw.Trim();
			if ( line.Length == 0 || line.StartsWith( "#" ) ) continue;
			int space = line.IndexOf( ' ' );
			if ( space < 0 ) throw new FormatException( "input line without an event: " + line );
			m_input.Add( new KeyValuePair<float, string>( float.Parse( line.Substring( 0, space ), CultureInfo.InvariantCulture ), line.Substring( space + 1 ).Trim() ) );
		}
		m_input = m_input.OrderBy( e => e.Key ).ToList();	// stable: events of one time keep their order
	}

	public void AddInput( float time, string inputEvent )
	{
		AddInput( new[] { time.ToString( CultureInfo.InvariantCulture ) + " " + inputEvent } );
	}

	public void LoadScene( string name )
	{
		GameObject.DestroyScene();
		Scene = name;
		Console.WriteLine( "scene: " + name );

		new GameObject( "Main Camera", typeof( Camera ) ).transform.position = new Vector3( 0.0f, 0.0f, -10.0f );
		List<string> spriteManagers = new List<string>( SCENE_SPRITEMANAGERS[name] );
		spriteManagers.AddRange( DEBUG_SPRITEMANAGERS );
		foreach ( string spriteManager in spriteManagers )
		{
			GameObject obj = new GameObject( "SpriteManager_" + spriteManager );
			Material material = new Material();
			material.SetTexture( "_MainTex", new Texture( TEXTURE_SIZE, TEXTURE_SIZE ) );
			obj.AddComponent<Renderer>().material = material;
			obj.AddComponent<LinkedSpriteManager>().material = material;
		}
		new GameObject( "_DebugOutput", typeof( GUIText ) );
		SceneManager = (JSceneManager)new GameObject( name + "Manager" ).AddComponent( SCENE_MANAGERS[name] );
	}

	// One frame: input, Start for new behaviours, Update and LateUpdate on all, then a scene load.
	public void Step()
	{
		ApplyInput();
		UnityEngine.Time.deltaTime = FRAME_TIME;

		foreach ( MonoBehaviour b in GameObject.LiveBehaviours() )
		{
			if ( !b.m_started && b ) { b.m_started = true; b.SendMessage( "Start" ); }
		}
		foreach ( MonoBehaviour b in GameObject.LiveBehaviours() )
		{
			if ( b.m_started && b.enabled && b ) b.SendMessage( "Update" );
		}
		foreach ( MonoBehaviour b in GameObject.LiveBehaviours() )
		{
			if ( b.m_started && b.enabled && b ) b.SendMessage( "LateUpdate" );
		}
		UnityEngine.Input.s_keysDown.Clear();
		Time += FRAME_TIME;

		if ( Application.s_levelToLoad != null )
		{
			string level = Application.s_levelToLoad;
			Application.s_levelToLoad = null;
			LoadScene( level );
		}
	}

	// Runs frames until the given game time (seconds from the start) or Application.Quit.
	public void RunUntil( float time )
	{
		while ( Time < time - FRAME_TIME * 0.5f && !Quit ) Step();
	}

	// Events due by this frame; one press or release a frame, so a quick tap still spans two frames.
	private void ApplyInput()
	{
		for ( ; m_inputIndex < m_input.Count && m_input[m_inputIndex].Key <= Time + FRAME_TIME * 0.5f; m_inputIndex++ )
		{
			string[] part = m_input[m_inputIndex].Value.Split( ' ', StringSplitOptions.RemoveEmptyEntries );
			switch ( part[0] )
			{
				case "down":
				case "move":
					UnityEngine.Input.mousePosition = new Vector3( float.Parse( part[1], CultureInfo.InvariantCulture ), float.Parse( part[2], CultureInfo.InvariantCulture ), 0.0f );
					if ( part[0] == "down" ) { UnityEngine.Input.s_mouseHeld = true; m_inputIndex++; return; }
					break;
				case "up":
					UnityEngine.Input.s_mouseHeld = false;
					m_inputIndex++;
					return;
				case "key":
					UnityEngine.Input.s_keysDown.Add( (KeyCode)Enum.Parse( typeof( KeyCode ), part[1] ) );
					break;
				default:
					throw new FormatException( "unknown input event: " + m_input[m_inputIndex].Value );
			}
		}
	}
}
