/*
 * Plays frame animations on a sprite by turning elapsed time into a position within a stored frame
 * sequence. Each JAnimObj holds a duration and a list of frame numbers. The Add methods append one
 * and return its list index, which PlayAnim takes. PlayAnim picks the starting frame from a time
 * offset. Each Update while the sprite is shown then advances the clock and passes the matching
 * frame to the inherited SetUVFrameIndex, until a non-repeating run ends, the StopAnimAt frame is
 * reached, or StopAnim is called.
 */
using System.Collections.Generic;

public class JAnimObj
{
    private float m_duration;
    private List<int> m_frameSequence = new List<int>();


    public JAnimObj() { }
    public float Duration
    {
        get { return m_duration; }
        set { m_duration = value; }
    }
    public List<int> FrameSequence
    {
        get { return m_frameSequence; }
    }
    public void Destroy()
    {
        m_frameSequence.Clear();
    }
}

public class JAnimSprite : JSprite
{
    private List<JAnimObj> m_animList = new List<JAnimObj>();
    /// <summary>
    /// -1 means no animation is playing, which IsAnimPlaying tests.
    /// </summary>
    private int m_animIndex = -1;
    private int m_animFrameIndex = -1;
    private float m_animTime = 0;
    private float m_animTimeOffset = 0;
    private bool m_bRepeat = false;
    /// <summary>
    /// Frame number that ends playback once it is shown, with -1 turning the check off; each
    /// PlayAnim resets it, so StopAnimAt must be called after PlayAnim.
    /// </summary>
    private int m_stopAnimAt = -1;


    public JAnimSprite(JSceneManager sceneManager) : base(sceneManager) { }

    public int AddAnimSequence(float duration, params int[] frameSequence)
    {
        JAnimObj animObj = new JAnimObj();
        animObj.Duration = duration;
        for (int i = 0; i < frameSequence.Length; i++)
        {
            animObj.FrameSequence.Add(frameSequence[i]);
        }
        m_animList.Add(animObj);

        return (m_animList.Count - 1);
    }

    public int AddAnimSequence_FullFrames(float duration, int frameOffset = 0)
    {
        JAnimObj animObj = new JAnimObj();
        animObj.Duration = duration;
        for (int i = 0; i < m_uvFrames.Count; i++)
        {
            // Rotates the sprite's frames by the offset; with 4 frames and offset 1 the sequence
            // is 1, 2, 3, 0.
            animObj.FrameSequence.Add((i + frameOffset) % m_uvFrames.Count);
        }
        m_animList.Add(animObj);

        return (m_animList.Count - 1);
    }

    public virtual void PlayAnim(int animIndex, bool bRepeat, bool bRestart, float animTimeOffset = 0)
    {
        // Without bRestart, asking for the animation already playing leaves its clock and frame
        // untouched.
        if (!bRestart && m_animIndex == animIndex) 
        {
            return;
        }

        m_animIndex = animIndex;
        m_animTime = 0;
        m_animTimeOffset = animTimeOffset;
        m_animFrameIndex = 0;

        m_bRepeat = bRepeat;
        m_stopAnimAt = -1;

        if (m_animList[m_animIndex].Duration > 0)
        {
            // Fraction of the sequence that the offset covers; duration 1, four frames and offset
            // 0.6 give 0.6 and frame index (int)2.4 = 2, while with repeat an offset of 1.3 gives
            // (int)5.2 % 4 = 1.
            float timeLeft = m_animTimeOffset / m_animList[m_animIndex].Duration;

            if (m_bRepeat || timeLeft < 1)
            {
                int a = (int)(timeLeft * m_animList[m_animIndex].FrameSequence.Count);
                m_animFrameIndex = a % m_animList[m_animIndex].FrameSequence.Count;
            }
            else
            {
                m_animFrameIndex = m_animList[m_animIndex].FrameSequence.Count - 1;
            }
        }

        SetUVFrameIndex(m_animList[m_animIndex].FrameSequence[m_animFrameIndex], true);

        // A zero or negative duration shows only the first frame and stops, which also keeps
        // Update from ever dividing by such a duration.
        if (m_animList[m_animIndex].Duration <= 0)
        {
            StopAnim();
        }
    }

    public void StopAnim()
    {
        m_animIndex = -1;
    }

    public void StopAnimAt(int uvFrameIndex)
    {
        m_stopAnimAt = uvFrameIndex;
    }

    public bool IsAnimPlaying()
    {
        return (m_animIndex >= 0);
    }

    public int GetAnimIndex()
    {
        return m_animIndex;
    }

    public float GetAnimTime()
    {
        return m_animTime;
    }

    public override void Update(float deltaTime)
    {
        base.Update(deltaTime);

        // Time advances only while Shown, so a hidden sprite's animation pauses in place.
        if (Shown)
        {
            if (IsAnimPlaying())
            {
                m_animTime += deltaTime;
                // Elapsed time and the start offset are added, so playback continues from where
                // PlayAnim's offset placed it.
                float timeLeft = (m_animTime + m_animTimeOffset) / m_animList[m_animIndex].Duration;
                if (m_bRepeat || timeLeft < 1)
                {
                    int a = (int)(timeLeft * m_animList[m_animIndex].FrameSequence.Count);
                    a = a % m_animList[m_animIndex].FrameSequence.Count;
                    if (a != m_animFrameIndex)
                    {
                        m_animFrameIndex = a;
                        SetUVFrameIndex(m_animList[m_animIndex].FrameSequence[m_animFrameIndex], false);
                    }
                }
                else
                {
                    m_animFrameIndex = m_animList[m_animIndex].FrameSequence.Count - 1;
                    SetUVFrameIndex(m_animList[m_animIndex].FrameSequence[m_animFrameIndex], false);
                    StopAnim();
                }
                // Checked after the frame update against the inherited current UV frame, and
                // skipped when the sequence has just ended on its own.
                if (m_animIndex >= 0 && m_stopAnimAt >= 0 && m_uvFrameIndex == m_stopAnimAt)
                {
                    StopAnim();
                }
            }
        }
    }
}
