/*
 * Keeps one quad from a named SpriteManager in step with the screen object's position, scale,
 * rotation, alignment, color and texture region, plus an optional second quad from another manager
 * that only shows during a timed hit effect. Setters write straight to the client GameObject's
 * transform or to the sprite's offset and UV fields, then raise m_bTransformNeeded or
 * m_bSizeChangeNeeded. Transform() later consumes those flags and pushes the change to the
 * manager. UV frames are stored in texture pixels and turned into normalized UVs using the texture
 * size read in Create. A Create overload must run before any setter, because nearly all of them
 * dereference m_sprite and the frame list.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class JSprite : JScreenObj
{
	//  Event
	public event EventHandler eventFrameChanged;

	// sprite manager
	protected string m_spriteManagerName = string.Empty;
	protected SpriteManager m_spriteManagerRef = null;

	/// <summary>
	/// An empty name means no hit sprite is created, and every m_spriteHit branch is skipped.
	/// </summary>
	protected string m_spriteManagerHitName = string.Empty;
	protected SpriteManager m_spriteManagerHitRef = null;

	//	sprite render target
	protected Sprite m_sprite = null;
	/// <summary>
	/// Mirrors every position, scale, rotation, offset and UV change made to m_sprite; stays hidden
	/// unless a hit effect is running and the object is shown.
	/// </summary>
	protected Sprite m_spriteHit = null;
	protected bool m_bPixelPerfect = false;
	/// <summary>
	/// Pixel offset added to the current frame's corner; each axis is passed through
	/// JTools.NormalizeF against 0 to the texture size.
	/// </summary>
	protected Vector2 m_uvOffset = Vector2.zero;			//  float x, y only!!
	/// <summary>
	/// Unscaled quad size; the object's scale is applied through the client transform, not here.
	/// </summary>
	protected Vector2 m_size = Vector2.zero;				//  float x, y only!!
	
	/// <summary>
	/// Lower-left pixel corner of each animation frame; all frames share m_uvSize.
	/// </summary>
	protected List<JIntVector2> m_uvFrames = new List<JIntVector2>();
	/// <summary>
	/// Not range-checked when set, but _UpdateSpriteUVPos indexes m_uvFrames with it, so it must
	/// stay below m_uvFrames.Count.
	/// </summary>
	protected int m_uvFrameIndex;
	protected JIntVector2 m_uvSize = JIntVector2.zero;
	protected bool m_bUVFlipH, m_bUVFlipV;

	/// <summary>
	/// Width and height of the manager material's _MainTex, read in Create; it divides every UV
	/// calculation.
	/// </summary>
	protected JIntVector2 m_textureSize = JIntVector2.zero;

	//	for hit effect
	protected float m_hitEffectDuration;
	protected float m_hitEffectTimer;
	
	//	for operation
	protected float m_alpha = 1.0f;
	
	/// <summary>
	/// Set when only the transform changed; Transform() then calls the sprite's Transform.
	/// </summary>
	protected bool m_bTransformNeeded;
	/// <summary>
	/// Set when offset, size or visibility changed; Transform() then calls SetSizeXY instead and
	/// clears both flags.
	/// </summary>
	protected bool m_bSizeChangeNeeded;
	
	public JSprite(JSceneManager sceneManager)
	: base(sceneManager)
	{
	}
	
	/// <summary>
	/// Looks the manager up by GameObject name on every call.
	/// </summary>
	public static void SortDrawingOrder( string spriteManagerName )
	{
		GameObject spriteManager = GameObject.Find( spriteManagerName );
		SpriteManager tempManager = spriteManager.GetComponent<SpriteManager>() as SpriteManager;
		
		tempManager.SortDrawingOrder();
	}
	
	/////////////////////////////////////

	public int UVFrameIndex	{ get { return m_uvFrameIndex; } }
	public bool UVFlippedH	{ get { return m_bUVFlipH; } }
	public bool UVFlippedV	{ get { return m_bUVFlipV; } }
	public Vector2 UVOffset	{ get { return m_uvOffset; } }

	//  current all sprite can use this function same.
	public virtual void Create( string spriteManagerName )
	{
		Create( spriteManagerName, string.Empty );
	}
	
	//  hit effect sprite manager name.
	public virtual void Create( string spriteManagerName, string spriteManagerHitName )
	{
		m_spriteManagerName = spriteManagerName;
		m_spriteManagerHitName = spriteManagerHitName;
		
		Create();
	}
	
	/// <summary>
	/// Each sprite is added with zero size and UV; the real values come from the setter calls at
	/// the end.
	/// </summary>
	public override void Create()
	{
		base.Create();

		//	sprite manager
		GameObject spriteManagerObj = GameObject.Find( m_spriteManagerName );
		m_spriteManagerRef = spriteManagerObj.GetComponent<SpriteManager>();
		
		m_textureSize.x = (int)( m_spriteManagerRef.material.GetTexture( "_MainTex" ).width );
		m_textureSize.y = (int)( m_spriteManagerRef.material.GetTexture( "_MainTex" ).height );

		//	sprite client
		GameObject spriteClient = (GameObject) GameObject.Instantiate( m_sceneManagerRef.SpritePrefab, Vector3.zero, Quaternion.identity );
		m_sprite = m_spriteManagerRef.AddSprite( spriteClient, 0.0f, 0.0f , 0 , 0 , 0 , 0 , false );

		//  hitEffect use
		if ( !string.IsNullOrEmpty( m_spriteManagerHitName ) )
		{
			GameObject spriteManagerHitObj = GameObject.Find( m_spriteManagerHitName );
			m_spriteManagerHitRef = spriteManagerHitObj.GetComponent<SpriteManager>();
			
			GameObject spriteClientHit = (GameObject) GameObject.Instantiate( m_sceneManagerRef.SpritePrefab, Vector3.zero, Quaternion.identity );
			m_spriteHit = m_spriteManagerHitRef.AddSprite( spriteClientHit, 0.0f, 0.0f , 0 , 0 , 0 , 0 , false );
			// Starts hidden; StartHitEffect reveals it.
			m_spriteHit.hidden = true;
		}
		
		//	initialize
		m_uvOffset = Vector2.zero;
		m_rot = 0.0f;
		m_rotOffset = 0.0f;
		m_uvFrameIndex = 0;
		m_bUVFlipH = false;
		m_bUVFlipV = false;
		m_alpha = 1.0f;
		m_bShown = true;
		
		m_bTransformNeeded = false;
		m_bSizeChangeNeeded = false;
		
		// SetUVPos(0, 0) appends frame 0 when the list is empty, and since m_uvFrameIndex is 0 it
		// also computes the first UVs. The size defaults to the full texture in pixels.
		SetPos( 0.0f, 0.0f );
		SetSize( m_textureSize.x, m_textureSize.y );
		SetUVPos( 0, 0 );
		SetUVSize( m_textureSize.x, m_textureSize.y );
	}
	
	/// <summary>
	/// Each client GameObject is saved before its sprite is removed from the manager, then
	/// destroyed afterwards.
	/// </summary>
	public override void Destroy()
	{
		if ( m_sprite != null )
		{
			if ( m_sprite.client != null )
			{
				m_sprite.hidden = false;
				GameObject tempClient = m_sprite.client;
				m_spriteManagerRef.RemoveSprite( m_sprite );
				
				GameObject.Destroy( tempClient );
			}
			
			m_sprite = null;
		}
		
		if ( m_spriteHit != null )
		{
			if ( m_spriteHit.client != null )
			{
				m_spriteHit.hidden = false;
				GameObject tempClient = m_spriteHit.client;
				m_spriteManagerHitRef.RemoveSprite( m_spriteHit );
				
				GameObject.Destroy( tempClient );
			}
			
			m_spriteHit = null;
		}
		
		m_uvFrames.Clear();
		
		base.Destroy();
	}

	/// <summary>
	/// Example: duration 0.5 with 0.2-second steps gives t = 1.2 on the third update, so the hit
	/// sprite is hidden and the duration reset to 0, which stops further counting.
	/// </summary>
	public override void Update( float deltaTime )
	{
		base.Update( deltaTime );

		if ( m_spriteHit != null && m_hitEffectDuration > 0.0f )
		{
			m_hitEffectTimer += deltaTime;
			
			float t = m_hitEffectTimer / m_hitEffectDuration;
			if ( t >= 1.0f )
			{
				m_hitEffectDuration = 0.0f;
				if ( m_spriteHit.hidden == false )
				{
					m_spriteHit.hidden = true;
				}
			}
		}
	}

	//	refresh position, color.
	public override void Transform()
	{
		// A size change outranks a plain transform and clears both flags. While hidden, only
		// base.Transform runs, so base state is refreshed but the quads are left untouched.
		if ( m_bShown )
		{
			if ( m_bSizeChangeNeeded )
			{
				base.Transform();

				m_sprite.SetSizeXY( m_size.x, m_size.y );
				if ( m_spriteHit != null && !m_spriteHit.hidden )
				{
					m_spriteHit.SetSizeXY( m_size.x, m_size.y );
				}

				m_bSizeChangeNeeded = false;
				m_bTransformNeeded = false;
			}
			else if ( m_bTransformNeeded )
			{
				base.Transform();

				m_sprite.Transform();
				if ( m_spriteHit != null && !m_spriteHit.hidden )
				{
					m_spriteHit.Transform();
				}
				
				m_bTransformNeeded = false;
			}
		}
		else
		{
			if ( m_bSizeChangeNeeded || m_bTransformNeeded )
			{
				base.Transform();

				m_bSizeChangeNeeded = false;
				m_bTransformNeeded = false;
			}
		}
	}
	
	/// <summary>
	/// Marks a transform so the next Transform() runs base.Transform for the new point; the same
	/// applies to the two collide overloads below.
	/// </summary>
	public override int AddRefPoint(Vector2 pos)
	{
		m_bTransformNeeded = true;
		return base.AddRefPoint( pos );
	}
	
	public override int AddCollideCircle(Vector2 pos, float radius)
	{
		m_bTransformNeeded = true;
		return base.AddCollideCircle( pos, radius );
	}
	
	public override int AddCollideBox(Vector2 pos, Vector2 size, float rot)
	{
		m_bTransformNeeded = true;
		return base.AddCollideBox( pos, size, rot );
	}
	
	/// <summary>
	/// Each override stores the value in the base class, then pushes it to the client through a
	/// helper that sets a flag only when something changed.
	/// </summary>
	public override void SetPos( float posX, float posY )
	{
		base.SetPos( posX, posY );
		_UpdateSpritePos();
	}

	public override void SetPosOffset( float posOffsetX, float posOffsetY )
	{
		base.SetPosOffset( posOffsetX, posOffsetY );
		_UpdateSpriteSizeAndPosOffset();
	}
	
	public override void SetScale( float scaleX, float scaleY )
	{
		base.SetScale( scaleX, scaleY );
		_UdpateSpriteScale();
	}
	
	public override void SetScaleOffset( float scaleOffsetX, float scaleOffsetY )
	{
		base.SetScaleOffset( scaleOffsetX, scaleOffsetY );
		_UdpateSpriteScale();
	}
	
	public override void SetRotation( float angle )
	{
		base.SetRotation( angle );
		_UpdateSpriteRotation();
	}
	
	public override void SetRotationOffset( float rotOffset )
	{
		base.SetRotationOffset( rotOffset );
		_UpdateSpriteRotation();
	}

	public override void SetAlignH(HALIGN alignH)
	{
		base.SetAlignH( alignH );
		_UpdateSpriteSizeAndPosOffset();
	}
	
	public override void SetAlignV(VALIGN alignV)
	{
		base.SetAlignV( alignV );
		_UpdateSpriteSizeAndPosOffset();
	}
	
	/// <summary>
	/// The size flag makes the next Transform() rebuild the quad once it is visible. The hit sprite
	/// stays hidden unless its effect is still active.
	/// </summary>
	public override void Show( bool bShow )
	{
		if ( m_bShown == bShow )
		{
			return;
		}
		
		base.Show( bShow );
		m_sprite.hidden = !m_bShown;
		if ( m_spriteHit != null )
		{
			m_spriteHit.hidden = !m_bShown || m_hitEffectDuration <= 0.0f;
		}
		
		m_bSizeChangeNeeded = true;
	}
	
	/// <summary>
	/// Does nothing without a hit sprite or with a non-positive duration; calling it again restarts
	/// the timer.
	/// </summary>
	public virtual void StartHitEffect(float effectDuration)
	{
		if ( m_spriteHit == null)
		{
			return;
		}
		
		if( effectDuration > 0.0f)
		{
			m_hitEffectDuration = effectDuration;
			m_hitEffectTimer = 0.0f;
			
			//	시작할 때 보이게 한다.
			m_spriteHit.hidden = !m_bShown;
			
			//	시작할 때 100% 불투명하게 한다.
			m_spriteHit.SetColor( new Color( 1.0f, 1.0f, 1.0f, 1.0f ) );
			
			//	사이즈를 다시 계산해준다.
			m_spriteHit.SetSizeXY( m_size.x, m_size.y );
		}
	}

	/// <summary>
	/// Recomputing the offset also compares the sprite's width and height with m_size, so a
	/// size-only change still sets the size flag.
	/// </summary>
	public void SetSize( float sizeX, float sizeY )
	{
		m_size.x = sizeX;
		m_size.y = sizeY;
		
		_UpdateSpriteSizeAndPosOffset();
	}
	
	public void SetSize( Vector2 size ) { SetSize( size.x, size.y ); }
	
	public void SetSizeX( float sizeX ) { SetSize( sizeX, m_size.y ); }
	
	public void SetSizeY( float sizeY ) { SetSize( m_size.x, sizeY ); }
	
	public void ScaleSize( Vector2 scale ) { SetSize( m_size.x * scale.x, m_size.y * scale.y ); }
	
	public void ScaleSize( float scaleBoth ) { SetSize( m_size.x * scaleBoth, m_size.y * scaleBoth ); }
	
	public void ScaleSizeX( float scaleX ) { SetSize( m_size.x * scaleX, m_size.y ); }
	
	public void ScaleSizeY( float scaleY ) { SetSize( m_size.x, m_size.y * scaleY ); }

	/// <summary>
	/// The alpha is clamped to 0..1, and the color is rewritten only when it differs from the
	/// sprite's alpha.
	/// </summary>
	public virtual void SetAlpha( float alpha )
	{
		m_alpha = JTools.ClampF( alpha, 0.0f, 1.0f );
		if ( m_alpha == m_sprite.color.a )
		{
			return;
		}
		
		m_sprite.SetColor( new Color( m_sprite.color.r, m_sprite.color.g, m_sprite.color.b, m_alpha ) );
	}
	
	/// <summary>
	/// Keeps the current alpha; GetColor likewise always reports alpha as 1.
	/// </summary>
	public virtual void SetColor( float R, float G, float B )
	{
		if ( R == m_sprite.color.r && G == m_sprite.color.g && B == m_sprite.color.b )
		{
			return;
		}
		
		m_sprite.SetColor( new Color( R, G, B, m_sprite.color.a ) );
	}
	
	public void SetColor( Color color ) { SetColor( color.r, color.g, color.b ); }
	
	//	Frame 지정 가능.
	public void SetUVPos( int uvPosX, int uvPosY ) { SetUVFrame( 0, uvPosX, uvPosY); }
	
	/// <summary>
	/// Writing past the end pads the list with zero frames. Example: with 2 frames, frameIndex 4
	/// adds zeros at 2 and 3, then the value at 4. UVs are refreshed only if this is the frame
	/// being shown.
	/// </summary>
	public void SetUVFrame( int frameIndex, int uvPosX, int uvPosY )
	{
		if ( frameIndex < m_uvFrames.Count )
		{
			m_uvFrames[frameIndex] = new JIntVector2( uvPosX, uvPosY );
		}
		else
		{
			while ( m_uvFrames.Count < frameIndex )
			{
				m_uvFrames.Add( JIntVector2.zero );
			}
			m_uvFrames.Add( new JIntVector2( uvPosX, uvPosY ) );
		}
		
		if ( m_uvFrameIndex == frameIndex )
		{
			_UpdateSpriteUVPos();
		}
	}
	
	/// <summary>
	/// With bForce the UVs are recomputed and the event fires even when the index is unchanged.
	/// </summary>
	public virtual void SetUVFrameIndex( int uvFrameIndex, bool bForce = false )
	{
		if ( bForce == false )
		{
			if ( m_uvFrameIndex == uvFrameIndex )
			{
				return;
			}
		}
		
		m_uvFrameIndex = uvFrameIndex;
		_UpdateSpriteUVPos();
		
		//  call event, received self since sprite is not a managed resource.
		if ( eventFrameChanged != null )
		{
			eventFrameChanged( this, null );
		}
	}
	
	/// <summary>
	/// Offsets are in texture pixels, not normalized UV.
	/// </summary>
	public void SetUVOffset( float uvOffsetX, float uvOffsetY )
	{
		m_uvOffset.x = JTools.NormalizeF( uvOffsetX, 0.0f, m_textureSize.x );
		m_uvOffset.y = JTools.NormalizeF( uvOffsetY, 0.0f, m_textureSize.y );
		_UpdateSpriteUVPos();
	}
	
	public void SetUVOffsetX( float uvOffsetX ) { SetUVOffset( uvOffsetX, m_uvOffset.y ); }
	
	public void SetUVOffsetY( float uvOffsetY ) { SetUVOffset( m_uvOffset.x, uvOffsetY ); }
	
	public void ShiftUVOffset( float uvDeltaX, float uvDeltaY ) { SetUVOffset( m_uvOffset.x + uvDeltaX, m_uvOffset.y + uvDeltaY ); }
	
	public void ShiftUVOffsetX( float uvDeltaX ) { SetUVOffset( m_uvOffset.x + uvDeltaX, m_uvOffset.y ); }
	
	public void ShiftUVOffsetY( float uvDeltaY ) { SetUVOffset( m_uvOffset.x, m_uvOffset.y + uvDeltaY ); }
	
	public void SetUVSize( int uvSizeX, int uvSizeY )
	{
		m_uvSize.x = uvSizeX;
		m_uvSize.y = uvSizeY;
		
		_UpdateSpriteUVPos();
	}
	
	/// <summary>
	/// Flipping raises the same event as a frame change.
	/// </summary>
	public void SetUVFlipH( bool bUVFlipH )
	{
		if ( m_bUVFlipH == bUVFlipH )
		{
			return;
		}
		
		m_bUVFlipH = bUVFlipH;
		_UpdateSpriteUVPos();
		
		//  call event, received self since sprite is not a managed resource.
		if ( eventFrameChanged != null )
		{
			eventFrameChanged( this, null );
		}
	}
	
	public void SetUVFlipV( bool bUVFlipV )
	{
		if ( m_bUVFlipV == bUVFlipV )
		{
			return;
		}
		
		m_bUVFlipV = bUVFlipV;
		_UpdateSpriteUVPos();
		
		if ( eventFrameChanged != null )
		{
			eventFrameChanged( this, null );
		}
	}

	public virtual void SetDrawLayer(int drawLayer)
	{
		m_sprite.drawLayer = drawLayer;
		if ( m_spriteHit != null )
		{
			m_spriteHit.drawLayer = drawLayer;
		}
	}
	
	/// <summary>
	/// Re-snaps the current position immediately if the sprite already exists.
	/// </summary>
	public void SetPixelPerfect( bool bPixelPerfect )
	{
		if ( m_bPixelPerfect == bPixelPerfect )
		{
			return;
		}
		
		m_bPixelPerfect = bPixelPerfect;
		if ( m_sprite != null )
		{
			_UpdateSpritePos();
		}
	}

	public float GetAlpha() { return m_sprite.color.a; }
	
	public Color GetColor() { return new Color( m_sprite.color.r, m_sprite.color.g, m_sprite.color.b, 1.0f ); }
	
	//  Get uv
	public int GetNumUVFrames()	{ return m_uvFrames.Count; }
	public int GetUVFrameIndex() { return m_uvFrameIndex; }
	
	public Vector2 GetSize() { return m_size; }
	public Vector2 GetScaledSize() { return new Vector2( GetScaledSizeX(), GetScaledSizeY() ); }
	public float GetScaledSizeX() { return m_size.x * m_scale.x * m_scaleOffset.x; }
	public float GetScaledSizeY() { return m_size.y * m_scale.y * m_scaleOffset.y; }

	public JIntVector2 GetTextureSize()	{ return m_textureSize; }

	/// <summary>
	/// Drops the vertex's z component.
	/// </summary>
	public Vector2 GetVertexPos( int index ) { return (Vector2) m_sprite.GetMeshVertex( index ); }

	/// <summary>
	/// Takes the minimum of each axis separately over the quad's four vertices, so on a rotated
	/// quad the result need not be an actual vertex. FindMaxPos works the same way.
	/// </summary>
	public Vector2 FindMinPos()
	{
		Vector2 minPos = GetVertexPos( 0 );
		for ( int vertexIndex = 1 ; vertexIndex < 4 ; ++vertexIndex )
		{
			Vector2 tempVertexPos = GetVertexPos( vertexIndex );
			if ( minPos.x > tempVertexPos.x )
			{
				minPos.x = tempVertexPos.x;
			}
			
			if ( minPos.y > tempVertexPos.y )
			{
				minPos.y = tempVertexPos.y;
			}
		}
		
		return minPos;
	}
	
	public Vector2 FindMaxPos()
	{
		Vector2 maxPos = GetVertexPos( 0 );
		for ( int vertexIndex = 1 ; vertexIndex < 4 ; ++vertexIndex )
		{
			Vector2 tempVertexPos = GetVertexPos( vertexIndex );
			if ( maxPos.x < tempVertexPos.x )
			{
				maxPos.x = tempVertexPos.x;
			}
			
			if ( maxPos.y < tempVertexPos.y )
			{
				maxPos.y = tempVertexPos.y;
			}
		}
		
		return maxPos;
	}
	
	public Transform GetSpriteTransform() { return m_sprite.clientTransform; }
	
	public int GetDrawLayer() { return m_sprite.drawLayer; }
	
	///////////////////////////////////////////////////
	
	private void _UpdateSpritePos()
	{
		float posX = m_pos.x;
		float posY = m_pos.y;
		if ( m_bPixelPerfect )
		{
			posX = (int) posX - 0.5f;
			posY = (int) posY + 0.5f;
		}
		
		if ( m_sprite.client.transform.position.x == posX && m_sprite.client.transform.position.y == posY && m_sprite.client.transform.position.z == 0.0f )
		{
			return;
		}
		
		m_sprite.client.transform.position = new Vector3( posX, posY, 0.0f );
		if ( m_spriteHit != null )
		{
			m_spriteHit.client.transform.position = new Vector3( posX, posY, 0.0f );
		}
		m_bTransformNeeded = true;
	}
	
	/// <summary>
	/// The effective scale is the scale times the scale offset; z scale is always 1.
	/// </summary>
	private void _UdpateSpriteScale()
	{
		float scaleX = m_scale.x * m_scaleOffset.x;
		float scaleY = m_scale.y * m_scaleOffset.y;
		
		if ( scaleX == m_sprite.client.transform.localScale.x && scaleY == m_sprite.client.transform.localScale.y )
		{
			return;
		}
		
		m_sprite.client.transform.localScale = new Vector3( scaleX, scaleY, 1.0f );
		if ( m_spriteHit != null )
		{
			m_spriteHit.client.transform.localScale = new Vector3( scaleX, scaleY, 1.0f );
		}
		m_bTransformNeeded = true;
	}
	
	private void _UpdateSpriteRotation()
	{
		// The combined angle is normalized to 0..360 before it is compared with the client's z
		// Euler angle.
		float finalZAngle = JTools.NormalizeF( m_rot + m_rotOffset, 0.0f, 360.0f );
		
		if ( finalZAngle == m_sprite.client.transform.eulerAngles.z )
		{
			return;
		}
		
		m_sprite.client.transform.eulerAngles = new Vector3( 0.0f, 0.0f, finalZAngle );
		if ( m_spriteHit != null )
		{
			m_spriteHit.client.transform.eulerAngles = new Vector3( 0.0f, 0.0f, finalZAngle );
		}
		
		m_bTransformNeeded = true;
	}
	
	/// <summary>
	/// Shifts the quad's centre so that the aligned edge sits at the position. Example: LEFT with
	/// size 64 and scale 2 adds 64, putting the left edge at pos plus posOffset. CENTER and MIDDLE
	/// add nothing.
	/// </summary>
	private void _UpdateSpriteSizeAndPosOffset()
	{
		float newOffX = m_posOffset.x;
		if (m_alignH == HALIGN.LEFT)
		{
			newOffX += GetScaledSizeX() * 0.5f;
		}
		else if (m_alignH == HALIGN.RIGHT)
		{
			newOffX -= GetScaledSizeX() * 0.5f;
		}
		
		float newOffY = m_posOffset.y;
		if (m_alignV == VALIGN.BOTTOM)
		{
			newOffY += GetScaledSizeY() * 0.5f;
		}
		else if (m_alignV == VALIGN.TOP)
		{
			newOffY -= GetScaledSizeY() * 0.5f;
		}
		
		if ( m_sprite.offset.x == newOffX && m_sprite.offset.y == newOffY && m_sprite.offset.z == 0.0f && m_sprite.m_width == m_size.x && m_sprite.m_height == m_size.y )
		{
			return;
		}
		
		m_sprite.offset = new Vector3( newOffX, newOffY, 0.0f );
		if ( m_spriteHit != null )
		{
			m_spriteHit.offset = new Vector3( newOffX, newOffY, 0.0f );
		}
		
		m_bSizeChangeNeeded = true;
	}
	
	/// <summary>
	/// Example: frame (32, 0), no offset, uvSize 32x32 and a 256 texture give lowerLeft (0.125, 0)
	/// and dimensions (0.125, 0.125). A horizontal flip moves lowerLeft.x to 0.25 and makes
	/// dimension x -0.125. Each property is written only when it differs from the main sprite's
	/// value.
	/// </summary>
	private void _UpdateSpriteUVPos()
	{
		float tempUVLowerLeftX, tempUVLowerLeftY, tempUVBoundX, tempUVBoundY;
		JIntVector2 tempFrame = m_uvFrames[m_uvFrameIndex];
		tempUVLowerLeftX = (float) ( tempFrame.x + m_uvOffset.x ) / m_textureSize.x;
		tempUVLowerLeftY = (float) ( m_uvFrames[m_uvFrameIndex].y + m_uvOffset.y ) / m_textureSize.y;
		tempUVBoundX = (float) m_uvSize.x / m_textureSize.x;
		tempUVBoundY = (float) m_uvSize.y / m_textureSize.y;

		if ( m_bUVFlipH )
		{
			tempUVLowerLeftX += tempUVBoundX;
			tempUVBoundX *= -1.0f;
		}
		if ( m_bUVFlipV )
		{
			tempUVLowerLeftY += tempUVBoundY;
			tempUVBoundY *= -1.0f;
		}
		
		if ( tempUVLowerLeftX != m_sprite.lowerLeftUV.x || tempUVLowerLeftY != m_sprite.lowerLeftUV.y )
		{
			m_sprite.lowerLeftUV = new Vector2( tempUVLowerLeftX, tempUVLowerLeftY );
			if ( m_spriteHit != null )
			{
				m_spriteHit.lowerLeftUV = new Vector2( tempUVLowerLeftX, tempUVLowerLeftY );
			}
		}
		
		if ( tempUVBoundX != m_sprite.uvDimensions.x || tempUVBoundY != m_sprite.uvDimensions.y )
		{
			 m_sprite.uvDimensions = new Vector2( tempUVBoundX, tempUVBoundY );
			if ( m_spriteHit != null )
			{
				m_spriteHit.uvDimensions = new Vector2( tempUVBoundX, tempUVBoundY );
			}
		}
	}
}
