// The title screen's jobs, played on the host with taps at the buttons' places (world units, as the
// overlays lay them out), and the rules they rest on.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// Every test writes its saved game as raw preferences lines through Play, then drives the title
/// with taps and reads state or reflected fields.
/// </summary>
public class TitleTests
{
	/// <summary>
	/// Several places are shared across overlays: Settings and Back, Play and Ranking, Info and
	/// StageStatus each sit at y -360, with x at -200, 0 and 200.
	/// </summary>
	static readonly Vector2 PLAY = new Vector2( 0.0f, -360.0f ), SETTINGS = new Vector2( -200.0f, -360.0f ), INFO = new Vector2( 200.0f, -360.0f );
	static readonly Vector2 BACK = new Vector2( -200.0f, -360.0f ), RANKING = new Vector2( 0.0f, -360.0f ), STAGE_STATUS = new Vector2( 200.0f, -360.0f );
	static readonly Vector2 EPISODE_PLAY = new Vector2( 0.0f, -180.0f );
	static readonly Vector2 STAGE2 = new Vector2( -78.0f, 288.0f ), STAGE3 = new Vector2( 78.0f, 288.0f );
	static readonly Vector2 SCOREATTACK = new Vector2( -156.0f, -164.0f ), TIMEATTACK = new Vector2( 156.0f, -164.0f );
	static readonly Vector2 SOUND = new Vector2( -100.0f, 48.0f ), MUSIC = new Vector2( 100.0f, 48.0f );
	/// <summary>
	/// The second rows of Settings and Info share y -136, so Status and Website tap one place.
	/// </summary>
	static readonly Vector2 STATUS = new Vector2( -200.0f, -136.0f ), SAVESLOT = new Vector2( 0.0f, -136.0f ), RESET = new Vector2( 200.0f, -136.0f );
	static readonly Vector2 RESET_HOLD = new Vector2( 120.0f, -123.0f );
	static readonly Vector2 WEBSITE = new Vector2( -200.0f, -136.0f ), MOREGAMES = new Vector2( 0.0f, -136.0f ), FACEBOOK = new Vector2( 200.0f, -136.0f );
	static readonly Vector2 BOARD_SCORE = new Vector2( -200.0f, -44.0f ), BOARD_TIME = new Vector2( 0.0f, -44.0f ), BOARD_ALL = new Vector2( 200.0f, -44.0f );
	/// <summary>
	/// Names for the overlay-path theory; Escape is handled there as a key, not a place.
	/// </summary>
	static readonly Dictionary<string, Vector2> PLACES = new Dictionary<string, Vector2>
	{
		{ "Play", PLAY }, { "Settings", SETTINGS }, { "Info", INFO }, { "Back", BACK }, { "EpisodePlay", EPISODE_PLAY },
		{ "Ranking", RANKING }, { "StageStatus", STAGE_STATUS }, { "Status", STATUS }, { "Reset", RESET }, { "SaveSlot", SAVESLOT },
	};

	// A run of the program from a saved game (preferences lines "key<TAB>i<TAB>n") written first.
	static void Play( Action<GameRun> job, params string[] saved )
	{
		string prefs = GameRun.NewPrefsPath();
		// With no lines given, an empty file is written and the game starts as new.
		File.WriteAllLines( prefs, saved );
		// The path is passed to GameRun, so the run leaves the file; finally deletes it even when
		// the job fails.
		try { using ( GameRun run = new GameRun( prefs ) ) job( run ); }
		finally { File.Delete( prefs ); }
	}

	static XTitleManager.STATE TitleState( GameRun run ) { return (XTitleManager.STATE)run.Manager<XTitleManager>().State; }

	// A tap, then time for the overlay to slide out and the next one in.
	static void Press( GameRun run, Vector2 at )
	{
		run.Tap( at );
		// 0.6 s covers the outgoing overlay's slide and the next one's.
		run.Run( 0.6f );
	}

