/*
 * Shows an episode picker that slides in from below, lets the player swipe a row of five episode
 * boxes sideways, and ends with either "back" or a chosen episode. Create lays the boxes out left
 * to right and stores each box's horizontal offset. One shared drag offset moves the whole row,
 * and Transform places each box at that offset plus its own. Start must follow Create: it applies
 * the unlock flags, centres the row on the saved episode and begins the fade-in. In INPUT a click
 * sets Result, and FADE_OUT stores the chosen episode globally and then hides the overlay.
 */
using System.Collections.Generic;
using UnityEngine;

public class XTitleOverlayEpisode : JScreenObj
{
	public enum STATE
	{
		HIDDEN		= 0,
		FADE_IN,
		INPUT,
		FADE_OUT,
	}

	public enum RESULT
	{
		NONE		= 0,
		BACK,
		EPISODE,
	}

	XRoundButton		m_buttonBack;
	XPageDots			m_pageDots;

	List<XEpisodeSelectBox>		m_episodeBoxList	= new List<XEpisodeSelectBox>();
	/// <summary>
	/// Parallel to m_episodeBoxList: box i's x offset within the row, so box i sits at the
	/// overlay's x when m_dragOffset equals -m_episodeOffsets[i].
	/// </summary>
	List<float>					m_episodeOffsets	= new List<float>();

	RESULT				m_result;

	/// <summary>
	/// Horizontal shift shared by every box; it follows the finger while touched and eases toward
	/// the selected box otherwise.
	/// </summary>
	float				m_dragOffset;
	/// <summary>
	/// Touch state from the previous frame, used to detect the single frame on which the finger is
	/// released.
	/// </summary>
	bool				m_bDragAreaTouchedLast;

	/// <summary>
	/// Index of the box the row settles on; it drives the page dots and is what FADE_OUT saves.
	/// </summary>
	int					m_selectedEpisode;



	public XTitleOverlayEpisode(JSceneManager sceneManager) : base(sceneManager)
	{

	}

	public RESULT Result
	{
		get { return m_result; }
	}

	public override void Create()
	{
		base.Create();

		m_buttonBack = new XRoundButton(m_sceneManagerRef, XRoundButton.TYPE.ROUND);
		m_buttonBack.Create("SpriteManager_HUDGame");
		m_buttonBack.SetDrawLayer(100);
		m_buttonBack.SetUVPos(0, 1120);
		m_buttonBack.AddLabel(192, 40);

		m_pageDots = new XPageDots(m_sceneManagerRef);
		m_pageDots.CreatePageDots(5);
		m_pageDots.SetDrawLayer(100);

		float offset = 0f;
		for (int i=0; i < 5; i++)
		{
			XEpisodeSelectBox box = new XEpisodeSelectBox(m_sceneManagerRef);
			box.CreateEpisodeBox(i);
			
			m_episodeBoxList.Add(box);
			m_episodeOffsets.Add(offset);

			// Offsets accumulate box widths plus a 16-unit gap, e.g. boxes 400 wide give offsets
			// 0, 416, 832, 1248, 1664.
			offset += m_episodeBoxList[i].Size.x + 16f;
		}

		// Starts hidden so nothing is drawn until Start runs the fade-in.
		SetState((int)STATE.HIDDEN, true);
	}

	public override void Destroy()
	{
		m_buttonBack.Destroy();
		m_buttonBack = null;

		m_pageDots.Destroy();
		m_pageDots = null;

		for (int i=0; i < m_episodeBoxList.Count; i++)
		{
			m_episodeBoxList[i].Destroy();
				m_episodeBoxList[i] = null;
		}
		m_episodeBoxList.Clear();
		m_episodeOffsets.Clear();

		base.Destroy();
	}

	public override void Transform()
	{
		base.Transform();

		m_buttonBack.SetPos(PosFinal);
		m_buttonBack.ShiftPos(-200f, -360f);
		m_buttonBack.Transform();

		m_pageDots.SetPos(PosFinal);
		m_pageDots.ShiftPos(0f, -320f);
		m_pageDots.Transform();

		for (int i=0; i < m_episodeBoxList.Count; i++)
		{
			m_episodeBoxList[i].SetPos(PosFinal);
			// Every box is raised by 90 and shifted by the shared drag offset plus its own row
			// offset.
			m_episodeBoxList[i].ShiftPos(m_dragOffset + m_episodeOffsets[i], 90f);
			m_episodeBoxList[i].Transform();
		}
	}

