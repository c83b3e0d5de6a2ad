// The program's start, doing the host's part: registers the scenes, loads main1, then reads
// commands from standard input and prints what the engine log gains after each one.
//   click NAME | drag NAME TARGET | wait SECONDS | show [NAME] | quit   (a NAME may be a path A/B)
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
	static int printed;

	static void Main()
	{
		Scenes.Register();
		Engine.Load("main1");
		Flush();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0) continue;
			if (w[0] == "quit") break;
			Console.WriteLine("> " + line.Trim());
			Run(w);
			Flush();
		}
	}

	static void Run(string[] w)
	{
		float seconds;
		if (w[0] == "click" && w.Length == 2)
		{
			GameObject g = Find(w[1]);
			if (g && !Engine.Click(g)) Console.WriteLine(w[1] + " can't be clicked (hidden, or no collider on)");
		}
		else if (w[0] == "drag" && w.Length == 3)
		{
			GameObject item = Find(w[1]), target = Find(w[2]);
			if (item && target && !Engine.Drag(item, target)) Console.WriteLine(w[1] + " can't be dragged (hidden, or no collider on)");
		}
		else if (w[0] == "wait" && w.Length == 2 && float.TryParse(w[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
			Engine.Wait(seconds);
		else if (w[0] == "show" && w.Length == 1)
			Console.WriteLine("level " + Application.loadedLevelName + ": " + string.Join(", ", Engine.Roots().Where(g => g.activeSelf).Select(g => g.name)));
		else if (w[0] == "show" && w.Length == 2)
		{
			GameObject g = Find(w[1]);
			if (g) Console.WriteLine(Describe(g));
		}
		else Console.WriteLine("commands: click NAME, drag NAME TARGET, wait SECONDS, show [NAME], quit");
	}

	static GameObject Find(string path)
	{
		GameObject g = Engine.Lookup(path);
		if (!g) Console.WriteLine("no object named " + path);
		return g;
	}

	static string Describe(GameObject g)
	{
		var parts = new List<string> { g.activeInHierarchy ? "active" : g.activeSelf ? "under a hidden parent" : "hidden" };
		var collider = g.GetComponent<Collider2D>();
		if (collider != null) parts.Add("collider " + (collider.enabled ? "on" : "off"));
		var renderer = g.GetComponent<SpriteRenderer>();
		if (renderer != null) parts.Add("sprite " + (renderer.sprite ? renderer.sprite.name : "none"));
		var text = g.GetComponent<Text>();
		if (text != null) parts.Add("text \"" + text.text + "\"");
		if (g.tag != "Untagged") parts.Add("tag " + g.tag);
		parts.Add("position " + g.transform.position);
		parts.Add("scale " + g.transform.localScale);
		var children = g.transform.Cast<Transform>().Select(t => t.name + (t.gameObject.activeSelf ? "" : " (hidden)"));
		if (children.Any()) parts.Add("children: " + string.Join(", ", children));
		return g.name + ": " + string.Join("; ", parts);
	}

	static void Flush()
	{
		for (; printed < Engine.Log.Count; printed++) Console.WriteLine("  " + Engine.Log[printed]);
	}
}
