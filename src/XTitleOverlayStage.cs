/*
 * Builds and runs a stage-select overlay. The overlay slides in from the right, waits for one
 * button press, records what was chosen and slides out to the left. Create builds every sprite,
 * number display and button once, including a 4x3 grid of twelve stage buttons, and Destroy tears
 * them down. Start must come after Create: it reads the current episode's records and unlocks from
 * XGlobal, places the overlay off-screen at x 640 and enters FADE_IN. The state handlers then move
 * it through INPUT, FADE_OUT and back to HIDDEN, while Update re-lays out every child each frame
 * relative to the overlay's final position. Callers read Result and ClickedStage to learn which
 * choice ended the input phase.
 */
using UnityEngine;

using System.Collections.Generic;


//----------------------------------------------------------
// 【クラス】
//----------------------------------------------------------
public class XTitleOverlayStage : JScreenObj
{
  //==========================================================
  // 【定義】
  //==========================================================
  //----------------------------------------------------------
  // [enum] 
  //----------------------------------------------------------
  public enum RESULT
  {
    /// <summary>
    /// NONE means no choice yet; it is set on entering INPUT and any other value ends that state on
    /// the same frame.
    /// </summary>
    NONE,
    BACK,
    STAGE,
    SCOREATTACK,
    TIMEATTACK,
    RANKING,
    STATUS,
    FULLVERSION
  }
  /// <summary>
  /// States run in the order HIDDEN, FADE_IN, INPUT, FADE_OUT and back to HIDDEN; only Start leaves
  /// HIDDEN, by jumping to FADE_IN.
  /// </summary>
  public enum STATE
  {
    HIDDEN,
    FADE_IN,
    INPUT,
    FADE_OUT
  }


  //==========================================================
  // 【メンバ変数】
  //==========================================================
  //----------------------------------------------------------
  // [オブジェクト] 
  //----------------------------------------------------------
  // 看板
  XBubbleSprite			m_spriteStageSelect;

  /// <summary>
  /// The episode sign and its number are shown only under XGlobal.FULL_VERSION, while the
  /// stage-select sign uses XGlobal.FREE_VERSION instead.
  /// </summary>
  XBubbleSprite			m_spriteEpisode;
  XBubbleNumber			m_numDispEpisode;

  // ハイスコア
  JSprite					m_spriteHighScore;
  JNumberDisplay			m_numDispHighScore;

  // ベストタイム
  JSprite					m_spriteBestTime;
  JTimeDisplay			m_timeDispBestTime;

  /// <summary>
  /// Status and full-version buttons are placed on the same spot in Transform and are shown under
  /// different version flags in Show.
  /// </summary>
  XRoundButton		m_buttonBack;
  XRoundButton		m_buttonRanking;
  XRoundButton		m_buttonStatus;
  XRoundButton		m_buttonFullVersion;
  XLockButton			m_buttonScoreAttack;
  XLockButton			m_buttonTimeAttack;

  /// <summary>
  /// m_buttonStages, m_numDispStages and m_buttonStageOffset are filled together in one loop, so
  /// index i in each list refers to the same stage; Transform relies on the three lists having
  /// matching counts.
  /// </summary>
  List<XLockButton>		m_buttonStages= new List<XLockButton>();
  List<JNumberDisplay>	m_numDispStages= new List<JNumberDisplay>();
  //----------------------------------------------------------
  // [プロパティ] 
  //----------------------------------------------------------
  RESULT					m_result;
  /// <summary>
  /// Zero-based index of the stage button last clicked; it is written only when the result is
  /// STAGE, so for other results it keeps an older value.
  /// </summary>
  int						m_clickedStage;
  /// <summary>
  /// Per-stage offset from the overlay's final position, computed once in Create and applied every
  /// Transform.
  /// </summary>
  List<Vector2>			m_buttonStageOffset = new List<Vector2>();
  //==========================================================
  // 【メソッド】
  //==========================================================
  public XTitleOverlayStage( JSceneManager sceneManager ) : base( sceneManager )
  {
  }

  /// <summary>
  /// Holds the choice made during the last INPUT state; it stays readable after the overlay has
  /// faded out and is reset to NONE only on the next entry to INPUT.
  /// </summary>
  public RESULT Result
  {
    get{ return m_result;}
  }

  /// <summary>
  /// Meaningful only when Result is STAGE; add one for the number shown on the button.
  /// </summary>
  public int ClickedStage
  {
    get{ return m_clickedStage;}
  }