	public override void Show(bool bShow)
	{
		base.Show(bShow);

		m_buttonBack.Show(bShow);
		m_pageDots.Show(bShow);

		for (int i=0; i < m_episodeBoxList.Count; i++)
		{
			m_episodeBoxList[i].Show(bShow);
		}
	}

	public override void Update(float deltaTime)
	{
		base.Update(deltaTime);

		// A hidden overlay ignores touches and keeps its row where it is.
		if (m_state != (int)STATE.HIDDEN)
		{
			bool bDragAreaTouched = DragAreaTouched();
			if (bDragAreaTouched)
			{
				float dist = FindDragDistance(deltaTime);
				m_dragOffset += dist;
			}
			else
			{
				// Runs only on the release frame; the choice of target box is made once per swipe.
				if (m_bDragAreaTouchedLast)
				{
					Vector2 total	= m_sceneManagerRef.Input.RetrieveTouchMove(0, BOUNDING_ALPHA);
					float moveX		= total.x / BOUNDING_ALPHA;

					// A fast swipe steps one box, with negative (leftward) movement going to the
					// next episode, clamped to the list ends. For example, moveX of -620 on box 4
					// stays on 4.
					if (moveX < -500f)						m_selectedEpisode = JTools.MinI(m_selectedEpisode + 1, m_episodeBoxList.Count-1);
					else if (moveX > 500f)					m_selectedEpisode = JTools.MaxI(m_selectedEpisode - 1, 0);
					else
					{
						// A slow release picks the box whose current x is closest to 0.
						m_selectedEpisode = 0;
						for (int i=1; i < m_episodeBoxList.Count; i++)
						{
							Vector2 episodePos = m_episodeBoxList[i].Pos;
							if (Mathf.Abs(episodePos.x) < Mathf.Abs(m_episodeBoxList[m_selectedEpisode].Pos.x))	m_selectedEpisode = i;
						}
					}
				}

				// While not dragged, the offset eases each frame toward the value that centres the
				// selected box.
				float destOffset	= -m_episodeOffsets[m_selectedEpisode];
				m_dragOffset		= JTools.TranslateSmooth(m_dragOffset, destOffset, 12f, 0.01f, deltaTime);
			}

			for (int i=0; i < m_episodeBoxList.Count; i++)
			{
				// Only a box within 64 of x = 0 accepts play presses, so a partly scrolled
				// neighbour can't be started.
				m_episodeBoxList[i].ButtonPlay.SetInputEnabled(Mathf.Abs(m_episodeBoxList[i].Pos.x) < 64f);
			}

			m_buttonBack.Update(deltaTime);
			m_pageDots.SetSelIndex(m_selectedEpisode);
			m_pageDots.Update(deltaTime);
			for (int i=0; i < m_episodeBoxList.Count; i++)
			{
				m_episodeBoxList[i].Update(deltaTime);
			}

			Transform();

			// Saved after the snap logic so the next frame sees this frame's touch state.
			m_bDragAreaTouchedLast	= bDragAreaTouched;
		}
	}











	public void Start()
	{
		for (int i=0; i < m_episodeBoxList.Count; i++)
		{
			// An unlock flag of 0 locks that episode's play button.
			m_episodeBoxList[i].ButtonPlay.SetLocked(XGlobal.m_bEpisodeUnlocked[i] == 0);
		}

		m_selectedEpisode		= XGlobal.m_episode;
		// Jumps straight to the saved episode without easing.
		m_dragOffset			= -m_episodeOffsets[m_selectedEpisode];
		m_pageDots.SetSelIndex(m_selectedEpisode);

		SetPos(0f, -1136f);

		Show(true);
		Transform();

		SetState((int)STATE.FADE_IN, true);
	}

	bool IsPosOnDragArea(Vector2 checkPos)
	{
		// The drag area is a horizontal band as tall as box 0, spanning the viewport width; box 0
		// stands in for the row's height.
		return 	(checkPos.y > (m_episodeBoxList[0].Pos.y - m_episodeBoxList[0].Size.y*0.5f)) && 
				(checkPos.y < (m_episodeBoxList[0].Pos.y + m_episodeBoxList[0].Size.y*0.5f)) && 
				(checkPos.x > (m_sceneManagerRef.ViewportMinPos.x)) && 
				(checkPos.x < (m_sceneManagerRef.ViewportMaxPos.x));
	}

