// The game scene's jobs, played on the host from the title: a stage's start, the tutorial,
// pausing, game over, level-up, stage clear, the five bosses and episode clear in each mode.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Every test writes its own saved game with SavedGame and passes that path to GameRun, so the run
/// leaves the file in place. The test deletes it after the run is disposed, which lets it first
/// read what the game saved on the way out.
/// </summary>
public class GameTests
{
	/// <summary>
	/// Button places in world units, as Tap takes them; the pause menu's Exit is the same place the
	/// host and title tests tap for Exit.
	/// </summary>
	private static readonly Vector2 PAUSE_RESUME = new Vector2( 100.0f, -260.0f );
	private static readonly Vector2 PAUSE_EXIT = new Vector2( -100.0f, -260.0f );
	private static readonly Vector2 GAMEOVER_RETRY = new Vector2( 100.0f, -315.0f );
	private static readonly Vector2 EPISODECLEAR_NEXT = new Vector2( 0.0f, -315.0f );
	private static readonly Vector2 TUTORIAL_NEXT = new Vector2( 0.0f, 95.0f );
	private static readonly Vector2 SCOREATTACK = new Vector2( -156.0f, -164.0f );
	private static readonly Vector2 TIMEATTACK = new Vector2( 156.0f, -164.0f );

	// A saved game in slot 0 (keys and values as XGlobal.SaveProgress writes them), its tutorial seen.
	private static string SavedGame( params string[] keyValues )
	{
		// Keys and values must come in pairs: an odd count reads past the array's end and throws.
		string path = GameRun.NewPrefsPath();
		// The tutorial flag comes first, set to 0, so stages start straight into play without the
		// tutorial's pages.
		string text = "Slot0_bShowTutorial\ti\t0\n";
		// Each pair becomes one tab-separated line with the type tag i.
		for ( int i = 0; i < keyValues.Length; i += 2 ) text += keyValues[i] + "\ti\t" + keyValues[i + 1] + "\n";
		File.WriteAllText( path, text );
		return path;
	}

	// From the title's main menu: Play, the episode select flicked right to left once an episode,
	// that episode's Play, then a stage button (or the score/time attack button at that point).
	private static XGameManager Play( GameRun run, int episode, Vector2 button )
	{
		// Main menu Play, then half a second for the episode select to come in.
		run.Tap( new Vector2( 0.0f, -360.0f ) );
		run.Run( 0.5f );
		for ( int i = 0; i < episode; i++ )
		{
			// The drag starts at world (200, 90), which is screen (520, 570).
			run.Touch( new Vector2( 200.0f, 90.0f ) );
			// Eight moves one frame apart, to screen x 470, 420, down to 120 on the same row, so
			// each pass flicks one episode right to left before the release.
			for ( int x = 150; x >= -200; x -= 50 )
			{
				run.Host.AddInput( run.Host.Time, "move " + ( x + 320 ) + " 570" );
				run.Run( GameHost.FRAME_TIME );
			}
			run.Release();
			run.Run( 0.5f );
		}
		run.Tap( new Vector2( 0.0f, -180.0f ) );
		run.Run( 0.5f );
		run.Tap( button );
		// The scene switch alone isn't enough: callers time and act from the PLAY state, so this
		// waits for it too.
		Assert.True( run.RunUntil( () => run.Scene == "Game" ) );
		XGameManager game = run.Manager<XGameManager>();
		Assert.True( run.RunUntil( () => game.State == (int)XGameManager.STATE.PLAY ) );
		return game;
	}

	/// <summary>
	/// Stage buttons stand in four columns 156 apart from x -234, and in rows 156 apart down from y
	/// 288. Stage 11 is column 3, row 2, so (234, -24); stage 0 gives StartStage's default place.
	/// </summary>
	private static Vector2 Stage( int stage ) { return new Vector2( ( stage % 4 ) * 156.0f - 234.0f, ( stage / 4 ) * -156.0f + 288.0f ); }

	private static bool HeroNormal( XGameManager game )
	{
		// Tests wait for this before pressing a debug key, so the key reaches a hero in play.
		return game.State == (int)XGameManager.STATE.PLAY && game.MainChara.State == (int)XMainChara.STATE.NORMAL;
	}

