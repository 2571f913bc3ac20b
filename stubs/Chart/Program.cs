// Does the chart's part of NinjaTrader 8 (which can't be had here): runs one project indicator over
// bars from a CSV file through the stand-in host and prints its plots and the texts it drew.
//   dotnet run --project stubs/Chart -- <Indicator> <bars.csv> [Property=value ...]
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.DrawingTools;
using NinjaTrader.NinjaScript.Indicators;

internal static class Program
{
	private const string Header = "Time,Open,High,Low,Close,Volume";

	private static int Main(string[] args)
	{
		if (args.Length < 2)
			return Fail("usage: Chart <Indicator> <bars.csv> [Property=value ...]");

		Type[] known = typeof(Indicator).Assembly.GetTypes()
			.Where(t => typeof(Indicator).IsAssignableFrom(t) && !t.IsAbstract && t != typeof(Indicator))
			.OrderBy(t => t.Name, StringComparer.Ordinal).ToArray();
		Type type = known.FirstOrDefault(t => t.Name == args[0]);
		if (type == null)
			return Fail("unknown indicator " + args[0] + "; known: " + string.Join(", ", known.Select(t => t.Name)));

		var indicator = (Indicator)Activator.CreateInstance(type);
		foreach (string setting in args.Skip(2))
		{
			string error = Set(indicator, setting);
			if (error != null)
				return Fail(error);
		}

		var bars = new List<Bar>();
		string[] lines = File.ReadAllLines(args[1]);
		if (lines.Length == 0 || lines[0].Trim() != Header)
			return Fail(args[1] + " line 1: the header must be " + Header);
		for (int n = 1; n < lines.Length; n++)
		{
			if (lines[n].Trim().Length == 0)
				continue;
			Bar bar = ParseBar(lines[n]);
			if (bar == null)
				return Fail(args[1] + " line " + (n + 1) + ": not a bar: " + lines[n]);
			bars.Add(bar);
		}

		indicator.Run(bars);

		Console.WriteLine(string.Join(",", new[] { "Time" }.Concat(indicator.Plots.Select(p => p.Name))));
		for (int i = 0; i < bars.Count; i++)
		{
			int barsAgo = indicator.CurrentBar - i;
			IEnumerable<string> cells = indicator.Values.Select(v =>
				v.IsValidDataPoint(barsAgo) ? v.GetValueAt(i).ToString(CultureInfo.InvariantCulture) : "");
			Console.WriteLine(string.Join(",", new[] { bars[i].Time.ToString("s", CultureInfo.InvariantCulture) }.Concat(cells)));
		}
		foreach (Text text in indicator.DrawObjects.OfType<Text>())
			Console.WriteLine("Text " + text.Tag + " \"" + text.DisplayText + "\" bar " + text.BarIndex + " y " + text.Y.ToString(CultureInfo.InvariantCulture));
		return 0;
	}

	// sets one [NinjaScriptProperty] from "Name=value"; returns what is wrong, else null
	private static string Set(Indicator indicator, string setting)
	{
		int eq = setting.IndexOf('=');
		string name = eq < 0 ? setting : setting.Substring(0, eq);
		PropertyInfo property = null;
		for (Type t = indicator.GetType(); t != null && property == null; t = t.BaseType)
			property = t.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
		if (eq < 0 || property == null || property.GetCustomAttribute<NinjaScriptPropertyAttribute>() == null)
			return "unknown property " + name + " of " + indicator.GetType().Name;

		string text = setting.Substring(eq + 1);
		Type type = property.PropertyType;
		object value = null;
		if (type == typeof(int) && int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i))
			value = i;
		else if (type == typeof(double) && double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double d))
			value = d;
		else if (type == typeof(float) && float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out float f))
			value = f;
		else if (type == typeof(bool) && bool.TryParse(text, out bool b))
			value = b;
		else if (type.IsEnum && Enum.GetNames(type).Contains(text))
			value = Enum.Parse(type, text);
		if (value == null)
			return "bad value for " + name + ": " + text + " is not a " + type.Name;
		RangeAttribute range = property.GetCustomAttribute<RangeAttribute>();
		if (range != null && (Convert.ToDouble(value) < Convert.ToDouble(range.Minimum) || Convert.ToDouble(value) > Convert.ToDouble(range.Maximum)))
			return "bad value for " + name + ": " + text + " is outside its range " + range.Minimum + " to " + range.Maximum;
		property.SetValue(indicator, value);
		return null;
	}

	private static Bar ParseBar(string line)
	{
		string[] f = line.Split(',');
		double[] numbers = new double[5];
		if (f.Length != 6 || !DateTime.TryParse(f[0], CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out DateTime time))
			return null;
		for (int k = 0; k < 5; k++)
			if (!double.TryParse(f[k + 1], NumberStyles.Float, CultureInfo.InvariantCulture, out numbers[k]))
				return null;
		return new Bar(time, numbers[0], numbers[1], numbers[2], numbers[3], numbers[4]);
	}

	private static int Fail(string message)
	{
		Console.Error.WriteLine(message);
		return 2;
	}
}
