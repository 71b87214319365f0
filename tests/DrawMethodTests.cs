/*
 * These tests run the GBBGz action against the in-memory drawing. Full dimensions should yield one
 * closed 14-vertex polyline, and empty dimensions should draw nothing and pass the ids on as a
 * road. Objects and Roads are static and shared between tests, so each test checks only what its
 * own call added.
 */
using MainFormWithIterface;
using Mrx.Plugin;
using System;
using System.Collections.Generic;
using Xunit;
using GBBGz = DrawMethod_GBBGz.DrawMethod_GBBGz;

public class DrawMethodTests
{
	[Fact]
	public void DrawsTurnsMovesAndStoresOneProfile()
	{
		// The expected first vertex (10, 18.3, 2) depends on every one of these values.
		Dictionary<string, double> d = new() { ["GBBGH"] = 0.6, ["H1"] = 1, ["W1"] = 0.5, ["x"] = 10, ["y"] = 20, ["z"] = 3, ["北偏角"] = Math.PI / 2, ["右偏角"] = 90 };
		List<ulong> tempIds = new();
		Assert.Equal(new[] { "GBBGz" }, new GBBGz().DrawMethod().methodTextList);
		new GBBGz().DrawMethod().action(new Dictionary<string, string> { ["name"] = "rail" }, d, tempIds);
		// Assert.Single fails unless exactly one id was added, and returns that id.
		DrawnObject drawn = CCreateObject.Objects[Assert.Single(tempIds)];
		Assert.True(drawn.Closed);
		Assert.Equal(14, drawn.Vertices.Length);
		Assert.Equal(10, drawn.Vertices[0].X, 9);
		Assert.Equal(18.3, drawn.Vertices[0].Y, 9);
		Assert.Equal(2, drawn.Vertices[0].Z, 9);
		Assert.Equal("rail", drawn.XData["name"]);
		foreach (KeyValuePair<string, double> item in d)
		{
			// Every numeric input is expected under its own key as its current-culture ToString
			// text.
			Assert.Equal(item.Value.ToString(), drawn.XData[item.Key]);
		}
	}

	[Fact]
	public void EmptyDimensionsHandOverToBuildRoad()
	{
		// The count is recorded first because other tests may already have drawn objects.
		int drawn = CCreateObject.Objects.Count;
		new GBBGz().DrawMethod().action(new Dictionary<string, string>(), new Dictionary<string, double>(), new List<ulong> { 7, 8 });
		Assert.Equal(drawn, CCreateObject.Objects.Count);
		// Roads[^1] is the entry this call added, whatever earlier tests left in the list.
		Assert.Equal("GBBGz", BuildRoadExtension.Roads[^1].method);
		Assert.Equal(new ulong[] { 7, 8 }, BuildRoadExtension.Roads[^1].ids);
	}
}
