/*
 * Keeps a fixed ring of pre-built particles for each effect type and hands them out in rotation
 * rather than building them at spawn time. Create must run first to fill every pool. Each Create*
 * call takes the particle at its pool's index, advances the index with wrap-around, then positions
 * and starts that particle, logging an error if it was still showing. Update ticks every pooled
 * particle each frame, Reset hides them all, and Destroy tears the pools down.
 */
using UnityEngine;
using System.Collections.Generic;

public class XParticleManager {

  /// <summary>
  /// Pool sizes: each one caps how many of that effect can be visible at once before the oldest is
  /// restarted and an error is logged.
  /// </summary>
  int NUM_RANGFLASH = 8;
  int NUM_RANGHITFLASH = 8;
  int NUM_CRITICALFLASH = 8;
  int NUM_GUNSHOTFLASH = 10;
  int NUM_FIREBALLEXP = 10;
  int NUM_FIRERINGEXP = 10;
  int NUM_EXPLOSION = 32;
  int NUM_EXPFLASH = 30;
  int NUM_GEMFLASH = 20;

  /// <summary>
  /// Scene manager handed to every particle and used for the overwrite messages.
  /// </summary>
  JSceneManager m_sceneManagerRef;

  /// <summary>
  /// Each list is paired with the index of the next particle it will hand out, kept between 0 and
  /// Count-1.
  /// </summary>
  List<XParticleRangFlash> m_rangFlashList = new List<XParticleRangFlash>();
  int m_rangFlashIndex = 0;
  List<XParticleRangHitFlash> m_rangHitFlashList = new List<XParticleRangHitFlash>();
  int m_rangHitFlashIndex = 0;
  List<XParticleCriticalFlash> m_criticalFlashList = new List<XParticleCriticalFlash>();
  int m_criticalFlashIndex = 0;
  List<XParticleGunShotFlash> m_gunShotFlashList = new List<XParticleGunShotFlash>();
  int m_gunShotFlashIndex = 0;
  List<XParticleFireballExp> m_fireballExpList = new List<XParticleFireballExp>();
  int m_fireballExpIndex = 0;
  List<XParticleFireRingExp> m_fireRingExpList = new List<XParticleFireRingExp>();
  int m_fireRingExpIndex = 0;
  
  List<XParticleExplosion> m_explosionList = new List<XParticleExplosion>();
  int m_explosionIndex = 0;
  List<XParticleExpFlash> m_expFlashList = new List<XParticleExpFlash>();
  int m_expFlashIndex = 0;
  List<XParticleGemFlash> m_gemFlashList = new List<XParticleGemFlash>();
  int m_gemFlashIndex = 0;

  public XParticleManager( JSceneManager sceneManager )
  {
    m_sceneManagerRef = sceneManager;
  }

  /// <summary>
  /// Builds every particle up front; each particle's own Create leaves it hidden, so nothing shows
  /// until a Create* call starts it. Calling this twice appends a second set to each list.
  /// </summary>
  public void Create()
  {
    for( int i = 0 ; i < NUM_RANGFLASH ; ++i )
    {
      XParticleRangFlash particle = new XParticleRangFlash( m_sceneManagerRef );
      particle.Create();
      m_rangFlashList.Add( particle );
    }
    
    for( int i = 0 ; i < NUM_RANGHITFLASH ; ++i )
    {
      XParticleRangHitFlash particle = new XParticleRangHitFlash( m_sceneManagerRef );
      particle.Create();
      m_rangHitFlashList.Add( particle );
    }
    for( int i = 0 ; i < NUM_CRITICALFLASH ; ++i )
    {
      XParticleCriticalFlash particle = new XParticleCriticalFlash( m_sceneManagerRef );
      particle.Create();
      m_criticalFlashList.Add( particle );
    }
		
		for( int i = 0 ; i < NUM_GUNSHOTFLASH ; ++i )
		{
			XParticleGunShotFlash particle = new XParticleGunShotFlash( m_sceneManagerRef );
			particle.Create();
			m_gunShotFlashList.Add( particle );
		}
		
		for( int i = 0 ; i < NUM_FIREBALLEXP ; ++i )
		{
      XParticleFireballExp particle = new XParticleFireballExp( m_sceneManagerRef );
      particle.Create();
      m_fireballExpList.Add( particle );
    }
    for( int i = 0 ; i < NUM_FIRERINGEXP ; ++i )
    {
      XParticleFireRingExp particle = new XParticleFireRingExp( m_sceneManagerRef );
      particle.Create();
      m_fireRingExpList.Add( particle );
    }
    
    for( int i = 0 ; i < NUM_EXPLOSION ; ++i )
    {
      XParticleExplosion particle = new XParticleExplosion(m_sceneManagerRef );
      particle.Create();
      m_explosionList.Add( particle );
    }
    for( int i = 0 ; i < NUM_EXPFLASH ; ++i )
    {
      XParticleExpFlash particle = new XParticleExpFlash(m_sceneManagerRef );
      particle.Create();
      m_expFlashList.Add( particle );
    }
    for( int i = 0 ; i < NUM_GEMFLASH ; ++i )
    {
      XParticleGemFlash particle = new XParticleGemFlash(m_sceneManagerRef );
      particle.Create();
      m_gemFlashList.Add( particle );
    }
  }

