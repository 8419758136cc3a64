/*
 * Builds a rectangular panel from 64x64 tiles centred on the object's position: a back layer with
 * one tile per cell and, when asked, a border layer holding only the edge and corner tiles. Each
 * tile picks one of nine cells in a 3x3 texture block by its column and row class. Transform,
 * Show, draw layer and color calls then fan out to every tile, so the tiles move and hide
 * together.
 */
using System.Collections.Generic;
using UnityEngine;

public class XPictureFrame : JScreenObj {
  /// <summary>
  /// Tile size in pixels; both the frame size and the tile spacing come from these.
  /// </summary>
  public const int UNIT_X = 64;
  public const int UNIT_Y = 64;

  List<JSprite> m_spriteBackTiles = new List<JSprite>();
  List<JSprite> m_spriteFrameTiles = new List<JSprite>();
  JIntVector2 m_tileSize = JIntVector2.zero;
  Vector2 m_frameSize = Vector2.zero;
  string m_spriteManagerName = string.Empty;

  public XPictureFrame( JSceneManager sceneManager ) : base( sceneManager )
  {
  }

  public Vector2 FrameSize
  {
    get { return m_frameSize; }
  }
  
  /// <summary>
  /// Calls base.Create itself and then lays out the tiles; a second call appends another full set
  /// of tiles.
  /// </summary>
  public void CreatePictureFrame( string spriteManagerName, JIntVector2 tileSize, bool bHasFrame )
  {
    base.Create();

    m_spriteManagerName = spriteManagerName;

    m_tileSize = tileSize;

    // For example, a panel of 4x3 tiles is 256x192 pixels.
    m_frameSize.x = m_tileSize.x * UNIT_X;
    m_frameSize.y = m_tileSize.y * UNIT_Y;

    // For a height of 3 tiles this starts at -96 + 32 = -64, so the rows sit at -64, 0 and 64.
    float y = ( m_frameSize.y * -0.5f ) + UNIT_Y * 0.5f; // 中心から半分乗せた下に合わせた左下位置
    for( int j = 0 ; j < m_tileSize.y ; ++j )
    {
      float x = ( m_frameSize.x * -0.5f ) + UNIT_X * 0.5f; // 中心から半分乗せた左に合わせた左下位置
      for( int i = 0 ; i < m_tileSize.x ; ++i )
      {
        // Frame index is column plus three times row: left edge, middle and right edge give 0, 1
        // and 2, and row j==0, inner rows and the last row add 0, 3 and 6. The first matching
        // check wins, so a one-tile-wide panel uses only left-column cells. In a 4x3 panel, tile
        // (3,2) gets 8.
        int frame = 4;
        if( i == 0 )
        {
          if( j == 0 )
          {
            frame = 0;
          }
          else if( j == m_tileSize.y - 1 )
          {
            frame = 6;
          }
          else
          {
            frame = 3;
          }
        }
        else if( i == m_tileSize.x - 1 )
        {
          if( j == 0 )
          {
            frame = 2;
          }
          else if( j == m_tileSize.y - 1 )
          {
            frame = 8;
          }
          else
          {
            frame = 5;
          }
        }
        else
        {
          if( j == 0 )
          {
            frame = 1;
          }
          else if( j == m_tileSize.y - 1 )
          {
            frame = 7;
          }
          else
          {
            frame = 4;
          }
        }

        {
          // 背景部分作成
          JSprite sprite = CreateBackTileSprite();
          sprite.SetUVFrameIndex( frame, false );
          sprite.SetPosOffset( x, y );
          m_spriteBackTiles.Add( sprite );
        }

        // フレーム部分作成
        if( bHasFrame )
        {
          // Centre tiles (frame 4) get no border sprite, so a 4x3 panel gets 10 border tiles.
          if( frame != 4 )
          {
            JSprite sprite = CreateFrameTileSprite();
            sprite.SetUVFrameIndex( frame, false );
            sprite.SetPosOffset( x, y );
            m_spriteFrameTiles.Add( sprite );
          }
        }

        x += UNIT_X;
      }

      y += UNIT_Y;
    }
  }

  /// <summary>
  /// Destroys every tile before the base object and empties both lists.
  /// </summary>
  public override void Destroy()
  {
    for( int i = 0 ; i < m_spriteBackTiles.Count ; ++i )
    {
      m_spriteBackTiles[ i ].Destroy();
      m_spriteBackTiles[ i ] = null;
    }
    m_spriteBackTiles.Clear();
    
    for( int i = 0 ; i < m_spriteFrameTiles.Count ; ++i )
    {
      m_spriteFrameTiles[ i ].Destroy();
      m_spriteFrameTiles[ i ] = null;
    }
    m_spriteFrameTiles.Clear();
    
    base.Destroy();
  }
  
  /// <summary>
  /// Every tile receives the frame's final position, scale and scale offset; each tile keeps its
  /// place in the layout through the position offset it was given at creation.
  /// </summary>
  public override void Transform()
  {
    base.Transform();
    
    for( int i = 0 ; i < m_spriteBackTiles.Count ; ++i )
    {
      m_spriteBackTiles[ i ].SetPos( PosFinal );
      m_spriteBackTiles[ i ].SetScale( Scale );
      m_spriteBackTiles[ i ].SetScaleOffset( ScaleOffset );
      m_spriteBackTiles[ i ].Transform();
    }

    for( int i = 0 ; i < m_spriteFrameTiles.Count ; ++i )
    {
      m_spriteFrameTiles[ i ].SetPos( PosFinal );
      m_spriteFrameTiles[ i ].SetScale( Scale );
      m_spriteFrameTiles[ i ].SetScaleOffset( ScaleOffset );
      m_spriteFrameTiles[ i ].Transform();
    }
  }
  