  /// <summary>
  /// Builds all child objects and puts the overlay into HIDDEN. Draw layers stack signs at 100,
  /// score and time labels at 150, buttons at 200, the score-attack and time-attack buttons at 210
  /// and 220, and stage numbers at offset 201 so they draw over their 200-layer buttons.
  /// </summary>
  public override void Create()
  {
    base.Create();

    //####################################################
    // オブジェクトの生成
    //####################################################
    //------------------------------------------------------------
    // [看板] 看板を生成
    //------------------------------------------------------------
    m_spriteStageSelect	= new XBubbleSprite( m_sceneManagerRef );
    m_spriteStageSelect.Create( "SpriteManager_HUDGame" );
    m_spriteStageSelect.SetDrawLayer( 100 );
    m_spriteStageSelect.SetSize( 456.0f,  80.0f );
    m_spriteStageSelect.SetUVSize( 456,  80 ); 
    m_spriteStageSelect.SetUVPos( 0, 1440 ); 

    //------------------------------------------------------------
    // [看板] 現在のエピソード
    //------------------------------------------------------------
    m_spriteEpisode	= new XBubbleSprite( m_sceneManagerRef );
    m_spriteEpisode.Create( "SpriteManager_HUDGame" );
    m_spriteEpisode.SetDrawLayer( 100 );
    m_spriteEpisode.SetSize( 276.0f,  80.0f );
    m_spriteEpisode.SetUVSize( 276,  80 ); 
    m_spriteEpisode.SetUVPos( 0, 1728 ); 
    // Shifts the episode sign left, and the number below is shifted right by 143, so the sign and
    // the digits sit side by side once both are moved to the same base position in Transform.
    m_spriteEpisode.SetPosOffsetX( -27 );

    //========================================================
    // [エピソード番号] 現在のエピソード
    //========================================================
    m_numDispEpisode	= new XBubbleNumber( m_sceneManagerRef );
    m_numDispEpisode.Create( "SpriteManager_HUDGame", "0123456789", new JIntVector2( 0, 0 ), new JIntVector2( 64, 800 ), new JIntVector2( 1, 10 ) );
    m_numDispEpisode.SetDrawLayerOffset( 100 );
    // Two digits cover episode numbers up to 99; Start feeds it XGlobal.m_episode plus one.
    m_numDispEpisode.SetNumDigits( 2 );
    m_numDispEpisode.SetShowZero( false );
    m_numDispEpisode.SetCharWidth( 48.0f );
    m_numDispEpisode.SetGapWidth( -12.0f );
    m_numDispEpisode.SetPosOffsetX( 143 );

    //========================================================
    // [ハイスコアの看板]
    //========================================================
    m_spriteHighScore		= new JSprite( m_sceneManagerRef );
    m_spriteHighScore.Create( "SpriteManager_HUDGame" );
    m_spriteHighScore.SetDrawLayer( 150 );
    m_spriteHighScore.SetSize( 147.0f,  32.0f );
    m_spriteHighScore.SetUVSize( 147,  32 ); 
    m_spriteHighScore.SetUVPos( 560,  960 ); 
    m_spriteHighScore.SetAlignH( JScreenObj.HALIGN.LEFT );
    m_spriteHighScore.SetColor( XGlobal.COLOR_HUD );


    //========================================================
    // [ベストタイムの看板]
    //========================================================
    m_spriteBestTime		= new JSprite( m_sceneManagerRef );
    m_spriteBestTime.Create( "SpriteManager_HUDGame" );
    m_spriteBestTime.SetDrawLayer( 150 );
    m_spriteBestTime.SetSize( 122.0f,  32.0f );
    m_spriteBestTime.SetUVSize( 122,  32 ); 
    m_spriteBestTime.SetUVPos( 832,  1840 ); 
    m_spriteBestTime.SetAlignH( JScreenObj.HALIGN.LEFT );
    m_spriteBestTime.SetColor( XGlobal.COLOR_HUD );


    //------------------------------------------------------------
    // [ハイスコア] ハイスコア表示を生成
    //------------------------------------------------------------
    m_numDispHighScore = new JNumberDisplay( m_sceneManagerRef );
    m_numDispHighScore.Create( "SpriteManager_HUDGame", "0123456789/-+", new JIntVector2( 128, 0 ), new JIntVector2( 32, 520 ), new JIntVector2( 1, 13 ) );
    m_numDispHighScore.SetDrawLayerOffset( 150 );
    // The digit count is the length of the literal 999999999 written out, so the display reserves
    // nine digits.
    m_numDispHighScore.SetNumDigits( 999999999 .ToString().Length );
    m_numDispHighScore.SetShowZero( false );
    m_numDispHighScore.SetCharWidth( 21.0f );
    m_numDispHighScore.SetGapWidth( -3.0f );
    m_numDispHighScore.SetAlignH( JScreenObj.HALIGN.LEFT );

    //------------------------------------------------------------
    // [ベストタイム] ベストタイム表示を生成
    //------------------------------------------------------------
    m_timeDispBestTime = new JTimeDisplay( m_sceneManagerRef );
    m_timeDispBestTime.Create( "SpriteManager_HUDGame", "0123456789/-+.:", new JIntVector2( 128, 0 ), new JIntVector2( 32, 600 ), new JIntVector2( 1, 15 ) );
    m_timeDispBestTime.SetDrawLayerOffset( 150 );
    m_timeDispBestTime.SetMode( JTimeDisplay.MODE.MM_SS_S );
    m_timeDispBestTime.SetCharWidth( 21.0f );
    m_timeDispBestTime.SetGapWidth( -3.0f );
    m_timeDispBestTime.SetAlignH( JScreenObj.HALIGN.LEFT );
    // Narrows the '.' and ':' glyphs to 0.6 and 0.8 of a normal character width in the MM_SS_S
    // time layout.
    m_timeDispBestTime.SetWidthScaleOfCharacter( '.',  0.6f );
    m_timeDispBestTime.SetWidthScaleOfCharacter( ':',  0.8f );

    //------------------------------------------------------------
    // [ボタン] 戻る
    //------------------------------------------------------------
    m_buttonBack	= new XRoundButton( m_sceneManagerRef, XRoundButton.TYPE.ROUND );
    m_buttonBack.Create( "SpriteManager_HUDGame" );
    m_buttonBack.SetDrawLayer( 200 );
    m_buttonBack.SetUVPos( 0, 1120 );
    m_buttonBack.AddLabel( 192,  40 );

    //------------------------------------------------------------
    // [ボタン] ランキング
    //------------------------------------------------------------
    m_buttonRanking	= new XRoundButton( m_sceneManagerRef, XRoundButton.TYPE.ROUND );
    m_buttonRanking.Create( "SpriteManager_HUDTitle" );
    m_buttonRanking.SetDrawLayer( 200 );
    m_buttonRanking.SetUVPos( 256, 544 );
    m_buttonRanking.AddLabel( 512, 440 );

    //------------------------------------------------------------
    // [ボタン] ステータス
    //------------------------------------------------------------
    m_buttonStatus	= new XRoundButton( m_sceneManagerRef, XRoundButton.TYPE.ROUND );
    m_buttonStatus.Create( "SpriteManager_HUDTitle" );
    m_buttonStatus.SetDrawLayer( 200 );
    m_buttonStatus.SetUVPos( 384, 672 );
    m_buttonStatus.AddLabel( 512, 280 );

    //------------------------------------------------------------
    // [ボタン] フルバージョン
    //------------------------------------------------------------
    m_buttonFullVersion	= new XRoundButton( m_sceneManagerRef, XRoundButton.TYPE.ROUND );
    m_buttonFullVersion.Create( "SpriteManager_HUDTitle" );
    m_buttonFullVersion.SetDrawLayer( 200 );
    m_buttonFullVersion.SetUVPos( 0, 416 );
    m_buttonFullVersion.AddLabel( 512,  680 );

    // ------------------------------------------------------
    // [ボタン] スコアアタック
    // ------------------------------------------------------
    m_buttonScoreAttack	= new XLockButton( m_sceneManagerRef, XRoundButton.TYPE.WIDE );
    m_buttonScoreAttack.Create( "SpriteManager_HUDTitle" );
    m_buttonScoreAttack.SetDrawLayer( 210 );
    m_buttonScoreAttack.SetUVPos( 0, 32 );
    // Starts unlocked with its medal hidden; Start overwrites both from the episode's records
    // before the overlay is shown.
    m_buttonScoreAttack.SetLocked( false );
    m_buttonScoreAttack.AddCapLabel( 0,  1072 );
    m_buttonScoreAttack.AddMedal( -126.0f, 28.0f, -30.0f,  0 );
    m_buttonScoreAttack.ShowMedal( false );

    // ------------------------------------------------------
    // [ボタン] タイムアタック
    // ------------------------------------------------------
    m_buttonTimeAttack	= new XLockButton( m_sceneManagerRef, XRoundButton.TYPE.WIDE );
    m_buttonTimeAttack.Create( "SpriteManager_HUDTitle" );
    // A draw layer one step above the score-attack button's 210 keeps the two wide buttons from
    // sharing a layer.
    m_buttonTimeAttack.SetDrawLayer( 220 );
    m_buttonTimeAttack.SetUVPos( 0, 32 );
    m_buttonTimeAttack.SetLocked( false );
    m_buttonTimeAttack.AddCapLabel( 240,  1072 );
    m_buttonTimeAttack.AddMedal( -126.0f, 28.0f, -30.0f,  1 );
    m_buttonTimeAttack.ShowMedal( false );



    // ------------------------------------------------------
    // ステージボタンを生成
    // ------------------------------------------------------
    for( int i = 0; i < 12 ; i++ )
    {
      //----------------------------------------------------------
      // [ボタン] ステージ
      //----------------------------------------------------------
      XLockButton buttonStage = new XLockButton( m_sceneManagerRef, XRoundButton.TYPE.SQUARE );
      buttonStage.Create( "SpriteManager_HUDTitle" );
      buttonStage.SetDrawLayer( 200 );
      buttonStage.SetUVPos( 0,  144 );
      m_buttonStages.Add( buttonStage );

      //----------------------------------------------------------
      // [ステージ番号] 
      //----------------------------------------------------------
      JNumberDisplay numStage = new JNumberDisplay( m_sceneManagerRef );
      numStage.Create( "SpriteManager_HUDTitle", "0123456789", new JIntVector2( 1152, 0 ), new JIntVector2( 64, 800 ), new JIntVector2( 1, 10 ) );
      numStage.SetDrawLayerOffset( 201 );
      numStage.SetNumDigits( 2 );
      numStage.SetShowZero( false );
      numStage.SetCharWidth( 48.0f );
      numStage.SetGapWidth( -12.0f );
      numStage.SetNumber( i+1 );
      m_numDispStages.Add( numStage );

      // ------------------------------------------------------
      // [情報] ステージ・ボタンのオフセット情報を保存
      // ------------------------------------------------------
      float offsetX = ( float )( ( i % 4 ) * 156.0f - 1.5f * 156.0f );
      // Rows come from i / 4 going downwards from 288 in steps of 156, giving y of 288, 132 and
      // -24. For i = 5, the row is 1 and y = 132, so stage 6 sits second from the left on the
      // middle row.
      float offsetY = ( float )( ( i / 4 ) * -156.0f + 288.0f );
      m_buttonStageOffset.Add( new Vector2( offsetX, offsetY ) );
    }



    // Creation ends in HIDDEN, so nothing built above is visible until Start is called.
    SetState( ( int )STATE.HIDDEN, true );
  }


