// Stand-in for the CAD program, which can't be had here: a drawing kept in memory.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Mrx.Plugin
{
	public struct Point
	{
		public double X, Y, Z;

		public Point(double x, double y, double z)
		{
			X = x;
			Y = y;
			Z = z;
		}
	}

	public class DrawnObject
	{
		public Point[] Vertices;
		public bool Closed;
		public Dictionary<string, string> XData = new();
	}

	public static class CCreateObject
	{
		public static Dictionary<ulong, DrawnObject> Objects = new();

		public static ulong CreatePline(ref Point first, int count, bool closed)
		{
			ulong id = (ulong)Objects.Count + 1;
			Objects[id] = new DrawnObject { Vertices = MemoryMarshal.CreateReadOnlySpan(ref first, count).ToArray(), Closed = closed };
			return id;
		}

		public static void ObjectTransform_Z(ulong id, double angle)
		{
			Objects[id].Vertices = Array.ConvertAll(Objects[id].Vertices, p => new Point(p.X * Math.Cos(angle) - p.Y * Math.Sin(angle), p.X * Math.Sin(angle) + p.Y * Math.Cos(angle), p.Z));
		}

		public static void ObjectMove(ulong id, Point from, Point to)
		{
			Objects[id].Vertices = Array.ConvertAll(Objects[id].Vertices, p => new Point(p.X + to.X - from.X, p.Y + to.Y - from.Y, p.Z + to.Z - from.Z));
		}
	}

	public static class Tools
	{
		public static void AddXData(ulong id, string key, string value)
		{
			CCreateObject.Objects[id].XData[key] = value;
		}
	}
}
