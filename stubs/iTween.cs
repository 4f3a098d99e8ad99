// Stand-in for the iTween plugin: FadeTo, ScaleTo and MoveTo, written from the scripts' calls. After
// "delay" seconds the value goes from where it is to the target over "time" seconds; every easetype
// runs linear. A tween that starts replaces an earlier one of the same kind on that object.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	string kind;
	Hashtable args;
	float elapsed;
	bool running;
	float[] from;

	public static Hashtable Hash(params object[] args)
	{
		var h = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
		return h;
	}

	/// <summary>Alpha of the object's GUITexture color.</summary>
	public static void FadeTo(GameObject target, Hashtable args) { Add(target, "fade", args); }
	public static void ScaleTo(GameObject target, Hashtable args) { Add(target, "scale", args); }
	public static void MoveTo(GameObject target, Hashtable args) { Add(target, "move", args); }

	static void Add(GameObject target, string kind, Hashtable args)
	{
		var t = target.AddComponent<iTween>();
		t.kind = kind;
		t.args = args;
	}

	float Number(string key, float value) { return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : value; }

	float[] Read()
	{
		var v = kind == "move" ? transform.position : transform.localScale;
		return kind == "fade" ? new[] { guiTexture ? guiTexture.color.a : 0 } : new[] { v.x, v.y, v.z };
	}

	void Write(float[] f)
	{
		if (kind == "fade")
		{
			if (!guiTexture) return;
			var c = guiTexture.color;
			c.a = f[0];
			guiTexture.color = c;
		}
		else if (kind == "move") transform.position = new Vector3(f[0], f[1], f[2]);
		else transform.localScale = new Vector3(f[0], f[1], f[2]);
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		float delay = Number("delay", 0), time = Number("time", 1);
		if (elapsed < delay) return;
		if (!running)
		{
			running = true;
			foreach (var other in gameObject.components.OfType<iTween>().TakeWhile(o => o != this).Where(o => o.kind == kind).ToArray())
				Destroy(other);
			from = Read();
		}
		var keys = kind == "fade" ? new[] { "alpha" } : new[] { "x", "y", "z" };
		float done = time <= 0 ? 1 : Math.Min(1, (elapsed - delay) / time);
		Write(keys.Select((k, i) => from[i] + (Number(k, from[i]) - from[i]) * done).ToArray());
		if (done >= 1) Destroy(this);
	}
}