  /// <summary>
  /// Destroys every child and clears the three parallel lists before base.Destroy. After this,
  /// every child field is null, so Transform, Show, Update and Start must not run again without a
  /// new Create.
  /// </summary>
  public override void Destroy()
  {
    // ------------------------------------------------------
    // オブジェクトを消去
    // ------------------------------------------------------
    m_spriteStageSelect.Destroy();
    m_spriteStageSelect		= null;

    m_spriteEpisode.Destroy();
    m_spriteEpisode		= null;
    m_numDispEpisode.Destroy();
    m_numDispEpisode		= null;
    
    m_spriteHighScore.Destroy();
    m_spriteHighScore	= null;
    m_spriteBestTime.Destroy();
    m_spriteBestTime	= null;

    m_numDispHighScore.Destroy();
    m_numDispHighScore		= null;
    m_timeDispBestTime.Destroy();
    m_timeDispBestTime		= null;

    m_buttonBack.Destroy();
    m_buttonBack		= null;
    m_buttonRanking.Destroy();
    m_buttonRanking	= null;
    m_buttonStatus.Destroy();
    m_buttonStatus	= null;
    m_buttonFullVersion.Destroy();
    m_buttonFullVersion	= null;
    m_buttonScoreAttack.Destroy();
    m_buttonScoreAttack	= null;
    m_buttonTimeAttack.Destroy();
    m_buttonTimeAttack	= null;
    for( int i = 0; i < m_buttonStages.Count ; i++ )
    {
      m_buttonStages[i].Destroy();
      m_buttonStages[i] = null;
    }
    m_buttonStages.Clear();

    for( int i = 0; i < m_numDispStages.Count ; i++ )
    {
      m_numDispStages[i].Destroy();
      m_numDispStages[i]	= null;
    }
    m_numDispStages.Clear();

    // ------------------------------------------------------
    // メンバ変数を解放
    // ------------------------------------------------------
    m_buttonStageOffset.Clear();

    // The base teardown runs last, after all children owned by this overlay are gone.
    base.Destroy();
  }