	bool DragAreaTouched()
	{
		return m_sceneManagerRef.Input.Touched(0) && IsPosOnDragArea(m_sceneManagerRef.Input.TouchPos(0));
	}

	float FindDragDistance(float deltaTime)
	{
		if (DragAreaTouched())
		{
			// The first touch frame returns 0, so no movement from before the touch is applied.
			if (m_sceneManagerRef.Input.TouchStarted(0))	return 0f;
			
			Vector2 curTouchPos		= m_sceneManagerRef.Input.TouchPos(0);
			Vector2 prevTouchPos	= m_sceneManagerRef.Input.TouchPosPrev(0);
			float dist				= curTouchPos.x - prevTouchPos.x;

			return dist;
		}
		else							return 0f;
	}







	protected override void StateEnter()
	{
		if (m_state == (int)STATE.HIDDEN)			StateEnter_Hidden();
		else if (m_state == (int)STATE.FADE_IN)		StateEnter_FadeIn();
		else if (m_state == (int)STATE.INPUT)		StateEnter_Input();
		else if (m_state == (int)STATE.FADE_OUT)	StateEnter_FadeOut();
	}

	protected override void StateExit()
	{
		if (m_state == (int)STATE.HIDDEN)			StateExit_Hidden();
		else if (m_state == (int)STATE.FADE_IN)		StateExit_FadeIn();
		else if (m_state == (int)STATE.INPUT)		StateExit_Input();
		else if (m_state == (int)STATE.FADE_OUT)	StateExit_FadeOut();
	}

	protected override void StateUpdate(float deltaTime)
	{
		if (m_state == (int)STATE.HIDDEN)			StateUpdate_Hidden(deltaTime);
		else if (m_state == (int)STATE.FADE_IN)		StateUpdate_FadeIn(deltaTime);
		else if (m_state == (int)STATE.INPUT)		StateUpdate_Input(deltaTime);
		else if (m_state == (int)STATE.FADE_OUT)	StateUpdate_FadeOut(deltaTime);
	}

	void StateEnter_Hidden()
	{
		Show(false);
		Transform();
	}

	void StateExit_Hidden()
	{
	}

	void StateUpdate_Hidden(float deltaTime)
	{
	}

	void StateEnter_FadeIn()
	{
	}

	void StateExit_FadeIn()
	{
	}

	void StateUpdate_FadeIn(float deltaTime)
	{
		// Normalised progress reaches 1 once m_stateTime hits 0.25, and the overlay then moves up
		// from -1136 to 0.
		float stateNormF	= m_stateTime / 0.25f;
		float offsetY		= JTools.InterpolatePowerInv(-1136f, 0f, 2, stateNormF);

		SetPosY(offsetY);

		if (stateNormF >= 1f)
		{
			SetState((int)STATE.INPUT, true);
		}
	}

	void StateEnter_Input()
	{
		m_result = RESULT.NONE;
	}

	void StateExit_Input()
	{
	}

	void StateUpdate_Input(float deltaTime)
	{
		// The Escape key acts the same as the back button.
		if (m_buttonBack.IsClicked() || UnityEngine.Input.GetKeyDown(KeyCode.Escape))
		{
			m_result = RESULT.BACK;
		}
		else
		{
			// The first play button found clicked sets the selection.
			for (int i=0; i < m_episodeBoxList.Count; i++)
			{
				if (m_episodeBoxList[i].ButtonPlay.IsClicked())
				{
					m_selectedEpisode	= i;
					m_result			= RESULT.EPISODE;
					break;
				}
			}
		}

		if (m_result != RESULT.NONE)
		{
			SetState((int)STATE.FADE_OUT, true);
		}
	}

	void StateEnter_FadeOut()
	{
		// Clamped to 0–4, the five episode indices, before being written and saved.
		XGlobal.m_episode = JTools.ClampI(m_selectedEpisode, 0, 4);
		XGlobal.SaveSelectedEpisode();
	}

	void StateExit_FadeOut()
	{
	}

	void StateUpdate_FadeOut(float deltaTime)
	{
		float stateNormF	= m_stateTime / 0.25f;
		// Slides up from 0 to 1136 over the same 0.25, then hides.
		float offsetY		= JTools.InterpolatePower(0f, 1136f, 2, stateNormF);

		SetPosY(offsetY);

		if (stateNormF >= 1f)
		{
			SetState((int)STATE.HIDDEN, true);
		}
	}	
}