	/// <summary>
	/// Counts the enemies now in ENTRY; it stays 0 until a wave begins to come in.
	/// </summary>
	private static int Entering( XGameManager game ) { return game.EnemyManager.FindNumEnemiesInState( (int)XEnemyBase.STATE.ENTRY ); }

	private static void DebugKeys( Action action )
	{
		// The game's debug keys are on for the action only and turned off in finally. A failed
		// assertion inside then can't leave them on for the tests that follow, which run one at a
		// time.
		JGlobal.ENABLE_DEBUGKEY = true;
		try { action(); }
		finally { JGlobal.ENABLE_DEBUGKEY = false; }
	}

	[Fact]
	public void AStageStartsAfterGetReadyAndItsFirstWaveEnters()
	{
		string prefs = SavedGame();
		using ( GameRun run = new GameRun( prefs ) )
		{
			XGameManager game = Play( run, 0, Stage( 0 ) );
			// Timing starts at PLAY. The first entry must come within ten seconds, and no earlier
			// than three seconds after.
			float playStart = run.Host.Time;
			Assert.True( run.RunUntil( () => Entering( game ) > 0, 10.0f ) );
			Assert.True( run.Host.Time - playStart >= 3.0f, "enemies entered during Get Ready" );

			XWaveInfo firstWave = game.StageInfo.m_waveList[0];
			// Every enemy of the first wave must be entering, and the ENTRY count must equal that
			// wave's total, so no other enemy has started.
			Assert.All( firstWave.m_formationList.SelectMany( f => f.m_enemyList ), e => Assert.Equal( (int)XEnemyBase.STATE.ENTRY, e.m_enemyRef.State ) );
			Assert.Equal( firstWave.m_formationList.Sum( f => f.m_enemyList.Count ), Entering( game ) );
		}
		File.Delete( prefs );
	}

	[Fact]
	public void PopupsThatEndInTheSameFrameFreeTheirPlacesSoTheNextPopupStandsOnTop()
	{
		string prefs = SavedGame();
		using ( GameRun run = new GameRun( prefs ) )
		{
			XGameManager game = Play( run, 0, Stage( 0 ) );
			// Three popups of 10 are added at once; the pool entry at index 0 is read by
			// reflection.
			for ( int i = 0; i < 3; i++ ) game.GameHUDManager.AddPopup( 10, false );
			object popups = TitleTests.Field( game.GameHUDManager, "m_hudPopupManager" );
			XPopupNumber first = ( (XPopupNumber[])TitleTests.Field( popups, "m_popupObjList" ) )[0];
			// Once that entry has hidden, a fourth popup must take it again and stand at the popup
			// manager's own y, compared to zero decimals.
			Assert.True( run.RunUntil( () => !first.Shown, 3.0f ) );
			game.GameHUDManager.AddPopup( 10, false );
			run.Run( 1.0f );
			Assert.True( first.Shown );
			Assert.Equal( ( (XGameHUDPopupManager)popups ).Pos.y, first.Pos.y, 0 );
		}
		File.Delete( prefs );
	}

	[Fact]
	public void TheTutorialsPagesTurnWithNextAndItIsThenMarkedSeen()
	{
		// No path is given, so the game starts with no saved game and the tutorial still unseen.
		using ( GameRun run = new GameRun() )
		{
			run.StartStage();
			XGameManager game = run.Manager<XGameManager>();
			for ( int page = 1; page <= XTutorial.NUM_PAGES; page++ )
			{
				// Each page gets 1.5 s to come in; while a page is up, the flag holds and no enemy
				// enters.
				run.Run( 1.5f );
				Assert.True( XGlobal.m_bShowTutorial );
				Assert.Equal( 0, Entering( game ) );
				run.Tap( TUTORIAL_NEXT );
			}
			// After the last page the flag is cleared, and only then do enemies come in.
			run.Run( 1.0f );
			Assert.False( XGlobal.m_bShowTutorial );
			Assert.True( run.RunUntil( () => Entering( game ) > 0, 10.0f ) );
		}
	}

