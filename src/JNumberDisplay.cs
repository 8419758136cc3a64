/// <summary>
/// Shows a non-negative whole number in a text display, clamped to a digit count, optionally
/// zero-padded and with one prefix character. The setters only mark the display dirty, and
/// Transform rebuilds the text only when it is marked. Changing the digit count or the prefix
/// resizes the text buffer.
/// </summary>
public class JNumberDisplay : JTextDisplay
{
	protected long m_number = 0;
	protected int m_numDigits = 0;
	protected bool m_bShowZero = false;
	protected char m_prefixChar = NULLCHAR;

	public JNumberDisplay(JSceneManager sceneManager) : base(sceneManager)
	{
	}

	public override void Transform()
	{
		// Nothing has changed since the last rebuild.
		if (!m_bTransformNeeded)
		{
			return;
		}

		// 桁数に収まらない数は最大値にする
		long number = JTools.ClampI64(m_number, 0, GetMaxNumber(m_numDigits));
		// With 3 digits, 1234 shows 999 and -5 shows 0; with zeros shown, 7 shows 007. With 0
		// digits the maximum is 0, so only 0 is ever shown.
		string text = number.ToString(m_bShowZero ? new string('0', JTools.MaxI(m_numDigits, 1)) : "0");

		if (m_prefixChar != NULLCHAR)
		{
			text = m_prefixChar + text;
		}

		SetText(text);

		base.Transform();
	}

	public void SetNumDigits(int numDigits)
	{
		m_numDigits = numDigits;

		ResetTextLength();
	}

	public void SetShowZero(bool bShowZero)
	{
		m_bShowZero = bShowZero;

		m_bTransformNeeded = true;
	}

	public virtual void SetNumber(long number)
	{
		if (m_number == number)
		{
			return;
		}

		m_number = number;

		m_bTransformNeeded = true;
	}

	public void SetPrefixChar(char prefixChar)
	{
		m_prefixChar = prefixChar;

		ResetTextLength();
	}

	public static long GetMaxNumber(int numDigits)
	{
		long maxNumber = 1;
		for (int i = 0; i < numDigits; i++)
		{
			maxNumber *= 10;
		}

		return maxNumber - 1;
	}

	// 桁数と前置文字の分だけ文字を用意する
	void ResetTextLength()
	{
		// For example, 5 digits with a prefix need 6 characters.
		SetMaxTextLength(m_numDigits + ((m_prefixChar != NULLCHAR) ? 1 : 0));
	}
}