  /// <summary>
  /// Destroys every particle and empties the lists but leaves the indices as they are; a later
  /// Create refills the pools at the same sizes.
  /// </summary>
  public void Destroy()
  {
    for( int i = 0 ; i < m_rangFlashList.Count ; ++i )
    {
      m_rangFlashList[ i ].Destroy();
      m_rangFlashList[ i ] = null;
    }
    m_rangFlashList.Clear();
    
    for( int i = 0 ; i < m_rangHitFlashList.Count ; ++i )
    {
      m_rangHitFlashList[ i ].Destroy();
      m_rangHitFlashList[ i ] = null;
    }
    m_rangHitFlashList.Clear();
    
    for( int i = 0 ; i < m_criticalFlashList.Count ; ++i )
    {
      m_criticalFlashList[ i ].Destroy();
      m_criticalFlashList[ i ] = null;
    }
    m_criticalFlashList.Clear();
		
		for( int i = 0 ; i < m_gunShotFlashList.Count ; ++i )
		{
			m_gunShotFlashList[ i ].Destroy();
			m_gunShotFlashList[ i ] = null;
		}
		m_gunShotFlashList.Clear();
		
		for( int i = 0 ; i < m_fireballExpList.Count ; ++i )
		{
      m_fireballExpList[ i ].Destroy();
      m_fireballExpList[ i ] = null;
    }
    m_fireballExpList.Clear();
    
    for( int i = 0 ; i < m_fireRingExpList.Count ; ++i )
    {
      m_fireRingExpList[ i ].Destroy();
      m_fireRingExpList[ i ] = null;
    }
    m_fireRingExpList.Clear();
    
    for( int i = 0 ; i < m_explosionList.Count ; ++i )
    {
      m_explosionList[ i ].Destroy();
      m_explosionList[ i ] = null;
    }
    m_explosionList.Clear();
    
    for( int i = 0 ; i < m_expFlashList.Count ; ++i )
    {
      m_expFlashList[ i ].Destroy();
      m_expFlashList[ i ] = null;
    }
    m_expFlashList.Clear();
    
    for( int i = 0 ; i < m_gemFlashList.Count ; ++i )
    {
      m_gemFlashList[ i ].Destroy();
      m_gemFlashList[ i ] = null;
    }
    m_gemFlashList.Clear();
  }
  
  /// <summary>
  /// Ticks every particle, hidden ones included; each particle's own Update checks Shown, or its
  /// animation, before changing anything.
  /// </summary>
  public void Update( float deltaTime )
  {
    for( int i = 0 ; i < m_rangFlashList.Count ; ++i )
    {
      m_rangFlashList[ i ].Update( deltaTime );
    }
    
    for( int i = 0 ; i < m_rangHitFlashList.Count ; ++i )
    {
      m_rangHitFlashList[ i ].Update( deltaTime );
    }
    
    for( int i = 0 ; i < m_criticalFlashList.Count ; ++i )
    {
      m_criticalFlashList[ i ].Update( deltaTime );
    }
    
    for( int i = 0 ; i < m_gunShotFlashList.Count ; ++i )
    {
      m_gunShotFlashList[ i ].Update( deltaTime );
    }
    
    for( int i = 0 ; i < m_fireRingExpList.Count ; ++i )
    {
      m_fireRingExpList[ i ].Update( deltaTime );
    }
    
    for( int i = 0 ; i < m_fireballExpList.Count ; ++i )
    {
      m_fireballExpList[ i ].Update( deltaTime );
    }

    for( int i = 0 ; i < m_explosionList.Count ; ++i )
    {
      m_explosionList[ i ].Update( deltaTime );
    }
    
    for( int i = 0 ; i < m_expFlashList.Count ; ++i )
    {
      m_expFlashList[ i ].Update( deltaTime );
    }
    
    for( int i = 0 ; i < m_gemFlashList.Count ; ++i )
    {
      m_gemFlashList[ i ].Update( deltaTime );
    }
  }

