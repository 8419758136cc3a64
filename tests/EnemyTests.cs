using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// A stage of the first episode on the host, played frame by frame from a saved game that has seen
// the tutorial; keeps every enemy's state and position after each frame.
public sealed class EnemyPlay : IDisposable
{
	public const int HIDDEN = (int)XEnemyBase.STATE.HIDDEN, STANDBY = (int)XEnemyBase.STATE.STANDBY, ENTRY = (int)XEnemyBase.STATE.ENTRY,
		HOME = (int)XEnemyBase.STATE.HOME, REST = (int)XEnemyBase.STATE.REST, BACKHOME = (int)XEnemyBase.STATE.BACKHOME,
		DEATH = (int)XEnemyBase.STATE.DEATH, FLINCH = (int)XEnemyBase.STATE.FLINCH, ATTACK = (int)XEnemyBase.STATE.ATTACK;

	// The changes XEnemyBase's states make. A frame may hold two of them (an enemy reaches its cell,
	// or its rest, and the manager picks it to attack in the same update), so a change seen from one
	// frame to the next is one step or two.
	private static readonly Dictionary<int, int[]> NEXT = new Dictionary<int, int[]>
	{
		{ HIDDEN, new int[0] }, { STANDBY, new[] { ENTRY } }, { ENTRY, new[] { HOME, HIDDEN, DEATH } },
		{ HOME, new[] { ATTACK, FLINCH, DEATH } }, { REST, new[] { ATTACK, FLINCH, DEATH } }, { FLINCH, new[] { ATTACK, DEATH } },
		{ ATTACK, new[] { BACKHOME, REST, DEATH } }, { BACKHOME, new[] { REST, DEATH } }, { DEATH, new[] { HIDDEN } },
	};
	public static bool Follows( int from, int to ) { return NEXT[from].Contains( to ) || NEXT[from].Any( m => NEXT[m].Contains( to ) ); }

	public readonly GameRun Run;
	public XGameManager Game { get { return Run.Manager<XGameManager>(); } }
	public List<XEnemyBase> Enemies;
	public List<XEnemyInfo> Infos;
	public readonly List<int[]> States = new List<int[]>();
	public readonly List<Vector2[]> Pos = new List<Vector2[]>();
	public readonly List<bool> AllHidden = new List<bool>(), GemsHidden = new List<bool>();
	public readonly List<int> CrabState = new List<int>();
	public readonly List<Vector2> CrabPos = new List<Vector2>();
	private float m_releaseTime = -1.0f;

	public EnemyPlay()
	{
		string prefs = GameRun.NewPrefsPath();
		File.WriteAllText( prefs, "Slot0_bShowTutorial\ti\t0\n" );
		Run = new GameRun( prefs );
		Run.StartStage();
		Run.Run( GameHost.FRAME_TIME );
		Assert.True( Run.RunUntil( () => Game.MainChara.State == (int)XMainChara.STATE.NORMAL ) );
	}

	// From here on, every frame is kept for the stage now playing.
	public void Record()
	{
		Enemies = Game.EnemyManager.EnemyList.ToList();
		Infos = Enemies.Select( e => e.EnemyInfo ).ToList();
		States.Clear(); Pos.Clear(); AllHidden.Clear(); GemsHidden.Clear(); CrabState.Clear(); CrabPos.Clear();
	}

	// One frame; the hero throws a boomerang (a tap on the control bar) whenever one is in hand.
	public void Step( bool bThrow )
	{
		if ( m_releaseTime >= 0.0f && Run.Host.Time >= m_releaseTime )
		{
			Run.Host.AddInput( Run.Host.Time, "up" );
			m_releaseTime = -1.0f;
		}
		else if ( bThrow && m_releaseTime < 0.0f && Game.RangManager.IsBoomerangAvailable() )
		{
			Run.Host.AddInput( Run.Host.Time, "down 320 80" );
			m_releaseTime = Run.Host.Time + 0.1f;
		}
		Run.Host.Step();
		States.Add( Enemies.Select( e => e.State ).ToArray() );
		Pos.Add( Enemies.Select( e => e.Pos ).ToArray() );
		AllHidden.Add( Game.EnemyManager.AllHidden );
		GemsHidden.Add( Game.StoneManager.AllHidden );
		XEnemyCrab crab = Game.EnemyManager.EnemyCrab;
		CrabState.Add( crab != null ? crab.State : -1 );
		CrabPos.Add( crab != null ? crab.Pos : Vector2.zero );
	}