	[Fact]
	public void PausingStopsThePlayUntilResumedAndExitReturnsToTheTitleWithProgressSaved()
	{
		string prefs = SavedGame();
		using ( GameRun run = new GameRun( prefs ) )
		{
			XGameManager game = Play( run, 0, Stage( 0 ) );
			Assert.True( run.RunUntil( () => Entering( game ) > 0 ) );
			// PAUSED must hold as soon as the tap and its release have run.
			run.Tap( game.GameHUDManager.ButtonPause.PosFinal );
			Assert.Equal( (int)XGameManager.STATE.PAUSED, game.State );
			// Enemy positions are snapshotted; after two more seconds paused, they must be
			// unchanged.
			Vector2[] enemies = game.EnemyManager.EnemyList.Select( e => e.Pos ).ToArray();
			run.Run( 2.0f );
			Assert.Equal( enemies, game.EnemyManager.EnemyList.Select( e => e.Pos ).ToArray() );

			run.Tap( PAUSE_RESUME );
			Assert.True( run.RunUntil( () => game.State == (int)XGameManager.STATE.PLAY, 1.0f ) );
			run.Run( 1.0f );
			// After resuming, one second of play must move at least one enemy.
			Assert.NotEqual( enemies, game.EnemyManager.EnemyList.Select( e => e.Pos ).ToArray() );

			// Escape pauses too. The second's wait lets the pause overlay come in before Exit is
			// tapped.
			run.Key( "Escape" );
			Assert.Equal( (int)XGameManager.STATE.PAUSED, game.State );
			run.Run( 1.0f );
			run.Tap( PAUSE_EXIT );
			Assert.True( run.RunUntil( () => run.Scene == "Title" ) );
		}
		Assert.Contains( "Slot0_StageUnlocked[0]\ti\t0", File.ReadAllText( prefs ) );		// the whole slot, which only SaveProgress writes
		File.Delete( prefs );
	}

	[Fact]
	public void LosingTheLastLifeReachesGameOverAndRetryRestartsTheStage()
	{
		// Stage index 1 is unlocked so its button starts it; one debug hit takes m_life to 0.
		string prefs = SavedGame( "Slot0_StageUnlocked[0]", "1" );
		using ( GameRun run = new GameRun( prefs ) )
		{
			XGameManager game = Play( run, 0, Stage( 1 ) );
			Assert.True( run.RunUntil( () => Entering( game ) > 0 ) );
			DebugKeys( () => run.Key( "D" ) );		// the game's own debug key: the hero is hit
			Assert.Equal( 0, XGlobal.m_life );
			Assert.True( run.RunUntil( () => game.State == (int)XGameManager.STATE.GAMEOVER, 10.0f ) );
			Assert.Equal( (int)XMainChara.STATE.DEAD, game.MainChara.State );
			// A laser is made while the game-over screen stands, and it is still there when Retry
			// is tapped.
			game.BulletManager.CreateLaser( new Vector2( 0.0f, 300.0f ), 360.0f, 380.0f, 1.0f );		// an owl's laser, still extending
			run.Run( 1.0f );
			run.Tap( GAMEOVER_RETRY );
			Assert.True( run.RunUntil( () => game.State == (int)XGameManager.STATE.PLAY, 2.0f ) );
			// After Retry, a laser asked for at the same place must come back shown.
			Assert.True( game.BulletManager.CreateLaser( new Vector2( 0.0f, 300.0f ), 360.0f, 380.0f, 1.0f ).Shown );
			// Story-mode retry keeps the stage and gives back the one life; the hero starts over
			// and no wave enters at once.
			Assert.Equal( 1, XGlobal.m_stage );
			Assert.Equal( 1, XGlobal.m_life );
			Assert.Equal( (int)XMainChara.STATE.START, game.MainChara.State );
			Assert.Equal( 0, Entering( game ) );
			Assert.True( run.RunUntil( () => Entering( game ) > 0 ) );
		}
		File.Delete( prefs );
	}

