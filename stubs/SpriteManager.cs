/*
 * Stand-in for the third-party Unity sprite-manager plug-in (SpriteManager and Sprite), written from
 * the game's calls to it. Each sprite owns one block of the manager's arrays: four vertices, UVs and
 * colours and two triangles, handed to the manager's one combined mesh. Nothing is drawn; the mesh
 * holds what would be. Corners: v1 upper left, v2 lower left, v3 lower right, v4 upper right.
 */
using System.Collections;
using UnityEngine;

public class SpriteManager : MonoBehaviour
{
	public Material material;					// set by the scene; its _MainTex is the atlas

	public ArrayList sprites = new ArrayList();			// the sprite of each block, null where freed
	public ArrayList activeBlocks = new ArrayList();		// shown sprites, moved by Transform()
	public ArrayList activeBillboards = new ArrayList();	// shown sprites that face the camera
	public ArrayList playingAnimations = new ArrayList();

	public Vector3[] vertices = new Vector3[0];
	public Vector2[] UVs = new Vector2[0];
	public Color[] colors = new Color[0];
	public int[] triIndices = new int[0];
	public Mesh mesh = new Mesh();

	public int i;
	public Sprite tempSprite;
	public float animTimeElapsed;
	public bool uvsChanged, colorsChanged, vertCountChanged, updateBounds, autoUpdateBounds;

	// width and height in world units; the pixel rectangle of the atlas, from its lower left, gives the UVs.
	public Sprite AddSprite( GameObject client, float width, float height, int leftPixelX, int bottomPixelY, int pixelWidth, int pixelHeight, bool billboarded )
	{
		int block = sprites.IndexOf( null );
		if( block < 0 )
		{
			block = sprites.Count;
			sprites.Add( null );
			System.Array.Resize( ref vertices, sprites.Count * 4 );
			System.Array.Resize( ref UVs, sprites.Count * 4 );
			System.Array.Resize( ref colors, sprites.Count * 4 );
			System.Array.Resize( ref triIndices, sprites.Count * 6 );
			SetBlockTriangles( block * 6, block * 4 );
			vertCountChanged = true;
		}
		Sprite sprite = new Sprite( this, block * 4, client, billboarded );
		sprites[block] = sprite;
		( billboarded ? activeBillboards : activeBlocks ).Add( sprite );

		Texture atlas = material.GetTexture( "_MainTex" );
		sprite.lowerLeftUV = new Vector2( (float) leftPixelX / atlas.width, (float) bottomPixelY / atlas.height );
		sprite.uvDimensions = new Vector2( (float) pixelWidth / atlas.width, (float) pixelHeight / atlas.height );
		sprite.SetColor( Color.white );
		sprite.SetSizeXY( width, height );
		return sprite;
	}

	// Frees the sprite's block for the next AddSprite; its corners collapse until then.
	public void RemoveSprite( Sprite sprite )
	{
		activeBlocks.Remove( sprite );
		activeBillboards.Remove( sprite );
		playingAnimations.Remove( sprite );
		sprites[sprite.mv1 / 4] = null;
		vertices[sprite.mv1] = vertices[sprite.mv2] = vertices[sprite.mv3] = vertices[sprite.mv4] = Vector3.zero;
	}

	// Rewrites the triangle list so that lower draw layers come first (drawn first, so beneath).
	public void SortDrawingOrder()
	{
		ArrayList order = new ArrayList();
		foreach( Sprite sprite in sprites ) if( sprite != null ) order.Add( sprite );
		order.Sort( new SpriteDrawLayerComparer() );

		int t = 0;
		foreach( Sprite sprite in order ) { SetBlockTriangles( t, sprite.mv1 ); t += 6; }
		for( int block = 0; block < sprites.Count; block++ )
			if( sprites[block] == null ) { SetBlockTriangles( t, block * 4 ); t += 6; }
		mesh.triangles = triIndices;
	}

