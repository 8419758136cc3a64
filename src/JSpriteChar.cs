/*
 * Gives a sprite a grid of equal character cells, one UV frame per cell, so JTextDisplay can show
 * a glyph by choosing its frame index.
 */
using UnityEngine;

public class JSpriteChar : JSprite
{
	public JSpriteChar(JSceneManager sceneManager) : base(sceneManager)
	{
	}
	
	public void SetupUVFrames(JIntVector2 uvPos, JIntVector2 uvSize, JIntVector2 charGridSize)
	{
		// A grid at least as wide as it is tall is numbered row by row, otherwise column by
		// column. For example, in an 8x4 grid frame 10 is cell i=2, j=1.
		bool bRow = charGridSize.x >= charGridSize.y;
		
		int numFrames = charGridSize.x * charGridSize.y;
		// These are integer divisions, so pixels left over when the size does not divide evenly
		// are never covered by a frame.
		int uvFrameSizeX = uvSize.x / charGridSize.x;
		int uvFrameSizeY = uvSize.y / charGridSize.y;
		
		SetUVSize(uvFrameSizeX, uvFrameSizeY);
		SetSize(uvFrameSizeX, uvFrameSizeY);
		
		int i=0, j=0;
		for (int f=0; f<numFrames; f++)
		{
			if (bRow)
			{
				i = f % charGridSize.x;
				j = f / charGridSize.x;
			}
			else
			{
				i = f / charGridSize.y;
				j = f % charGridSize.y;
			}
			
			JIntVector2 uvOffset = uvPos;
			uvOffset.x += uvFrameSizeX * i;
			uvOffset.y += uvFrameSizeY * j;
			
			SetUVFrame(f, uvOffset.x, uvOffset.y);
		}
	}
	
	public override void Transform()
	{
		// While hidden nothing is applied and the pending flags stay set. A pending size change
		// wins and also clears the transform flag, so the plain Transform is skipped that frame.
		if (m_bShown)
		{
			if (m_bSizeChangeNeeded)
			{
				m_sprite.SetSizeXY(m_size.x, m_size.y);
				m_bSizeChangeNeeded = false;
				m_bTransformNeeded = false;
			}
			else if (m_bTransformNeeded)
			{
				m_sprite.Transform();
				m_bTransformNeeded = false;
			}
		}
	}
}
