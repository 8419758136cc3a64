/*
 * Base for on-screen objects that keep position, scale and rotation, each with a separate offset,
 * together with collision shapes, a bounding circle and reference points, plus a small integer
 * state machine. The setters only store values. TransformCollideObj, reached through Transform or
 * the move methods, combines them and pushes the result into every shape and reference point, so
 * collision answers reflect the last transform. Collision tests first compare bounding circles,
 * then every pair of shapes. MoveWithCollisionCheck sweeps toward a target in steps no longer than
 * the bounding diameter and stops at the first new contact.
 */
using System.Collections.Generic;
using UnityEngine;

public class JScreenObj
{
	public enum HALIGN
	{
		LEFT,
		CENTER,
		RIGHT,
	}
	public enum VALIGN
	{
		BOTTOM,
		CENTER,
		TOP,
	}

	/// <summary>
	/// Alpha values for the debug display of collision shapes, the bounding circle and reference
	/// points.
	/// </summary>
	public const float COLLISION_ALPHA = 0.5f;
	public const float BOUNDING_ALPHA = 0.1f;
	public const float REFPOINT_ALPHA = 0.3f;

	protected JSceneManager m_sceneManagerRef;

	protected float m_stateTime;
	/// <summary>
	/// m_pos, m_scale and m_rot are the object's own transform. The Offset fields are combined with
	/// them in TransformCollideObj, and the Final fields hold the results of the last such call.
	/// </summary>
	protected Vector2 m_pos = Vector2.zero;
	protected Vector2 m_posOffset = Vector2.zero;
	protected Vector2 m_posFinal = Vector2.zero;
	protected Vector2 m_scale = Vector2.one;
	protected Vector2 m_scaleOffset = Vector2.one;
	protected float m_rot;
	protected float m_rotOffset;
	protected float m_rotFinal;
	protected HALIGN m_alignH = HALIGN.CENTER;
	protected VALIGN m_alignV = VALIGN.CENTER;
	protected bool m_bShown = true;
	/// <summary>
	/// A broad-phase circle around every collision shape. It is created with the first shape and
	/// grows to enclose each new one. While it is null the object never collides.
	/// </summary>
	protected JCollideCircle m_boundingCircle;
	protected List<JCollideObj> m_refPointList = new List<JCollideObj>();		// 参照ポイントリスト
	protected List<JCollideObj> m_collideObjList = new List<JCollideObj>();		// コリジョンリスト

	/// <summary>
	/// Stays -1 until SetState is first called.
	/// </summary>
	protected int m_state = -1;
	protected int m_statePrev = -1;

	public int State { get { return m_state; } }
	public int StatePrev { get { return m_statePrev; } }
	public float StateTime { get { return m_stateTime; } }
	public Vector2 Pos { get { return m_pos; } }
	public Vector2 PosFinal { get { return m_posFinal; } }
	public Vector2 PosOffset { get { return m_posOffset; } }
	public Vector2 Scale { get { return m_scale; } }
	public Vector2 ScaleOffset { get { return m_scaleOffset; } }
	public float Rot { get { return m_rot; } }
	public float RotFinal { get { return m_rotFinal; } }
	public float RotOffset { get { return m_rotOffset; } }
	public HALIGN AlignH { get { return m_alignH; } }
	public VALIGN AlignV { get { return m_alignV; } }
	public bool Shown { get { return m_bShown; } }
	public JCollideCircle BoundingCircle { get { return m_boundingCircle; } }
	public List<JCollideObj> CollideObjList { get { return m_collideObjList; } }

	public JScreenObj(JSceneManager sceneManager)
	{
		m_sceneManagerRef = sceneManager;
	}

	~JScreenObj()
	{
	}

	/// <summary>
	/// 生成
	/// サブクラスで生成が必要なものはオーバーライドする
	/// こっとでは呼ばなくていい
	/// </summary>
	public virtual void Create()
	{
	}

	/// <summary>
	/// 破棄
	/// サブクラスで破棄が必要なものはオーバーライドする
	/// 呼ぶときはサブクラスを呼ぶこと
	/// </summary>
	public virtual void Destroy()
	{
		// Both lists are emptied after each element's Destroy, so new shapes can be added
		// afterwards.
		ResetRefPointList();
		ResetCollideObjList();
	}

