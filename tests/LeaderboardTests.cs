// The leaderboard job through XLeaderboard.
using UnityEngine;
using Xunit;

public class LeaderboardTests
{
	[Fact]
	public void AQueuedScoreWaitsForSignInThenIsSentAndCleared()
	{
		using ( GameRun run = new GameRun() )
		{
			XLeaderboard leaderboard = XGlobal.Leaderboard;
			XTitleManager title = run.Manager<XTitleManager>();
			leaderboard.SetSubmitScore( 0, 1234 );		// as the game-over and episode-clear events queue it

			leaderboard.ProcessSubmit();
			Assert.Contains( "submitScoreFailedEvent: leaderboardId=YOUR_LEADERBOARD_ID_SCORE_EP1", run.Output );
			Assert.Equal( 1234, leaderboard.GetSubmitScore( 0 ) );

			// Play, the episode's Play, Ranking, then a board: signed out, the sign-in overlay signs in; Back reopens the boards.
			run.Tap( new Vector2( 0.0f, -360.0f ) );
			run.Run( 0.5f );
			run.Tap( new Vector2( 0.0f, -180.0f ) );
			run.Run( 1.0f );
			run.Tap( new Vector2( 0.0f, -360.0f ) );
			Assert.True( run.RunUntil( () => title.State == (int)XTitleManager.STATE.LEADERBOARD ) );
			run.Run( 0.5f );
			run.Tap( new Vector2( -200.0f, -44.0f ) );
			Assert.True( run.RunUntil( () => title.State == (int)XTitleManager.STATE.SIGNIN ) );
			run.Run( 0.5f );
			Assert.True( leaderboard.IsAuthenticated() );
			Assert.Equal( 1234, leaderboard.GetSubmitScore( 0 ) );
			run.Tap( new Vector2( -200.0f, -360.0f ) );
			Assert.True( run.RunUntil( () => title.State == (int)XTitleManager.STATE.LEADERBOARD ) );

			Assert.Contains( "submitScoreSucceededEvent: leaderboardId=YOUR_LEADERBOARD_ID_SCORE_EP1", run.Output );
			Assert.False( leaderboard.NeedToSubmitScore( 0 ) );
			Assert.Contains( "_SubmitScore[0]\ti\t0", System.IO.File.ReadAllText( run.PrefsPath ) );
		}
	}
}
