// Stand-in for the Unity engine (UnityEngine): audio sources, clips and Resources.Load.
// Nothing sounds; an AudioSource keeps the state it is given, except that a clip is blank (no
// length), so a source that does not loop has finished as soon as it plays.
using System;
using System.IO;

namespace UnityEngine
{
	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public bool loop { get; set; }
		public float pitch { get; set; } = 1.0f;
		public bool playOnAwake { get; set; } = true;
		public float volume { get; set; } = 1.0f;
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = clip != null && loop; }
		public void Stop() { isPlaying = false; }
		public void Pause() { isPlaying = false; }
	}

	public static class Resources
	{
		// The folder of the game's assets: Resources/ beside the program.
		internal static string Root = Path.Combine( AppContext.BaseDirectory, "Resources" );

		// A blank asset of the file's kind where Resources/<path>.* exists, else null.
		public static Object Load( string path )
		{
			string dir = Path.Combine( Root, Path.GetDirectoryName( path ) ?? string.Empty );
			if ( !Directory.Exists( dir ) ) return null;
			foreach ( string file in Directory.GetFiles( dir, Path.GetFileName( path ) + ".*" ) )
			{
				switch ( Path.GetExtension( file ).ToLowerInvariant() )
				{
					case ".wav": case ".ogg": case ".mp3":
						return new AudioClip() { name = path };
					case ".mat":
						Material material = new Material() { name = path };
						material.SetTexture( "_MainTex", new Texture( 1024, 1024 ) );
						return material;
				}
			}
			return null;
		}
	}
}