	/// <summary>
	/// 更新
	/// </summary>
	public virtual void Update(float deltaTime)
	{
		// State time advances on every Update, whatever the state value.
		m_stateTime += deltaTime;

		// ステート毎に更新
		StateUpdate(deltaTime);
	}

	/// <summary>
	/// 当たり判定を変換
	/// </summary>
	public virtual void Transform()
	{
		TransformCollideObj();
	}

	/// <summary>
	/// 参照ポイントリストをリセット
	/// </summary>
	public void ResetRefPointList()
	{
		for (int i = 0; i < m_refPointList.Count; i++)
		{
			m_refPointList[i].Destroy();
			m_refPointList[i] = null;
		}
		m_refPointList.Clear();
	}
	/// <summary>
	/// 参照ポイントを追加
	/// </summary>
	/// <param name="pos">相対座標</param>
	public virtual int AddRefPoint(Vector2 pos)
	{
		// Reference points are radius-4 circles that never take part in collision tests, only in
		// TransformCollideObj and Show. The returned index is what GetRefPoint expects.
		JCollideCircle circle = new JCollideCircle(m_sceneManagerRef, pos, 4.0f);
		circle.SetColor(Color.green);
		circle.SetAlpha(REFPOINT_ALPHA);

		m_refPointList.Add(circle);

		return (m_refPointList.Count - 1);
	}
	/// <summary>
	/// 参照ポイントを取得
	/// </summary>
	/// <param name="index">インデックス番号</param>
	/// <returns>参照ポイント(変形後の座標)</returns>
	public Vector2 GetRefPoint(int index)
	{
		// Returns the transformed position, so the result follows the last TransformCollideObj
		// call rather than the current m_pos.
		return m_refPointList[index].PosFinal;
	}

	/// <summary>
	/// 当たり判定オブジェクトリストをリセット
	/// </summary>
	public void ResetCollideObjList()
	{
		if (m_boundingCircle != null)
		{
			m_boundingCircle.Destroy();
			m_boundingCircle = null;
		}

		for (int i = 0; i < m_collideObjList.Count; i++)
		{
			m_collideObjList[i].Destroy();
			m_collideObjList[i] = null;
		}
		m_collideObjList.Clear();
	}
	/// <summary>
	/// 当たり判定を追加(円)
	/// </summary>
	/// <param name="pos">相対座標</param>
	/// <param name="radius">半径</param>
	/// <returns>衝突判定オブジェクトのID</returns>
	public virtual int AddCollideCircle(Vector2 pos, float radius)
	{
		// The bounding circle is created lazily at the local origin with radius 0 and only ever
		// grows.
		if (m_boundingCircle == null)
		{
			m_boundingCircle = new JCollideCircle(m_sceneManagerRef, Vector2.zero, 0.0f);
			m_boundingCircle.SetColor(Color.blue);
			m_boundingCircle.SetAlpha(BOUNDING_ALPHA);
		}

		JCollideCircle circle = new JCollideCircle(m_sceneManagerRef, pos, radius);
		circle.SetColor(Color.red);
		circle.SetAlpha(COLLISION_ALPHA);

		m_collideObjList.Add(circle);

		// ざっくりと球を内包する半径を算出する(原点からの最大距離)
		float cirleSize = pos.magnitude + radius;
		// Growth uses the farthest reach from the local origin: a circle at (30,40) with radius 10
		// needs 50+10=60.
		if (m_boundingCircle.Radius < cirleSize)
		{
			m_boundingCircle.Radius = cirleSize;
		}

		return (m_collideObjList.Count - 1);
	}

	/// <summary>
	/// 当たり判定を追加(矩形)
	/// </summary>
	/// <param name="pos">相対座標</param>
	/// <param name="size">横x縦</param>
	/// <param name="rot">回転</param>
	/// <returns>衝突判定オブジェクトのID</returns>
	public virtual int AddCollideBox(Vector2 pos, Vector2 size, float rot)
	{
		if (m_boundingCircle == null)
		{
			m_boundingCircle = new JCollideCircle(m_sceneManagerRef, Vector2.zero, 0.0f);
			m_boundingCircle.SetColor(Color.blue);
			m_boundingCircle.SetAlpha(BOUNDING_ALPHA);
		}

		JCollideBox box = new JCollideBox(m_sceneManagerRef, pos, size, rot);
		box.SetColor(Color.red);
		box.SetAlpha(COLLISION_ALPHA);

		m_collideObjList.Add(box);

		// ざっくりと球を内包する半径を算出する
		float cirleSize = pos.magnitude + box.Diagonal * 0.5f;
		// Half of box.Diagonal is taken as the box's reach around its centre and added to the
		// centre's distance from the origin.
		if (m_boundingCircle.Radius < cirleSize)
		{
			m_boundingCircle.Radius = cirleSize;
		}

		return (m_collideObjList.Count - 1);
	}

