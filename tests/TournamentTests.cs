/*
 * Tests for the single-elimination and merging-brackets tournament data and for a standalone
 * bracket. Most tests start from a four-player, two-round tournament that is already seated. They
 * move winners forward by hand, then check the results: bracket lookups, transmit ids, rematch and
 * restart, game completion, and a byte round trip.
 */
using System;
using SharedGameData;
using Xunit;

public class TournamentTests
{
	/// <summary>
	/// Two rounds with two players per game give two first-round brackets feeding one final, so
	/// four seats in all.
	/// </summary>
	static SingleEliminationTournamentData FourPlayers()
	{
		var t = new SingleEliminationTournamentData();
		t.gameModeData.numberOfRounds = 2;
		t.gameModeData.playersPerGame = 2;
		t.Construct();
		foreach (var p in new[] { "a", "b", "c", "d" })
			Assert.True(t.AddPlayerToTournament(p, p.ToUpper()));
		t.PutPlayersIntoBrackets();
		return t;
	}

	/// <summary>
	/// Advances a player by hand: it records the winner and seats them in the bracket and slot this
	/// bracket feeds.
	/// </summary>
	static void Win(TournamentBracket bracket, string playerId)
	{
		bracket.winnerId = playerId;
		bracket.winnerBracket.AssignPlayerToSlot(playerId, bracket.winnerBracketSlot);
	}

	[Fact]
	public void SingleEliminationSetUpSeatingAndWinnersMovingOn()
	{
		var t = FourPlayers();
		Assert.Equal(2, t.GetNumberOfRounds());
		Assert.Equal(4, t.GetNumberOfPlayerSlots());
		Assert.True(t.IsFull());
		Assert.False(t.AddPlayerToTournament("e", "E"));
		// Players are expected to be seated in join order, two per bracket, so the third player
		// opens the second first-round bracket.
		Assert.Equal(t.playerIds[2], t.GetBracket(0, 1).playerIds[0]);
		Assert.Same(t.GetFinalBracket(), t.GetBracket(0, 1).winnerBracket);
		Assert.Equal(1, t.GetBracket(0, 1).winnerBracketSlot);

		string first = t.GetBracket(0, 0).playerIds[0], second = t.GetBracket(0, 1).playerIds[1];
		Win(t.GetBracket(0, 0), first);
		Win(t.GetBracket(0, 1), second);
		Assert.Equal(new[] { first, second }, t.GetFinalBracket().playerIds);
		Assert.Same(t.GetFinalBracket(), t.GetLatestBracketForPlayer(first));
		// Transmit ids read as one-based round and bracket, so the final is "2_1" and bracket
		// (0,0) is "1_1".
		Assert.Equal("2_1", t.GetTransmitIDForPlayer(first));
		Assert.Same(t.GetBracket(0, 0), t.GetBracketFromTransmitId("1_1"));
		Assert.Equal(first.ToUpper(), t.GetPlayerName(first));
	}

	[Fact]
	public void ActiveBracketOnlyWhileInProgress()
	{
		var t = FourPlayers();
		string a = t.GetBracket(0, 0).playerIds[0];
		// No bracket counts as active until the state is InProgress.
		Assert.Null(t.GetActiveBracketForPlayer(a));
		t.tournamentState = TournamentState.InProgress;
		Assert.Same(t.GetBracket(0, 0), t.GetActiveBracketForPlayer(a));
		Win(t.GetBracket(0, 0), a);
		Assert.Same(t.GetFinalBracket(), t.GetActiveBracketForPlayer(a));
	}

	[Fact]
	public void RemovingAPlayerClearsTheSlotAndItsSeats()
	{
		var t = FourPlayers();
		string a = t.GetBracket(0, 0).playerIds[0];
		t.RemovePlayer(a);
		Assert.False(t.IsPlayerInTournament(a));
		Assert.Null(t.GetBracket(0, 0).playerIds[0]);
		Assert.Equal(3, t.GetNumberOfPlayers());
		// The freed seat is the first empty one, so a newcomer lands back in bracket (0,0), slot
		// 0.
		Assert.Same(t.GetBracket(0, 0), t.PutPlayerIntoBracket("e"));
		Assert.Equal("e", t.GetBracket(0, 0).playerIds[0]);
	}

