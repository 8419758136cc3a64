/// <summary>
/// Rolls a number display's shown value toward a target over several frames. SetTargetNumber sets
/// the goal. Update steps a double toward it with JTools.TranslateSmoothD and shows its value
/// truncated to a long. SetNumber jumps straight to a value and also makes it the target, which
/// stops any roll.
/// </summary>
public class JRollNumberDisplay : JNumberDisplay
{
	protected double m_rollNumber = 0.0;
	protected long m_targetNumber = 0;
	protected float m_rollSpeed = 1.0f;
	protected float m_rollMinDelta = 1.0f;

	public JRollNumberDisplay(JSceneManager sceneManager) : base(sceneManager)
	{
	}

	public override void Update(float deltaTime)
	{
		base.Update(deltaTime);

		// 表示する数を目標の数に近づける
		if (m_rollNumber != m_targetNumber)
		{
			m_rollNumber = JTools.TranslateSmoothD(m_rollNumber, m_targetNumber, m_rollSpeed, m_rollMinDelta, deltaTime);
			// The double is truncated for display, so a value rolling upward shows each whole
			// number only once it is reached.
			base.SetNumber((long)m_rollNumber);
		}
	}

	// すぐにその数を表示する
	public override void SetNumber(long number)
	{
		// Setting both values here keeps Update from rolling away from the number just set.
		m_rollNumber = number;
		m_targetNumber = number;

		base.SetNumber(number);
	}

	/// <summary>
	/// 回転の速さ
	/// </summary>
	/// <param name="speed">残りの差に対する1秒あたりの割合</param>
	/// <param name="minDelta">1秒あたりの最低の変化量</param>
	public void SetRollingParams(float speed, float minDelta)
	{
		m_rollSpeed = speed;
		m_rollMinDelta = minDelta;
	}

	public void SetTargetNumber(long targetNumber)
	{
		m_targetNumber = targetNumber;
	}

	public long GetTargetNumber()
	{
		return m_targetNumber;
	}
}
