/*
 * Draws a string as a row of JSpriteChar sprites, one per character slot, all cut from the same
 * character grid. SetMaxTextLength fixes the number of slots and rebuilds the sprites. SetText
 * only fills the existing slots with uppercased characters. Setters mark m_bTransformNeeded only
 * when a value really changes. Transform then measures the width, applies horizontal alignment and
 * places each glyph left to right. Create must come before SetMaxTextLength, because building
 * sprites uses the stored sprite manager name, UV area and grid.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

public class JTextDisplay : JScreenObj
{
	/// <summary>
	/// Marks an empty slot: its sprite is hidden and it takes no width in the layout.
	/// </summary>
	public const char NULLCHAR = '\0';

	protected string m_spriteManagerName = String.Empty;
	/// <summary>
	/// A character's position in this string is its UV frame index.
	/// </summary>
	private string m_characterMap = String.Empty;
	private JIntVector2 m_uvPos = JIntVector2.zero;
	private JIntVector2 m_uvSize = JIntVector2.zero;
	private JIntVector2 m_charGridSize = JIntVector2.zero;

	protected float m_charWidth;
	protected float m_charHeight;
	/// <summary>
	/// Width multiplier for each character; characters not listed use 1.
	/// </summary>
	protected Dictionary<char, float> m_charWidthScaleDict = new Dictionary<char, float>();
	protected List<char> m_text = new List<char>();

	private float m_gapWidth = 0.0f;
	private Color m_color = Color.white;
	private int m_drawLayerOffset = 0;
	protected bool m_bTransformNeeded = false;

	private float m_displayWidth = 0.0f;
	private float m_displayPosX0 = 0.0f;
	private float m_displayPosX1 = 0.0f;
	
	protected int m_maxTextLength;
	
	protected List<JSpriteChar> m_spriteCharList = new List<JSpriteChar>();

	public JTextDisplay(JSceneManager sceneManager) : base(sceneManager)
	{
	}

	public virtual void Create(string spriteManagerName, string characterMap, JIntVector2 uvPos, JIntVector2 uvSize, JIntVector2 charGridSize)
	{
		m_spriteManagerName = spriteManagerName;
		m_characterMap = characterMap;
		m_uvPos = uvPos;
		m_uvSize = uvSize;
		m_charGridSize = charGridSize;

		// JIntVector2 components divide as integers before the float is stored, so 100 / 16 gives
		// 6. A zero grid size throws DivideByZeroException.
		m_charWidth = m_uvSize.x / m_charGridSize.x;
		m_charHeight = m_uvSize.y / m_charGridSize.y;
		
		m_bTransformNeeded = true;
	}
	
	public override void Destroy()
	{
		ClearText();
		m_spriteManagerName = String.Empty;
		
		base.Destroy();
	}
	
	public override void Update(float deltaTime)
	{
		base.Update(deltaTime);
	}
	
	public override void Show(bool bShow)
	{
		bool bShownChanged = (m_bShown == bShow) ? false : true;
		
		if (!bShownChanged)
		{
			return;
		}
		
		base.Show(bShow);
		
		m_bTransformNeeded = true;
	}
	
	public override void SetPos(float posX, float posY)
	{
		bool PosXChanged = (m_pos.x == posX) ? false : true;
		bool PosYChanged = (m_pos.y == posY) ? false : true;
		
		if (!PosXChanged && !PosYChanged)
		{
			return;
		}
		
		base.SetPos(posX, posY);
		
		m_bTransformNeeded = true;
	}
	
	public override void SetPosOffset(float posOffsetX, float posOffsetY)
	{
		bool OffsetXChanged = (m_posOffset.x == posOffsetX) ? false : true;
		bool OffsetYChanged = (m_posOffset.y == posOffsetY) ? false : true;
		
		if (!OffsetXChanged && !OffsetYChanged)
		{
			return;
		}
		
		base.SetPosOffset(posOffsetX, posOffsetY);
		
		m_bTransformNeeded = true;
	}

	public override void SetScale(float scaleX, float scaleY)
	{
		bool ScaleXChanged = (m_scale.x == scaleX) ? false : true;
		bool ScaleYChanged = (m_scale.y == scaleY) ? false : true;
		
		if (!ScaleXChanged && !ScaleYChanged)
		{
			return;
		}
		
		base.SetScale(scaleX, scaleY);
		
		m_bTransformNeeded = true;
	}

	public override void SetScaleOffset(float scaleOffsetX, float scaleOffsetY)
	{
		bool OffsetXChanged = (m_scaleOffset.x == scaleOffsetX) ? false : true;
		bool OffsetYChanged = (m_scaleOffset.y == scaleOffsetY) ? false : true;
		
		if (!OffsetXChanged && !OffsetYChanged)
		{
			return;
		}
		
		base.SetScaleOffset(scaleOffsetX, scaleOffsetY);
		
		m_bTransformNeeded = true;
	}
	
	public override void SetAlignH(HALIGN alignH)
	{
		bool bAlignChanged = (m_alignH == alignH) ? false : true;
		
		if (!bAlignChanged)
		{
			return;
		}
		
		base.SetAlignH(alignH);
		
		m_bTransformNeeded = true;
	}
	
	public override void Transform()
	{
		if (!m_bTransformNeeded)
		{
			return;
		}
		
		m_bTransformNeeded = false;
		
		// Width is measured even when hidden, so GetDisplayWidth stays current.
		m_displayWidth = FindDisplayWidth();
		
		if (!m_bShown)
		{
			for (int i=0; i<m_spriteCharList.Count; i++)
			{
				m_spriteCharList[i].Show(false);
			}
			
			return;
		}
		
		float scaleX = m_scale.x * m_scaleOffset.x;
		
		m_displayPosX0 = m_pos.x + m_posOffset.x * scaleX;
		
		// With RIGHT, m_pos marks the right edge; with CENTER it marks the middle; otherwise the
		// left edge.
		if (m_alignH == HALIGN.RIGHT)
		{
			m_displayPosX0 -= m_displayWidth;
		}
		else if (m_alignH == HALIGN.CENTER)
		{
			m_displayPosX0 -= m_displayWidth * 0.5f;
		}
		
		m_displayPosX1 = m_displayPosX0 + m_displayWidth;
		
		float posY = m_pos.y + m_posOffset.y * m_scale.y * m_scaleOffset.y;
		float posX = m_displayPosX0;
		for (int i=0; i<m_text.Count; i++)
		{
			if (m_text[i] == NULLCHAR)
			{
				m_spriteCharList[i].Show(false);
			}
			else
			{
				float charWidthScale = 1.0f;
				if (m_charWidthScaleDict.ContainsKey(m_text[i]))
				{
					charWidthScale = m_charWidthScaleDict[m_text[i]];
				}
				
				// Half a cell is added before placing a glyph and half after, so each glyph sits
				// at the midpoint of its cell. For example, with width 32, scale 1 and gap 4, the
				// first two centres are x0+16 and x0+52.
				float scaledCharWidth = m_charWidth * charWidthScale * 0.5f * scaleX;
				
				posX += scaledCharWidth;
			
				int indexInCharacterMap = FindIndexInCharacterMap(m_text[i]);
				// A character missing from the map, or beyond the grid's frames, is hidden but
				// still takes up its width.
				if (indexInCharacterMap >= 0 && indexInCharacterMap < m_spriteCharList[i].GetNumUVFrames())
				{
					m_spriteCharList[i].SetPos(posX, posY);
					m_spriteCharList[i].SetScale(m_scale);
					m_spriteCharList[i].SetScaleOffset(m_scaleOffset);
					
					m_spriteCharList[i].SetAlpha(m_color.a);
					m_spriteCharList[i].SetColor(m_color.r, m_color.g, m_color.b);
					m_spriteCharList[i].SetUVFrameIndex(indexInCharacterMap, false);
					m_spriteCharList[i].Show(true);
					m_spriteCharList[i].Transform();
				}
				else
				{
					m_spriteCharList[i].Show(false);
				}
				
				posX += scaledCharWidth;
				
				posX += m_gapWidth * scaleX;
			}
		}
	}
	
	public virtual void SetDrawLayerOffset(int drawLayerOffset)
	{
		m_drawLayerOffset = drawLayerOffset;
		for (int i=0; i<m_spriteCharList.Count; i++)
		{
			// Earlier characters get higher layer numbers: with three sprites and offset 10, the
			// layers are 12, 11 and 10.
			m_spriteCharList[i].SetDrawLayer(m_drawLayerOffset + m_spriteCharList.Count - 1 - i);
		}
	}
	
	public int FindIndexInCharacterMap(char character)
	{
		// Returns -1 when the character is not in the map.
		return m_characterMap.IndexOf(character);
	}
	
	public void ClearText()
	{
		m_text.Clear();
		// Destroys every character sprite, so SetText has no slots to fill until SetMaxTextLength
		// is called again.
		BuildSpriteCharList(0);
		m_bTransformNeeded = true;
	}
	
	public void SetMaxTextLength(int maxTextLength)
	{
		m_maxTextLength = maxTextLength;
		
		// Any existing text is lost; every slot restarts as NULLCHAR.
		m_text.Clear();
		for (int i=0; i<m_maxTextLength; i++)
		{
			m_text.Add(NULLCHAR);
		}
		
		BuildSpriteCharList(m_text.Count);
		
		m_bTransformNeeded = true;
	}
	
	public void SetText(string text)
	{
		// Text longer than the slot count is cut off, and shorter text is padded with NULLCHAR.
		// Characters are uppercased, so the character map should hold uppercase letters.
		for (int i=0; i<m_text.Count; i++)
		{
			if (i < text.Length)
			{
				m_text[i] = Char.ToUpper(text[i]);
			}
			else
			{
				m_text[i] = NULLCHAR;
			}
		}
		
		m_bTransformNeeded = true;
	}
	
	public void SetNewText(string text)
	{
		// Rebuilds all sprites on every call, even when the length is the same.
		SetMaxTextLength(text.Length);
		SetText(text);
	}
	
	public void SetWidthScaleOfCharacter(char character, float scale)
	{
		m_charWidthScaleDict[character] = scale;
		m_bTransformNeeded = true;
	}
	
	public void SetCharWidth(float charWidth)
	{
		m_charWidth = charWidth;
		m_bTransformNeeded = true;
	}
	
	public void SetGapWidth(float gapWidth)
	{
		m_gapWidth = gapWidth;
		m_bTransformNeeded = true;
	}
	
	public void SetSpacing(float spacing)
	{
		// Spacing is a fraction of the integer cell width: a 64-pixel area over 8 columns with
		// spacing 0.25 gives a gap of 2.
		float charWidth = m_uvSize.x / m_charGridSize.x;
		m_gapWidth = charWidth * spacing;
		m_bTransformNeeded = true;
	}

	public virtual void SetAlpha(float alpha)
	{
		// Clamping happens before the comparison, so repeated out-of-range values do not trigger a
		// relayout.
		alpha = JTools.ClampF(alpha, 0.0f, 1.0f);
		
		bool bAlphaChanged = (m_color.a == alpha) ? false : true;
		if (!bAlphaChanged)
		{
			return;
		}
		
		m_color.a = alpha;
		
		m_bTransformNeeded = true;
	}

	public virtual void SetColor(float R, float G, float B)
	{
		bool bColorChanged = (m_color.r == R && m_color.g == G && m_color.b == B) ? false : true;
		if (!bColorChanged)
		{
			return;
		}
		
		m_color.r = R;
		m_color.g = G;
		m_color.b = B;
		
		m_bTransformNeeded = true;
	}
	
	public void SetColor(Color color)
	{
		SetColor(color.r, color.g, color.b);
	}
	
	void BuildSpriteCharList(int length)
	{
		// Destroy
		for (int i=0; i<m_spriteCharList.Count; i++)
		{
			if (m_spriteCharList[i] != null)
			{
				m_spriteCharList[i].Destroy();
			}
			
			m_spriteCharList[i] = null;
		}
		
		m_spriteCharList.Clear();
	
		for (int i=0; i<length; i++)
		{
			JSpriteChar spriteChar = new JSpriteChar(m_sceneManagerRef);
			spriteChar.Create(m_spriteManagerName);
			// Uses the same layer order as SetDrawLayerOffset, so the first character gets the
			// highest number.
			spriteChar.SetDrawLayer(m_drawLayerOffset + length - 1 - i);
			spriteChar.SetupUVFrames(m_uvPos, m_uvSize, m_charGridSize);
			spriteChar.Show(false);
			
			m_spriteCharList.Add(spriteChar);
		}
	}
	
	public float GetCharWidth()
	{
		return m_charWidth * m_scale.x * m_scaleOffset.x;
	}
	
	public float GetCharHeight()
	{
		return m_charHeight * m_scale.y * m_scaleOffset.y;
	}
	
	/// <summary>
	/// Adds the widths of non-empty slots plus one gap between each pair, then scales. For example,
	/// "AB" with width 32 and gap 4 gives 68. The trailing gap that Transform advances past is not
	/// counted.
	/// </summary>
	float FindDisplayWidth()
	{
		float displayWidth = 0.0f;
		
		if (m_text.Count > 0)
		{
			int charCount = 0;
			for (int i=0; i<m_text.Count; i++)
			{
				if (m_text[i] != NULLCHAR)
				{
					float charWidthScale = 1.0f;
					if (m_charWidthScaleDict.ContainsKey(m_text[i]))
					{
						charWidthScale = m_charWidthScaleDict[m_text[i]];
					}
					
					displayWidth += m_charWidth * charWidthScale;
					
					charCount++;
				}
			}
			
			if (charCount >= 2)
			{
				displayWidth += m_gapWidth * (charCount - 1);
			}
		}
		
		return displayWidth * m_scale.x * m_scaleOffset.x;
	}
	
	public float GetDisplayWidth()
	{
		// Holds the value from the last Transform, so it can be stale until Transform runs.
		return m_displayWidth;
	}
	
	public float GetDisplayPosX0()
	{
		return m_displayPosX0;
	}
	
	public float GetDisplayPosX1()
	{
		return m_displayPosX1;
	}
}