  /// <summary>
  /// Positions every child relative to PosFinal, the overlay's own final position after
  /// base.Transform. Moving the overlay during the fades therefore carries all children with it.
  /// </summary>
  public override void Transform()
  {
    base.Transform();

    // ------------------------------------------------------
    // 看板
    // ------------------------------------------------------
    m_spriteStageSelect.SetPos( PosFinal );
    // The stage-select sign, episode sign and episode number all share this 420 upward shift;
    // their horizontal offsets set in Create keep them apart.
    m_spriteStageSelect.ShiftPos( 0, +420 );
    m_spriteStageSelect.Transform();

    // ------------------------------------------------------
    //  [エピソード] 看板
    // ------------------------------------------------------
    m_spriteEpisode.SetPos( PosFinal );
    m_spriteEpisode.ShiftPos( 0, +420 );
    m_spriteEpisode.Transform();
    //  [エピソード] 番号
    m_numDispEpisode.SetPos( PosFinal );
    m_numDispEpisode.ShiftPos( 0, +420 );
    m_numDispEpisode.Transform();

    // ------------------------------------------------------
    // ボタン
    // ------------------------------------------------------
    m_buttonBack.SetPos( PosFinal );
    // The bottom row holds back at x -200, ranking at 0, and status and full version both at +200,
    // all 360 below the centre.
    m_buttonBack.ShiftPos( -200, -360 );
    m_buttonBack.Transform();

    m_buttonRanking.SetPos( PosFinal );
    m_buttonRanking.ShiftPos( 0, -360 );
    m_buttonRanking.Transform();
    m_buttonStatus.SetPos( PosFinal );
    m_buttonStatus.ShiftPos( +200, -360 );
    m_buttonStatus.Transform();
    m_buttonFullVersion.SetPos( PosFinal );
    m_buttonFullVersion.ShiftPos( +200, -360 );
    m_buttonFullVersion.Transform();

    // ------------------------------------------------------
    // ボタン
    // ------------------------------------------------------
    m_buttonScoreAttack.SetPos( PosFinal );
    m_buttonScoreAttack.ShiftPos( -156, -164 );
    m_buttonScoreAttack.Transform();
    // [ハイスコア] 数字
    m_numDispHighScore.Transform();
    // [ハイスコア] 座標調整
    float highScoreWidth	= m_spriteHighScore.GetScaledSizeX() + m_numDispHighScore.GetDisplayWidth() + 2.0f;
    float oriX	= m_buttonScoreAttack.PosFinal.x - highScoreWidth * 0.5f;
    // [ハイスコア] 看板
    m_spriteHighScore.SetPos( oriX, m_buttonScoreAttack.Pos.y - 84.0f );
    m_spriteHighScore.Transform();
    // [ハイスコア] 数字
    oriX	+= m_spriteHighScore.GetScaledSizeX() + 2.0f;
    m_numDispHighScore.SetPos( oriX, m_spriteHighScore.Pos.y + 3.0f );
    m_numDispHighScore.Transform();


    // Time attack mirrors score attack at +156 instead of -156, and its best-time label and time
    // display are centred with the same width arithmetic.
    m_buttonTimeAttack.SetPos( PosFinal );
    m_buttonTimeAttack.ShiftPos( +156, -164 );
    m_buttonTimeAttack.Transform();
    // [ベストタイム] 数字
    m_timeDispBestTime.Transform();
    // [ベストタイム] 座標調整
    float bestTimeWidth		= m_spriteBestTime.GetScaledSizeX() + m_timeDispBestTime.GetDisplayWidth() + 2.0f;
    oriX	= m_buttonTimeAttack.PosFinal.x - bestTimeWidth * 0.5f;
    // [ベストタイム] 看板
    m_spriteBestTime.SetPos( oriX, m_buttonTimeAttack.Pos.y - 84.0f );
    m_spriteBestTime.Transform();
    // [ベストタイム] 数字
    oriX	+= m_spriteBestTime.GetScaledSizeX() + 2.0f;
    m_timeDispBestTime.SetPos( oriX, m_spriteBestTime.Pos.y + 3.0f );
    m_timeDispBestTime.Transform();

    // ------------------------------------------------------
    // ボタン/数字
    // ------------------------------------------------------
    for( int i = 0; i < m_buttonStages.Count ; i++ )
    {
      // [ボタン]
      m_buttonStages[i].SetPos( PosFinal );
      // Stage buttons use the grid offsets stored in Create, indexed by the same i.
      m_buttonStages[i].ShiftPos( m_buttonStageOffset[i] );
      m_buttonStages[i].Transform();

      // [番号]
      m_numDispStages[i].SetPos( m_buttonStages[i].PosFinal );
      m_numDispStages[i].SetScale( m_buttonStages[i].Scale );
      m_numDispStages[i].SetScaleOffset( m_buttonStages[i].ScaleOffset );
      // Locked stages show no number, because alpha is 0 when locked and 1 otherwise; the lock
      // state itself is set in Start.
      m_numDispStages[i].SetAlpha( !m_buttonStages[i].IsLocked() ? 1.0f : 0.0f );

      m_numDispStages[i].Transform();
    }
  }