	public void Key( string name )
	{
		Run.Host.AddInput( Run.Host.Time, "key " + name );
		Run.Host.Step();
	}

	public int Frames { get { return States.Count; } }
	public bool IsHome( int e ) { return !Infos[e].m_myFormationInfo.IsFlyAway(); }
	public int Wave( int e ) { XWaveInfo wave = Infos[e].m_myFormationInfo.m_myWaveInfo; return wave.m_myStageInfo.m_waveList.IndexOf( wave ); }

	// Each change of an enemy's state: frame, enemy, state before, state after.
	public IEnumerable<(int f, int e, int from, int to)> Changes()
	{
		for ( int f = 1; f < Frames; f++ )
			for ( int e = 0; e < Enemies.Count; e++ )
				if ( States[f][e] != States[f - 1][e] ) yield return (f, e, States[f - 1][e], States[f][e]);
	}

	public void Dispose()
	{
		Run.Dispose();
		File.Delete( Run.PrefsPath );
	}
}

public class EnemyTests
{
	[Fact]
	public void TheFirstStagePlaysItsWavesInTurnAndABoomerangKillDropsGemsThatPayExp()
	{
		using ( EnemyPlay play = new EnemyPlay() )
		{
			play.Record();
			// the hero throws while the first wave flies over, then watches until every home enemy is in its cell
			var inCell = new HashSet<int>();
			bool firstWaveOut = true;
			while ( inCell.Count < play.Infos.Count( i => !i.m_myFormationInfo.IsFlyAway() ) && play.Frames < 80 * 60 )
			{
				play.Step( firstWaveOut );
				int[] states = play.States.Last();
				firstWaveOut = Enumerable.Range( 0, states.Length ).Any( e => play.Wave( e ) == 0 && ( states[e] == EnemyPlay.STANDBY || states[e] == EnemyPlay.ENTRY ) );
				inCell.UnionWith( Enumerable.Range( 0, states.Length ).Where( e => states[e] == EnemyPlay.HOME || states[e] == EnemyPlay.ATTACK ) );
			}

			var changes = play.Changes().ToList();
			int waves = play.Game.StageInfo.m_waveList.Count;
			Assert.Equal( 5, waves );
			for ( int w = 0; w + 1 < waves; w++ )
			{
				int lastEntry = changes.Where( c => play.Wave( c.e ) == w && c.from == EnemyPlay.ENTRY ).Max( c => c.f );
				int nextStart = changes.Where( c => play.Wave( c.e ) == w + 1 && c.from == EnemyPlay.STANDBY ).Min( c => c.f );
				Assert.InRange( nextStart - lastEntry, 1, 2 );
			}

			// fliers that weren't shot down pass every point of their entry path and leave at its end
			int fliers = 0;
			for ( int e = 0; e < play.Enemies.Count; e++ )
			{
				XEnemyInfo info = play.Infos[e];
				if ( play.IsHome( e ) )
				{
					var arrival = changes.First( c => c.e == e && c.from == EnemyPlay.ENTRY );
					Assert.Contains( arrival.to, new[] { EnemyPlay.HOME, EnemyPlay.ATTACK } );	// in its cell, maybe picked to attack at once
					Assert.InRange( ( play.Pos[arrival.f][e] - XDatabase.ConvertMapPoint( info.m_homePoint.Value ) ).magnitude, 0.0f, 8.0f );
				}
				else if ( !changes.Any( c => c.e == e && c.to == EnemyPlay.DEATH ) )
				{
					XFormationInfo formation = info.m_myFormationInfo;
					List<Vector2> path = XDatabaseEntryPath.GetEntryPath( formation.m_entryPathType, formation.m_entryPathGroupId, formation.m_entryPathSubIndex, formation.m_entryPathFlags ).Select( p => XDatabase.ConvertMapPoint( p ) ).ToList();
					var flight = Enumerable.Range( 0, play.Frames ).Where( f => play.States[f][e] == EnemyPlay.ENTRY ).Select( f => play.Pos[f][e] ).ToList();
					foreach ( Vector2 node in path )
						Assert.InRange( flight.Min( p => ( p - node ).magnitude ), 0.0f, 8.0f );
					Assert.InRange( ( flight.Last() - path.Last() ).magnitude, 0.0f, 8.0f );
					Assert.Equal( EnemyPlay.HIDDEN, play.States.Last()[e] );
					fliers++;
				}
			}
			Assert.True( fliers >= 18 );

			// a shot-down enemy spins off and is gone, its gems drop and those the hero catches add their exp
			var killed = changes.Where( c => c.to == EnemyPlay.DEATH ).ToList();
			Assert.NotEmpty( killed );
			int firstKill = killed.Min( c => c.f );
			Assert.True( play.GemsHidden[firstKill - 1] );
			Assert.Contains( false, play.GemsHidden.Skip( firstKill ) );
			Assert.All( killed, c => Assert.Contains( changes, d => d.e == c.e && d.from == EnemyPlay.DEATH && d.to == EnemyPlay.HIDDEN ) );
			Assert.InRange( XGlobal.m_statusExp, 1, killed.Sum( c => play.Enemies[c.e].TotalExp ) );
		}
	}
}

