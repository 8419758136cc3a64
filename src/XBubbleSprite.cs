/*
 * Gives a sprite a squash-and-stretch wobble while it is shown, driven by the scene clock so that
 * every bubble sprite wobbles in step.
 */
using UnityEngine;

public class XBubbleSprite : JSprite {
	// inherited funcs ///////////////////////////////////////////////////////
	public XBubbleSprite( JSceneManager sceneManager ) : base( sceneManager ) {
	}
	public override void Update( float deltaTime ) {
		base.Update( deltaTime );

		// update scaling
		if( Shown ) {
			const float BUBBLE_PERIOD = 0.75f;
			// One full sine cycle takes 0.75 seconds of scene time; X stretches by up to 3% while
			// Y shrinks by up to 6%.
			float sin = Mathf.Sin( m_sceneManagerRef.SceneTime / BUBBLE_PERIOD * Mathf.PI * 2.0f );
			SetScaleOffsetX( 1.0f + sin * 0.03f );
			SetScaleOffsetY( 1.0f + sin * -0.06f );
		}
	}
}
