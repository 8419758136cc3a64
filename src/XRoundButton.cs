/*
 * Builds a sprite button in one of five shapes, each with its own size, UV size and collision
 * shapes. Every shape also gets a ring effect that grows and fades for a quarter second after a
 * press. A label, a cap label and a medal can be added after Create. They stay null until added,
 * and every method that touches them checks for null first. Transform, Show, SetAlpha and Destroy
 * pass the button's state on to whichever of these sprites exist, and SetColor passes it to the
 * cap label and medal.
 */
using UnityEngine;

public class XRoundButton:JSpriteButton{
	public enum TYPE{
		ROUND,
		SMALL,
		OVAL,
		SQUARE,
		WIDE
	};
	
	TYPE m_type;
	
	JSprite    m_ringEffect;
	JSprite    m_spriteLabel;
	JSprite    m_spriteCapLabel;
	JSprite    m_spriteMedal;

	/// <summary>
	/// Stays -1 until AddMedal stores the index of the medal's reference point.
	/// </summary>
	int        m_refPointMedal		= -1;
	
	//for ring effect
	const float ROUNDBUTTONTEXT_OFFSET	= 84.0f;
	const float RINGEFFECT_DURATION	= 0.25f;
	/// <summary>
	/// Counts down from RINGEFFECT_DURATION after a press; zero or below means no ring is playing.
	/// </summary>
	float      m_ringEffectTimer;
	
	
	bool       m_bShowMedal;
	
	
	
	public XRoundButton( JSceneManager sceneManager, TYPE type=TYPE.ROUND ):base(sceneManager){
		m_type=type;
	}
	
	public override void Create(string spriteManagerName){
		//sprite creation etc
		base.Create(spriteManagerName);
		
		//ring effect
		m_ringEffect=new JSprite(m_sceneManagerRef);
		m_ringEffect.Create("SpriteManager_HUDParticleFront");
		m_ringEffect.SetColor(new Color(0.8f,0.6f,0.4f));
		m_ringEffect.SetUVPos(576,240);
		m_ringEffect.SetAlpha(0.0f);
		m_ringEffect.SetUVSize(128,128);
		// The SMALL ring matches its 80x80 body; every other type uses 128.
		if( m_type==TYPE.SMALL ){
			m_ringEffect.SetSize(80.0f,80.0f);
		}else{
			m_ringEffect.SetSize(128.0f,128.0f);
		}
		
		//size and collision
		if( m_type==TYPE.ROUND ){
			SetSize(128.0f,128.0f);
			SetUVSize(128,128);
			// Each circular collider's radius is half the sprite width, e.g. 64 for the 128-wide
			// ROUND type.
			AddCollideCircle(new Vector2(0,0), 64.0f);
		}else if( m_type==TYPE.SMALL ){
			SetSize(80.0f,80.0f);
			SetUVSize(80,80);
			AddCollideCircle(new Vector2(0,0), 40.0f);
		}else if( m_type==TYPE.OVAL ){
			// The 192x128 oval is covered by two 64-radius circles set 32 left and right of
			// centre, so together they span 192 wide.
			m_ringEffect.ScaleSize(1.125f);
			SetSize(192.0f,128.0f);
			SetUVSize(192,128);
			AddCollideCircle(new Vector2(32,0), 64.0f);
			AddCollideCircle(new Vector2(-32,0), 64.0f);
		}else if( m_type==TYPE.SQUARE ){
			m_ringEffect.ScaleSize(1.125f);
			SetSize(144.0f,144.0f);
			SetUVSize(144,144);
			AddCollideCircle(new Vector2(0,0), 74.0f);
		}else if( m_type==TYPE.WIDE ){
			m_ringEffect.ScaleSize(1.125f);
			SetSize(300.0f, 112.0f);
			SetUVSize(300,112);
			// Circles at ±95 with radius 54 reach 149 each side, close to half of 300. The 190x108
			// box fills the straight middle between them.
			AddCollideCircle(new Vector2(95,0), 54.0f);
			AddCollideCircle(new Vector2(-95,0), 54.0f);
			AddCollideBox(new Vector2(0,0), new Vector2(190,108), 0);
		}
		
		SetupScaleOffset(1.0f,1.2f,1.0f);
		//audio
		SetAudioDown("Sound/ButtonDown");
	}
	
	
	public void AddLabel(int uvPosX, int uvPosY){
		// The language index picks a column on the sheet, e.g. language 2 shifts the 160-wide
		// label right by 320.
		int offsetX=(int)XGlobal.m_language*160;

		m_spriteLabel=new JSprite(m_sceneManagerRef);
		m_spriteLabel.Create(m_spriteManagerName);
		// Labels are placed one layer below the button, cap labels one above and medals two above.
		// The layers are fixed when the sprite is added and later SetDrawLayer calls do not move
		// them.
		m_spriteLabel.SetDrawLayer( GetDrawLayer()-1 );
		m_spriteLabel.SetSize(160,40);
		m_spriteLabel.SetUVSize(160,40);
		m_spriteLabel.SetUVPos(uvPosX+offsetX,uvPosY);
	}

	public void AddCapLabel(int uvPosX, int uvPosY){
		// Cap labels for each language are stacked upward in 48-pixel rows, e.g. language 1 reads
		// from uvPosY-48.
		int offsetY=(int)XGlobal.m_language*48;

		m_spriteCapLabel=new JSprite(m_sceneManagerRef);
		m_spriteCapLabel.Create(m_spriteManagerName);
		m_spriteCapLabel.SetDrawLayer( GetDrawLayer()+1 );
		m_spriteCapLabel.SetSize(236,48);
		m_spriteCapLabel.SetUVSize(236,48);
		m_spriteCapLabel.SetUVPos(uvPosX,uvPosY-offsetY);
	}


