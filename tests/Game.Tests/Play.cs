// Test helper: loads the example's scenes into the stand-in engine and drives them through its host
// API, as the example does. The engine is one shared world, so tests run one at a time.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play
{
	protected Play(string scene)
	{
		Engine.Reset();
		Scenes.Register();
		eat_step_1._Score = 0;
		btnSound.musicPause = false;
		Engine.Load(scene);
	}

	protected static GameObject G(string path) { return Engine.Lookup(path); }
	protected static void Click(string name) { Assert.True(Engine.Click(G(name)), name + " can't be clicked"); }
	protected static void Drag(string item, string target) { Assert.True(Engine.Drag(G(item), G(target)), item + " can't be dragged"); }
	protected static void Wait(float seconds) { Engine.Wait(seconds); }
	protected static bool Shown(string path) { return G(path).activeSelf; }
	protected static bool ColliderOn(string path) { return G(path).GetComponent<Collider2D>().enabled; }

	/// <summary>What the engine log gains while act runs.</summary>
	protected static List<string> Logged(System.Action act)
	{
		int mark = Engine.Log.Count;
		act();
		return Engine.Log.Skip(mark).ToList();
	}

	/// <summary>The happy mouth of the customer who is shown.</summary>
	protected static string Mouth()
	{
		return "mieng_" + G("Nhan_Vat").transform.Cast<Transform>().Single(t => t.gameObject.activeSelf).name + "_vui";
	}
}