	static XTitleOverlayManager Overlays( GameRun run ) { return (XTitleOverlayManager)Field( run.Manager<XTitleManager>(), "m_overlayManager" ); }

	// What a number display of the title's overlays shows (the characters it has laid out).
	static string Shown( object obj, params string[] path )
	{
		// Follows the field names in turn, then reads the display's character list and drops the
		// '\0' entries, so a display of 7 reads "7".
		foreach ( string name in path ) obj = Field( obj, name );
		return new string( ( (List<char>)Field( obj, "m_text" ) ).FindAll( c => c != '\0' ).ToArray() );
	}

	internal static object Field( object obj, string name )
	{
		// Walks from the runtime type up through its base types, because GetField on a type
		// doesn't return private fields declared on its bases.
		for ( Type t = obj.GetType(); t != null; t = t.BaseType )
		{
			FieldInfo f = t.GetField( name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public );
			if ( f != null ) return f.GetValue( obj );
		}
		// No type in the chain has the name, so the exception names the runtime type.
		throw new MissingFieldException( obj.GetType().Name, name );
	}

	[Fact]
	public void PlayGoesThroughEpisodeAndStageSelectIntoAStoryStage()
	{
		Play( run =>
		{
			Press( run, PLAY );
			Assert.Equal( XTitleManager.STATE.EPISODE_SELECT, TitleState( run ) );
			Press( run, EPISODE_PLAY );
			Assert.Equal( XTitleManager.STATE.STAGE_SELECT, TitleState( run ) );
			// The saved game unlocks up to stage index 2, so the third button starts stage 2 in
			// story mode.
			run.Tap( STAGE3 );
			Assert.True( run.RunUntil( () => run.Scene == "Game" ) );
			XGameManager game = run.Manager<XGameManager>();
			Assert.True( run.RunUntil( () => game.State == (int)XGameManager.STATE.PLAY ) );
			Assert.Equal( (int)XGlobal.GAMEMODE.RPG_MODE, XGlobal.m_gameMode );
			Assert.Equal( 2, XGlobal.m_stage );
		}, "Slot0_StageUnlocked[0]\ti\t2" );
	}

	// Score attack opens once the episode is cleared, time attack once score attack is.
	[Theory]
	[InlineData( XGlobal.GAMEMODE.SCOREATTACK_MODE, "Slot0_bScoreAttackCleared[0]\ti\t0" )]
	[InlineData( XGlobal.GAMEMODE.TIMEATTACK_MODE, "Slot0_bScoreAttackCleared[0]\ti\t1" )]
	public void AnAttackModeStartsOnceUnlocked( XGlobal.GAMEMODE mode, string scoreAttackCleared )
	{
		Play( run =>
		{
			Press( run, PLAY );
			Press( run, EPISODE_PLAY );
			// Score attack is open here but time attack is not, so the time attack tap must leave
			// the title on stage select.
			if ( mode == XGlobal.GAMEMODE.SCOREATTACK_MODE )
			{
				Press( run, TIMEATTACK );
				Assert.Equal( XTitleManager.STATE.STAGE_SELECT, TitleState( run ) );
			}
			run.Tap( mode == XGlobal.GAMEMODE.SCOREATTACK_MODE ? SCOREATTACK : TIMEATTACK );
			Assert.True( run.RunUntil( () => run.Scene == "Game" ) );
			XGameManager game = run.Manager<XGameManager>();
			Assert.True( run.RunUntil( () => game.State == (int)XGameManager.STATE.PLAY ) );
			Assert.Equal( (int)mode, XGlobal.m_gameMode );
			// Both attack modes start at stage 0.
			Assert.Equal( 0, XGlobal.m_stage );
		}, "Slot0_bEpisodeCleared[0]\ti\t1", scoreAttackCleared );
	}

