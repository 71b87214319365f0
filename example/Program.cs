// Does the road program's part.
using MainFormWithIterface;
using Mrx.Plugin;
using System;
using System.Collections.Generic;

// The delegate is taken once, and the same tempIds list is passed for every input line, so ids
// added while handling earlier lines are still there when a later line is handled.
Action<Dictionary<string, string>, Dictionary<string, double>, List<ulong>> action = new DrawMethod_GBBGz.DrawMethod_GBBGz().DrawMethod().action;
List<ulong> tempIds = new();
string line;
while ((line = Console.ReadLine()) != null)
{
	Dictionary<string, string> s = new();
	Dictionary<string, double> d = new();
	// Each line is a set of space-separated key=value pairs. For example, "H1=1 name=rail" gives
	// d["H1"]=1 and s["name"]="rail". A repeated key keeps its last value.
	foreach (string pair in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
	{
		// The limit of 2 lets a value contain '='. A pair without '=' gives a one-element array,
		// and kv[1] then throws.
		string[] kv = pair.Split('=', 2);
		// This uses the current culture, so "0.6" may fail to parse under a comma-decimal culture
		// and land in s instead.
		if (double.TryParse(kv[1], out double value))
		{
			d[kv[0]] = value;
		}
		else
		{
			s[kv[0]] = kv[1];
		}
	}
	action(s, d, tempIds);
}
// Once input ends, this prints everything in the in-memory drawing and then each recorded road.
foreach ((ulong id, DrawnObject drawn) in CCreateObject.Objects)
{
	Console.WriteLine($"object {id} closed={drawn.Closed}: {string.Join(" ", Array.ConvertAll(drawn.Vertices, p => $"({p.X:0.###}, {p.Y:0.###}, {p.Z:0.###})"))}\n  {string.Join(" ", drawn.XData)}");
}
foreach ((string method, List<ulong> ids) in BuildRoadExtension.Roads)
{
	Console.WriteLine($"road {method}: {string.Join(", ", ids)}");
}