	[Fact]
	public void RematchAndRestart()
	{
		var t = FourPlayers();
		foreach (var p in new[] { "a", "b", "c" })
			t.GotRematchRequest(p);
		Assert.True(t.HasRematchRequest("a"));
		// Three of four requests are not enough; a rematch needs every player.
		Assert.False(t.CanRematch());
		t.GotRematchRequest("d");
		Assert.True(t.CanRematch());

		Win(t.GetBracket(0, 0), t.GetBracket(0, 0).playerIds[0]);
		// Moved off zero so the reset by Restart is visible.
		t.activeRoundIndex = 1;
		t.Restart();
		Assert.False(t.CanRematch());
		// Restart leaves an empty string as the winner, not null, and empties the final's seats to
		// nulls.
		Assert.Equal("", t.GetBracket(0, 0).winnerId);
		Assert.Equal(new string[2], t.GetFinalBracket().playerIds);
		Assert.Equal(0, t.activeRoundIndex);
		t.WriteToBytes(); // a restarted tournament can still be sent
	}

	[Fact]
	public void AGameIsCompleteOnceItsBracketHasAWinner()
	{
		var t = FourPlayers();
		var bracket = t.GetBracket(0, 0);
		bracket.gameId = "g1";
		Assert.Equal("g1", t.GetGameIDForPlayer(bracket.playerIds[0]));
		Assert.False(t.IsGameComplete("g1"));
		// An empty game id is expected never to report a finished game.
		Assert.False(t.IsGameComplete(""));
		bracket.winnerId = bracket.playerIds[0];
		Assert.True(t.IsGameComplete("g1"));
	}

	[Fact]
	public void ZeroRoundsIsRefused()
	{
		var t = new SingleEliminationTournamentData();
		t.gameModeData.numberOfRounds = 0;
		t.Construct();
		// With zero rounds, Construct leaves both arrays unset instead of building anything.
		Assert.Null(t.rounds);
		Assert.Null(t.playerIds);
	}

	[Fact]
	public void MergingBracketsHaveOneRound()
	{
		var t = new MergingBracketsTournamentData();
		t.gameModeData.mergingBrackets_numberOfBrackets = 3;
		t.gameModeData.playersPerGame = 2;
		t.Construct();
		Assert.Equal(1, t.GetNumberOfRounds());
		// Three brackets of two players give 3 × 2 = 6 seats, all in the single round.
		Assert.Equal(6, t.playerIds.Length);
		// Out-of-range round and bracket indexes return null rather than throwing.
		Assert.Null(t.GetRound(1));
		Assert.Null(t.GetBracket(0, 3));
	}

	[Fact]
	public void BytesRoundTripKeepsSeatsAndTheFinalWinner()
	{
		var t = FourPlayers();
		string a = t.GetBracket(0, 0).playerIds[0];
		Win(t.GetBracket(0, 0), a);
		// The final's winner is set directly, since Win only seats a player in the next bracket.
		t.GetFinalBracket().winnerId = a;
		t.GetBracket(0, 1).gameId = "g2";
		t.chatData.AddMessage("A", a, "gg");

		// The copy must keep seats, the final's winner, game ids and chat.
		var copy = BaseData.CreateFromBytes<SingleEliminationTournamentData>(t.WriteToBytes());
		Assert.Equal(t.playerIds, copy.playerIds);
		Assert.Equal(a, copy.GetFinalBracket().winnerId);
		Assert.Equal(a, copy.GetFinalBracket().playerIds[0]);
		Assert.Equal("g2", copy.GetBracket(0, 1).gameId);
		Assert.Equal("gg", copy.chatData.messages[0].message);
	}

	[Fact]
	public void BracketSlots()
	{
		// A bracket named "x" with two seats.
		var b = new TournamentBracket("x", 2);
		b.AddPlayer("a");
		// An empty seat prints as "???".
		Assert.Equal("a vs. ???", b.ToString());
		Assert.False(b.IsFull());
		b.AddPlayer("b");
		b.AddPlayer("c");
		// A third player grows the seat array past its initial size of two.
		Assert.Equal(3, b.playerIds.Length);
		Assert.True(b.RemovePlayer("b"));
		Assert.False(b.RemovePlayer("z"));
		// Removal clears the seat without shifting the others, so "c" stays at index 2.
		Assert.Equal(-1, b.GetPlayerSlot("b"));
		Assert.Equal(2, b.GetPlayerSlot("c"));
		// Slot 5 is past the end, and the assignment is expected to leave the bracket unchanged.
		b.AssignPlayerToSlot("d", 5);
		Assert.False(b.Contains("d"));
	}
}