	void SetBlockTriangles( int t, int v )
	{
		triIndices[t] = v; triIndices[t + 1] = v + 3; triIndices[t + 2] = v + 2;
		triIndices[t + 3] = v + 2; triIndices[t + 4] = v + 1; triIndices[t + 5] = v;
	}
}

public class Sprite
{
	private SpriteManager m_manager;
	private bool m_billboarded, m_hidden;
	private Vector2 m_lowerLeftUV, m_uvDimensions;

	public GameObject client;
	public Transform clientTransform;
	public int drawLayer;
	public Vector3 offset;						// centre of the sprite from its client, before the client's transform
	public float m_width, m_height;
	public int mv1, mv2, mv3, mv4;				// this sprite's indices into the manager's vertices
	public Vector3 v1, v2, v3, v4;				// corners from the client, before its transform

	public Sprite( SpriteManager manager, int firstVertex, GameObject client, bool billboarded )
	{
		m_manager = manager;
		m_billboarded = billboarded;
		this.client = client;
		clientTransform = client.transform;
		mv1 = firstVertex; mv2 = firstVertex + 1; mv3 = firstVertex + 2; mv4 = firstVertex + 3;
	}

	public Color color { get; private set; }

	// A hidden sprite leaves the manager's active lists and collapses to a point.
	public bool hidden
	{
		get { return m_hidden; }
		set
		{
			if( value == m_hidden ) return;
			m_hidden = value;
			ArrayList active = m_billboarded ? m_manager.activeBillboards : m_manager.activeBlocks;
			if( value ) active.Remove( this ); else active.Add( this );
			Transform();
		}
	}

	public Vector2 lowerLeftUV
	{
		get { return m_lowerLeftUV; }
		set { m_lowerLeftUV = value; SetUVs(); }
	}

	// Width and height in UV space; negative flips the sprite.
	public Vector2 uvDimensions
	{
		get { return m_uvDimensions; }
		set { m_uvDimensions = value; SetUVs(); }
	}

	public void SetSizeXY( float width, float height )
	{
		m_width = width;
		m_height = height;
		float w = width * 0.5f, h = height * 0.5f;
		v1 = offset + new Vector3( -w, h, 0.0f );
		v2 = offset + new Vector3( -w, -h, 0.0f );
		v3 = offset + new Vector3( w, -h, 0.0f );
		v4 = offset + new Vector3( w, h, 0.0f );
		Transform();
	}

	public void SetColor( Color c )
	{
		color = c;
		Color[] colors = m_manager.colors;
		colors[mv1] = colors[mv2] = colors[mv3] = colors[mv4] = c;
		m_manager.colorsChanged = true;
	}

	// Places the corners from the client's position, rotation and scale.
	public void Transform()
	{
		Vector3[] vertices = m_manager.vertices;
		if( m_hidden )
		{
			vertices[mv1] = vertices[mv2] = vertices[mv3] = vertices[mv4] = clientTransform.position;
			return;
		}
		vertices[mv1] = clientTransform.TransformPoint( v1 );
		vertices[mv2] = clientTransform.TransformPoint( v2 );
		vertices[mv3] = clientTransform.TransformPoint( v3 );
		vertices[mv4] = clientTransform.TransformPoint( v4 );
	}

	// Corner 0..3 (v1..v4) as the mesh has it.
	public Vector3 GetMeshVertex( int index ) { return m_manager.vertices[mv1 + index]; }

	// The game animates through UV frames of its own and starts no animation here, so none is left
	// to play.
	public bool StepAnim( float time ) { return false; }

	void SetUVs()
	{
		Vector2[] uvs = m_manager.UVs;
		uvs[mv1] = new Vector2( m_lowerLeftUV.x, m_lowerLeftUV.y + m_uvDimensions.y );
		uvs[mv2] = m_lowerLeftUV;
		uvs[mv3] = new Vector2( m_lowerLeftUV.x + m_uvDimensions.x, m_lowerLeftUV.y );
		uvs[mv4] = m_lowerLeftUV + m_uvDimensions;
		m_manager.uvsChanged = true;
	}
}