	[Fact]
	public void EnoughExpBringsTheLevelUpAndThenTheWeaponUpgradeWhereTheStatPointIsSpent()
	{
		// 400 saved exp plus the key's 200 to 300 passes level 2's 500, so one frame later the
		// game is in LEVELUP at level 2 with one stat point.
		string prefs = SavedGame( "Slot0_StatusExp", "400" );
		using ( GameRun run = new GameRun( prefs ) )
		{
			XGameManager game = Play( run, 0, Stage( 0 ) );
			Assert.True( run.RunUntil( () => HeroNormal( game ) ) );
			DebugKeys( () => run.Key( "KeypadPlus" ) );		// the game's own debug key: 200 to 300 exp
			run.Run( GameHost.FRAME_TIME );
			Assert.Equal( (int)XGameManager.STATE.LEVELUP, game.State );
			Assert.Equal( 2, XGlobal.m_statusLevel );
			Assert.Equal( 1, XGlobal.m_statPoints );
			// The upgrade screen follows on its own. After 0.5 s to settle, the first status's
			// button spends the point on rang index 0.
			Assert.True( run.RunUntil( () => game.State == (int)XGameManager.STATE.UPGRADE, 5.0f ) );
			run.Run( 0.5f );
			run.Tap( new Vector2( 228.0f, 64.0f ) );		// the first status's button
			Assert.Equal( 0, XGlobal.m_statPoints );
			Assert.Equal( 1, XGlobal.m_statusRang[0] );
			Assert.True( run.RunUntil( () => game.State == (int)XGameManager.STATE.PLAY, 5.0f ) );
		}
		File.Delete( prefs );
	}

	[Fact]
	public void StageClearMovesToTheNextStageAndUnlocksIt()
	{
		string prefs = SavedGame();
		using ( GameRun run = new GameRun( prefs ) )
		{
			XGameManager game = Play( run, 0, Stage( 0 ) );
			Assert.True( run.RunUntil( () => HeroNormal( game ) ) );
			// Clearing stage 0 moves play to stage 1 and raises the furthest unlocked stage to 1.
			DebugKeys( () => run.Key( "N" ) );		// the game's own debug key: this stage's clear
			Assert.True( run.RunUntil( () => XGlobal.m_stage == 1, 10.0f ) );
			Assert.Equal( 1, XGlobal.m_stageUnlocked[0] );
			Assert.Equal( (int)XGameManager.STATE.PLAY, game.State );
			// The game must hold the database's own stage info for episode 0, stage 1.
			Assert.Same( XDatabase.GetStageInfo( 0, 1 ), game.StageInfo );
			Assert.True( run.RunUntil( () => Entering( game ) > 0 ) );
		}
		File.Delete( prefs );
	}

	[Fact]
	public void TheCentipedesBrokenTailKeepsItsCannonHiddenWhileTheBeatenBossFades()
	{
		// Episode 2 needs its own unlock flag and episode 1's, and 11 opens its last stage.
		string prefs = SavedGame( "Slot0_StageUnlocked[2]", "11", "Slot0_bEpisodeUnlocked[1]", "1", "Slot0_bEpisodeUnlocked[2]", "1" );
		using ( GameRun run = new GameRun( prefs ) )
		{
			XGameManager game = Play( run, 2, Stage( 11 ) );
			XBossCentipede boss = (XBossCentipede)game.BossManager.Boss;
			// The body-part list and the tail's gun sprite are read by reflection; exactly one
			// part may be an XCentipedeEnd, or Single throws.
			XCentipedeEnd tail = ( (System.Collections.Generic.List<XCentipedeBodyPart>)TitleTests.Field( boss, "m_bodyParts" ) ).OfType<XCentipedeEnd>().Single();
			JSprite cannon = (JSprite)TitleTests.Field( tail, "m_spriteGun" );
			Assert.True( run.RunUntil( () => boss.State == (int)XBossBase.STATE.ATTACK, 10.0f ) );
			tail.SetState( (int)XCentipedeBodyPart.BODYSTATE.BROKEN );		// as its Update does when its life runs out
			Assert.Equal( 0.0f, cannon.GetAlpha() );

			// After the debug kill the boss fades. Once the tail's alpha has started to drop, the
			// broken tail's cannon must still be at 0.
			DebugKeys( () => { run.Key( "I" ); run.Key( "K" ); } );
			Assert.Equal( (int)XBossBase.STATE.DEATH, boss.State );
			Assert.True( run.RunUntil( () => tail.GetAlpha() < 1.0f, 30.0f ) );
			Assert.Equal( 0.0f, cannon.GetAlpha() );
		}
		File.Delete( prefs );
	}

