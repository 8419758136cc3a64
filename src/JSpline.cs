/*
 * Builds a piecewise cubic Hermite curve through added points. AddNode stores each point, the
 * straight length of the segment leading to it and a unit tangent, and revises the tangents of
 * earlier nodes. GetPosition and GetStatus map a ratio from 0 to 1 along the summed straight
 * length to a segment and a local parameter, then evaluate the Hermite polynomial. Create must
 * preallocate node slots before any AddNode. MergeEnds closes the path, and
 * CalculateAcculateDistance samples the curve to estimate its length.
 */
using UnityEngine;
using System.Collections.Generic;

public class JSpline
{
	public JSpline()
	{}

	/// <summary>
	/// Preallocates node slots. AddNode writes into them by index and never grows the list, so
	/// adding more than maxNodes distinct points throws.
	/// </summary>
	public void Create( int maxNodes )
	{
		for( int nodeIndex = 0 ; nodeIndex < maxNodes ; ++nodeIndex )
		{
			m_nodeList.Add( new JSplineData() );
		}
	}

	public void Destroy()
	{
		Reset();
		m_nodeList.Clear();
	}

	public void Reset()
	{
		// Only the used nodes are cleared; the allocated slots stay for reuse.
		for( int nodeIndex = 0 ; nodeIndex < m_nodeCount ; ++nodeIndex )
		{
			m_nodeList[nodeIndex].Reset();
		}
		m_nodeCount = 0;
		m_straightDist = 0.0f;
		m_acculateDist = 0.0f;
		m_endsMerged = false;
	}

	public void AddNode( Vector3 pos )
	{
		//  if ends merged, no more add node.
		if ( m_endsMerged )
		{
			return;
		}

		//  add node position, calculate slope temporary.
		m_nodeList[m_nodeCount].pos = pos;
		if ( m_nodeCount == 0 )
		{
			m_nodeList[m_nodeCount].velocity = Vector3.zero;
			m_nodeList[m_nodeCount].distance = 1.0f;	//  not 0.0f!! 0.0f have a duty when we get position!!!

			m_straightDist = 0.0f;
			m_acculateDist = m_straightDist;

			++m_nodeCount;
		}
		else
		{
			//  if the pos is same with the last pos, return.
			if ( m_nodeList[m_nodeCount - 1].pos == pos )
			{
				return;
			}

			//  save slope
			Vector3 slopeVector = pos - m_nodeList[m_nodeCount - 1].pos;
			m_nodeList[m_nodeCount].velocity = slopeVector.normalized;

			//  save distance
			m_nodeList[m_nodeCount - 1].distance = slopeVector.magnitude;
			// Each node's distance holds the straight length of the segment leaving it, and the
			// running total is the polyline length. The newest node keeps its earlier distance
			// value until another node follows.
			m_straightDist += m_nodeList[m_nodeCount - 1].distance;
			m_acculateDist = m_straightDist;

			//  if m_nodeCount == 1, calculate nodeList[0].velocity and return.
			if ( m_nodeCount == 1 )
			{
				// With two nodes, both ends share the single segment's direction.
				m_nodeList[0].velocity = m_nodeList[m_nodeCount].velocity;

				++m_nodeCount;
				return;
			}

			//  calculate slope and save
			Vector3 tempDirection = m_nodeList[m_nodeCount - 1].pos - m_nodeList[m_nodeCount - 2].pos;
			// Divides the previous segment by its stored length to get a unit direction, and skips
			// the division when that length is zero.
			if ( m_nodeList[m_nodeCount - 2].distance > 0.0f )
			{
				float inverseDistance = 1.0f / m_nodeList[m_nodeCount - 2].distance;
				tempDirection *= inverseDistance;
			}

			// The previous node is now interior and gets the normalized average of its incoming
			// and outgoing directions. For points (0,0), (1,0), (1,1) this is about (0.707,
			// 0.707).
			m_nodeList[m_nodeCount - 1].velocity = m_nodeList[m_nodeCount].velocity + tempDirection;
			m_nodeList[m_nodeCount - 1].velocity *= 0.5f;
			m_nodeList[m_nodeCount - 1].velocity.Normalize();

			//  I don't know why this calculation is need...
			m_nodeList[m_nodeCount].velocity *= 3.0f;
			// The end tangent becomes normalize(3·d − v_prev), where d is the last segment's
			// direction. For the points above, (0,3) − (0.707,0.707) normalizes to about (−0.295,
			// 0.956). The next AddNode replaces it.
			m_nodeList[m_nodeCount].velocity -= m_nodeList[m_nodeCount - 1].velocity;
			m_nodeList[m_nodeCount].velocity.Normalize();

			//  if the number of node is 2, calculate m_nodeList[0]'s slope too.
			if ( m_nodeCount == 2 )
			{
				// Node 0 gets the mirrored rule normalize(3·d01 − v1), about (0.956, −0.295) for
				// the same points. Later nodes do not revise it.
				m_nodeList[0].velocity *= 3.0f;
				m_nodeList[0].velocity -= m_nodeList[1].velocity;
				m_nodeList[0].velocity.Normalize();
			}

			++m_nodeCount;
		}
	}

