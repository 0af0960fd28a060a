/*
 * Exercises the shared game data types without a backend. Chat logs and game boards round-trip
 * through a DatabaseObject. A restart clears the board and moves players to spectating. Status is
 * generated from one player's view, record types build their storage keys, and Print writes
 * prefixed lines to the console.
 */
using System;
using System.Collections.Generic;
using System.IO;
using PlayerIOClient;
using SharedGameData;
using Xunit;

public class GameStateTests
{
	[Fact]
	public void ChatKeepsMessagesInOrder()
	{
		var chat = new PrivateChatData();
		// The first message passes an explicit time and the second uses the overload without one;
		// both must survive the round trip.
		chat.AddMessage("Ann", "a", "hi", new DateTime(2026, 1, 1));
		chat.AddMessage("Bob", "b", "hello");
		var saved = new DatabaseObject();
		chat.SaveToDatabaseObject(saved);
		var loaded = new PrivateChatData();
		loaded.LoadFromDatabaseObject(saved);
		// After loading, messages keep the order of the AddMessage calls.
		Assert.Equal(new[] { "hi", "hello" }, loaded.messages.ConvertAll(m => m.message));
		Assert.Equal("Bob", loaded.messages[1].sender);
		// ChatData's ToString begins with a count of its messages.
		Assert.StartsWith("Chat log has 2 messages:", new ChatData { messages = loaded.messages }.ToString());
	}

	/// <summary>
	/// Builds a game whose first player is Thinking and whose second is WaitingForTurn, so index 0
	/// has the turn.
	/// </summary>
	static GameData TwoPlayerGame(out PlayerData me, out PlayerData other)
	{
		var game = new GameData { creationTime = new DateTime(2026, 4, 5) };
		me = new PlayerData { id = "me", name = "Me", playerState = PlayerState.Thinking };
		other = new PlayerData { id = "you", name = "You", playerState = PlayerState.WaitingForTurn };
		game.playerData.Add(me);
		game.playerData.Add(other);
		return game;
	}

	[Fact]
	public void GameBoardSavesAndPrints()
	{
		PlayerData me, other;
		var game = TwoPlayerGame(out me, out other);
		game.board[1, 2] = BoardSlot.X;
		var saved = new DatabaseObject();
		game.SaveToDatabaseObject(saved);
		// The board is stored as nested objects keyed by first index then second index, each
		// holding the BoardSlot's int value.
		Assert.Equal((int)BoardSlot.X, saved.GetInt("board.1.2"));
		var loaded = new GameData();
		loaded.LoadFromDatabaseObject(saved);
		Assert.Equal(BoardSlot.X, loaded.board[1, 2]);
		Assert.Equal("You", loaded.GetPlayerDataFromIndex(1).name);
		// The printed board shows the X slot as "[ X ]".
		Assert.Contains("[ X ]", ((object)loaded).ToString());

		// Restart runs on the original game rather than the loaded copy, because me is the same
		// instance whose state must change.
		game.Restart();
		Assert.Equal(BoardSlot.Blank, game.board[1, 2]);
		Assert.Equal(PlayerState.Spectating, me.playerState);
		// Only two players exist, so index 2 gives null rather than throwing.
		Assert.Null(game.GetPlayerDataFromIndex(2));
	}

	[Fact]
	public void StatusIsGeneratedForOnePlayer()
	{
		PlayerData me, other;
		var game = TwoPlayerGame(out me, out other);
		Assert.True(me.IsMyTurn());
		Assert.False(other.IsMyTurn());
		var status = new GameStatusData();
		// The first argument is null here; the opponent's name comes from the game's other player.
		status.Generate(null, game, me);
		Assert.True(status.isMyTurn);
		Assert.Equal("You", status.opponentName);
		Assert.Equal(game.creationTime, status.startTime);
	}

	[Fact]
	public void MatchMakingTakesRoomData()
	{
		var data = new MatchMakingData();
		var roomData = new Dictionary<string, string> { { "mode", "1" } };
		data.SetRoomData(roomData);
		Assert.Same(roomData, data.roomData);
	}

	[Fact]
	public void RecordKeys()
	{
		var date = new DateTime(2015, 3, 7, 13, 0, 0);
		Assert.Equal("2015-03-07-p1", new CompetitorBestTime { playerId = "p1", date = date }.Key);
		// Keys begin with the date as yyyy-MM-dd and a dash. A 40-character player id keeps only
		// its first 38 characters.
		Assert.Equal("2015-03-07-" + new string('x', 38), CompetitorBestTime.GetKey(new string('x', 40), date));
		// A null player id leaves just the date prefix.
		Assert.Equal("2015-03-07-", CompetitorBracketStorage.GetKey(null, date));
		Assert.Equal(new string('y', 48), ReplayStorage.GetKey(new string('y', 50)));
		Assert.Equal("fb1", new FacebookProfile("p", "fb1", "Name").Key);
		Assert.Equal("p2", new PrivateData { playerId = "p2" }.Key);
		Assert.Equal("Code", new ShareCode { shareCode = "Code" }.Key);
		// Chat keys put the two ids in sorted order, so either argument order yields "a_b".
		Assert.Equal("a_b", PrivateChatData.GetChatKey("b", "a"));
		Assert.Equal("a_b", PrivateChatData.GetChatKey("a", "b"));
	}

	[Fact]
	public void PrintPrefixesItsLines()
	{
		// Console output is redirected to capture what Print writes. It is restored in finally so
		// later tests still write to the real console.
		var previous = Console.Out;
		var output = new StringWriter();
		Console.SetOut(output);
		try
		{
			Print.Log("ready");
		}
		finally
		{
			Console.SetOut(previous);
		}
		Assert.Contains("SharedGameData: ready", output.ToString());
	}
}
