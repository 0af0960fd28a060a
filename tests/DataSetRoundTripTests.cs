/*
 * Round-trips every concrete data set of SharedGameData. DataSets finds each BaseData subclass
 * with a parameterless constructor, and Filled gives one a non-default value in each plain public
 * field. The two theories check that the DatabaseObject form and the byte form each come out the
 * same after being loaded back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using PlayerIOClient;
using SharedGameData;
using Xunit;

public class DataSetRoundTripTests
{
	/// <summary>
	/// Sorting by name gives the theory cases a fixed order; each case passes only the type name,
	/// as a string.
	/// </summary>
	public static IEnumerable<object[]> DataSets()
	{
		return typeof(BaseData).Assembly.GetTypes()
			.Where(t => typeof(BaseData).IsAssignableFrom(t) && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null)
			.OrderBy(t => t.Name)
			.Select(t => new object[] { t.Name });
	}

	/// <summary>A data set of the named type whose plain public fields hold values other than their defaults.</summary>
	static BaseData Filled(string typeName)
	{
		var type = typeof(BaseData).Assembly.GetTypes().Single(t => t.Name == typeName);
		var data = (BaseData)Activator.CreateInstance(type);
		// n rises before each field, so the first field gets 3, the next 4, and so on, keeping
		// neighbouring fields distinct.
		int n = 2;
		foreach (var field in type.GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => !f.IsInitOnly && f.Name != "databaseObject"))
		{
			n++;
			var t = field.FieldType;
			if (t == typeof(int)) field.SetValue(data, n);
			else if (t == typeof(long)) field.SetValue(data, (long)n << 33);
			else if (t == typeof(float)) field.SetValue(data, n + 0.5f);
			else if (t == typeof(double)) field.SetValue(data, n + 0.25);
			else if (t == typeof(bool)) field.SetValue(data, !(bool)field.GetValue(data));
			else if (t == typeof(string)) field.SetValue(data, field.Name + n);
			else if (t == typeof(DateTime)) field.SetValue(data, new DateTime(2026, 3, 4, 5, 6, 7).AddDays(n));
			else if (t.IsEnum && Enum.GetValues(t).Length > 1) field.SetValue(data, Enum.GetValues(t).GetValue(1));
			else if (typeof(BaseData).IsAssignableFrom(t) && field.GetValue(data) == null) field.SetValue(data, Activator.CreateInstance(t));
		}
		// Tournament data runs Construct after its fields are set.
		if (data is BaseTournamentData)
			((BaseTournamentData)data).Construct();
		return data;
	}

	[Theory]
	[MemberData(nameof(DataSets))]
	public void SavedAndLoadedBackEqual(string typeName)
	{
		var data = Filled(typeName);
		var saved = new DatabaseObject();
		try
		{
			data.SaveToDatabaseObject(saved);
		}
		catch (InvalidOperationException)
		{
			return; // a bytes-only payload has no database form
		}
		var loaded = (BaseData)Activator.CreateInstance(data.GetType());
		loaded.LoadFromDatabaseObject(saved);
		var savedAgain = new DatabaseObject();
		loaded.SaveToDatabaseObject(savedAgain);
		// Matching texts of the first and second save show that loading kept everything that
		// saving writes.
		Assert.Equal(saved.ToString(), savedAgain.ToString());
	}

	[Theory]
	[MemberData(nameof(DataSets))]
	public void WrittenAndReadBackEqual(string typeName)
	{
		var data = Filled(typeName);
		var bytes = data.WriteToBytes();
		var read = (BaseData)Activator.CreateInstance(data.GetType());
		read.ReadFromBytes(bytes);
		// The bytes must match exactly, order included.
		Assert.Equal(bytes, read.WriteToBytes());
	}
}