	public void AddMedal(float medalPosX, float medalPosY, float rotation, int frameIndex){
		m_spriteMedal=new JSprite(m_sceneManagerRef);
		m_spriteMedal.Create(m_spriteManagerName);
		m_spriteMedal.SetDrawLayer( GetDrawLayer()+2 );
		m_spriteMedal.SetSize(64,96);
		m_spriteMedal.SetUVSize(64,96);
		// Two 64-wide frames placed side by side; frameIndex chooses which one shows.
		m_spriteMedal.SetUVFrame(0,336,128);
		m_spriteMedal.SetUVFrame(1,400,128);
		m_spriteMedal.SetUVFrameIndex(frameIndex,false);
		m_spriteMedal.SetRotation(rotation);
		// The medal offset is stored as a reference point, so Transform reads it through
		// GetRefPoint instead of from a fixed position.
		m_refPointMedal=AddRefPoint(new Vector2(medalPosX,medalPosY));
	}
	
	public override void Destroy(){
		
		// The ring effect always exists after Create, so it is destroyed without a null check,
		// unlike the optional sprites.
		m_ringEffect.Destroy();
		m_ringEffect=null;
		
		if( m_spriteLabel!=null ){
			m_spriteLabel.Destroy();
			m_spriteLabel=null;
		}

		if( m_spriteCapLabel!=null ){
			m_spriteCapLabel.Destroy();
			m_spriteCapLabel=null;
		}
		
		if( m_spriteMedal!=null ){
			m_spriteMedal.Destroy();
			m_spriteMedal=null;
		}

		base.Destroy();
	}
	
	public override void Update(float deltaTime){
		base.Update(deltaTime);
		if( m_ringEffectTimer>0.0f ){
			m_ringEffectTimer-=deltaTime;
			if( m_ringEffectTimer<=0.0f){
				m_ringEffect.SetAlpha(0.0f);
			}else{
				// Elapsed fraction from 0 to 1. For example, 0.125 s left gives 0.5: alpha is
				// halfway from 1 to 0 and scale lies between 1.1 and 1.8.
				float value=(RINGEFFECT_DURATION-m_ringEffectTimer)/RINGEFFECT_DURATION;
				float scale=JTools.InterpolatePowerInv(1.1f, 1.8f, 2, value);
				float alpha=JTools.InterpolateLinear(1.0f, 0.0f, value);
				m_ringEffect.SetScale(scale);
				m_ringEffect.SetAlpha(alpha);
			}
		}
		
		// Any frame where IsPressed is true restarts the timer at full length, and the countdown
		// only begins on the following Update.
		if( IsPressed() ){
			m_ringEffectTimer=RINGEFFECT_DURATION;
		}
	}
	
	public override void Transform(){
		base.Transform();
		m_ringEffect.SetPos(PosFinal);
		m_ringEffect.Transform();
		
		if( m_spriteLabel!=null ){
			m_spriteLabel.SetPos(PosFinal);
			// The label sits 84 units below the button's centre and does not take its scale.
			m_spriteLabel.ShiftPosY(-ROUNDBUTTONTEXT_OFFSET);
			m_spriteLabel.Transform();
		}
		
		if( m_spriteCapLabel!=null ){
			m_spriteCapLabel.SetPos(PosFinal);
			m_spriteCapLabel.SetScale(Scale);
			m_spriteCapLabel.SetScaleOffset(ScaleOffset);
			m_spriteCapLabel.Transform();
		}

		if( m_spriteMedal!=null ){
			m_spriteMedal.SetPos(GetRefPoint(m_refPointMedal));
			m_spriteMedal.SetScale(Scale);
			m_spriteMedal.SetScaleOffset(ScaleOffset);
			// Medal alpha is re-derived from m_bShowMedal each Transform, so an alpha set through
			// SetAlpha lasts only until then.
			m_spriteMedal.SetAlpha(m_bShowMedal ? 1.0f : 0.0f);
			m_spriteMedal.Transform();
		}
	}
	
	public override void Show(bool bShow){
		base.Show(bShow);
		m_ringEffect.Show(bShow);
		if( m_spriteLabel!=null ){
			m_spriteLabel.Show(bShow);
		}
		if( m_spriteCapLabel!=null ){
			m_spriteCapLabel.Show(bShow);
		}

		if( m_spriteMedal!=null ){
			m_spriteMedal.Show(bShow);
		}
	}
	
	/// <summary>
	/// The plain label is not recoloured; it keeps its own colour.
	/// </summary>
	public override void SetColor(float R, float G, float B){
		base.SetColor(R,G,B);
		if( m_spriteCapLabel!=null ){
			m_spriteCapLabel.SetColor(R,G,B);
		}
		if( m_spriteMedal!=null ){
			m_spriteMedal.SetColor(R,G,B);
		}
		
	}
	
	public override void SetAlpha(float alpha){
		base.SetAlpha(alpha);
		if( m_spriteLabel!=null ){
			m_spriteLabel.SetAlpha(alpha);
		}
		if( m_spriteCapLabel!=null ){
			m_spriteCapLabel.SetAlpha(alpha);
		}
		if( m_spriteMedal!=null ){
			m_spriteMedal.SetAlpha(alpha);
		}
	}
	
	public override void SetDrawLayer(int drawLayer){
		base.SetDrawLayer(drawLayer);
	}
	
	public void ShowMedal(bool bShowMedal){
		m_bShowMedal=bShowMedal;
	}
	
	/// <summary>
	/// Also true before the first press, since the timer starts at zero.
	/// </summary>
	public bool IsRingEffectFinished(){
		return m_ringEffectTimer<=0;
	}
}
