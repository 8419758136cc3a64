/*
 * Stand-in for the third-party Google Play Games plug-in (PlayGameServices, GPGManager and its GPG*
 * types), written from the game's calls to it. A sign-in service is not rebuilt: this one signs the
 * player in when asked, accepts scores only while signed in, answers at once through GPGManager's
 * events and prints the leaderboards it would show. It makes no licence check, so none passes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public enum GPGLeaderboardTimeScope { AllTime }

public class GPGPlayerInfo {}

public class GPGScore {}

// The game listens for more events than this stand-in has cause to raise.
#pragma warning disable 0067
public static class GPGManager
{
	public static event Action<string> authenticationSucceededEvent;
	public static event Action<string> authenticationFailedEvent;
	public static event Action userSignedOutEvent;
	public static event Action<string> reloadDataForKeyFailedEvent;
	public static event Action<string> reloadDataForKeySucceededEvent;
	public static event Action licenseCheckFailedEvent;
	public static event Action<string> profileImageLoadedAtPathEvent;
	public static event Action<string> finishedSharingEvent;
	public static event Action<GPGPlayerInfo, string> loadPlayerCompletedEvent;
	public static event Action<string, string> submitScoreFailedEvent;
	public static event Action<string, Dictionary<string, object>> submitScoreSucceededEvent;
	public static event Action<string, string> loadScoresFailedEvent;
	public static event Action<List<GPGScore>> loadScoresSucceededEvent;
#pragma warning restore 0067

	internal static void OnAuthenticationSucceeded( string playerId ) { if( authenticationSucceededEvent != null ) authenticationSucceededEvent( playerId ); }
	internal static void OnAuthenticationFailed( string error ) { if( authenticationFailedEvent != null ) authenticationFailedEvent( error ); }
	internal static void OnSubmitScoreSucceeded( string leaderboardId, Dictionary<string, object> report ) { if( submitScoreSucceededEvent != null ) submitScoreSucceededEvent( leaderboardId, report ); }
	internal static void OnSubmitScoreFailed( string leaderboardId, string error ) { if( submitScoreFailedEvent != null ) submitScoreFailedEvent( leaderboardId, error ); }
}

public static class PlayGameServices
{
	internal static bool s_signedIn;	// a new run of the host starts signed out
	private static bool s_debugLog;

	public static void enableDebugLog( bool shouldEnable ) { s_debugLog = shouldEnable; }

	public static bool isSignedIn() { return s_signedIn; }

	// Signs in the player of this machine.
	public static void authenticate()
	{
		s_signedIn = true;
		Log( "signed in as " + Environment.UserName );
		GPGManager.OnAuthenticationSucceeded( Environment.UserName );
	}

	// Without asking the player: only a player already signed in stays so.
	public static void attemptSilentAuthentication()
	{
		if( s_signedIn ) GPGManager.OnAuthenticationSucceeded( Environment.UserName );
		else GPGManager.OnAuthenticationFailed( "not signed in" );
	}

	public static void submitScore( string leaderboardId, long score )
	{
		Log( "submitScore " + leaderboardId + " " + score );
		if( !s_signedIn )
		{
			GPGManager.OnSubmitScoreFailed( leaderboardId, "not signed in" );
			return;
		}
		Dictionary<string, object> report = new Dictionary<string, object>();
		report["leaderboardId"] = leaderboardId;
		report["score"] = score;
		GPGManager.OnSubmitScoreSucceeded( leaderboardId, report );
	}

	public static void showLeaderboards() { Debug.Log( "leaderboards: all" ); }

	public static void showLeaderboard( string leaderboardId, GPGLeaderboardTimeScope timeScope )
	{
		Debug.Log( "leaderboard: " + leaderboardId + " (" + timeScope + ")" );
	}

	private static void Log( string text ) { if( s_debugLog ) Debug.Log( "PlayGameServices: " + text ); }
}