	[Fact]
	public void ALockedEpisodeOrStageDoesNotStart()
	{
		Play( run =>
		{
			Press( run, PLAY );
			// Slot0_Episode 1 selects episode index 1 on arrival.
			Press( run, EPISODE_PLAY );		// the saved game was on episode 2, still locked
			Assert.Equal( XTitleManager.STATE.EPISODE_SELECT, TitleState( run ) );
			Assert.Equal( 1, XGlobal.m_episode );

			Swipe( run, new Vector2( -200.0f, 90.0f ), new Vector2( 200.0f, 90.0f ) );		// back to episode 1
			Press( run, EPISODE_PLAY );
			Assert.Equal( XTitleManager.STATE.STAGE_SELECT, TitleState( run ) );
			Assert.Equal( 0, XGlobal.m_episode );
			// Stage index 1 isn't unlocked and the episode isn't cleared, so none of these three
			// taps starts a stage.
			Press( run, STAGE2 );
			Press( run, SCOREATTACK );
			Press( run, TIMEATTACK );
			run.Run( 1.0f );
			Assert.Equal( XTitleManager.STATE.STAGE_SELECT, TitleState( run ) );
			Assert.Equal( "Title", run.Scene );
		}, "Slot0_Episode\ti\t1" );
	}

	static void Swipe( GameRun run, Vector2 from, Vector2 to )
	{
		run.Touch( from );
		// Eight moves one frame apart, each an eighth of the way: from x -200 to 200 they land at
		// -150, -100, up to 200, sent as screen 170 to 520.
		for ( int i = 1; i <= 8; i++ )
		{
			Vector2 p = from + ( to - from ) * ( i / 8.0f );
			run.Host.AddInput( run.Host.Time, string.Format( CultureInfo.InvariantCulture, "move {0} {1}", p.x + 320.0f, p.y + 480.0f ) );
			run.Run( GameHost.FRAME_TIME );
		}
		run.Release();
		run.Run( 0.6f );
	}

	[Fact]
	public void SoundAndMusicSwitchesAreSavedOnBack()
	{
		Play( run =>
		{
			Press( run, SETTINGS );
			Assert.Equal( XTitleManager.STATE.SETTINGS, TitleState( run ) );
			// Each switch is tapped once from its starting state. Nothing reaches the file until
			// Back, and then both are saved as 0.
			Press( run, SOUND );
			Press( run, MUSIC );
			Assert.DoesNotContain( "_bSoundOn", File.ReadAllText( run.PrefsPath ) );
			Press( run, BACK );
			Assert.Equal( XTitleManager.STATE.MAIN_MENU, TitleState( run ) );
			string prefs = File.ReadAllText( run.PrefsPath );
			Assert.Contains( "_bSoundOn\ti\t0", prefs );
			Assert.Contains( "_bMusicOn\ti\t0", prefs );
		} );
	}

	[Fact]
	public void ASaveSlotChosenLoadsItsProgress()
	{
		Play( run =>
		{
			Press( run, SETTINGS );
			Press( run, SAVESLOT );
			Assert.Equal( XTitleManager.STATE.SAVE_SLOT, TitleState( run ) );
			// Box index 2 shows the slot's level before the slot is chosen.
			XSaveSlotBox[] boxes = (XSaveSlotBox[])Field( Overlays( run ).TitleOverlaySaveSlot, "m_slotFrames" );
			Assert.Equal( "6", Shown( boxes[2], "m_hudLevel", "m_numDispLevel" ) );
			// Rows are 112 apart from y 152, so slot 3's row is at -72.
			Press( run, new Vector2( 0.0f, 152.0f - 2 * 112.0f ) );		// slot 3
			Press( run, BACK );
			Assert.Equal( XTitleManager.STATE.SETTINGS, TitleState( run ) );
			// Back saves the chosen slot as 2, and the globals now hold that slot's level, exp and
			// unlock.
			Assert.Equal( 2, XGlobal.m_saveSlot );
			Assert.Equal( 6, XGlobal.m_statusLevel );
			Assert.Equal( 4321, XGlobal.m_statusExp );
			Assert.Equal( 5, XGlobal.m_stageUnlocked[0] );
			Assert.Contains( "_SaveSlot\ti\t2", File.ReadAllText( run.PrefsPath ) );
		}, "Slot2_StatusLevel\ti\t6", "Slot2_StatusExp\ti\t4321", "Slot2_StageUnlocked[0]\ti\t5" );
	}

