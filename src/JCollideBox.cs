/*
 * Tests collisions for a rotated rectangle whose size, position and own rotation are relative to
 * an owner. ApplyTransform recomputes the four world corners, the final size and the final
 * rotation. Circle tests first check whether the center is inside the quad and then measure the
 * distance to each edge. Box tests use separating axes on the edges of both boxes.
 * CheckCollisionShape picks the test from the other object's runtime type, and the base class only
 * calls it when both shapes are enabled and shown.
 */
using UnityEngine;

/// <summary>
/// 当たり判定(回転した矩形)
/// 変換後の四隅をJBox2に持ち、凸四角形として判定する
/// </summary>
public class JCollideBox : JCollideObj
{
	protected Vector2 m_size;
	protected float m_rot;								// 相対回転(度)
	protected JBox2 m_boxFinal = JBox2.zero;			// 変換後の四隅(周回順)
	protected Vector2 m_sizeFinal;
	protected float m_rotFinal;

	// 対角線の長さ
	public float Diagonal { get { return m_size.magnitude; } }

	public JCollideBox(JSceneManager sceneManager, Vector2 pos, Vector2 size, float rot)
		: base(sceneManager, pos, "SpriteManager_DebugBox")
	{
		m_size = size;
		m_rot = rot;
		// Gives the corners a value at construction, as if the owner sat at the origin with unit
		// scale and no rotation.
		ApplyTransform(Vector2.zero, new Vector3(1.0f, 1.0f, 1.0f), Vector3.zero);
	}

	public override void ApplyTransform(Vector2 pos, Vector3 scale, Vector3 eulerRotation)
	{
		m_posFinal = TransformPoint(m_pos, pos, scale, eulerRotation.z);

		// 四隅は矩形自身の回転をしてから持ち主の変換をかける
		Vector2 halfSize = m_size * 0.5f;
		Vector3 identityScale = new Vector3(1.0f, 1.0f, 1.0f);
		for (int i = 0; i < 4; i++)
		{
			// Corners go around the box in order: i=0 (-x,-y), 1 (+x,-y), 2 (+x,+y), 3 (-x,+y).
			// The edge loops below depend on this order.
			Vector2 corner = new Vector2((i == 0 || i == 3) ? -halfSize.x : halfSize.x, (i < 2) ? -halfSize.y : halfSize.y);
			// Rotates the corner about the box's center by m_rot and moves it to m_pos with scale
			// 1, so the owner's scale is applied only once, in the next call.
			Vector2 localCorner = TransformPoint(corner, m_pos, identityScale, m_rot);
			m_boxFinal.SetPos(i, TransformPoint(localCorner, pos, scale, eulerRotation.z));
		}

		// Absolute scales keep a mirrored owner's size positive; for example, m_size (10,4) with
		// scale (-2,1) gives (20,4).
		m_sizeFinal = new Vector2(m_size.x * Mathf.Abs(scale.x), m_size.y * Mathf.Abs(scale.y));
		m_rotFinal = m_rot + eulerRotation.z;
		UpdateDebugSprite();
	}

	/// <summary>
	/// 円との衝突判定(中心が中にあるか、どれかの辺が半径より近い)
	/// </summary>
	public bool CheckCollisionCircle(Vector2 center, float radius)
	{
		// A center inside the box collides at any radius; the edge distances alone would miss a
		// small circle deep inside a large box.
		if (CheckCollisionPoint(center))
		{
			return true;
		}

		float radiusSQR = radius * radius;
		// Squared distances are compared with the squared radius, strictly less, so a circle that
		// only touches an edge does not collide.
		return	SegmentDistanceSQR(m_boxFinal.Seg0, center) < radiusSQR ||
				SegmentDistanceSQR(m_boxFinal.Seg1, center) < radiusSQR ||
				SegmentDistanceSQR(m_boxFinal.Seg2, center) < radiusSQR ||
				SegmentDistanceSQR(m_boxFinal.Seg3, center) < radiusSQR;
	}