	[Theory]
	[InlineData( 0, typeof( XBossMoth ) )]
	[InlineData( 1, typeof( XBossShark ) )]
	[InlineData( 2, typeof( XBossCentipede ) )]
	[InlineData( 3, typeof( XBossMudCrab ) )]
	[InlineData( 4, typeof( XBossTurbanShell ) )]
	public void EachBossAppearsOnItsEpisodesLastStageAndCanBeBeaten( int episode, Type boss )
	{
		// For episode 3 this writes StageUnlocked[3] = 11 and EpisodeUnlocked[1] to [3] = 1, each
		// one Play flicks past on the way.
		string[] keys = { "Slot0_StageUnlocked[" + episode + "]", "11" };
		for ( int i = 1; i <= episode; i++ ) keys = keys.Concat( new[] { "Slot0_bEpisodeUnlocked[" + i + "]", "1" } ).ToArray();
		string prefs = SavedGame( keys );
		using ( GameRun run = new GameRun( prefs ) )
		{
			XGameManager game = Play( run, episode, Stage( 11 ) );
			Assert.Equal( episode, XGlobal.m_episode );
			Assert.IsType( boss, game.BossManager.Boss );
			// The boss is already in WARNING at PLAY and turns to ATTACK within ten seconds.
			Assert.Equal( (int)XBossBase.STATE.WARNING, game.BossManager.Boss.State );
			Assert.True( run.RunUntil( () => game.BossManager.Boss.State == (int)XBossBase.STATE.ATTACK, 10.0f ) );
			Assert.True( run.RunUntil( () => HeroNormal( game ) ) );
			// Waiting for a NORMAL hero must not outlast the attack phase, so the boss is checked
			// to be still attacking before the kill.
			Assert.Equal( (int)XBossBase.STATE.ATTACK, game.BossManager.Boss.State );

			DebugKeys( () => { run.Key( "I" ); run.Key( "K" ); } );		// the game's own debug keys: invincible, the boss killed
			Assert.Equal( (int)XBossBase.STATE.DEATH, game.BossManager.Boss.State );
			Assert.True( run.RunUntil( () => game.BossManager.IsHidden(), 30.0f ) );
			Assert.True( run.RunUntil( () => game.State == (int)XGameManager.STATE.EPISODE_CLEAR, 30.0f ) );
		}
		File.Delete( prefs );
	}

