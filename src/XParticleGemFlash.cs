/*
 * Moves a shrinking, fading shard from a start point along a given direction over 0.45 seconds of
 * state time, then hides it. Only the two-argument Start sets it up; the base no-argument Start
 * leaves it untouched.
 */
using UnityEngine;

public class XParticleGemFlash : XParticle {
	const float DURATION = 0.45f;
	const float MOVE_DISTANCE = 64f;
	
	const float SCALE_START = 1.8f;
	const float SCALE_END = 0.5f;

  Vector2 m_startPos = Vector2.zero;
  Vector2 m_endPos = Vector2.zero;

	public XParticleGemFlash( JSceneManager sceneManager ) : base( sceneManager, true )
	{
		
	}
	
	public override void Create()
	{
		base.Create();
		
		SetSize( 48, 48 );
		SetUVSize( 48, 48 );
		SetUVPos( 0 * 48, 1 * 48 );
		
		Show( false );
	}

  public override void Start ( Vector2 pos, Vector2 dir )
  {
    m_startPos = pos;
    // The end point lies MOVE_DISTANCE along dir, so a unit direction gives 64 pixels of travel
    // and a longer vector travels further.
    m_endPos = pos + dir * MOVE_DISTANCE;

    SetPos( m_startPos );
    SetScale( SCALE_START );
    SetAlpha( 1.0f );
    
    Show( true );
    Transform();
    
    m_stateTime = 0.0f;
  }

  public override void Update( float deltaTime )
  {
    base.Update( deltaTime );
		
		if( Shown )
		{
      float interpolation = m_stateTime / DURATION;

      Vector2 posOffset = JTools.InterpolateSinV2( m_startPos, m_endPos, interpolation );
      // Scale shrinks linearly, so halfway through it is 1.15.
      float scale = JTools.InterpolateLinear( SCALE_START, SCALE_END, interpolation );
      float alpha = JTools.InterpolateSinInv( 1.0f, 0.0f, interpolation );
      SetPos( posOffset );
			SetScale( scale );
			SetAlpha( alpha );
			Transform();
			
			if( interpolation >= 1.0f )
			{
				Show( false );
			}
		}
  }
}
