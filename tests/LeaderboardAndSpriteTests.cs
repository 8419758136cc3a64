// Issue 3: the leaderboard job through XLeaderboard, and a JSprite's corners in its sprite manager's mesh.
using UnityEngine;
using Xunit;

public class LeaderboardAndSpriteTests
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

	[Fact]
	public void ASpritesMeshCornersFollowItsPlaceSizeAndRotationAndCollapseWhenHidden()
	{
		using ( GameRun run = new GameRun() )
		{
			SpriteManager spriteManager = GameObject.Find( "SpriteManager_HUDTitle" ).GetComponent<SpriteManager>();
			JSprite sprite = new JSprite( run.Manager<XTitleManager>() );
			sprite.Create( "SpriteManager_HUDTitle" );
			Sprite block = null;
			foreach ( Sprite s in spriteManager.activeBlocks ) if ( s.clientTransform == sprite.GetSpriteTransform() ) block = s;

			sprite.SetPos( 100.0f, 50.0f );
			sprite.SetSize( 40.0f, 20.0f );
			sprite.Transform();
			run.Run( GameHost.FRAME_TIME );
			AssertCorners( spriteManager, block, 80.0f, 40.0f, 120.0f, 60.0f );

			sprite.SetRotation( 90.0f );
			sprite.Transform();
			run.Run( GameHost.FRAME_TIME );
			AssertCorners( spriteManager, block, 90.0f, 30.0f, 110.0f, 70.0f );

			sprite.Show( false );
			run.Run( GameHost.FRAME_TIME );
			AssertCorners( spriteManager, block, 100.0f, 50.0f, 100.0f, 50.0f );
		}
	}

	// The four corners of the sprite's block in the mesh are those of this rectangle (a point if it has no area).
	static void AssertCorners( SpriteManager spriteManager, Sprite block, float minX, float minY, float maxX, float maxY )
	{
		Vector3[] vertices = spriteManager.mesh.vertices;
		string[] expected = { Corner( minX, minY ), Corner( minX, maxY ), Corner( maxX, minY ), Corner( maxX, maxY ) };
		string[] actual = { Corner( vertices[block.mv1].x, vertices[block.mv1].y ), Corner( vertices[block.mv2].x, vertices[block.mv2].y ),
			Corner( vertices[block.mv3].x, vertices[block.mv3].y ), Corner( vertices[block.mv4].x, vertices[block.mv4].y ) };
		System.Array.Sort( expected );
		System.Array.Sort( actual );
		Assert.Equal( expected, actual );
	}

	static string Corner( float x, float y ) { return System.Math.Round( x, 2 ) + ", " + System.Math.Round( y, 2 ); }
}