	// ステートを変更
	public void SetState(int newState, bool bForceRestart = true)
	{
		// With the default bForceRestart, setting the current state again still runs StateExit and
		// StateEnter and zeroes StateTime. Pass false to ignore a request for the state already
		// active.
		if (bForceRestart == true || m_state != newState)
		{
			// ステートの終了通知
			StateExit();

			m_statePrev = m_state;
			m_state = newState;
			m_stateTime = 0;
			
			// ステートの開始通知
			StateEnter();
		}
	}

	/// <summary>
	/// 動く(衝突でき無い時点で止める)
	/// </summary>
	/// <param name="moveTargetPos">目的座標</param>
	/// <param name="checkObjList">衝突判定するリスト</param>
	/// <param name="bForceMove">trueなら衝突しても無視</param>
	/// <returns>リスト内のうち、衝突した相手のリスト</returns>
	public virtual List<T> MoveWithCollisionCheck<T>(Vector2 moveTargetPos, List<T> checkObjList, bool bForceMove = false) where T : JScreenObj
	{
		List<T> contactList = new List<T>();

		// バウンディングサークルがなかったら、現在地を無視する
		if (m_boundingCircle == null || m_boundingCircle.RadiusFinal <= 0.0f)
		{
			// Without a usable bounding radius no sweep is possible, so the object jumps to the
			// target and reports no contacts. RadiusFinal is refreshed in TransformCollideObj.
			SetPos(moveTargetPos);
			TransformCollideObj();
			return contactList;
		}

		Vector2 currentPos = m_pos;
		float distance = (moveTargetPos - currentPos).magnitude;
		int numSteps = 0;
		float stepX = 0.0f;
		if (distance > 0.0f)
		{
			// No step is longer than one bounding diameter. With distance 100 and RadiusFinal 20,
			// 100/40=2.5 truncates to 2 and gives 3 steps, at 1/3, 2/3 and exactly the target.
			numSteps = (int)(distance / (m_boundingCircle.RadiusFinal * 2.0f)) + 1;
			stepX = 1.0f / (float)numSteps;
		}

		// Iteration 0 tests the starting position without moving. When the distance is 0 only that
		// test runs, and the shapes keep their last transform.
		for (int i = 0; i <= numSteps; i++)
		{
			if (i != 0)
			{
				// 最後のステップは必ず目的座標に合わせる
				float step = (i == numSteps) ? 1.0f : stepX * (float)i;
				float destX = (moveTargetPos.x - currentPos.x) * step + currentPos.x;
				float destY = (moveTargetPos.y - currentPos.y) * step + currentPos.y;

				SetPos(destX, destY);
				TransformCollideObj();
			}

			bool bCheckUpdate = false;
			for (int k = 0; k < checkObjList.Count; k++)
			{
				// Each candidate is reported once. The test is made from the candidate's side, so
				// the candidate's own CheckCollision override applies.
				if (contactList.Contains(checkObjList[k]) == false)
				{
					T item = checkObjList[k];
					if (item.CheckCollision(this))
					{
						contactList.Add(checkObjList[k]);
						bCheckUpdate = true;
					}
				}
			}

			// Without bForceMove the object stops at the first step that found a new contact,
			// still overlapping it. With bForceMove it reaches the target and collects every
			// object touched on the way.
			if (bCheckUpdate && bForceMove == false)
			{
				break;
			}
		}

		return contactList;
	}