	[Theory]
	[InlineData( XGlobal.GAMEMODE.RPG_MODE )]
	[InlineData( XGlobal.GAMEMODE.SCOREATTACK_MODE )]
	[InlineData( XGlobal.GAMEMODE.TIMEATTACK_MODE )]
	public void EpisodeClearRecordsItsResultInEachModeAndReturnsToTheTitle( XGlobal.GAMEMODE mode )
	{
		// Story mode plays the unlocked last stage; score attack opens once the episode is cleared,
		// time attack once score attack is, and both play all twelve stages.
		string prefs = SavedGame( "Slot0_StageUnlocked[0]", "11",
			"Slot0_bEpisodeCleared[0]", mode == XGlobal.GAMEMODE.RPG_MODE ? "0" : "1",
			"Slot0_bScoreAttackCleared[0]", mode == XGlobal.GAMEMODE.TIMEATTACK_MODE ? "1" : "0" );
		// Story mode taps the last stage's button, and the attack modes tap their own buttons.
		Vector2 button = mode == XGlobal.GAMEMODE.RPG_MODE ? Stage( 11 ) : mode == XGlobal.GAMEMODE.SCOREATTACK_MODE ? SCOREATTACK : TIMEATTACK;
		using ( GameRun run = new GameRun( prefs ) )
		{
			XGameManager game = Play( run, 0, button );
			Assert.Equal( (int)mode, XGlobal.m_gameMode );
			DebugKeys( () =>
			{
				// The loop starts at the current stage. In story mode that is 11, so nothing is
				// cleared; in the attack modes it is 0, so stages 0 to 10 are cleared one by one,
				// each within two seconds of its key.
				for ( int stage = XGlobal.m_stage; stage < 11; stage++ )
				{
					Assert.True( run.RunUntil( () => HeroNormal( game ) ) );
					run.Key( "N" );		// the game's own debug key: this stage's clear
					Assert.True( run.RunUntil( () => XGlobal.m_stage == stage + 1, 2.0f ) );
				}
				Assert.True( run.RunUntil( () => HeroNormal( game ) && game.BossManager.Boss.State == (int)XBossBase.STATE.ATTACK ) );
				run.Key( "I" );
				run.Key( "K" );		// the last stage's boss is beaten
			} );
			Assert.True( run.RunUntil( () => game.State == (int)XGameManager.STATE.EPISODE_CLEAR ) );
			// Next is tapped once a second until the scene leaves Game. A host time of 600 s ends
			// the loop if it never does, and the assert after it then fails.
			while ( run.Scene == "Game" && run.Host.Time < 600.0f )
			{
				run.Run( 1.0f );
				run.Tap( EPISODECLEAR_NEXT );
			}
			Assert.Equal( "Title", run.Scene );
			XTitleManager title = run.Manager<XTitleManager>();
			Assert.True( run.RunUntil( () => title.State == (int)XTitleManager.STATE.STAGE_SELECT, 2.0f ) );
		}
		// Read after disposal, when the game's last saves are in the file.
		string saved = File.ReadAllText( prefs );
		File.Delete( prefs );
		if ( mode == XGlobal.GAMEMODE.RPG_MODE )
		{
			// Story clear marks the episode cleared, unlocks episode 1 and saves boomerang index
			// 2.
			Assert.Equal( 1, XGlobal.m_bEpisodeCleared[0] );
			Assert.Contains( "Slot0_bEpisodeUnlocked[1]\ti\t1", saved );
			Assert.Contains( "Slot0_bHasBoomerang[2]\ti\t1", saved );
		}
		else if ( mode == XGlobal.GAMEMODE.SCOREATTACK_MODE )
		{
			// The killed boss alone brings the score to at least its boss score, and the saved
			// line must hold the same number.
			Assert.True( XGlobal.m_highScore[0] >= XBossBase.BOSS_SCORE );
			Assert.Contains( "Slot0_HighScore[0]\ti\t" + XGlobal.m_highScore[0], saved );
			Assert.Contains( "Slot0_bScoreAttackCleared[0]\ti\t1", saved );
		}
		else
		{
			Assert.True( XGlobal.m_bestTime[0] > 0.0 );
			// The best time is saved with the type tag s, not i, as the value's own text.
			Assert.Contains( "Slot0_BestTime[0]\ts\t" + XGlobal.m_bestTime[0], saved );
			Assert.Contains( "Slot0_bTimeAttackCleared[0]\ti\t1", saved );
		}
	}

	// The rules those jobs rest on.

	[Theory]
	[InlineData( 0, 1 )]			// 200 to 300 exp stay short of level 2's 500
	[InlineData( 30000, 10 )]		// the top level goes no higher
	public void ExpShortOfTheNextLevelOrAtTheTopLevelBringsNoLevelUp( int exp, int level )
	{
		// Level 1 with 0 exp stays short of 500 after the key; level 10 with 30000 exp is at the
		// top.
		string prefs = SavedGame( "Slot0_StatusExp", exp.ToString(), "Slot0_StatusLevel", level.ToString() );
		using ( GameRun run = new GameRun( prefs ) )
		{
			XGameManager game = Play( run, 0, Stage( 0 ) );
			Assert.True( run.RunUntil( () => HeroNormal( game ) ) );
			DebugKeys( () => run.Key( "KeypadPlus" ) );
			run.Run( 1.0f );
			// The exp must have risen while the level and the points stay as they were.
			Assert.True( XGlobal.m_statusExp >= exp + 200 );
			Assert.Equal( (int)XGameManager.STATE.PLAY, game.State );
			Assert.Equal( level, XGlobal.m_statusLevel );
			Assert.Equal( 0, XGlobal.m_statPoints );
		}
		File.Delete( prefs );
	}