  /// <summary>
  /// Shows or hides every child. With bShow true, each child still has to pass its own condition:
  /// the stage-select sign and full-version button need XGlobal.FREE_VERSION, and the episode sign,
  /// episode number and status button need XGlobal.FULL_VERSION. With bShow false, every child is
  /// hidden whatever the flags.
  /// </summary>
  public override void Show( bool bShow )
  {
    base.Show( bShow );

    // ------------------------------------------------------
    //  [看板]
    // ------------------------------------------------------
    m_spriteStageSelect.Show( bShow && XGlobal.FREE_VERSION );

    // ------------------------------------------------------
    // エピソード/看板
    // ------------------------------------------------------
    m_spriteEpisode.Show( bShow && XGlobal.FULL_VERSION );

    // ------------------------------------------------------
    // エピソード/数字
    // ------------------------------------------------------
    m_numDispEpisode.Show( bShow && XGlobal.FULL_VERSION );

    // ------------------------------------------------------
    // ハイスコア/看板
    // ------------------------------------------------------
    m_spriteHighScore.Show( bShow );

    // ------------------------------------------------------
    // ベストタイム/看板
    // ------------------------------------------------------
    m_spriteBestTime.Show( bShow );

    // ------------------------------------------------------
    // ハイスコア/数字
    // ------------------------------------------------------
    m_numDispHighScore.Show( bShow );

    // ------------------------------------------------------
    // ベストタイム/数字
    // ------------------------------------------------------
    m_timeDispBestTime.Show( bShow );

    // ------------------------------------------------------
    // 戻るボタンを表示
    // ------------------------------------------------------
    m_buttonBack.Show( bShow );

    // ------------------------------------------------------
    // ランキング/ステータスボタンを表示
    // ------------------------------------------------------
    m_buttonRanking.Show( bShow );
    // Status and full version share a screen position, so only the button whose version flag is
    // set is shown there.
    m_buttonStatus.Show( bShow && XGlobal.FULL_VERSION );
    m_buttonFullVersion.Show( bShow && XGlobal.FREE_VERSION );

    // ------------------------------------------------------
    // スコアアタック/タイムアタックを表示
    // ------------------------------------------------------
    m_buttonScoreAttack.Show( bShow );
    m_buttonTimeAttack.Show( bShow );

    // ------------------------------------------------------
    // [ボタン] ステージを表示
    // ------------------------------------------------------
    for( int i = 0; i < m_buttonStages.Count ; i++ )
    {
      m_buttonStages[i].Show( bShow );
    }

    // ------------------------------------------------------
    // [数字] ステージを表示
    // ------------------------------------------------------
    for( int i = 0; i < m_numDispStages.Count ; i++ )
    {
      m_numDispStages[i].Show( bShow );
    }
  }



