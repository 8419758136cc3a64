/*
 * Value types for JSpline: per-node position, unit tangent and the straight length of the segment
 * leaving that node, as AddNode fills them, plus the result that GetStatus returns.
 */
using UnityEngine;

// Splineクラスの演算結果
public struct JSplineResult
{
	public Vector3 pos;		// 指定値に合わせた座標
	public int nodeIndex;	// 現在地＝２点の中点だった時、nodeIndex=0となる
	public float nodeRatio;	// 現在地＝２点の中点だった時、nodeRatio=0.5となる
	public void Reset()
	{
		pos = Vector3.zero;
		nodeIndex = 0;
		nodeRatio = 0.0f;
	}
}

// スプラインの各位置での情報
public class JSplineData
{
	public Vector3 pos = Vector3.zero;		// 座標
	public Vector3 velocity = Vector3.zero;	// その座標での速度
	public float distance;					// 始点からその座標までの距離

	public void Reset()
	{
		pos = Vector3.zero;
		velocity = Vector3.zero;
		distance = 0.0f;
	}
}
