/*
 * Records each player's best pending Play Games leaderboard values in PlayerPrefs and submits
 * them. Each value is cleared once the service reports success for its leaderboard. Initialize
 * must run once before anything else: it fills the leaderboard ID arrays, subscribes the
 * GPGManager callbacks and builds the PlayerPrefs keys that every Get/Set/Reset method indexes.
 * Game code raises stored bests through the Set methods, and ProcessSubmit pushes every value
 * whose NeedTo check is true. submitScoreSucceededEvent then maps the returned ID back through
 * ResetSubmit to reset the matching slot to its empty sentinel. A failed submission leaves its
 * value stored, so the next ProcessSubmit retries it.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Keeps four kinds of pending value: one global experience total, plus per-episode score, time and
/// clear experience. Score and experience keep the highest value and use 0 as "nothing pending".
/// Time and clear experience keep the lowest value and use a large sentinel instead.
/// </summary>
public class XLeaderboard {
  //---------------------------------------------------------------------------
  // Private variables:
  private bool m_bInitialized = false;
  /// <summary>
  /// Optional log target; while null, Log falls back to JTools.Log.
  /// </summary>
  private JSceneManager m_sceneManagerRef = null;
  /// <summary>
  /// Leaderboard ID for the global experience total; ResetSubmit compares against it before any
  /// episode board.
  /// </summary>
  private string m_leaderboardId_Exp = null;
  /// <summary>
  /// PlayerPrefs key names stay null until Initialize builds them, so the Get/Set methods must not
  /// be called earlier.
  /// </summary>
  private string m_keySubmitExp = null;
  /// <summary>
  /// Per-episode arrays are indexed by episode number, which must lie in 0..EPISODE_COUNT-1.
  /// </summary>
  private string[] m_leaderboardId_Score = new string[ XProfile.EPISODE_COUNT ];
  private string[] m_leaderboardId_Time = new string[ XProfile.EPISODE_COUNT ];
  private string[] m_leaderboardId_ClearExp = new string[ XProfile.EPISODE_COUNT ];
  /// <summary>
  /// Key arrays line up with the ID arrays by episode index, e.g. episode 2 uses the key
  /// "_SubmitScore[2]".
  /// </summary>
  private string[] m_keySubmitScore = new string[ XProfile.EPISODE_COUNT ];
  private string[] m_keySubmitTime = new string[ XProfile.EPISODE_COUNT ];
  private string[] m_keySubmitClearExp = new string[ XProfile.EPISODE_COUNT ];


  //---------------------------------------------------------------------------
  public XLeaderboard() {
  }


  //---------------------------------------------------------------------------
  // PUBLIC FUNCTIONS
  //---------------------------------------------------------------------------
  public void Initialize() {
    // Later calls do nothing, so calling Initialize repeatedly is harmless.
    if ( m_bInitialized == false ) {
      // IDs are filled before the events are hooked, so a success callback can already be matched
      // in ResetSubmit.
      InitLeaderboardIds();
      InitEvents();
      
      m_keySubmitExp = "_SubmitExp";
      for ( int i = 0; i < XProfile.EPISODE_COUNT; ++ i ) {
        // One key per episode and kind; for i = 0 this builds "_SubmitScore[0]", "_SubmitTime[0]"
        // and "_SubmitClearExp[0]".
        m_keySubmitScore[ i ] = String.Format( "_SubmitScore[{0}]", i );
        m_keySubmitTime[ i ] = String.Format( "_SubmitTime[{0}]", i );
        m_keySubmitClearExp[ i ] = String.Format( "_SubmitClearExp[{0}]", i );
      }

      m_bInitialized = true;
    }
  }


  //---------------------------------------------------------------------------
  public void ResetSubmit( string leaderboardId ) {
    // Maps a leaderboard ID back to its stored slot and resets it; it is called from
    // submitScoreSucceededEvent.
    Log( "ResetSubmit(" + leaderboardId + ")..." );
    // The experience board is checked first. Each episode is then checked in order of score, time
    // and clear experience, and the first match returns. An ID that matches nothing leaves all
    // values unchanged.
    if ( leaderboardId == m_leaderboardId_Exp ) {
      Log( "_SubmitExp cleared" );
      ResetSubmitExp();
      return;
    }

    for ( int i = 0; i < XProfile.EPISODE_COUNT; ++ i ) {
      if ( leaderboardId == m_leaderboardId_Score[ i ] ) {
        Log( "_SubmitScore[" + i + "] cleared" );
        ResetSubmitScore( i );
        return;
      } else if ( leaderboardId == m_leaderboardId_Time[ i ] ) {
        Log( "_SubmitTime[" + i + "] cleared" );
        ResetSubmitTime( i );
        return;
      } else if ( leaderboardId == m_leaderboardId_ClearExp[ i ] ) {
        Log( "_SubmitEpClearExp[" + i + "] cleared" );
        ResetSubmitClearExp( i );
        return;
      }
    }
  }


  //---------------------------------------------------------------------------
  public void SetSceneManager( JSceneManager sceneManager ) {
    m_sceneManagerRef = sceneManager;
  }


  //---------------------------------------------------------------------------
  public void SilentAuthenticate() {
    // Wrappers that pass straight to the PlayGameServices plugin; sign-in results arrive later
    // through the authentication events hooked in InitEvents.
    PlayGameServices.attemptSilentAuthentication();
  }


  //---------------------------------------------------------------------------
  public void ManualAuthenticate() {
    PlayGameServices.authenticate();
  }


  //---------------------------------------------------------------------------
  public bool IsAuthenticated() {
    return PlayGameServices.isSignedIn();
  }


  //---------------------------------------------------------------------------
  public void ShowLeaderboards() {
    PlayGameServices.showLeaderboards();
  }


  //---------------------------------------------------------------------------
  public void ShowLeaderboardScore( int episode ) {
    // Out-of-range episodes are ignored here, so no leaderboard is opened and no exception is
    // raised.
    if ( episode >= 0 && episode < XProfile.EPISODE_COUNT ) {
      PlayGameServices.showLeaderboard( m_leaderboardId_Score[ episode ], GPGLeaderboardTimeScope.AllTime );
    }
  }
  
  
  //---------------------------------------------------------------------------
  public void ShowLeaderboardTime( int episode ) {
    if ( episode >= 0 && episode < XProfile.EPISODE_COUNT ) {
      PlayGameServices.showLeaderboard( m_leaderboardId_Time[ episode ], GPGLeaderboardTimeScope.AllTime );
    }
  }
  
  
  //---------------------------------------------------------------------------
  public int GetSubmitExp() {
    // A missing key reads as 0, which NeedToSubmitExp treats as nothing to send.
    return PlayerPrefs.GetInt( m_keySubmitExp, 0 );
  }
  
  
  //---------------------------------------------------------------------------
  public void SetSubmitExp( int exp ) {
    // Only a strictly higher value up to 999999999 replaces the stored one. For example, with 500
    // stored, 400 is ignored and 800 is kept.
    if ( exp > GetSubmitExp() && exp <= 999999999 ) {
      PlayerPrefs.SetInt( m_keySubmitExp, exp );
    }
  }
  
  
  //---------------------------------------------------------------------------
  public void ResetSubmitExp() {
    // Zero is the empty sentinel for experience, so after this NeedToSubmitExp returns false.
    PlayerPrefs.SetInt( m_keySubmitExp, 0 );
  }
  
  
  //---------------------------------------------------------------------------
  public bool NeedToSubmitExp() {
    return GetSubmitExp() > 0;
  }


  //---------------------------------------------------------------------------
  public int GetSubmitScore( int episode ) {
    // No range check here: the episode indexes the key array directly.
    return PlayerPrefs.GetInt( m_keySubmitScore[ episode ], 0 );
  }
  
  
  //---------------------------------------------------------------------------
  public void SetSubmitScore( int episode, int score ) {
    // Same rule as SetSubmitExp, applied per episode: higher wins and values are capped at
    // 999999999.
    if ( score > GetSubmitScore( episode ) && score <= 999999999 ) {
      PlayerPrefs.SetInt( m_keySubmitScore[ episode ], score );
    }
  }
  
  
  //---------------------------------------------------------------------------
  public void ResetSubmitScore( int episode ) {
    PlayerPrefs.SetInt( m_keySubmitScore[ episode ], 0 );
  }
  
  
  //---------------------------------------------------------------------------
  public bool NeedToSubmitScore( int episode ) {
    return GetSubmitScore( episode ) > 0;
  }


  //---------------------------------------------------------------------------
  public double GetSubmitTime( int episode ) {
    // Time is stored as a string because PlayerPrefs has no double setter; an empty or missing
    // string means nothing is pending.
    string timeString = PlayerPrefs.GetString( m_keySubmitTime[ episode ], string.Empty );
    double time = Double.MaxValue;

    // A string that is empty or fails TryParse yields Double.MaxValue, the "no time stored"
    // sentinel that NeedToSubmitTime checks for.
    if ( timeString.Length > 0 && Double.TryParse( timeString, out time ) ) {
      return time;
    } else {
      return Double.MaxValue;
    }
  }
  
  
  //---------------------------------------------------------------------------
  public void SetSubmitTime( int episode, double time ) {
    // Lower is better for time: only a positive value below the stored one is saved. With nothing
    // stored, the stored value reads as Double.MaxValue, so any positive time is accepted.
    if ( time > 0  && time < GetSubmitTime( episode ) ) {
      PlayerPrefs.SetString( m_keySubmitTime[ episode ], time.ToString() );
    }
  }
  
  
  //---------------------------------------------------------------------------
  public void ResetSubmitTime( int episode ) {
    // An empty string makes GetSubmitTime return Double.MaxValue, which clears the pending state.
    PlayerPrefs.SetString( m_keySubmitTime[ episode ], string.Empty );
  }
  
  
  //---------------------------------------------------------------------------
  public bool NeedToSubmitTime( int episode ) {
    return GetSubmitTime( episode ) < Double.MaxValue;
  }


  //---------------------------------------------------------------------------
  public int GetSubmitClearExp( int episode ) {
    // The default is 999999999, the empty sentinel for clear experience, where lower values are
    // better.
    return PlayerPrefs.GetInt( m_keySubmitClearExp[ episode ], 999999999 );
  }
  
  
  //---------------------------------------------------------------------------
  public void SetSubmitClearExp( int episode, int exp ) {
    // Keeps the smallest positive value. For example, with 1200 stored, 900 replaces it and 1500
    // is ignored.
    if ( exp > 0 && exp < GetSubmitClearExp( episode ) ) {
      PlayerPrefs.SetInt( m_keySubmitClearExp[ episode ], exp );
    }
  }
  
  
  //---------------------------------------------------------------------------
  public void ResetSubmitClearExp( int episode ) {
    // Writes the sentinel back so NeedToSubmitClearExp becomes false.
    PlayerPrefs.SetInt( m_keySubmitClearExp[ episode ], 999999999 );
  }
  
  
  //---------------------------------------------------------------------------
  public bool NeedToSubmitClearExp( int episode ) {
    return GetSubmitClearExp( episode ) < 999999999;
  }


  //---------------------------------------------------------------------------
  public void ProcessSubmit() {
    // Sends every pending value without clearing any. Values are cleared only when the success
    // event for that leaderboard arrives, so calling this twice before a reply sends the same
    // values again.
    Log( "ProcessSubmit()..." );
    if ( NeedToSubmitExp() ) {
      DoSubmitExp( GetSubmitExp() );
    }
    
    for ( int i = 0; i < XProfile.EPISODE_COUNT; ++ i ) {
      if ( NeedToSubmitScore( i ) ) {
        DoSubmitScore( i, GetSubmitScore( i ) );
      }

      if ( NeedToSubmitTime( i ) ) {
        DoSubmitTime( i, GetSubmitTime( i ) );
      }

      if ( NeedToSubmitClearExp( i ) ) {
        DoSubmitEpisodeClearExp( i, GetSubmitClearExp( i ) );
      }
    }
  }


  //---------------------------------------------------------------------------
  // PRIVATE FUNCTIONS
  //---------------------------------------------------------------------------
  private void Log( string text ) {
    // Routes messages through the scene manager once SetSceneManager has supplied one; otherwise
    // JTools.Log is used.
    if ( m_sceneManagerRef != null ) {
      m_sceneManagerRef.DebugOutput( text );
    } else {
      JTools.Log( text );
    }
  }


  //---------------------------------------------------------------------------
  private void DoSubmitExp( int exp ) {
    Log( "DoSubmitExp: " + exp );
    PlayGameServices.submitScore( m_leaderboardId_Exp, exp );
  }


  //---------------------------------------------------------------------------
  private void DoSubmitScore( int episode, int score ) {
    Log( "DoSubmitScore: " + episode + ", " + score );
    PlayGameServices.submitScore( m_leaderboardId_Score[ episode ], score );
  }


  //---------------------------------------------------------------------------
  private void DoSubmitTime( int episode, double time ) {
    Log( "DoSubmitTime: " + episode + ", " + time );
    // Converts seconds to whole milliseconds, truncating. For example, 12.3456 s becomes 12345.
    PlayGameServices.submitScore( m_leaderboardId_Time[ episode ], (long)( time * 1000 ) );
  }


  //---------------------------------------------------------------------------
  private void DoSubmitEpisodeClearExp( int episode, int exp ) {
    Log( "DoSubmitEpisodeClearExp: " + episode + ", " + exp );
    PlayGameServices.submitScore( m_leaderboardId_ClearExp[ episode ], exp );
  }


  //---------------------------------------------------------------------------
  private void InitLeaderboardIds() {
    // Five named episode constants index each array, so each of them must be below EPISODE_COUNT.
    m_leaderboardId_Score[ XProfile.EPISODE_1 ] = "YOUR_LEADERBOARD_ID_SCORE_EP1";
    m_leaderboardId_Score[ XProfile.EPISODE_2 ] = "YOUR_LEADERBOARD_ID_SCORE_EP2";
    m_leaderboardId_Score[ XProfile.EPISODE_3 ] = "YOUR_LEADERBOARD_ID_SCORE_EP3";
    m_leaderboardId_Score[ XProfile.EPISODE_4 ] = "YOUR_LEADERBOARD_ID_SCORE_EP4";
    m_leaderboardId_Score[ XProfile.EPISODE_5 ] = "YOUR_LEADERBOARD_ID_SCORE_EP5";
    m_leaderboardId_Exp = "YOUR_LEADERBOARD_ID_EXP";

    m_leaderboardId_Time[ XProfile.EPISODE_1 ] = "YOUR_LEADERBOARD_ID_TIME_EP1";
    m_leaderboardId_Time[ XProfile.EPISODE_2 ] = "YOUR_LEADERBOARD_ID_TIME_EP2";
    m_leaderboardId_Time[ XProfile.EPISODE_3 ] = "YOUR_LEADERBOARD_ID_TIME_EP3";
    m_leaderboardId_Time[ XProfile.EPISODE_4 ] = "YOUR_LEADERBOARD_ID_TIME_EP4";
    m_leaderboardId_Time[ XProfile.EPISODE_5 ] = "YOUR_LEADERBOARD_ID_TIME_EP5";

    m_leaderboardId_ClearExp[ XProfile.EPISODE_1 ] = "YOUR_LEADERBOARD_ID_CLEAREXP_EP1";
    m_leaderboardId_ClearExp[ XProfile.EPISODE_2 ] = "YOUR_LEADERBOARD_ID_CLEAREXP_EP2";
    m_leaderboardId_ClearExp[ XProfile.EPISODE_3 ] = "YOUR_LEADERBOARD_ID_CLEAREXP_EP3";
    m_leaderboardId_ClearExp[ XProfile.EPISODE_4 ] = "YOUR_LEADERBOARD_ID_CLEAREXP_EP4";
    m_leaderboardId_ClearExp[ XProfile.EPISODE_5 ] = "YOUR_LEADERBOARD_ID_CLEAREXP_EP5";
  }


  //---------------------------------------------------------------------------
  private void InitEvents() {
    // Turns off the plugin's own debug log; this class logs each event itself through Log.
    PlayGameServices.enableDebugLog( false );

    // Subscribing to the static GPGManager events keeps this instance referenced by them; these
    // handlers are added here and removed nowhere in this class.
    GPGManager.authenticationSucceededEvent += authenticationSucceededEvent;
    GPGManager.authenticationFailedEvent += authenticationFailedEvent;
    GPGManager.userSignedOutEvent += userSignedOutEvent;
    GPGManager.reloadDataForKeyFailedEvent += reloadDataForKeyFailedEvent;
    GPGManager.reloadDataForKeySucceededEvent += reloadDataForKeySucceededEvent;
    GPGManager.licenseCheckFailedEvent += licenseCheckFailedEvent;
    GPGManager.profileImageLoadedAtPathEvent += profileImageLoadedAtPathEvent;
    GPGManager.finishedSharingEvent += finishedSharingEvent;
    GPGManager.loadPlayerCompletedEvent += loadPlayerCompletedEvent;
    GPGManager.submitScoreFailedEvent += submitScoreFailedEvent;
    // This is the only callback that changes state; all the other handlers just log.
    GPGManager.submitScoreSucceededEvent += submitScoreSucceededEvent;
    GPGManager.loadScoresFailedEvent += loadScoresFailedEvent;
    GPGManager.loadScoresSucceededEvent += loadScoresSucceededEvent;
  }


  //---------------------------------------------------------------------------
  // EVENT CALLBACKS
  //---------------------------------------------------------------------------
  private void authenticationSucceededEvent( string param ) {
    Log( "authenticationSucceededEvent: " + param );
  }


  //---------------------------------------------------------------------------
  private void authenticationFailedEvent( string error ) {
    Log( "authenticationFailedEvent: " + error );
  }


  //---------------------------------------------------------------------------
  private void userSignedOutEvent() {
    Log( "userSignedOutEvent" );
  }


  //---------------------------------------------------------------------------
  private void reloadDataForKeyFailedEvent( string error ) {
    Log( "reloadDataForKeyFailedEvent: " + error );
  }
  
  
  //---------------------------------------------------------------------------
  private void reloadDataForKeySucceededEvent( string param ) {
    Log( "reloadDataForKeySucceededEvent: " + param );
  }


  //---------------------------------------------------------------------------
  private void licenseCheckFailedEvent() {
    Log( "licenseCheckFailedEvent" );
  }


  //---------------------------------------------------------------------------
  private void profileImageLoadedAtPathEvent( string path ) {
    Log( "profileImageLoadedAtPathEvent: " + path );
  }


  //---------------------------------------------------------------------------
  private void finishedSharingEvent( string errorOrNull ) {
    Log( "finishedSharingEvent. errorOrNull param: " + errorOrNull );
  }


  //---------------------------------------------------------------------------
  private void loadPlayerCompletedEvent( GPGPlayerInfo playerInfo, string error ) {
    Log( "loadPlayerCompletedEvent: " + error );
  }


  //---------------------------------------------------------------------------
  private void submitScoreFailedEvent( string leaderboardId, string error ) {
    Log( "submitScoreFailedEvent: leaderboardId=" + leaderboardId + ", error=" + error );
  }


  //---------------------------------------------------------------------------
  private void submitScoreSucceededEvent( string leaderboardId, Dictionary<string,object> scoreReport ) {
    Log( "submitScoreSucceededEvent: leaderboardId=" + leaderboardId );
    // Resets the slot for the ID the service confirmed, which ends the retry loop of ProcessSubmit
    // for that value.
    ResetSubmit( leaderboardId );
  }


  //---------------------------------------------------------------------------
  private void loadScoresFailedEvent( string leaderboardId, string error ) {
    Log( "loadScoresFailedEvent: leaderboardId=" + leaderboardId + ", error=" + error );
  }


  //---------------------------------------------------------------------------
  private void loadScoresSucceededEvent( List<GPGScore> scores ) {
    Log( "loadScoresSucceededEvent" );
  }
}
