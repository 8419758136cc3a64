/*
 * Shows a time in seconds, clamped to a per-mode maximum, in one of three clock formats. SetTime,
 * AddTime and SetMode only mark a transform as needed. Transform formats the text into the ten
 * fixed slots and then runs the base layout. The slots are created in SetDrawLayerOffset, so it
 * must be called after Create before anything appears. MODE.NONE never updates the text and clamps
 * every time to zero.
 */
using System;
using UnityEngine;

public class JTimeDisplay : JTextDisplay
{
	public enum MODE
	{
		NONE = 0,
		HH_MM_SS_S = 1,
		H_MM_SS_S = 2,
		MM_SS_S = 3
	}

	protected double m_time = 0.0;
	public double Time { get { return m_time; } }

	protected MODE m_mode = MODE.NONE;
	
	public const int MAX_TIMETEXTLENGTH = 10;
	
	public JTimeDisplay(JSceneManager sceneManager) : base(sceneManager)
	{
	}
	
	public override void Create(string spriteManagerName, string characterMap, JIntVector2 uvPos, JIntVector2 uvSize, JIntVector2 charGridSize)
	{
		base.Create(spriteManagerName, characterMap, uvPos, uvSize, charGridSize);
	}
	
	public override void Update(float deltaTime)
	{
		base.Update(deltaTime);
	}
	
	public override void SetDrawLayerOffset(int drawLayerOffset)
	{
		base.SetDrawLayerOffset(drawLayerOffset);
		
		// This resets the text to empty slots and rebuilds the sprites; ten slots fit "99:59:59.9"
		// exactly.
		SetMaxTextLength(MAX_TIMETEXTLENGTH);
	}
	
	public override void Transform()
	{
		if (!m_bTransformNeeded)
		{
			return;
		}
		
		TimeSpan timeSpan = TimeSpan.FromSeconds(m_time);
		
		if (m_mode == MODE.HH_MM_SS_S)
		{
			// Hours come from TotalHours, so they can exceed 23; tenths come from whole
			// milliseconds. For example, 3725.37 s shows as "01:02:05.3".
			string text = string.Format("{0:00}:{1:00}:{2:00}.{3:0}",
				(int)Math.Floor(timeSpan.TotalHours), timeSpan.Minutes, timeSpan.Seconds, timeSpan.Milliseconds/100);
			
			SetText(text);
		}
		else if (m_mode == MODE.H_MM_SS_S)
		{
			string text = string.Format("{0:0}:{1:00}:{2:00}.{3:0}",
				timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds, timeSpan.Milliseconds/100);
			
			SetText(text);
		}
		else if (m_mode == MODE.MM_SS_S)
		{
			// Total minutes can exceed 59: 125.5 s shows as "02:05.5".
			string text = string.Format("{0:00}:{1:00}.{2:0}",
				(int)Math.Floor(timeSpan.TotalMinutes), timeSpan.Seconds, timeSpan.Milliseconds/100);
			
			SetText(text);
		}
		
		base.Transform();
	}

	public void SetMode(MODE mode)
	{
		if (m_mode == mode)
		{
			return;
		}
		
		m_mode = mode;
		// Changing mode also resets the time to zero.
		m_time = 0.0;
		
		m_bTransformNeeded = true;
	}

	public void SetTime(double time)
	{
		if (m_time == time)
		{
			return;
		}
		
		// The maximum is the largest value the mode's format can show, for example 99:59.9 for
		// MM_SS_S.
		m_time = JTools.ClampD(time, 0.0, GetMaxTime(m_mode));
		
		m_bTransformNeeded = true;
	}

	public void AddTime(float deltaTime)
	{
		SetTime(m_time + deltaTime);
	}
	
	public static double GetMaxTime(MODE mode)
	{
		if (mode == MODE.HH_MM_SS_S)
		{
			return 99.0*3600.0 + 59.0*60.0 + 59.9;
		}
		else if (mode == MODE.H_MM_SS_S)
		{
			return 9.0*3600.0 + 59.0*60.0 + 59.9;
		}
		else if (mode == MODE.MM_SS_S)
		{
			return 99.0*60.0 + 59.9;
		}
		
		return 0.0;
	}
}