  /// <summary>
  /// Hides every particle at once, calling Transform after Show on each. The rotation indices are
  /// not reset, so the next spawn of each type continues where it left off.
  /// </summary>
  public void Reset()
  {
    for( int i = 0 ; i < m_rangFlashList.Count ; ++i )
    {
      m_rangFlashList[ i ].Show( false );
      m_rangFlashList[ i ].Transform();
    }

    for( int i = 0 ; i < m_rangHitFlashList.Count ; ++i )
    {
      m_rangHitFlashList[ i ].Show( false );
      m_rangHitFlashList[ i ].Transform();
    }
    
    for( int i = 0 ; i < m_criticalFlashList.Count ; ++i )
    {
      m_criticalFlashList[ i ].Show( false );
      m_criticalFlashList[ i ].Transform();
    }
    
    for( int i = 0 ; i < m_gunShotFlashList.Count ; ++i )
    {
      m_gunShotFlashList[ i ].Show( false );
      m_gunShotFlashList[ i ].Transform();
    }
    
    for( int i = 0 ; i < m_fireRingExpList.Count ; ++i )
    {
      m_fireRingExpList[ i ].Show( false );
      m_fireRingExpList[ i ].Transform();
    }
    
    for( int i = 0 ; i < m_fireballExpList.Count ; ++i )
    {
      m_fireballExpList[ i ].Show( false );
      m_fireballExpList[ i ].Transform();
    }

    for( int i = 0 ; i < m_explosionList.Count ; ++i )
    {
      m_explosionList[ i ].Show( false );
      m_explosionList[ i ].Transform();
    }
    
    for( int i = 0 ; i < m_expFlashList.Count ; ++i )
    {
      m_expFlashList[ i ].Show( false );
      m_expFlashList[ i ].Transform();
    }
    
    for( int i = 0 ; i < m_gemFlashList.Count ; ++i )
    {
      m_gemFlashList[ i ].Show( false );
      m_gemFlashList[ i ].Transform();
    }
  }

  /// <summary>
  /// Spawn pattern shared by every Create* method: take the particle at the current index, then
  /// advance the index with wrap-around. With 8 rang flashes, index 7 wraps to 0 on the next call.
  /// Called before Create, the empty list makes the indexer throw.
  /// </summary>
  public XParticle CreateRangFlash( Vector2 pos )
  {
    XParticle particle = m_rangFlashList[ m_rangFlashIndex ];
    m_rangFlashIndex = ( m_rangFlashIndex + 1 ) % m_rangFlashList.Count;
    // A particle that is still visible means more of this effect are running than the pool holds.
    // It is logged and then restarted anyway, which cuts the old effect short.
    if( particle.Shown )
    {
      m_sceneManagerRef.DebugOutput( "[ERROR] Overwriting XParticleRangFlash" );
    }
    
    // Position is set before Start; this particle's Start leaves position alone, so the value
    // given here holds.
    particle.SetPos( pos );
    particle.Start();
    
    return particle;
  }

  public XParticle CreateRangHitFlash( Vector2 pos )
  {
    XParticle particle = m_rangHitFlashList[ m_rangHitFlashIndex ];
    m_rangHitFlashIndex = ( m_rangHitFlashIndex + 1 ) % m_rangHitFlashList.Count;
    if( particle.Shown )
    {
      m_sceneManagerRef.DebugOutput( "[ERROR] Overwriting XParticleRangHitFlash" );
    }
    
    particle.SetPos( pos );
    particle.Start();
    
    return particle;
  }

  /// <summary>
  /// Scale has to be applied before Start, because Start only sets rotation and alpha and then
  /// calls Transform with whatever scale is current.
  /// </summary>
  public XParticle CreateCriticalFlash( Vector2 pos, float scale )
  {
    XParticle particle = m_criticalFlashList[ m_criticalFlashIndex ];
    m_criticalFlashIndex = ( m_criticalFlashIndex + 1 ) % m_criticalFlashList.Count;
    if( particle.Shown )
    {
      m_sceneManagerRef.DebugOutput( "[ERROR] Overwriting XParticleCriticalFlash" );
    }
    
    particle.SetPos( pos );
    particle.SetScale( scale );
    particle.Start();
    
    return particle;
  }
	