	// Let go early and nothing is lost; held for five seconds, the slot's progress is cleared.
	[Fact]
	public void HoldingResetClearsTheSlotsProgress()
	{
		Play( run =>
		{
			Press( run, SETTINGS );
			Press( run, RESET );
			Assert.Equal( XTitleManager.STATE.RESET_GAME, TitleState( run ) );
			// A two-second hold is let go early; the overlay and the progress of 5 both stay.
			run.Tap( RESET_HOLD, 2.0f );
			Assert.Equal( XTitleManager.STATE.RESET_GAME, TitleState( run ) );
			Assert.Equal( 5, XGlobal.m_stageUnlocked[0] );

			// Held for 5.2 s, past five seconds, then 0.6 s for the overlay change. Slot 1 comes
			// back reset, in memory and in the file, with stage 0 and level 1.
			run.Tap( RESET_HOLD, 5.2f );
			run.Run( 0.6f );
			Assert.Equal( XTitleManager.STATE.RESET_DONE, TitleState( run ) );
			Assert.Equal( 0, XGlobal.m_stageUnlocked[0] );
			string prefs = File.ReadAllText( run.PrefsPath );
			Assert.Contains( "Slot1_StageUnlocked[0]\ti\t0", prefs );
			Assert.Contains( "Slot1_StatusLevel\ti\t1", prefs );
			Press( run, BACK );
			Assert.Equal( XTitleManager.STATE.SETTINGS, TitleState( run ) );
		}, "_SaveSlot\ti\t1", "Slot1_StatusLevel\ti\t3", "Slot1_StageUnlocked[0]\ti\t5" );
	}

	[Fact]
	public void StatusShowsTheSlotsLevelAndExp()
	{
		Play( run =>
		{
			Press( run, SETTINGS );
			Press( run, STATUS );
			Assert.Equal( XTitleManager.STATE.STATUS, TitleState( run ) );
			XTitleOverlayStatus status = Overlays( run ).TitleOverlayStatus;
			// Both displays are read by reflection, each through its HUD field.
			Assert.Equal( "7", Shown( status, "m_hudLevel", "m_numDispLevel" ) );
			Assert.Equal( "8765", Shown( status, "m_hudExp", "m_numDispExp" ) );
		}, "Slot0_StatusLevel\ti\t7", "Slot0_StatusExp\ti\t8765" );
	}

	[Fact]
	public void InfosButtonsOpenTheirAddresses()
	{
		Play( run =>
		{
			// The host writes each opened link to the output as a url line; all three are checked
			// after the presses.
			Press( run, INFO );
			Assert.Equal( XTitleManager.STATE.INFO, TitleState( run ) );
			Press( run, WEBSITE );
			Press( run, MOREGAMES );
			Press( run, FACEBOOK );
			Assert.Contains( "url: http://www.studio.example/", run.Output );
			Assert.Contains( "url: https://play.google.com/store/apps/developer?id=Example+Studio", run.Output );
			Assert.Contains( "url: fb://profile/100000000000000", run.Output );
		} );
	}

	[Fact]
	public void TheLeaderboardAsksForSignInThenShowsTheBoards()
	{
		Play( run =>
		{
			Press( run, PLAY );
			Press( run, EPISODE_PLAY );
			Press( run, RANKING );
			Assert.Equal( XTitleManager.STATE.LEADERBOARD, TitleState( run ) );
			Press( run, BOARD_SCORE );
			// Signed out, a board press opens sign-in first and prints no leaderboard line.
			Assert.Equal( XTitleManager.STATE.SIGNIN, TitleState( run ) );
			Assert.DoesNotContain( "leaderboard", run.Output );
			Press( run, BACK );
			Assert.Equal( XTitleManager.STATE.LEADERBOARD, TitleState( run ) );
			Press( run, BOARD_SCORE );
			Press( run, BOARD_TIME );
			Press( run, BOARD_ALL );
			// Each board button prints its own line; the third button opens all boards.
			Assert.Contains( "leaderboard: YOUR_LEADERBOARD_ID_SCORE_EP1 (AllTime)", run.Output );
			Assert.Contains( "leaderboard: YOUR_LEADERBOARD_ID_TIME_EP1 (AllTime)", run.Output );
			Assert.Contains( "leaderboards: all", run.Output );
		} );
	}

