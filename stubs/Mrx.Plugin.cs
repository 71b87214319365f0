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
		public Dictionary<string, string> XData = new Dictionary<string, string>();
	}

	public static class CCreateObject
	{
		public static Dictionary<ulong, DrawnObject> Objects = new Dictionary<ulong, DrawnObject>();

		public static ulong CreatePline(ref Point first, int count, bool closed)
		{
			ulong id = (ulong)Objects.Count + 1;
			Objects[id] = new DrawnObject { Vertices = MemoryMarshal.CreateReadOnlySpan(ref first, count).ToArray(), Closed = closed };
			return id;
		}

		// Counter-clockwise about the Z axis through the origin.
		public static void ObjectTransform_Z(ulong id, double angle)
		{
			Point[] v = Objects[id].Vertices;
			for (int i = 0; i < v.Length; i++)
			{
				v[i] = new Point(v[i].X * Math.Cos(angle) - v[i].Y * Math.Sin(angle), v[i].X * Math.Sin(angle) + v[i].Y * Math.Cos(angle), v[i].Z);
			}
		}

		public static void ObjectMove(ulong id, Point from, Point to)
		{
			Point[] v = Objects[id].Vertices;
			for (int i = 0; i < v.Length; i++)
			{
				v[i] = new Point(v[i].X + to.X - from.X, v[i].Y + to.Y - from.Y, v[i].Z + to.Z - from.Z);
			}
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