	/// <summary>
	/// The gun shot flash pool holds 10 particles. Scale is applied before Start for the same
	/// reason as the critical flash.
	/// </summary>
	public XParticle CreateGunShotFlash( Vector2 pos, float scale )
	{
		XParticle particle = m_gunShotFlashList[ m_gunShotFlashIndex ];
		m_gunShotFlashIndex = ( m_gunShotFlashIndex + 1 ) % m_gunShotFlashList.Count;
		if( particle.Shown )
		{
			m_sceneManagerRef.DebugOutput( "[ERROR] Overwriting XParticleGunShotFlash" );
		}
		
		particle.SetPos( pos );
		particle.SetScale( scale );
		particle.Start();
		
		return particle;
	}
	
	/// <summary>
	/// Fire ring and fireball spawns differ only in pool and sprite. Both take scale before Start
	/// because their Start does not reset it.
	/// </summary>
	public XParticle CreateFireRingExp( Vector2 pos, float scale  )
	{
		XParticle particle = m_fireRingExpList[ m_fireRingExpIndex ]; 
		m_fireRingExpIndex = ( m_fireRingExpIndex + 1 ) % m_fireRingExpList.Count;
		if( particle.Shown )
		{
			m_sceneManagerRef.DebugOutput( "[ERROR] Overwriting XParticleFireRingExp" );
		}
		
		particle.SetPos( pos );
    particle.SetScale( scale );
		particle.Start();
		
		return particle;
  }
  
	public XParticle CreateFireballExp( Vector2 pos, float scale  )
	{
		XParticle particle = m_fireballExpList[ m_fireballExpIndex ];
		m_fireballExpIndex = ( m_fireballExpIndex + 1 ) % m_fireballExpList.Count;
		if( particle.Shown )
		{
			m_sceneManagerRef.DebugOutput( "[ERROR] Overwriting XParticleFireballExp" );
		}
		
		particle.SetPos( pos );
    particle.SetScale( scale );
		particle.Start();
		
		return particle;
  }
  
  /// <summary>
  /// Returns the pool entry as XParticle. bSlow defaults to false, which selects the 1.1 second
  /// sequence.
  /// </summary>
  public XParticle CreateExplosion( Vector2 pos, float scale, bool bSlow = false )
  {
    XParticleExplosion particle = m_explosionList[ m_explosionIndex];
    m_explosionIndex = ( m_explosionIndex + 1 ) % m_explosionList.Count;
    if( particle.Shown )
    {
      m_sceneManagerRef.DebugOutput( "[ERROR] Overwriting XParticleExplosion" );
    }
    
    // Start reads Slow to pick the animation sequence, so Slow must be set before Start. It is set
    // on every call, so a reused particle never keeps the previous caller's choice.
    particle.Slow = bSlow;
    particle.SetPos( pos );
    particle.SetScale( scale );
    particle.Start();
    
    return particle;
  }

  /// <summary>
  /// The scale given here stays fixed while the particle animates its scale offset from 0 to 1.
  /// </summary>
  public XParticle CreateExpFlash( Vector2 pos, float scale )
  {
    XParticle particle = m_expFlashList[ m_expFlashIndex ];
    m_expFlashIndex = ( m_expFlashIndex + 1 ) % m_expFlashList.Count;
    if( particle.Shown )
    {
      m_sceneManagerRef.DebugOutput( "[ERROR] Overwriting XParticleExpFlash" );
    }
    
    particle.SetPos( pos );
    particle.SetScale( scale );
    particle.Start();
    
    return particle;
  }

  /// <summary>
  /// Spawns four gem shards from one point in a fan and returns nothing, so the caller cannot keep
  /// a reference to them. Each burst uses four of the 20 pooled shards, so five bursts cycle
  /// through the pool once.
  /// </summary>
  public void CreateGemFlash( Vector2 pos, Color color )
  {
    // Directions start at 54 degrees and step down by 36, giving 54, 18, -18 and -54: a fan
    // centered on 0 degrees.
    float rot = 54.0f;
    for( int i = 0 ; i < 4 ; ++i )
    {
      XParticleGemFlash particle = m_gemFlashList[ m_gemFlashIndex ];
      m_gemFlashIndex = ( m_gemFlashIndex + 1 ) % m_gemFlashList.Count;
      if( particle.Shown )
      {
        m_sceneManagerRef.DebugOutput( "[ERROR] Overwriting XParticleGemFlash" );
      }
      
      // Color has to be set before Start, which does not touch it; position comes from Start's own
      // arguments instead of SetPos.
      particle.SetColor( color );
      particle.Start( pos, JTools.ConvertRotToDir( rot ) );
      
      rot -= 360.0f / 10.0f;
    }
  }
}
