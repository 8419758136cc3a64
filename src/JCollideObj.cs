/*
 * Base for collision shapes placed relative to an owner and tested in world space. Subclasses fill
 * the final position and shape in ApplyTransform. The two public checks only call the subclass's
 * shape or point test when every object involved is both enabled and shown. When collision display
 * is on, a debug sprite mirrors the final position, color and active state after each change, and
 * Destroy releases it.
 */
using UnityEngine;

/// <summary>
/// 当たり判定オブジェクト(円・矩形)の基底
/// 相対座標で作り、ApplyTransformで持ち主の座標・拡大・回転を適用して最終座標を求める
/// 無効(Enabled = false)または非表示の判定は何にも当たらない
/// </summary>
public abstract class JCollideObj
{
	protected JSceneManager m_sceneManagerRef;

	protected Vector2 m_pos = Vector2.zero;				// 相対座標
	protected Vector2 m_posFinal = Vector2.zero;		// 変換後の座標
	protected bool m_bEnabled = true;
	protected bool m_bShown = true;
	protected Color m_color = Color.white;

	protected JSprite m_debugSprite;					// JGlobal.DISPLAY_COLLIDEOBJのときだけ作る

	public bool Enabled { get { return m_bEnabled; } set { m_bEnabled = value; UpdateDebugSprite(); } }
	public Vector2 PosFinal { get { return m_posFinal; } set { m_posFinal = value; UpdateDebugSprite(); } }

	public JCollideObj(JSceneManager sceneManager, Vector2 pos, string debugSpriteManagerName)
	{
		m_sceneManagerRef = sceneManager;
		m_pos = pos;
		// The final position equals the relative one until ApplyTransform is first called.
		m_posFinal = pos;

		// デバッグ表示
		if (JGlobal.DISPLAY_COLLIDEOBJ && GameObject.Find(debugSpriteManagerName) != null)
		{
			// The debug sprite is made only when the display flag is on and the named sprite
			// manager object exists in the scene, so the flag must be set before shapes are built.
			m_debugSprite = new JSprite(m_sceneManagerRef);
			m_debugSprite.Create(debugSpriteManagerName);
		}
	}

	public virtual void Destroy()
	{
		if (m_debugSprite != null)
		{
			m_debugSprite.Destroy();
			m_debugSprite = null;
		}
	}

	public void SetColor(Color color)
	{
		// Only the RGB parts are copied; alpha changes only through SetAlpha.
		m_color.r = color.r;
		m_color.g = color.g;
		m_color.b = color.b;
		UpdateDebugSprite();
	}

	public void SetAlpha(float alpha)
	{
		m_color.a = alpha;
		UpdateDebugSprite();
	}

	public void Show(bool bShow)
	{
		m_bShown = bShow;
		UpdateDebugSprite();
	}

	/// <summary>
	/// 持ち主の変換を適用する
	/// </summary>
	/// <param name="pos">持ち主の座標</param>
	/// <param name="scale">持ち主の拡大</param>
	/// <param name="eulerRotation">持ち主の回転(zだけ使う、度)</param>
	public abstract void ApplyTransform(Vector2 pos, Vector3 scale, Vector3 eulerRotation);

	/// <summary>
	/// 当たり判定オブジェクト同士の衝突判定
	/// </summary>
	public bool CheckCollisionObj(JCollideObj collideObj)
	{
		if (!IsActive() || !collideObj.IsActive())
		{
			return false;
		}

		return CheckCollisionShape(collideObj);
	}

	/// <summary>
	/// 座標との衝突判定
	/// </summary>
	public bool CheckCollisionPos(Vector2 checkPos)
	{
		if (!IsActive())
		{
			return false;
		}

		return CheckCollisionPoint(checkPos);
	}

	protected bool IsActive()
	{
		return m_bEnabled && m_bShown;
	}

	protected abstract bool CheckCollisionShape(JCollideObj collideObj);

	protected abstract bool CheckCollisionPoint(Vector2 checkPos);

	// デバッグ表示を更新(大きさと回転はサブクラスで設定)
	protected virtual void UpdateDebugSprite()
	{
		if (m_debugSprite == null)
		{
			return;
		}

		m_debugSprite.SetPos(m_posFinal);
		m_debugSprite.SetColor(m_color);
		m_debugSprite.SetAlpha(m_color.a);
		// An inactive shape's debug sprite is hidden, matching the collision checks that ignore
		// it.
		m_debugSprite.Show(IsActive());
		m_debugSprite.Transform();
	}

	/// <summary>
	/// 相対座標を持ち主の変換でワールド座標にする(拡大→z回転→移動)
	/// </summary>
	protected static Vector2 TransformPoint(Vector2 localPos, Vector2 pos, Vector3 scale, float rot)
	{
		// The order is scale, then rotation about the origin, then translation. For example, local
		// (10,0), scale (2,1), rotation 90 and position (5,5) give x=20, y=0, which becomes (5,
		// 25).
		float rad = rot * (JTools.PI / 180.0f);
		float sin = Mathf.Sin(rad);
		float cos = Mathf.Cos(rad);
		float x = localPos.x * scale.x;
		float y = localPos.y * scale.y;
		return new Vector2(pos.x + x * cos - y * sin, pos.y + x * sin + y * cos);
	}
}