	[Fact]
	public void WithEveryStatusAtItsTopTheWeaponUpgradeKeepsTheStatPoint()
	{
		// All four statuses start at rang 4.
		string prefs = SavedGame( "Slot0_StatusExp", "400", "Slot0_StatusRang[0]", "4", "Slot0_StatusRang[1]", "4", "Slot0_StatusRang[2]", "4", "Slot0_StatusRang[3]", "4" );
		using ( GameRun run = new GameRun( prefs ) )
		{
			XGameManager game = Play( run, 0, Stage( 0 ) );
			Assert.True( run.RunUntil( () => HeroNormal( game ) ) );
			DebugKeys( () => run.Key( "KeypadPlus" ) );
			// With nothing to raise, the upgrade screen goes back to PLAY with no tap, and the
			// point stays unspent.
			Assert.True( run.RunUntil( () => game.State == (int)XGameManager.STATE.UPGRADE, 5.0f ) );
			Assert.True( run.RunUntil( () => game.State == (int)XGameManager.STATE.PLAY, 5.0f ) );
			Assert.Equal( 1, XGlobal.m_statPoints );
			Assert.All( XGlobal.m_statusRang, rang => Assert.Equal( 4, rang ) );
		}
		File.Delete( prefs );
	}

	[Fact]
	public void ClearingAnEarlierStageAgainKeepsTheFurthestStageUnlocked()
	{
		string prefs = SavedGame( "Slot0_StageUnlocked[0]", "5" );
		using ( GameRun run = new GameRun( prefs ) )
		{
			XGameManager game = Play( run, 0, Stage( 0 ) );
			Assert.True( run.RunUntil( () => HeroNormal( game ) ) );
			DebugKeys( () => run.Key( "N" ) );
			Assert.True( run.RunUntil( () => XGlobal.m_stage == 1, 10.0f ) );
			// Clearing stage 0 again must not lower the saved furthest stage of 5.
			Assert.Equal( 5, XGlobal.m_stageUnlocked[0] );
		}
		File.Delete( prefs );
	}

	[Fact]
	public void InScoreAttackAHitWithLivesLeftRestartsTheHeroAndRetryStartsTheEpisodeAgain()
	{
		// Score attack opens once the episode is cleared, and it starts with three lives.
		string prefs = SavedGame( "Slot0_bEpisodeCleared[0]", "1" );
		using ( GameRun run = new GameRun( prefs ) )
		{
			XGameManager game = Play( run, 0, SCOREATTACK );
			Assert.Equal( 3, XGlobal.m_life );
			DebugKeys( () =>
			{
				Assert.True( run.RunUntil( () => HeroNormal( game ) ) );
				run.Key( "N" );
				Assert.True( run.RunUntil( () => XGlobal.m_stage == 1, 10.0f ) );
				// After stage 0 is cleared, three hits take the lives from 2 down to 0. Each hit
				// first waits for NORMAL, so the hero is back from the one before.
				for ( int life = 2; life >= 0; life-- )
				{
					Assert.True( run.RunUntil( () => HeroNormal( game ) ) );
					run.Key( "D" );
					Assert.Equal( life, XGlobal.m_life );
				}
			} );
			Assert.True( run.RunUntil( () => game.State == (int)XGameManager.STATE.GAMEOVER, 10.0f ) );
			run.Run( 1.0f );
			run.Tap( GAMEOVER_RETRY );
			Assert.True( run.RunUntil( () => game.State == (int)XGameManager.STATE.PLAY, 2.0f ) );
			// Unlike story retry, which keeps the stage, retry here goes back to stage 0 with all
			// three lives.
			Assert.Equal( 0, XGlobal.m_stage );
			Assert.Equal( 3, XGlobal.m_life );
		}
		File.Delete( prefs );
	}
}
