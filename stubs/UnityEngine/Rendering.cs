// Stand-in for the Unity engine (UnityEngine): cameras, renderers, materials, textures, meshes and
// GUI text. Nothing is drawn; they hold the state the game sets and reads.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum CameraClearFlags { Skybox = 1, SolidColor = 2, Depth = 3, Nothing = 4 }

	public class Camera : Behaviour
	{
		// The scene's main camera is the live one on the object named "Main Camera".
		public static Camera main
		{
			get { GameObject obj = GameObject.Find( "Main Camera" ); return obj ? obj.camera : null; }
		}

		public Rect rect { get; set; } = new Rect( 0.0f, 0.0f, 1.0f, 1.0f );
		public float aspect { get { return Screen.width * rect.width / ( Screen.height * rect.height ); } }
		public float orthographicSize { get; set; } = 5.0f;
		public float depth { get; set; }
		public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
		public Color backgroundColor { get; set; }
		public int cullingMask { get; set; } = -1;
	}

	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;
		public Material material { get; set; }
	}

	public class Texture : Object
	{
		public Texture( int width, int height ) { this.width = width; this.height = height; }

		public int width { get; private set; }
		public int height { get; private set; }
	}

	public class Material : Object
	{
		private readonly Dictionary<string, Texture> m_textures = new Dictionary<string, Texture>();

		public Texture GetTexture( string propertyName )
		{
			Texture texture;
			return m_textures.TryGetValue( propertyName, out texture ) ? texture : null;
		}

		public void SetTexture( string propertyName, Texture texture ) { m_textures[propertyName] = texture; }
	}

	public class Mesh : Object
	{
		public Vector3[] vertices { get; set; } = new Vector3[0];
		public Vector2[] uv { get; set; } = new Vector2[0];
		public Color[] colors { get; set; } = new Color[0];
		public int[] triangles { get; set; } = new int[0];

		public void RecalculateBounds() { }
	}

	public class GUIText : Behaviour
	{
		public string text { get; set; }
	}
}