	/////////////////////////////////////////////////////////////////////////////////

	public void MergeEnds()
	{
		//  node 위치 조정
		m_nodeList[m_nodeCount - 1].pos = m_nodeList[0].pos;
		// Closes the path by moving the last node onto the first rather than adding a node. The
		// old last-segment length is then replaced by the new one in the straight total. The
		// indexing assumes at least two nodes.
		m_straightDist -= m_nodeList[m_nodeCount - 2].distance;
		m_nodeList[m_nodeCount - 2].distance = ( m_nodeList[m_nodeCount - 1].pos - m_nodeList[m_nodeCount - 2].pos ).magnitude;
		m_straightDist += m_nodeList[m_nodeCount - 2].distance;
		m_acculateDist = m_straightDist;

		//  계산
		Vector3 startSlope = m_nodeList[1].pos - m_nodeList[0].pos;
		startSlope *= 1.0f / m_nodeList[0].distance;

		Vector3 endSlope = m_nodeList[m_nodeCount - 1].pos - m_nodeList[m_nodeCount - 2].pos;
		endSlope *= 1.0f / m_nodeList[m_nodeCount - 2].distance;

		// The start and end tangents both become the normalized average of the first and last
		// segment directions, so the curve has one tangent at the joined point.
		Vector3 newSlope = startSlope + endSlope;
		newSlope *= 0.5f;
		newSlope.Normalize();

		//  저장
		m_nodeList[0].velocity = newSlope;
		m_nodeList[m_nodeCount - 1].velocity = newSlope;

		// From here on AddNode ignores new points until Reset.
		m_endsMerged = true;
	}

	public void CalculateAcculateDistance( int numSubSegments )
	{
		if ( m_nodeCount < 2 )
		{
			m_acculateDist = 0.0f;
			return;
		}

		// Samples the curve numSubSegments times per segment at evenly spaced ratios and sums the
		// chord lengths, using X and Y only because of the Vector2 casts. For example, 3 nodes and
		// 10 sub-segments give 20 samples at ratios 0.05, 0.10, … 1.0.
		int numTotalSegments = (numSubSegments * (m_nodeCount - 1));
		float subSlashRatio = 1.0f / numTotalSegments;
		float acculateDist = 0.0f;
		float targetPos = 0.0f;

		Vector2 prevPos = (Vector2)m_nodeList[0].pos;
		Vector2 currentPos = Vector2.zero;
		for ( int segmentIndex = 0 ; segmentIndex < numTotalSegments ; ++segmentIndex )
		{
			targetPos += subSlashRatio;
			currentPos = (Vector2)GetPosition( targetPos );

			acculateDist += ( currentPos - prevPos ).magnitude;
			prevPos = currentPos;
		}

		m_acculateDist = acculateDist;
	}

	/////////////////////////////////////////////////////////////////////////////////