  /// <summary>
  /// Child updates and the re-layout run only outside HIDDEN, so a hidden overlay does no per-frame
  /// work on its children.
  /// </summary>
  public override void Update( float deltaTime )
  {
    base.Update( deltaTime );

    // ------------------------------------------------------
    // 非表示なら更新しない
    // ------------------------------------------------------
    if( m_state != ( int )STATE.HIDDEN )
    {
      // ------------------------------------------------------
      //  [看板]
      // ------------------------------------------------------
      m_spriteStageSelect.Update( deltaTime );

      // ------------------------------------------------------
      // エピソード/看板
      // ------------------------------------------------------
      m_spriteEpisode.Update( deltaTime );

      // ------------------------------------------------------
      // エピソード/数字
      // ------------------------------------------------------
      m_numDispEpisode.Update( deltaTime );

      // ------------------------------------------------------
      // ハイスコア/看板
      // ------------------------------------------------------
      m_spriteHighScore.Update( deltaTime );

      // ------------------------------------------------------
      // ベストタイム/看板
      // ------------------------------------------------------
      m_spriteBestTime.Update( deltaTime );

      // ------------------------------------------------------
      // ハイスコア/数字
      // ------------------------------------------------------
      m_numDispHighScore.Update( deltaTime );

      // ------------------------------------------------------
      // ベストタイム/数字
      // ------------------------------------------------------
      m_timeDispBestTime.Update( deltaTime );

      // ------------------------------------------------------
      // 戻るボタンを更新
      // ------------------------------------------------------
      m_buttonBack.Update( deltaTime );

      // ------------------------------------------------------
      // ランキングボタン/ステータスボタンを更新
      // ------------------------------------------------------
      m_buttonRanking.Update( deltaTime );
      m_buttonStatus.Update( deltaTime );
      m_buttonFullVersion.Update( deltaTime );

      // ------------------------------------------------------
      // スコアアタック/タイムアタックを更新
      // ------------------------------------------------------
      m_buttonScoreAttack.Update( deltaTime );
      m_buttonTimeAttack.Update( deltaTime );

      // ------------------------------------------------------
      // [ボタン] ステージを更新
      // ------------------------------------------------------
      for( int i = 0; i < m_buttonStages.Count ; i++ )
      {
        // Stage buttons and stage numbers are updated in separate loops; Transform afterwards
        // keeps each number aligned with its button.
        m_buttonStages[i].Update( deltaTime );
      }

      // ------------------------------------------------------
      // [数字] ステージを更新
      // ------------------------------------------------------
      for( int i = 0; i < m_numDispStages.Count ; i++ )
      {
        m_numDispStages[i].Update( deltaTime );
      }

      // 座標変換
      Transform();
    }
  }



