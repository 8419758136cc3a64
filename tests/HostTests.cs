/*
 * Checks the start path from Logo to Title through the printed output, and that progress outlives
 * a run. One run clears stage 0 with the debug key and leaves through the pause menu's Exit. A
 * second run on the same preferences file must then load that unlock.
 */
using UnityEngine;
using Xunit;

public class HostTests
{
	[Fact]
	public void StartingFromTheLogoReachesTheTitle()
	{
		using ( GameRun run = new GameRun() )
		{
			Assert.Equal( "Title", run.Scene );
			Assert.Contains( "scene: Logo", run.Output );
			Assert.Contains( "scene: Title", run.Output );
			Assert.Contains( "[ZALNONIX] LoadProgress at Slot0", run.Output );
		}
	}

	[Fact]
	public void ProgressSavedInOneRunIsLoadedInTheNext()
	{
		string prefs = GameRun.NewPrefsPath();
		using ( GameRun run = new GameRun( prefs ) )
		{
			JGlobal.ENABLE_DEBUGKEY = true;
			try
			{
				run.StartStage();
				XGameManager game = run.Manager<XGameManager>();
				// MainChara is checked for null first, as the game scene may not have made the
				// hero yet.
				Assert.True( run.RunUntil( () => game.MainChara != null && game.MainChara.State == (int)XMainChara.STATE.NORMAL ) );
				run.Key( "N" );		// the game's own debug key: this stage is cleared
				Assert.True( run.RunUntil( () => XGlobal.m_stage == 1 && game.State == (int)XGameManager.STATE.PLAY ) );
				run.Key( "Escape" );
				run.Run( 1.0f );
				run.Tap( new Vector2( -100.0f, -260.0f ) );		// Exit
				Assert.True( run.RunUntil( () => run.Scene == "Title" ) );
			}
			finally { JGlobal.ENABLE_DEBUGKEY = false; }
		}
		// Between the runs, the file already holds stage 1 unlocked.
		Assert.Contains( "Slot0_StageUnlocked[0]\ti\t1", System.IO.File.ReadAllText( prefs ) );

		// The path is passed in, so neither run deletes the file; the test does after the second
		// run.
		using ( GameRun next = new GameRun( prefs ) )
		{
			Assert.Equal( 1, XGlobal.m_stageUnlocked[0] );
		}
		System.IO.File.Delete( prefs );
	}
}
