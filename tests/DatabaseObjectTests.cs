/*
 * Checks the database object and array containers through their public calls. Dotted paths create
 * nested objects on write and read back through them. Missing paths give false, null or the
 * supplied default. Typed getters throw PlayerIOError for a missing value without a default, or
 * for a value of another type. Arrays grow to their highest set index.
 */
using System;
using PlayerIOClient;
using Xunit;

public class DatabaseObjectTests
{
	[Fact]
	public void DottedPathsCreateParentsAndReadBack()
	{
		var obj = new DatabaseObject();
		// Set returns the object, so the calls chain. The path "board.2.0" creates the objects
		// board and board.2 on the way down.
		obj.Set("board.2.0", 7).Set("name", "x");
		Assert.Equal(7, obj.GetInt("board.2.0"));
		Assert.True(obj.Contains("board.2"));
		Assert.Equal(7, obj.GetObject("board").GetObject("2").GetInt("0"));
		// Only top-level keys are listed, here in the order they were first set; the nested 2 and
		// 0 do not appear.
		Assert.Equal(new[] { "board", "name" }, obj.Properties);
	}

	[Fact]
	public void MissingPathsGiveFalseNullOrTheDefault()
	{
		var obj = new DatabaseObject();
		obj.Set("a", 1);
		Assert.False(obj.Contains("b.c"));
		// a holds an int, not an object, so a path through it counts as absent rather than raising
		// an error.
		Assert.False(obj.Contains("a.c"));
		Assert.Null(obj.GetString("b"));
		Assert.Null(obj.GetObject("b.c"));
		Assert.Null(obj.GetArray("b"));
		Assert.Equal(5, obj.GetInt("b", 5));
		Assert.Equal("d", obj.GetString("b.c", "d"));
		// Without a default, a missing value throws instead of returning 0.
		Assert.Throws<PlayerIOError>(() => obj.GetInt("b"));
	}

	[Fact]
	public void SettingNullRemovesTheProperty()
	{
		var obj = new DatabaseObject();
		obj.Set("s", "text");
		obj.Set("s", (string)null);
		Assert.False(obj.Contains("s"));
	}

	[Fact]
	public void AGetterOfAnotherTypeThrows()
	{
		var obj = new DatabaseObject();
		obj.Set("i", 3);
		Assert.Throws<PlayerIOError>(() => obj.GetLong("i"));
		Assert.Throws<PlayerIOError>(() => obj.GetString("i"));
		// A default does not help when the stored value has another type; only a missing value
		// falls back to it.
		Assert.Throws<PlayerIOError>(() => obj.GetFloat("i", 1f));
	}

	[Fact]
	public void ArraysKeepHolesAndCountToTheHighestIndex()
	{
		var arr = new DatabaseArray();
		arr.Set(3, 9);
		// Setting index 3 on an empty array gives a Count of 4, with indexes 0 to 2 left as holes.
		Assert.Equal(4, arr.Count);
		Assert.False(arr.Contains(1));
		Assert.Equal(-1, arr.GetInt(1, -1));
		// Add appends at the current Count, so the string lands at index 4.
		arr.Add("next");
		Assert.Equal("next", arr.GetString(4));
		Assert.Throws<PlayerIOError>(() => arr.GetInt(0));
		Assert.Throws<PlayerIOError>(() => arr.GetString(3));
	}
}
