/*
 * Common boss bullet base type; adds nothing beyond JAnimSprite.
 */
using UnityEngine;

public class XBullet : JAnimSprite
{
	public XBullet(JSceneManager sceneManager) : base(sceneManager)
	{
	}
	
	public override void Create()
	{
		base.Create();
	}
}