	public int GetNodeCount()
	{
		return m_nodeCount;
	}

	public float GetStraightDistance()
	{
		return m_straightDist;
	}

	public float GetAcculateDistance()
	{
		return m_acculateDist;
	}

	public Vector3 GetNodePos( int nodeIndex )
	{
		return m_nodeList[nodeIndex].pos;
	}

	public Vector3 GetPosition( float ratio )
	{
		//	out of range
		if ( ratio <= 0.0f )
		{
			return m_nodeList[0].pos;
		}
		else if ( ratio >= 1.0f )
		{
			return m_nodeList[m_nodeCount - 1].pos;
		}
		// The ratio is measured along the straight polyline length, and the loop walks the segment
		// lengths to find the segment that contains it. With lengths 3 and 1, ratio 0.875 gives
		// distance 3.5, segment 1 and t = 0.5.
		float currentDistance = ratio * m_straightDist;
		float acculateDist = 0.0f;

		int currentNodeIndex = 0;
		while ( acculateDist + m_nodeList[currentNodeIndex].distance < currentDistance && currentNodeIndex < m_nodeCount - 1 )
		{
			acculateDist += m_nodeList[currentNodeIndex].distance;
			++currentNodeIndex;
		}

		// This is reached only when the walk passes the last segment, and the end point is
		// returned.
		if ( currentNodeIndex >= m_nodeCount - 1 )
		{
			return m_nodeList[m_nodeCount - 1].pos;
		}

		//	Calculate Position
		float t = 0.0f;
		if ( m_nodeList[currentNodeIndex].distance > 0.0f )
		{
			t = ( currentDistance - acculateDist ) / m_nodeList[currentNodeIndex].distance;
		}

		// The unit tangents are scaled by the segment length, so longer segments get
		// proportionally stronger tangents.
		Vector3 tempStartVel = m_nodeList[currentNodeIndex].velocity * m_nodeList[currentNodeIndex].distance;
		Vector3 tempEndVel = m_nodeList[currentNodeIndex + 1].velocity * m_nodeList[currentNodeIndex].distance;

		return _GetPosition( m_nodeList[currentNodeIndex].pos, tempStartVel, m_nodeList[currentNodeIndex + 1].pos, tempEndVel, t );
	}

	/// <summary>
	/// Uses the same lookup as GetPosition and also reports the segment index and local t. Past
	/// either end, nodeRatio is 0 and nodeIndex is the first or last node.
	/// </summary>
	public JSplineResult GetStatus( float ratio )
	{
		JSplineResult result = new JSplineResult();
		result.Reset();

		//	out of range
		if ( ratio <= 0.0f )
		{
			result.pos = m_nodeList[0].pos;
			result.nodeIndex = 0;
			result.nodeRatio = 0.0f;
			return result;
		}
		else if ( ratio >= 1.0f )
		{
			result.pos = m_nodeList[m_nodeCount - 1].pos;
			result.nodeIndex = m_nodeCount - 1;
			result.nodeRatio = 0.0f;
			return result;
		}
		float currentDistance = ratio * m_straightDist;
		float acculateDist = 0.0f;

		int currentNodeIndex = 0;
		while ( acculateDist + m_nodeList[currentNodeIndex].distance < currentDistance && currentNodeIndex < m_nodeCount - 1 )
		{
			acculateDist += m_nodeList[currentNodeIndex].distance;
			++currentNodeIndex;
		}

		if ( currentNodeIndex >= m_nodeCount - 1 )
		{
			result.pos = m_nodeList[m_nodeCount - 1].pos;
			result.nodeIndex = m_nodeCount - 1;
			result.nodeRatio = 0.0f;
			return result;
		}

		//	Calculate Position
		float t = 0.0f;
		if ( m_nodeList[currentNodeIndex].distance > 0.0f )
		{
			t = ( currentDistance - acculateDist ) / m_nodeList[currentNodeIndex].distance;
		}

		Vector3 tempStartVel = m_nodeList[currentNodeIndex].velocity * m_nodeList[currentNodeIndex].distance;
		Vector3 tempEndVel = m_nodeList[currentNodeIndex + 1].velocity * m_nodeList[currentNodeIndex].distance;

		result.pos = _GetPosition( m_nodeList[currentNodeIndex].pos, tempStartVel, m_nodeList[currentNodeIndex + 1].pos, tempEndVel, t );
		result.nodeIndex = currentNodeIndex;
		result.nodeRatio = t;

		return result;
	}