  public override void Show( bool bShow )
  {
    base.Show( bShow );

    for( int i = 0 ; i < m_spriteBackTiles.Count ; ++i )
    {
      m_spriteBackTiles[ i ].Show( bShow );
    }
    
    for( int i = 0 ; i < m_spriteFrameTiles.Count ; ++i )
    {
      m_spriteFrameTiles[ i ].Show( bShow );
    }
  }
  public override void Update( float deltaTime )
  {
    base.Update( deltaTime );
  }

  /// <summary>
  /// Border tiles get one layer number above the back tiles, so the two layers keep a fixed order.
  /// </summary>
  public void SetDrawLayer( int drawLayer )
  {
    for( int i = 0; i < m_spriteBackTiles.Count; ++i )
    {
      m_spriteBackTiles[i].SetDrawLayer( drawLayer );
    }

    for( int i = 0; i < m_spriteFrameTiles.Count; ++i )
    {
      m_spriteFrameTiles[i].SetDrawLayer( drawLayer + 1 );
    }
  }

  /// <summary>
  /// Alpha changes only the back tiles.
  /// </summary>
  public void SetBackAlpha( float alpha )
  {
    for( int i = 0; i < m_spriteBackTiles.Count; ++i )
    {
      m_spriteBackTiles[i].SetAlpha( alpha );
    }
  }

  /// <summary>
  /// Color changes only the border tiles; the Color overload drops alpha.
  /// </summary>
  public void SetFrameColor( float R, float G, float B )
  {
    for( int i = 0; i < m_spriteFrameTiles.Count; ++i )
    {
      m_spriteFrameTiles[i].SetColor( R, G, B );
    }
  }

  public void SetFrameColor( Color color )
  {
    SetFrameColor( color.r, color.g, color.b );
  }

  public void SetBackColor( float R, float G, float B )
  {
    for( int i = 0; i < m_spriteBackTiles.Count; ++i )
    {
      m_spriteBackTiles[i].SetColor( R, G, B );
    }
  }

  public void SetBackColor( Color color )
  {
    SetBackColor( color.r, color.g, color.b );
  }

  /// <summary>
  /// Back tile texture block: nine 64x64 cells starting at (784, 1120), indexed as column + 3 *
  /// row, so cell 5 is at (912, 1184).
  /// </summary>
  JSprite CreateBackTileSprite()
  {
    int xPos = 784;
    int yPos = 1120;

    JSprite sprite = new JSprite( m_sceneManagerRef );
    sprite.Create( m_spriteManagerName );
    sprite.SetSize( 64 * 1, 64 * 1 );
    sprite.SetUVSize( 64, 64 );
    sprite.SetUVFrame( 0, xPos + 64 * 0, yPos + 64 * 0 );
    sprite.SetUVFrame( 1, xPos + 64 * 1, yPos + 64 * 0 );
    sprite.SetUVFrame( 2, xPos + 64 * 2, yPos + 64 * 0 );
    sprite.SetUVFrame( 3, xPos + 64 * 0, yPos + 64 * 1 );
    sprite.SetUVFrame( 4, xPos + 64 * 1, yPos + 64 * 1 );
    sprite.SetUVFrame( 5, xPos + 64 * 2, yPos + 64 * 1 );
    sprite.SetUVFrame( 6, xPos + 64 * 0, yPos + 64 * 2 );
    sprite.SetUVFrame( 7, xPos + 64 * 1, yPos + 64 * 2 );
    sprite.SetUVFrame( 8, xPos + 64 * 2, yPos + 64 * 2 );

    return sprite;
  }
  
  /// <summary>
  /// Border tiles use the same 3x3 indexing from (592, 1120), the block that ends where the back
  /// tiles' block begins.
  /// </summary>
  JSprite CreateFrameTileSprite()
  {
    int xPos = 592;
    int yPos = 1120;
    
    JSprite sprite = new JSprite( m_sceneManagerRef );
    sprite.Create( m_spriteManagerName );
    sprite.SetSize( 64 * 1, 64 * 1 );
    sprite.SetUVSize( 64, 64 );
    sprite.SetUVFrame( 0, xPos + 64 * 0, yPos + 64 * 0 );
    sprite.SetUVFrame( 1, xPos + 64 * 1, yPos + 64 * 0 );
    sprite.SetUVFrame( 2, xPos + 64 * 2, yPos + 64 * 0 );
    sprite.SetUVFrame( 3, xPos + 64 * 0, yPos + 64 * 1 );
    sprite.SetUVFrame( 4, xPos + 64 * 1, yPos + 64 * 1 );
    sprite.SetUVFrame( 5, xPos + 64 * 2, yPos + 64 * 1 );
    sprite.SetUVFrame( 6, xPos + 64 * 0, yPos + 64 * 2 );
    sprite.SetUVFrame( 7, xPos + 64 * 1, yPos + 64 * 2 );
    sprite.SetUVFrame( 8, xPos + 64 * 2, yPos + 64 * 2 );
    
    return sprite;
  }
}