	// The title moves on from each overlay to the one its button or Back (Escape) leads to; Escape on
	// the main menu quits.
	[Theory]
	[InlineData( "Play Back", XTitleManager.STATE.MAIN_MENU )]
	[InlineData( "Play EpisodePlay Escape", XTitleManager.STATE.EPISODE_SELECT )]
	[InlineData( "Play EpisodePlay Ranking Back", XTitleManager.STATE.STAGE_SELECT )]
	[InlineData( "Play EpisodePlay StageStatus Back", XTitleManager.STATE.STAGE_SELECT )]
	[InlineData( "Settings Status Back", XTitleManager.STATE.SETTINGS )]
	[InlineData( "Settings Reset Back", XTitleManager.STATE.SETTINGS )]
	[InlineData( "Settings SaveSlot Escape", XTitleManager.STATE.SETTINGS )]
	[InlineData( "Info Back", XTitleManager.STATE.MAIN_MENU )]
	[InlineData( "Escape", XTitleManager.STATE.NONE )]
	public void EachOverlayLeadsToTheRightOne( string presses, XTitleManager.STATE expected )
	{
		Play( run =>
		{
			foreach ( string press in presses.Split( ' ' ) )
			{
				// Escape is a key press followed by the same 0.6 s an overlay change gets.
				if ( press == "Escape" ) { run.Key( "Escape" ); run.Run( 0.6f ); }
				else Press( run, PLACES[press] );
			}
			Assert.Equal( expected, TitleState( run ) );
			// The host's Quit must be set by the main menu's Escape, the case that expects NONE,
			// and by no other path.
			Assert.Equal( expected == XTitleManager.STATE.NONE, run.Host.Quit );
		} );
	}

	// Leaving a stage comes back to the title's stage select, not its main menu.
	[Fact]
	public void AfterAStageTheTitleOpensOnStageSelect()
	{
		Play( run =>
		{
			run.StartStage();
			XGameManager game = run.Manager<XGameManager>();
			Assert.True( run.RunUntil( () => game.State == (int)XGameManager.STATE.PLAY ) );
			run.Key( "Escape" );
			run.Run( 1.0f );
			// The pause menu's Exit, tapped after the second Escape and the pause overlay's second
			// to come in.
			run.Tap( new Vector2( -100.0f, -260.0f ) );		// Exit
			Assert.True( run.RunUntil( () => run.Scene == "Title" ) );
			run.Run( 1.0f );
			Assert.Equal( XTitleManager.STATE.STAGE_SELECT, TitleState( run ) );
		} );
	}

	// A saved game out of its limits loads as a new one, and a save slot out of range as the first.
	[Fact]
	public void ASavedGameOutOfLimitsLoadsAsNew()
	{
		Play( run =>
		{
			Assert.Equal( 0, XGlobal.m_saveSlot );
			// Slot 4 falls back to slot 0. StageUnlocked 12 is past the last stage index 11, so
			// slot 0 loads as new and its saved level 5 reads back as 1.
			Assert.Contains( "[ZALNONIX] [ERROR] Out-Of-Limit detected!", run.Output );
			Assert.Equal( 1, XGlobal.m_statusLevel );
			Assert.Equal( 0, XGlobal.m_stageUnlocked[0] );
		}, "_SaveSlot\ti\t4", "Slot0_StatusLevel\ti\t5", "Slot0_StageUnlocked[0]\ti\t12" );
	}
}
