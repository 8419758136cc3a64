/// <summary>
/// A round button that keeps an on/off flag, which starts on. While off, a stop-sign sprite is
/// shown at 0.7 alpha, one draw layer above the button. The flag only changes through SetToggle or
/// DoToggle. The sprite copies the button's position, scale and scale offset on each Transform, so
/// a toggle shows after the next Transform.
/// </summary>
public class XToggleButton:XRoundButton{
	public XToggleButton( JSceneManager sceneManager ):base(sceneManager){
	}
	
	bool     m_bToggleOn=true;
	
	
	const float STOPSIGN_ALPHA=0.7f;
	JSprite   m_spriteStopSign;
	
	public override void Create(string spriteManagerName){
		//sprite creation etc
		base.Create(spriteManagerName);
		SetInputDisableDurationAfterClick(BOUNDING_ALPHA);
		
		m_spriteStopSign=new JSprite(m_sceneManagerRef);
		m_spriteStopSign.Create("SpriteManager_HUDTitle");
		m_spriteStopSign.SetSize(96,96);
		m_spriteStopSign.SetUVSize(96,96);
		m_spriteStopSign.SetUVPos(400,32);
		m_spriteStopSign.SetAlpha(0.0f);
	}
	
	public override void Destroy(){
		m_spriteStopSign.Destroy();
		m_spriteStopSign=null;
		base.Destroy();
	}
	
	public override void Update(float deltaTime){
		base.Update(deltaTime);
		m_spriteStopSign.Update(deltaTime);
	}
	
	
	public bool IsToggleOn(){
		return m_bToggleOn;
	}
	
	public void SetToggle(bool bToggleOn){
		m_bToggleOn=bToggleOn;
	}
	
	public void DoToggle(){
		m_bToggleOn=!m_bToggleOn;
	}
	
	
	public override void Transform(){
		base.Transform();
		m_spriteStopSign.SetPos(PosFinal);
		m_spriteStopSign.SetScale(Scale);
		m_spriteStopSign.SetScaleOffset(ScaleOffset);
		// On hides the stop sign fully; off shows it at STOPSIGN_ALPHA.
		m_spriteStopSign.SetAlpha(m_bToggleOn ? 0.0f : STOPSIGN_ALPHA);
		m_spriteStopSign.Transform();
	}

	public override void Show(bool bShow){
		base.Show(bShow);
		m_spriteStopSign.Show(bShow);
	}

	public override void SetDrawLayer(int drawLayer){
		base.SetDrawLayer(drawLayer);
		// One layer above the button, so the stop sign draws over it.
		m_spriteStopSign.SetDrawLayer(drawLayer+1);
	}

}