	/// <summary>
	/// 動く(衝突でき無い時点で止める)
	/// </summary>
	/// <param name="moveTargetPos">目的座標</param>
	/// <param name="screenObj">衝突判定するオブジェクト</param>
	/// <param name="bForceMove">trueなら衝突しても無視</param>
	/// <returns>衝突したらtrue</returns>
	public virtual bool MoveWithCollisionCheck(Vector2 moveTargetPos, JScreenObj screenObj, bool bForceMove = false)
	{
		// バウンディングサークルがなかったら、現在地を無視する
		if (m_boundingCircle == null || m_boundingCircle.RadiusFinal <= 0.0f)
		{
			SetPos(moveTargetPos);
			TransformCollideObj();
			return false;
		}

		Vector2 currentPos = m_pos;
		float distance = (moveTargetPos - currentPos).magnitude;
		int numSteps = 0;
		float stepX = 0.0f;
		if (distance > 0.0f)
		{
			// Uses the same stepping as the list version.
			numSteps = (int)(distance / (m_boundingCircle.RadiusFinal * 2.0f)) + 1;
			stepX = 1.0f / (float)numSteps;
		}

		bool bCheckUpdate = false;
		for (int i = 0; i <= numSteps; i++)
		{
			if (i != 0)
			{
				// 最後のステップは必ず目的座標に合わせる
				float step = (i == numSteps) ? 1.0f : stepX * (float)i;
				float destX = (moveTargetPos.x - currentPos.x) * step + currentPos.x;
				float destY = (moveTargetPos.y - currentPos.y) * step + currentPos.y;

				SetPos(destX, destY);
				TransformCollideObj();
			}

			// Once a hit is found the target is not tested again. With bForceMove the object still
			// reaches the target and the method returns true.
			if (bCheckUpdate == false)
			{
				bCheckUpdate = CheckCollision(screenObj);
			}

			if (bCheckUpdate && bForceMove == false)
			{
				break;
			}
		}

		return bCheckUpdate;
	}

	/// <summary>
	/// 衝突判定
	/// </summary>
	/// <param name="screenObj">衝突判定の対象オブジェクト</param>
	public virtual bool CheckCollision(JScreenObj screenObj)
	{
		// A hidden object never collides, whichever side it is on.
		if (m_bShown == false || screenObj.m_bShown == false)
		{
			return false;
		}

		// An object with no collision shapes has no bounding circle, so it never collides.
		if (m_boundingCircle == null || screenObj.m_boundingCircle == null)
		{
			return false;
		}

		// バウンディングサークルでざっくり判定
		if (m_boundingCircle.CheckCollisionObj(screenObj.m_boundingCircle) == false)
		{
			// バウンディングサークル判定で外れたら、全ての判定で外れている
			return false;
		}

		// In the narrow phase every shape of this object is tested against every shape of the
		// other, stopping at the first overlap. Shapes move only in TransformCollideObj, so both
		// objects should be transformed before this test.
		for (int checkA = 0; checkA < m_collideObjList.Count; checkA++)
		{
			for (int checkB = 0; checkB < screenObj.m_collideObjList.Count; checkB++)
			{
				if (m_collideObjList[checkA].CheckCollisionObj(screenObj.m_collideObjList[checkB]))
				{
					return true;
				}
			}
		}

		return false;
	}

