/*
 * Base for the particle sprites: the constructor picks a front or back sprite manager by name, and
 * subclasses override Create and one of the Start overloads to run their effect.
 */
using UnityEngine;

public class XParticle : JAnimSprite {
  public XParticle( JSceneManager sceneManager, bool bFront ) : base( sceneManager )
  {
    if( bFront )
    {
      m_spriteManagerName = "SpriteManager_ParticleFront";
    }
    else
    {
      m_spriteManagerName = "SpriteManager_ParticleBack";
    }
  }

  public override void Create()
  {
    base.Create();
  }

  public virtual void Start()
  {
  }

  public virtual void Start( Vector2 pos, Vector2 dir )
  {
  }
}
