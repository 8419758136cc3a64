/*
 * Runs after every Update and rewrites vertex positions in the inherited combined mesh, then
 * pushes only the changed arrays to it. Ordinary sprites reposition themselves through
 * Transform(). Billboards are rebuilt around their client object's position, with corner offsets
 * rotated by the main camera, so they keep facing it.
 */
using UnityEngine;

public class LinkedSpriteManager : SpriteManager
{
    private Transform t;
    private Vector3 pos;
	private Sprite s;
	
    void Start() {}

	void TransformSprites()
	{
		for( int i = 0; i < activeBlocks.Count; i++ )
			( (Sprite) activeBlocks[i]).Transform();
		// Camera.main is only looked up when at least one billboard exists.
		if( activeBillboards.Count > 0 )
        {
            t = Camera.main.transform;
            for( int i = 0; i < activeBillboards.Count; i++ )
			{
				s = (Sprite) activeBillboards[i];
                pos = s.clientTransform.position;
				vertices[s.mv1] = pos + t.TransformDirection( s.v1 );
				vertices[s.mv2] = pos + t.TransformDirection( s.v2 );
				vertices[s.mv3] = pos + t.TransformDirection( s.v3 );
				vertices[s.mv4] = pos + t.TransformDirection( s.v4 );
			}
        }
	}

    void LateUpdate()
    {
		TransformSprites();		
		mesh.vertices = vertices;
        
		if( playingAnimations.Count > 0 )
		{
			animTimeElapsed = Time.deltaTime;
			for( i = 0 ; i < playingAnimations.Count; i++ )
			{
				tempSprite = (Sprite) playingAnimations[i];
				if( !tempSprite.StepAnim( animTimeElapsed ) ) { playingAnimations.RemoveAt( i ); --i; }
			}
			uvsChanged = true;
		}
		// A vertex count change resends UVs, colors and triangles together and clears all three
		// flags.
		if( vertCountChanged )
		{
			mesh.uv = UVs;
			mesh.colors = colors;
			mesh.triangles = triIndices;
			vertCountChanged = uvsChanged = colorsChanged = false;
		}
		else
		{
			if( uvsChanged ){ mesh.uv = UVs; uvsChanged = false; }
			if( colorsChanged ){ colorsChanged = false; mesh.colors = colors; }
			if( updateBounds || autoUpdateBounds ){ mesh.RecalculateBounds(); updateBounds = false; }
		}
	}
}