  /// <summary>
  /// Loads the current episode's data, places the overlay off-screen and starts the slide-in.
  /// XGlobal.m_episode indexes m_highScore, m_bestTime and m_stageUnlocked, so it must be within
  /// those arrays' bounds.
  /// </summary>
  public void Start()
  {

    // ------------------------------------------------------
    // データを元に設定
    // ------------------------------------------------------
    m_numDispEpisode.SetNumber( XGlobal.m_episode + 1 );
    // [ハイスコア] 設定
    m_numDispHighScore.SetNumber( XGlobal.m_highScore[ XGlobal.m_episode ] );

    // [ベストタイム] 設定
    m_timeDispBestTime.SetTime( XGlobal.m_bestTime[ XGlobal.m_episode ] );

    // [ステージ] ボタンの制限をかける
    for( int i = 0; i < m_buttonStages.Count ; i++ )
    {
      // Stage i is locked when i is greater than the episode's unlocked value, so that value is
      // the highest open zero-based index. For example, a value of 2 opens stages 0, 1 and 2 and
      // locks the other nine.
      m_buttonStages[i].SetLocked( ( i > XGlobal.m_stageUnlocked[ XGlobal.m_episode ] ) );
    }
		// [スコアアタック] ボタンの制限をかける
    m_buttonScoreAttack.SetLocked( XGlobal.ScoreAttackLocked( XGlobal.m_episode ) );
    // Medals show completion separately from locking, so a button can be unlocked without a medal.
    m_buttonScoreAttack.ShowMedal( XGlobal.ScoreAttackCompleted( XGlobal.m_episode ) );
		// [タイムアタック] ボタンの制限をかける
    m_buttonTimeAttack.SetLocked( XGlobal.TimeAttackLocked( XGlobal.m_episode ) );
    m_buttonTimeAttack.ShowMedal( XGlobal.TimeAttackCompleted( XGlobal.m_episode ) );

    // An x of 640 matches where the fade-in interpolation starts, so there is no jump on the first
    // FADE_IN frame.
    SetPos( 640, 0 );
    Show( true );
    Transform();
    // The Transform just before this lays the children out at the off-screen start position before
    // the state change.
    SetState( ( int )STATE.FADE_IN, true );
  }




  //==========================================================
  //  [ステートマシン] 
  //==========================================================
  protected override void StateEnter()
  {
    // Each of the three dispatchers compares m_state with the four STATE values in turn, and any
    // other value does nothing.
    if( m_state == ( int )STATE.HIDDEN )  StateEnter_Hidden();
    else if( m_state == ( int )STATE.FADE_IN ) StateEnter_FadeIn();
    else if( m_state == ( int )STATE.INPUT )   StateEnter_Input();
    else if( m_state == ( int )STATE.FADE_OUT )    StateEnter_FadeOut();
  }

  /// <summary>
  /// Exit handlers are all empty, so this dispatch has no effect on its own.
  /// </summary>
  protected override void StateExit()
  {
    if( m_state == ( int )STATE.HIDDEN )  StateExit_Hidden();
    else if( m_state == ( int )STATE.FADE_IN ) StateExit_FadeIn();
    else if( m_state == ( int )STATE.INPUT )   StateExit_Input();
    else if( m_state == ( int )STATE.FADE_OUT )    StateExit_FadeOut();
  }

  /// <summary>
  /// Per-frame state logic is routed here by m_state: the fade states move the overlay, and INPUT
  /// polls the buttons.
  /// </summary>
  protected override void StateUpdate( float deltaTime )
  {
    if( m_state == ( int )STATE.HIDDEN )  StateUpdate_Hidden( deltaTime );
    else if( m_state == ( int )STATE.FADE_IN ) StateUpdate_FadeIn( deltaTime );
    else if( m_state == ( int )STATE.INPUT )   StateUpdate_Input( deltaTime );
    else if( m_state == ( int )STATE.FADE_OUT )    StateUpdate_FadeOut( deltaTime );
  }


  //----------------------------------------------------------
  //  [状態] 非表示
  //----------------------------------------------------------
  void StateEnter_Hidden()
  {
    // Hides every child and applies the layout once, so the overlay is fully invisible as soon as
    // it becomes hidden.
    Show( false );
    Transform();
  }

