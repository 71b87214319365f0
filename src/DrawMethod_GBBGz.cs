/*
 * Draws a closed cross-section outline named "GBBGz" as a polyline, then places and tags it.
 * DrawMethod hands the host the name and the DrawProfile callback. The callback reads sizes and
 * placement from the numeric dictionary, builds the outline in a local XZ plane at the origin,
 * rotates it about Z, moves it to (x, y, z), copies both dictionaries onto it as XData, and
 * appends its id to tempIds.
 */
using MainFormWithIterface;
using Mrx.Plugin;
using System;
using System.Collections.Generic;


namespace DrawMethod_GBBGz
{
	public class DrawMethod_GBBGz : IDrawMethod
	{
		public (string[] methodTextList, Action<Dictionary<string, string>, Dictionary<string, double>, List<ulong>> action) DrawMethod()
		{
			// The single name pairs with DrawProfile, which the host calls with the parameter
			// dictionaries and the shared id list.
			return (new string[] { "GBBGz" }, DrawProfile);
		}

		private void DrawProfile(Dictionary<string, string> s, Dictionary<string, double> d, List<ulong> tempIds)
		{
			// With no numeric parameters there is nothing to size, so the road build runs on the
			// collected ids instead.
			if (d.Count == 0)
			{
				BuildRoadExtension.BuildRoad(this, tempIds);
				return;
			}
			double offset = 1.75;
			double railHeight = d["GBBGH"];
			double h1 = d["H1"];
			double w1 = d["W1"];
			// The extra 2.5 cancels in every vertex, where 2.5 - depth = -H1: H1 = 3 gives depth
			// 5.5 and a top edge at z = -3.
			double depth = h1 + 2.5;
			double x = d["x"];
			double y = d["y"];
			double z = d["z"];
			double northAngle = d["北偏角"];
			// Only the right angle is converted from degrees; the north angle is used as already
			// in radians.
			double rightAngle = d["右偏角"] * Math.PI / 180.0;
			// North 0 and right 90° give 0 + π/2 - π/2 = 0, so no rotation.
			double angle = northAngle + rightAngle - Math.PI / 2.0;
			Point[] vertices = new Point[]
			{
				new Point(0.0 - w1 - 0.8 - 0.15 - 0.25, 0, 2.5 - depth),
				new Point(0.0 - w1 - 0.8 - 0.15, 0, 2.5 - depth - 0.02),
				new Point(0.0 - w1 - 0.8 - 0.15, 0, 2.5 - depth - 0.02 - 0.13),
				new Point(0.0 - w1 - 0.8, 0, 2.5 - depth - 0.02 - 0.13),
				new Point(0.0 - w1 - 0.8, 0, 2.5 - depth - railHeight),
				new Point(0.0 - w1, 0, 2.5 - depth - railHeight),
				new Point(0.0 - w1, 0, 2.5 - depth - 0.02 - 0.13),
				new Point(0.0 - w1 - 0.8 - 0.15 - 0.25 + offset - 0.4, 0, 2.5 - depth - 0.02 - 0.13),
				new Point(0.0 - w1 - 0.8 - 0.15 - 0.25 + offset - 0.4, 0, 2.5 - depth - 0.02),
				new Point(0.0 - w1 - 0.8 - 0.15 - 0.25 + offset, 0, 2.5 - depth),
				new Point(0.0 - w1 - 0.8 - 0.15 - 0.25 + offset, 0, 2.5 - depth - 0.13 - 0.02 - 0.05493),
				new Point(0.0 - w1 - 0.8 - 0.15 - 0.25 + offset - 0.15, 0, 2.5 - depth - 0.13 - 0.02 - 0.05493),
				new Point(0.0 - w1 - 0.8 - 0.15 - 0.25 + offset - 0.15, 0, 2.5 - depth - railHeight - 0.35),
				new Point(0.0 - w1 - 0.8 - 0.15 - 0.25, 0, 2.5 - depth - railHeight - 0.35)
			};
			ulong id = CCreateObject.CreatePline(ref vertices[0], vertices.Length, true);
			// Rotating before the move turns the outline about its local origin; the move then
			// places it at (x, y, z).
			CCreateObject.ObjectTransform_Z(id, angle);
			CCreateObject.ObjectMove(id, default(Point), new Point(x, y, z));
			foreach (KeyValuePair<string, string> item in s)
			{
				Tools.AddXData(id, item.Key, item.Value);
			}
			// Numbers are stored as text, since XData here takes string values.
			foreach (KeyValuePair<string, double> item in d)
			{
				Tools.AddXData(id, item.Key, item.Value.ToString());
			}
			tempIds.Add(id);
		}
	}
}