	/////////////////////////////////////////////////////////////////////////////////

	//	Hermite Curve.
	private Vector3 _GetPosition( Vector3 startPos, Vector3 startVel, Vector3 endPos, Vector3 endVel, float ratio )
	{
		//  TempMatrix = Vector cMatVel0 * Vector(cMatPos0,1) * Vector cMatPos1 * Vector cMatVel1;
		m_matrix0[0,0] = startVel.x;
		// The rows are start tangent, start point, end point and end tangent. Column 3 is not used
		// in the result.
		m_matrix0[0,1] = startVel.y;
		m_matrix0[0,2] = startVel.z;
		m_matrix0[0,3] = 0.0f;

		m_matrix0[1,0] = startPos.x;
		m_matrix0[1,1] = startPos.y;
		m_matrix0[1,2] = startPos.z;
		m_matrix0[1,3] = 0.0f;

		m_matrix0[2,0] = endPos.x;
		m_matrix0[2,1] = endPos.y;
		m_matrix0[2,2] = endPos.z;
		m_matrix0[2,3] = 0.0f;

		m_matrix0[3,0] = endVel.x;
		m_matrix0[3,1] = endVel.y;
		m_matrix0[3,2] = endVel.z;
		m_matrix0[3,3] = 1.0f;

		//  matrix multiplication
		m_matrix1 = POSITION_MIXER * m_matrix0;

		// The product's rows are the cubic coefficients 2p0−2p1+v0+v1, −3p0+3p1−2v0−v1, v0 and p0.
		// Ratio 0 therefore yields startPos and ratio 1 yields endPos.
		float tempRatioSquare = ratio * ratio;
		float tempRatioCube = tempRatioSquare * ratio;

		float x = tempRatioCube * m_matrix1[0,0] + tempRatioSquare * m_matrix1[1,0] + ratio * m_matrix1[2,0] + m_matrix1[3,0];
		float y = tempRatioCube * m_matrix1[0,1] + tempRatioSquare * m_matrix1[1,1] + ratio * m_matrix1[2,1] + m_matrix1[3,1];
		float z = tempRatioCube * m_matrix1[0,2] + tempRatioSquare * m_matrix1[1,2] + ratio * m_matrix1[2,2] + m_matrix1[3,2];

		return new Vector3( x, y, z );
	}

	/////////////////////////////////////////////////////////////////////////////////

	private int m_nodeCount;
   	/// <summary>
   	/// Preallocated slots, of which only the first m_nodeCount hold nodes.
   	/// </summary>
   	private List<JSplineData> m_nodeList = new List<JSplineData>();
	private float m_straightDist;
	/// <summary>
	/// Equals the straight length until CalculateAcculateDistance replaces it with the sampled
	/// curve length.
	/// </summary>
	private float m_acculateDist;
	private bool m_endsMerged;

	//	Hermite Matrix
	private static Matrix4x4 POSITION_MIXER = new Matrix4x4()
	{
		m00 = 1.0f,		m01 = 2.0f,		m02 = -2.0f,	m03 = 1.0f,
		m10 = -2.0f,	m11 = -3.0f,	m12 = 3.0f,		m13 = -1.0f,
		m20 = 1.0f,
		m31 = 1.0f
	};

	/// <summary>
	/// Scratch matrices that every _GetPosition call overwrites.
	/// </summary>
	private Matrix4x4 m_matrix0 = Matrix4x4.identity;
	private Matrix4x4 m_matrix1 = Matrix4x4.identity;
}