  void StateExit_Hidden()
  {
  }

  void StateUpdate_Hidden( float deltaTime )
  {
  }




  //----------------------------------------------------------
  //  [状態] フェードイン
  //----------------------------------------------------------
  void StateEnter_FadeIn()
  {
  }
  void StateExit_FadeIn()
  {
  }

  void StateUpdate_FadeIn( float deltaTime )
  {
    // Normalises the time spent in this state over 0.25; time reaches 1 once m_stateTime reaches
    // 0.25.
    float time	= m_stateTime / 0.25f;

    // 座標
    float posX	= JTools.InterpolatePowerInv( 640, 0, 2, time );
    // Only the x position changes; y keeps whatever Start set, which is 0.
    SetPosX( posX );

    // 次の状態へ
    if( time >= 1.0f )
    {
      // The move to INPUT happens on the first frame with time at or above 1, and entering INPUT
      // clears the previous result.
      SetState( ( int )STATE.INPUT, true );
    }
  }




  //----------------------------------------------------------
  //  [状態] ユーザー入力
  //----------------------------------------------------------
  void StateEnter_Input()
  {
    // 結果をリセット
    m_result	= XTitleOverlayStage.RESULT.NONE;
  }

  void StateExit_Input()
  {
  }



  /// <summary>
  /// Checks one choice per frame in a fixed priority: back or Escape, then ranking, status, full
  /// version, score attack and time attack, and last the stage buttons. Only the first match in
  /// this order is recorded.
  /// </summary>
  void StateUpdate_Input( float deltaTime )
  {
    // ------------------------------------------------------
    // 戻るボタンを押したか？
    // ------------------------------------------------------
    if( m_buttonBack.IsClicked() || Input.GetKeyDown( KeyCode.Escape ) )
    {
      // Escape does the same as clicking the back button.
      m_result	= XTitleOverlayStage.RESULT.BACK;
    }
    // ------------------------------------------------------
    // ランキング/ステータスボタンを押したか？
    // ------------------------------------------------------
    else if( m_buttonRanking.IsClicked()  )
    {
      m_result	= XTitleOverlayStage.RESULT.RANKING;
    }
    else if( m_buttonStatus.IsClicked()  )
    {
      m_result	= XTitleOverlayStage.RESULT.STATUS;
    }
    else if( m_buttonFullVersion.IsClicked()  )
    {
      m_result	= XTitleOverlayStage.RESULT.FULLVERSION;
    }
    // ------------------------------------------------------
    // スコアアタック/タイムアタックを押したか？
    // ------------------------------------------------------
    else if( m_buttonScoreAttack.IsClicked()  )
    {
      m_result	= XTitleOverlayStage.RESULT.SCOREATTACK;
    }
    else if( m_buttonTimeAttack.IsClicked()  )
    {
      m_result	= XTitleOverlayStage.RESULT.TIMEATTACK;
    }
    // ------------------------------------------------------
    // ステージボタンがクリックされたか？
    // ------------------------------------------------------
    else
    {
      // Scans from stage 0 upward and stops at the first clicked button, so the lowest index wins
      // if several report a click.
      for( int i = 0; i < m_buttonStages.Count; i++ )
      {
        if( m_buttonStages[i].IsClicked() )
        {
          // The stored index is zero-based; it is the button's list index, not the number drawn on
          // it, which is i+1.
          m_clickedStage = i;
          m_result	= XTitleOverlayStage.RESULT.STAGE;
          break;
        }
      }
    }



    // ------------------------------------------------------
    // 結果が決まったら次へ
    // ------------------------------------------------------
    if( m_result != XTitleOverlayStage.RESULT.NONE )
    {
      // Any recorded choice starts the fade-out at once; m_result keeps its value so callers can
      // read it after the overlay has left.
      SetState( ( int )STATE.FADE_OUT, true );
    }
  }




  //----------------------------------------------------------
  //  [状態] フェードアウト
  //----------------------------------------------------------
  void StateEnter_FadeOut()
  {
  }
  void StateExit_FadeOut()
  {
  }

  void StateUpdate_FadeOut( float deltaTime )
  {
    // Uses the same 0.25 scaling as the fade-in, so both slides take equal time.
    float time	= m_stateTime / 0.25f;

    // 座標
    float posX	= JTools.InterpolatePower( 0, -640, 2, time );
    // Slides from the centre to x -640, the opposite side from where the fade-in began.
    SetPosX( posX );

    // 次の状態へ
    if( time >= 1.0f )
    {
      // Returning to HIDDEN hides all children through StateEnter_Hidden, and the next Start
      // begins a new cycle.
      SetState( ( int )STATE.HIDDEN, true );
    }
  }
}