	/// <summary>
	/// 矩形同士の衝突判定(分離軸)
	/// </summary>
	public bool CheckCollisionBox(JBox2 box)
	{
		for (int i = 0; i < 4; i++)
		{
			// Projects both boxes onto the normal of each edge of both boxes, eight axes in all.
			// Finding one separating axis is enough to report no hit.
			if (IsSeparated(m_boxFinal, box, m_boxFinal.GetPos((i + 1) % 4) - m_boxFinal.GetPos(i)) ||
				IsSeparated(m_boxFinal, box, box.GetPos((i + 1) % 4) - box.GetPos(i)))
			{
				return false;
			}
		}

		return true;
	}

	protected override bool CheckCollisionShape(JCollideObj collideObj)
	{
		JCollideCircle circle = collideObj as JCollideCircle;
		if (circle != null)
		{
			return CheckCollisionCircle(circle.PosFinal, circle.RadiusFinal);
		}

		// Anything that is not a circle is cast to a box; the cast throws for any other subclass.
		return CheckCollisionBox(((JCollideBox)collideObj).m_boxFinal);
	}

	/// <summary>
	/// 点が中にあるか(全ての辺の同じ側にある、辺の上は外)
	/// </summary>
	protected override bool CheckCollisionPoint(Vector2 checkPos)
	{
		int numLeft = 0;
		int numRight = 0;
		for (int i = 0; i < 4; i++)
		{
			Vector2 pos0 = m_boxFinal.GetPos(i);
			// The sign of the cross product tells which side of edge i the point lies on. Zero, a
			// point on the edge's line, counts for neither side.
			float cross = JTools.Cross(m_boxFinal.GetPos((i + 1) % 4) - pos0, checkPos - pos0);
			if (cross > 0.0f) numLeft++;
			else if (cross < 0.0f) numRight++;
		}

		// A point on the border gets fewer than 4 on one side and so counts as outside. The test
		// works whichever way the corners wind.
		return (numLeft == 4 || numRight == 4);
	}

	protected override void UpdateDebugSprite()
	{
		if (m_debugSprite != null)
		{
			m_debugSprite.SetSize(m_sizeFinal);
			m_debugSprite.SetRotation(m_rotFinal);
		}

		base.UpdateDebugSprite();
	}

	// 線分と点の距離の二乗
	static float SegmentDistanceSQR(JSegment2 seg, Vector2 pos)
	{
		Vector2 dir = seg.pos1 - seg.pos0;
		float lengthSQR = dir.sqrMagnitude;
		Vector2 rel = pos - seg.pos0;
		// t is the point's projection onto the segment, clamped to its ends. For example, segment
		// (0,0)-(10,0) and point (15,3) give t=1, nearest point (10,0), result 25+9=34. A
		// zero-length segment uses its start.
		float t = (lengthSQR > 0.0f) ? JTools.ClampF((rel.x * dir.x + rel.y * dir.y) / lengthSQR, 0.0f, 1.0f) : 0.0f;
		return (seg.pos0 + dir * t - pos).sqrMagnitude;
	}

	// 辺の法線に投影して重ならなければ分離している(接するだけなら分離)
	static bool IsSeparated(JBox2 box0, JBox2 box1, Vector2 edge)
	{
		Vector2 axis = JTools.Perpendicular(edge, true);
		float min0 = float.MaxValue, max0 = float.MinValue;
		float min1 = float.MaxValue, max1 = float.MinValue;
		for (int i = 0; i < 4; i++)
		{
			Vector2 pos0 = box0.GetPos(i);
			Vector2 pos1 = box1.GetPos(i);
			float proj0 = pos0.x * axis.x + pos0.y * axis.y;
			float proj1 = pos1.x * axis.x + pos1.y * axis.y;
			min0 = JTools.MinF(min0, proj0);
			max0 = JTools.MaxF(max0, proj0);
			min1 = JTools.MinF(min1, proj1);
			max1 = JTools.MaxF(max1, proj1);
		}

		// Equal extremes count as separated, so boxes that only touch do not collide.
		return (max0 <= min1 || max1 <= min0);
	}
}
