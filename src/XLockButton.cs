/// <summary>
/// A round button that can be locked: SetLocked stores the flag and disables the button while
/// locked. A lock icon sits three draw layers above the button. On each Transform the icon copies
/// the button's final position, scale and scale offset, and its alpha is set from the flag. A
/// change to the lock state therefore only shows after the next Transform.
/// </summary>
public class XLockButton:XRoundButton{
	public XLockButton(JSceneManager sceneManager, TYPE type=TYPE.ROUND):base(sceneManager, type){
	
	}
	
	bool      m_bLocked;
	JSprite   m_spriteLock;
	
	public override void Create(string spriteManagerName){
		base.Create(spriteManagerName);
		SetDisabledColor(1.0f,REFPOINT_ALPHA,0.4f);
		
		m_spriteLock=new JSprite(m_sceneManagerRef);
		m_spriteLock.Create("SpriteManager_HUDTitle");
		m_spriteLock.SetSize(96,96);
		m_spriteLock.SetUVSize(96,96);
		m_spriteLock.SetUVPos(304,32);
		m_spriteLock.SetAlpha(0.0f);
	}
	
	public override void Destroy(){
		m_spriteLock.Destroy();
		m_spriteLock=null;
		base.Destroy();
	}
	
	public override void Update(float deltaTime){
		base.Update(deltaTime);
		m_spriteLock.Update(deltaTime);
	}
	
	public bool IsLocked(){
		return m_bLocked;
	}
	
	public void SetLocked(bool bLocked){
		m_bLocked=bLocked;
		// Locking and enabling are kept opposite, so a locked button is always a disabled one.
		SetEnable(!bLocked);
	}
	
	public override void Transform(){
		base.Transform();
		m_spriteLock.SetPos(PosFinal);
		m_spriteLock.SetScale(Scale);
		m_spriteLock.SetScaleOffset(ScaleOffset);
		// Alpha comes from the flag on every Transform, so anything else that sets the icon's
		// alpha is overwritten here.
		m_spriteLock.SetAlpha(m_bLocked ? 1.0f : 0.0f);
		m_spriteLock.Transform();
	}

	public void Show(bool bShow){
		base.Show(bShow);
		m_spriteLock.Show(bShow);
	}

	public override void SetDrawLayer(int drawLayer){
		base.SetDrawLayer(drawLayer);
		m_spriteLock.SetDrawLayer(drawLayer+3);
	}
}
