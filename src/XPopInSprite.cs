/*
 * Makes a sprite pop in when Start is called. It grows from nothing to twice its scale while
 * fading in, then settles back to the scale it had when Start was called. A small state value
 * moves from NONE through FADEIN to DONE, and animation runs only while the sprite is shown.
 */
using UnityEngine;

public class XPopInSprite : JSprite {
	// constants /////////////////////////////////////////////////////////////
	private enum STATE {
		NONE = -1,
		FADEIN = 0,
		DONE = 1
	};
	private const float FADEIN_DURATION = 0.6f;
	private const float MID_POINT = 0.6f; // and expand to 2 times the original size
	private const float MAX_SCALE = 2.0f;

	// members ///////////////////////////////////////////////////////////////
	private Vector2 m_originalScale = Vector2.zero;

	// inherited funcs ///////////////////////////////////////////////////////
	public XPopInSprite( JSceneManager sceneManager ) : base( sceneManager ) {
	}
	public override void Create() {
		base.Create();

		// set init on start tra
		SetAlpha( 0.0f );
		// The sprite stays invisible and idle until Start is called.
		m_state = (int)STATE.NONE;
	}
	public override void Update( float deltaTime ) {
		base.Update( deltaTime );

		// update scaling
		if( Shown ) {
			if( m_state == (int)STATE.FADEIN ) {
				// At 0.6 s duration, the first phase covers 0–0.36 s and the second 0.36–0.6 s.
				// For example, at 0.18 s the rate is 0.3 and subRate is 0.5.
				float rate = m_stateTime / FADEIN_DURATION;
				if( rate < MID_POINT ) {
					float subRate = rate / MID_POINT;
					float scaleX = JTools.InterpolatePowerInv( 0.0f, MAX_SCALE * m_originalScale.x, 2, subRate );
					float scaleY = JTools.InterpolatePowerInv( 0.0f, MAX_SCALE * m_originalScale.y, 2, subRate );
					SetScale( new Vector2( scaleX, scaleY ) );
					float alpha = JTools.InterpolatePowerInv( 0.0f, 1.0f, 2, subRate );
					SetAlpha( alpha );
				} else {
					float subRate = ( rate - MID_POINT ) / ( 1.0f - MID_POINT );
					float scaleX = JTools.InterpolatePower( MAX_SCALE * m_originalScale.x, m_originalScale.x, 2, subRate );
					float scaleY = JTools.InterpolatePower( MAX_SCALE * m_originalScale.y, m_originalScale.y, 2, subRate );
					SetScale( new Vector2( scaleX, scaleY ) );
					SetAlpha( 1.0f );
				}

				// Finishing leaves the second phase's last scale and alpha 1 in place.
				if( rate >= 1.0f ) {
					m_state = (int)STATE.DONE;
					m_stateTime = 0.0f;
				}
			}
		}
	}

	// funcs /////////////////////////////////////////////////////////////////
	public void Start() {
		// Repeated calls during the fade are ignored. A call after DONE replays the pop-in using
		// the scale at that moment as its target.
		if( m_state == (int)STATE.FADEIN ) return;

		m_originalScale = Scale;
		m_state = (int)STATE.FADEIN;
		m_stateTime = 0.0f;
	}
	public bool IsStarted() {
		// Returns true both during the fade and after it has finished.
		return ( m_state != (int)STATE.NONE );
	}
}