	/// <summary>
	/// 衝突判定
	/// </summary>
	/// <param name="checkPos">衝突判定の対象座標</param>
	public virtual bool CheckCollision(Vector2 checkPos)
	{
		if (m_bShown == false)
		{
			return false;
		}

		// バウンディングサークルがなかったらチェックしない
		if (m_boundingCircle == null)
		{
			return false;
		}

			// バウンディングサークルでざっくり判定
		if (m_boundingCircle.CheckCollisionPos(checkPos) == false)
		{
			// バウンディングサークル判定で外れたら、全ての判定で外れている
			return false;
		}

		// A point hits if it lies inside any single shape.
		for (int i = 0; i < m_collideObjList.Count; i++)
		{
			if (m_collideObjList[i].CheckCollisionPos(checkPos))
			{
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// 内部で保持している各オブジェクトの当たり判定の有効無効を設定
	/// </summary>
	public virtual void SetEnableCollision(bool bEnable)
	{
		// Reference points are left untouched.
		if (m_boundingCircle != null)
		{
			m_boundingCircle.Enabled = bEnable;
		}

		for(int i = 0; i < m_collideObjList.Count; i++)
		{
			m_collideObjList[i].Enabled = bEnable;
		}
	}

	/// <summary>
	/// 座標を決める
	/// </summary>
	/// <param name="posX">座標Ｘ</param>
	/// <param name="posY">座標Ｙ</param>
	public virtual void SetPos(float posX, float posY)
	{
		// Only stores the position; PosFinal and the shapes move on the next TransformCollideObj.
		// Every other position helper and both move methods route through this overload, so an
		// override sees all of them.
		m_pos.x = posX;
		m_pos.y = posY;
	}
	public void SetPos(Vector2 pos)
	{
		SetPos(pos.x, pos.y);
	}
	// 座標Ｘだけを指定する
	public void SetPosX(float posX)
	{
		SetPos(posX, m_pos.y);
	}
	// 座標Ｙだけを指定する
	public void SetPosY(float posY)
	{
		SetPos(m_pos.x, posY);
	}

	// 座標にずらす量を指定する
	public void ShiftPos(float deltaPosX, float deltaPosY)
	{
		SetPos(m_pos.x + deltaPosX, m_pos.y + deltaPosY);
	}
	public void ShiftPos(Vector2 deltaPos)
	{
		SetPos(m_pos.x + deltaPos.x, m_pos.y + deltaPos.y);
	}
	// 座標にずらす量を指定する
	public void ShiftPosX(float deltaPosX)
	{
		SetPos(m_pos.x + deltaPosX, m_pos.y);
	}
	// 座標にずらす量を指定する
	public void ShiftPosY(float deltaPosY)
	{
		SetPos(m_pos.x, m_pos.y + deltaPosY);
	}

	/// <summary>
	/// 座標オフセットを決める
	/// </summary>
	/// <param name="posOffsetX">座標Ｘ</param>
	/// <param name="posOffsetY">座標Ｙ</param>
	public virtual void SetPosOffset(float posOffsetX, float posOffsetY)
	{
		// The offset is applied in the object's local space, so TransformCollideObj scales and
		// rotates it with the object. The other offset helpers all route here.
		m_posOffset.x = posOffsetX;
		m_posOffset.y = posOffsetY;
	}
	public void SetPosOffset(Vector2 posOffset)
	{
		SetPosOffset(posOffset.x, posOffset.y);
	}
	// 座標オフセットＸだけを指定する
	public void SetPosOffsetX(float posOffsetX)
	{
		SetPosOffset(posOffsetX, m_posOffset.y);
	}
	// 座標オフセットＹだけを指定する
	public void SetPosOffsetY(float posOffsetY)
	{
		SetPosOffset(m_posOffset.x, posOffsetY);
	}

	/// <summary>
	/// 拡大を設定
	/// </summary>
	/// <param name="scaleX">スケールＸ</param>
	/// <param name="scaleY">スケールＹ</param>
	public virtual void SetScale(float scaleX, float scaleY)
	{
		// The other scale helpers all route here. TransformCollideObj multiplies this value by the
		// scale offset on each axis.
		m_scale.x = scaleX;
		m_scale.y = scaleY;
	}
	public void SetScale(float scaleBoth)
	{
		SetScale(scaleBoth, scaleBoth);
	}
	public void SetScale(Vector2 scale)
	{
		SetScale(scale.x, scale.y);
	}
	// スケールＸだけを指定する
	public void SetScaleX(float scaleX)
	{
		SetScale(scaleX, m_scale.y);
	}
	// スケールＹだけを指定する
	public void SetScaleY(float scaleY)
	{
		SetScale(m_scale.x, scaleY);
	}

	/// <summary>
	/// 拡大オフセットを設定
	/// </summary>
	/// <param name="scaleOffsetX">スケールオフセットＸ</param>
	/// <param name="scaleOffsetY">スケールオフセットＹ</param>
	public virtual void SetScaleOffset(float scaleOffsetX, float scaleOffsetY)
	{
		m_scaleOffset.x = scaleOffsetX;
		m_scaleOffset.y = scaleOffsetY;
	}
	public void SetScaleOffset(float scaleOffsetBoth)
	{
		SetScaleOffset(scaleOffsetBoth, scaleOffsetBoth);
	}
	public void SetScaleOffset(Vector2 scaleOffset)
	{
		SetScaleOffset(scaleOffset.x, scaleOffset.y);
	}
	// スケールオフセットＸだけを指定する
	public void SetScaleOffsetX(float scaleOffsetX)
	{
		SetScaleOffset(scaleOffsetX, m_scaleOffset.y);
	}
	// スケールオフセットＹだけを指定する
	public void SetScaleOffsetY(float scaleOffsetY)
	{
		SetScaleOffset(m_scaleOffset.x, scaleOffsetY);
	}

	/// <summary>
	/// 回転を設定
	/// </summary>
	/// <param name="rot">回転</param>
	public virtual void SetRotation(float rot)
	{
		// Rotation is in degrees and passes through JTools.NormalizeF with 0 and 360 as bounds.
		m_rot = JTools.NormalizeF(rot, 0, 360);
	}

	// 回転の差分を指定（マイナス角度もOK）
	public void ShiftRotation(float deltaAngle)
	{
		SetRotation(m_rot + deltaAngle);
	}
	
	/// <summary>
	/// 与える回転を設定
	/// </summary>
	/// <param name="rotOffset">与える回転</param>
	public virtual void SetRotationOffset(float rotOffset)
	{
		m_rotOffset = JTools.NormalizeF(rotOffset, 0, 360);
	}
	
	// 回転の差分を指定（マイナス角度もOK）
	public void ShiftRotationOffset(float deltaRotOffset)
	{
		SetRotationOffset(m_rotOffset + deltaRotOffset);
	}

	/// <summary>
	/// 表示切替
	/// </summary>
	/// <param name="bShow">trueで表示</param>
	public virtual void Show(bool bShow)
	{
		// Visibility also gates collision, since a hidden object fails every CheckCollision.
		m_bShown = bShow;

		// Shapes and reference points are toggled only once a bounding circle exists, which is
		// after the first collision shape has been added.
		if (m_boundingCircle != null)
		{
			m_boundingCircle.Show(bShow);
			for (int i = 0; i < m_collideObjList.Count; i++)
			{
				m_collideObjList[i].Show(bShow);
			}
			for (int i = 0; i < m_refPointList.Count; i++)
			{
				m_refPointList[i].Show(bShow);
			}
		}
	}

	public virtual void SetAlignH(HALIGN alignH)
	{
		m_alignH = alignH;
	}

	public virtual void SetAlignV(VALIGN alignV)
	{
		m_alignV = alignV;
	}

	/// <summary>
	/// ステート開始通知
	/// </summary>
	protected virtual void StateEnter()
	{
	}

	/// <summary>
	/// ステート終了通知
	/// </summary>
	protected virtual void StateExit()
	{
	}

	/// <summary>
	/// ステートごとの更新
	/// </summary>
	/// <param name="deltaTime">Δ時間</param>
	protected virtual void StateUpdate(float deltaTime)
	{
	}

	/// <summary>
	/// 当たり判定をTransform情報に基づいて変換する
	/// </summary>
	protected void TransformCollideObj()
	{
		// The final scale is the product of scale and scale offset on each axis, so scale (2,2)
		// with offset (1,0.5) gives (2,1).
		float scaleX = m_scale.x * m_scaleOffset.x;
		float scaleY = m_scale.y * m_scaleOffset.y;
		Vector3 scaleFinal = new Vector3(scaleX, scaleY, 1.0f);

		m_rotFinal = JTools.NormalizeF(m_rot + m_rotOffset, 0, 360);
		Vector3 rotationFinal = new Vector3(0.0f, 0.0f, m_rotFinal);

		// transform情報を設定
		Transform transformWork = JTools.GetTransform();
		// The shared work Transform from JTools has its scale, rotation and position set here
		// before use. It then maps the local offset to world space: pos (100,0), scale 2, rotation
		// 90 and offset (10,0) give (100,20).
		transformWork.localScale = scaleFinal;
		transformWork.eulerAngles = rotationFinal;
		transformWork.position = m_pos;
		m_posFinal = transformWork.TransformPoint(m_posOffset);

		// さらに出現位置などを考慮してオブジェクト座標を変更したら、あたり判定もそれに合わせる必要がある
		for (int i = 0; i < m_refPointList.Count; i++)
		{
			// Every shape and reference point receives the final position as its origin, along
			// with the same scale and rotation.
			m_refPointList[i].ApplyTransform(m_posFinal, scaleFinal, rotationFinal);
		}
		for (int i = 0; i < m_collideObjList.Count; i++)
		{
			m_collideObjList[i].ApplyTransform(m_posFinal, scaleFinal, rotationFinal);
		}
		if (m_boundingCircle != null)
		{
			m_boundingCircle.PosFinal = m_posFinal;
			// The bounding radius is scaled by the larger axis so that it still encloses the
			// shapes under non-uniform scale. Radius 60 at scale (2,1) becomes 120.
			m_boundingCircle.RadiusFinal = m_boundingCircle.Radius * JTools.MaxF(scaleFinal.x, scaleFinal.y);
		}
	}
}
