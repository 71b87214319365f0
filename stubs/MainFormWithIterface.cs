// Stand-in for the road-design program, which can't be had here.
using System;
using System.Collections.Generic;

namespace MainFormWithIterface
{
	public interface IDrawMethod
	{
		(string[] methodTextList, Action<Dictionary<string, string>, Dictionary<string, double>, List<ulong>> action) DrawMethod();
	}

	public static class BuildRoadExtension
	{
		public static List<(string method, List<ulong> ids)> Roads = new();

		public static void BuildRoad(this IDrawMethod method, List<ulong> tempIds)
		{
			Roads.Add((method.DrawMethod().methodTextList[0], new List<ulong>(tempIds)));
		}
	}
}