// The third stage of a game, the one with the bonus crab: the first two are cleared by the game's
// own debug key, then the hero, made invincible by another, throws until the stage is clear; it
// holds its fire while the crab walks by, and for 3 s in every 10 (a snail hit while it waits only
// waits longer, so endless fire at one can keep it waiting for ever).
public sealed class ThirdStagePlay : IDisposable
{
	public readonly EnemyPlay Play = new EnemyPlay();
	public readonly bool[] CrabOnFirstStages = new bool[2];
	public readonly int HomeCount, MaxAttacks;
	public readonly bool Cleared;

	public ThirdStagePlay()
	{
		JGlobal.ENABLE_DEBUGKEY = true;
		try
		{
			XGameManager game = Play.Game;
			for ( int stage = 0; stage < 2; stage++ )
			{
				CrabOnFirstStages[stage] = game.EnemyManager.EnemyCrab != null;
				Play.Key( "N" );
				Assert.True( Play.Run.RunUntil( () => XGlobal.m_stage == stage + 1 ) );
			}
			Play.Record();
			HomeCount = Play.Infos.Count( i => !i.m_myFormationInfo.IsFlyAway() );
			MaxAttacks = game.EpisodeInfo.MaxNumAttacks;
			Play.Key( "I" );
			while ( XGlobal.m_stage == 2 && Play.Frames < 400 * 60 )
				Play.Step( ( Play.Frames == 0 || Play.CrabState.Last() != EnemyPlay.ATTACK ) && Play.Frames % 600 < 420 );
			Cleared = XGlobal.m_stage == 3;
		}
		finally { JGlobal.ENABLE_DEBUGKEY = false; }
	}

	public void Dispose() { Play.Dispose(); }
}

public class EnemyStateTests : IClassFixture<ThirdStagePlay>
{
	private readonly ThirdStagePlay m_stage;
	private readonly EnemyPlay m_play;

	public EnemyStateTests( ThirdStagePlay stage ) { m_stage = stage; m_play = stage.Play; }

	[Fact]
	public void TheBonusCrabComesOnTheThirdStageOnceHalfTheHomeEnemiesAreDown()
	{
		Assert.Equal( new[] { false, false }, m_stage.CrabOnFirstStages );
		Assert.Equal( EnemyPlay.STANDBY, m_play.CrabState[0] );
		int start = m_play.CrabState.IndexOf( EnemyPlay.ATTACK );
		Assert.True( start > 0 );
		Func<int, int> homeDown = f => Enumerable.Range( 0, m_play.Enemies.Count ).Count( e => m_play.IsHome( e ) && m_play.States[f][e] == EnemyPlay.HIDDEN );
		Assert.True( homeDown( start - 1 ) < m_stage.HomeCount / 2 );
		Assert.True( homeDown( start ) >= m_stage.HomeCount / 2 );
		// it walks across the middle of the field, stopping at each point of its path, and is gone at the far side
		int end = m_play.CrabState.IndexOf( EnemyPlay.HIDDEN, start );
		Assert.True( end > start );
		var walk = m_play.CrabPos.GetRange( start, end - start );
		Assert.All( walk, p => Assert.Equal( 0.0f, p.y ) );
		foreach ( int x in new[] { -200, 0, 200 } )
			Assert.True( walk.Count( p => Mathf.Abs( p.x - x ) < 0.01f ) > 60 * 5 );
		Assert.InRange( ( m_play.CrabPos[end] - new Vector2( 400.0f, 0.0f ) ).magnitude, 0.0f, 0.01f );
	}

