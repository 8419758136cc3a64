/*
 * Tests collisions for a circle whose center and radius are relative to an owner. ApplyTransform
 * moves the center with the owner's transform and scales the radius by the larger absolute owner
 * scale. Circle pairs and point tests use a shared circle test, and circle-against-box is handed
 * to the box's own circle test.
 */
using UnityEngine;

/// <summary>
/// 当たり判定(円)
/// </summary>
public class JCollideCircle : JCollideObj
{
	protected float m_radius;
	protected float m_radiusFinal;

	public float Radius { get { return m_radius; } set { m_radius = value; } }
	public float RadiusFinal { get { return m_radiusFinal; } set { m_radiusFinal = value; UpdateDebugSprite(); } }

	public JCollideCircle(JSceneManager sceneManager, Vector2 pos, float radius)
		: base(sceneManager, pos, "SpriteManager_DebugCircle")
	{
		m_radius = radius;
		m_radiusFinal = radius;
	}

	public override void ApplyTransform(Vector2 pos, Vector3 scale, Vector3 eulerRotation)
	{
		m_posFinal = TransformPoint(m_pos, pos, scale, eulerRotation.z);
		// Non-uniform scale still gives a circle: radius 5 with scale (2,-3) becomes 15.
		m_radiusFinal = m_radius * JTools.MaxF(Mathf.Abs(scale.x), Mathf.Abs(scale.y));
		UpdateDebugSprite();
	}

	protected override bool CheckCollisionShape(JCollideObj collideObj)
	{
		JCollideCircle circle = collideObj as JCollideCircle;
		if (circle != null)
		{
			return JTools.CheckCollisionCircle(m_posFinal, m_radiusFinal, circle.m_posFinal, circle.m_radiusFinal);
		}

		return ((JCollideBox)collideObj).CheckCollisionCircle(m_posFinal, m_radiusFinal);
	}

	protected override bool CheckCollisionPoint(Vector2 checkPos)
	{
		// A point is tested as a circle of radius 0.
		return JTools.CheckCollisionCircle(m_posFinal, m_radiusFinal, checkPos, 0.0f);
	}

	protected override void UpdateDebugSprite()
	{
		if (m_debugSprite != null)
		{
			m_debugSprite.SetSize(m_radiusFinal * 2.0f, m_radiusFinal * 2.0f);
		}

		base.UpdateDebugSprite();
	}
}