	// HIDDEN: the manager counts it for the stage's end and for the crab's start
	[Fact]
	public void OnlyEnemiesShotDownOrFlownAwayCountAsHidden()
	{
		Assert.True( m_stage.Cleared );
		Assert.All( m_play.States[0], s => Assert.Equal( EnemyPlay.STANDBY, s ) );
		Assert.False( m_play.AllHidden[0] );
		Assert.All( m_play.Changes().Where( c => c.to == EnemyPlay.HIDDEN ),
			c => Assert.True( c.from == EnemyPlay.DEATH || ( c.from == EnemyPlay.ENTRY && !m_play.IsHome( c.e ) ) ) );
		// all are hidden when every enemy is, and the crab was when the frame began; then the stage clears
		for ( int f = 1; f + 1 < m_play.Frames; f++ )
			Assert.Equal( m_play.States[f].All( s => s == EnemyPlay.HIDDEN ) && m_play.CrabState[f - 1] == EnemyPlay.HIDDEN, m_play.AllHidden[f] );
	}

	// HOME: the manager picks attackers among the enemies sitting in their cells
	[Fact]
	public void HomeEnemiesSitInTheirCellsAndSetOutFromThere()
	{
		var changes = m_play.Changes().ToList();
		Assert.All( changes.Where( c => c.to == EnemyPlay.HOME ), c => Assert.True( c.from == EnemyPlay.ENTRY && m_play.IsHome( c.e ) ) );
		Assert.All( changes.Where( c => c.from == EnemyPlay.HOME ), c => Assert.True( EnemyPlay.Follows( c.from, c.to ) ) );
		Assert.Contains( changes, c => c.from == EnemyPlay.HOME && c.to == EnemyPlay.ATTACK );
		Assert.All( changes.Where( c => !m_play.IsHome( c.e ) ), c => Assert.Contains( c.to, new[] { EnemyPlay.ENTRY, EnemyPlay.DEATH, EnemyPlay.HIDDEN } ) );
	}

	// REST: enemies back from an attack wait there, and attack again
	[Fact]
	public void AnEnemyBackFromItsAttackRestsAndAttacksAgain()
	{
		var changes = m_play.Changes().ToList();
		Assert.All( changes.Where( c => c.from == EnemyPlay.ATTACK || c.from == EnemyPlay.BACKHOME ), c => Assert.True( EnemyPlay.Follows( c.from, c.to ) ) );
		Assert.Contains( changes, c => c.from == EnemyPlay.BACKHOME && c.to == EnemyPlay.REST );
		Assert.Contains( changes, c => c.from == EnemyPlay.REST && c.to == EnemyPlay.ATTACK );
	}

	// ATTACK: the manager and the resting enemies keep the attackers they start within the episode's number;
	// a hit at home sends the enemy flinching into an attack of its own
	[Fact]
	public void NoMoreEnemiesSetOutToAttackThanTheEpisodeAllows()
	{
		var changes = m_play.Changes().ToList();
		Assert.All( changes.Where( c => c.to == EnemyPlay.ATTACK || c.from == EnemyPlay.FLINCH ), c => Assert.True( EnemyPlay.Follows( c.from, c.to ) ) );
		var started = new HashSet<int>();
		int most = 0;
		foreach ( var frame in changes.GroupBy( c => c.f ) )
		{
			started.ExceptWith( frame.Where( c => c.from == EnemyPlay.ATTACK ).Select( c => c.e ) );
			started.UnionWith( frame.Where( c => c.to == EnemyPlay.ATTACK && c.from != EnemyPlay.FLINCH ).Select( c => c.e ) );
			most = Math.Max( most, started.Count );
		}
		Assert.InRange( most, 1, m_stage.MaxAttacks );
	}
}
