// An example host standing in for the engine: it builds each scene in code, runs the frames,
// takes moves from standard input and prints what the screen would show.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Builds each scene as objects in code and drives it the way the engine would: Main feeds lines to
/// Run, which turns one move into held keys, a click or a contact and then runs frames. Each Frame
/// sends Start once to new objects, then FixedUpdate, OnCollisionStay2D for every stored contact,
/// Update and OnGUI, and only at its end loads any level that was asked for. Load resets the static
/// scene, keys, labels and level fields, together with the contacts and started objects kept here.
/// </summary>
public static class Program
{
	// Ongoing contacts, which get OnCollisionStay2D each frame until they are left.
	static List<(GameObject a, GameObject b)> contacts = new List<(GameObject a, GameObject b)>();
	/// <summary>
	/// Holds the objects already sent Start; HashSet.Add returns true only the first time, so each
	/// object, clones included, gets Start once.
	/// </summary>
	static HashSet<GameObject> started = new HashSet<GameObject>();

	static void Main()
	{
		// The first move runs one frame so the screen prints before any input; the loop ends at
		// end of input or once Run reports a quit.
		Load("Menu");
		string line = "frames 1";
		while (line != null && Run(line))
			line = Console.ReadLine();
	}

	static GameObject Obj(string name, string tag, float x, float y)
	{
		var g = new GameObject(name) { tag = tag };
		g.transform.position = new Vector3(x, y, 0);
		return g;
	}

	static GameObject Body(string name, string tag, float x, float y, bool isTrigger)
	{
		var g = Obj(name, tag, x, y);
		g.AddComponent<Collider2D>().isTrigger = isTrigger;
		return g;
	}

	public static void Load(string scene)
	{
		GameObject.scene.Clear();
		contacts.Clear();
		started.Clear();
		GUI.drawn.Clear();
		Application.loadedLevelName = scene;
		Application.levelToLoad = null;
		bool menu = scene == "Menu";
		var player = Body(menu ? "Roland" : "Player", "Player", -6, 0, false);
		player.AddComponent<Rigidbody2D>();
		// The ground starts in contact with the player, so stay messages arrive from the first
		// frame; a leave move drops the pair.
		contacts.Add((Body("Ground", "Zem", 0, -1, false), player));
		if (menu)
		{
			player.AddComponent<Skakanie>();
			Obj("Title", "Untagged", 0, 3).AddComponent<RolandsWorld_Menu>();
			Body("NewGame", "Untagged", 0, 1, false).AddComponent<NewGame_Start>();
			Body("Quit", "Untagged", 0, -1, false).AddComponent<Quit_Exit>();
			return;
		}
		// The level number is the sixth character, so "Level3" gives '3' - '0' = 3; only one digit
		// is read.
		int n = scene[5] - '0';
		var camera = Obj("Main Camera", "MainCamera", -6, 0);
		camera.transform.position.z = -10;
		camera.AddComponent<Camera>();
		camera.AddComponent<SmoothFollow2D>().target = player.transform;
		camera.AddComponent<quitvhre>();
		Obj("Background", "Untagged", 0, 0).AddComponent<Parallax>().offset = 5;
		player.AddComponent<Animator>();
		player.AddComponent<Pohyb_a_skok>();
		var pickups = player.AddComponent(Type.GetType("Zbieranie_Level" + n));
		// Writes a named public field of the pickup script by reflection; a name the type lacks
		// makes GetField return null and the call throw.
		Action<string, object> set = (field, value) => pickups.GetType().GetField(field).SetValue(pickups, value);
		Body("Exit", "Untagged", 30, 0, true).AddComponent(Type.GetType("EndLevel_" + n));
		Body("Spikes", "Untagged", 10, -1, false).AddComponent<Respawn>().thePositionToMoveTo = new Vector2(-6, 2);
		Body("Gem", "Gem", 2, 0, true);
		Body("Gem2", "Gem", 4, 0, true);
		if (n <= 3)
		{
			// Orbs land at x 12, 16 and 20, with gates two units to their right and the same
			// suffix on each name and tag.
			int x = 8;
			foreach (var i in new[] { "", "2", "3" })
			{
				x += 4;
				Body("Orb" + i, "Orb" + i, x, 0, true);
				set("gameobject" + i, Body("Gate" + i, "Untagged", x + 2, 0, false));
				set("orbParticle" + i, Obj("Particles" + i, "Untagged", x, 1).AddComponent<ParticleSystem>());
			}
			var prefab = Body("Platform", "Zem", 0, 0, false);
			// Taken out of the scene so the platform gets no messages and serves only as a
			// template to copy.
			GameObject.scene.Remove(prefab);
			set("AnimovanyObjekt", prefab);
			set("poziciaObjektu", new Vector2(26, 2));
		}
		else if (n == 4)
		{
			Body("Orb", "Orb", 12, 0, true);
			Body("Orb2", "Orb", 16, 0, true);
			set("gameobject", Body("Gate", "Untagged", 20, 0, false));
		}
		else
		{
			Body("Orb", "Orb", 12, 0, true);
			var bridge = Body("Bridge", "Zem", 20, -1, false);
			// With its collider off the bridge fails HasCollider, so touching it does nothing
			// until the collider is turned on.
			bridge.collider2D.enabled = false;
			set("gameobject", bridge);
		}
	}

	static void Send(string methodName)
	{
		// Loops over a copy so handlers may add or destroy objects; the bool check skips objects
		// destroyed earlier in the same pass.
		foreach (var g in GameObject.scene.ToArray())
			if (g)
				g.SendMessage(methodName, null);
	}

	static void Frame()
	{
		foreach (var g in GameObject.scene.ToArray())
			if (started.Add(g))
				g.SendMessage("Start", null);
		Send("FixedUpdate");
		foreach (var c in contacts.ToArray())
			if (c.a && c.b)
				Collide("OnCollisionStay2D", c.a, c.b);
		Send("Update");
		// Cleared just before OnGUI, so Print shows only the last frame's labels.
		GUI.drawn.Clear();
		Send("OnGUI");
		if (Application.levelToLoad != null)
			Load(Application.levelToLoad);
	}

	static void Collide(string methodName, GameObject a, GameObject b)
	{
		a.SendMessage(methodName, new Collision2D { gameObject = b });
		b.SendMessage(methodName, new Collision2D { gameObject = a });
	}

	static bool HasCollider(GameObject g)
	{
		return g && g.collider2D != null && g.collider2D.enabled;
	}

	// Runs one move and prints the screen; false once the game has quit.
	public static bool Run(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string move = words.Length > 0 ? words[0] : "";
		int frames = 1;
		var a = words.Length > 1 ? GameObject.Find(words[1]) : null;
		// Keys hold only for the frames of this move; a click, touch or leave runs one frame with
		// no key held.
		Input.keys.Clear();
		if (move == "frames")
		{
			frames = int.Parse(words[1]);
			Input.keys.UnionWith(words.Skip(2));
		}
		else if (move == "click" && HasCollider(a))
			a.SendMessage("OnMouseDown", null);
		else if (move == "touch" || move == "leave")
		{
			var b = words.Length > 2 ? GameObject.Find(words[2]) : GameObject.scene.Find(g => g.tag == "Player");
			if (move == "leave")
				contacts.Remove((a, b));
			else if (HasCollider(a) && HasCollider(b))
			{
				// A trigger on either side sends one enter message each way and stores no contact;
				// otherwise the pair is stored for stay messages. Touching a pair twice stores it
				// twice, and each leave removes one entry.
				if (a.collider2D.isTrigger || b.collider2D.isTrigger)
				{
					a.SendMessage("OnTriggerEnter2D", b.collider2D);
					b.SendMessage("OnTriggerEnter2D", a.collider2D);
				}
				else
				{
					contacts.Add((a, b));
					Collide("OnCollisionEnter2D", a, b);
				}
			}
		}
		for (int i = 0; i < frames && !Application.hasQuit; i++)
			Frame();
		Print();
		return !Application.hasQuit;
	}

	static void Print()
	{
		Console.WriteLine("[" + Application.loadedLevelName + "] " + string.Join(" | ", GUI.drawn));
		foreach (var g in GameObject.scene)
		{
			string s = "  " + g.name + " " + g.transform.position;
			var body = g.GetComponent<Rigidbody2D>();
			var animator = g.GetComponent<Animator>();
			var particles = g.GetComponent<ParticleSystem>();
			if (body != null)
				s += " facing " + g.transform.eulerAngles.y + " velocity " + (Vector3)body.velocity;
			if (animator != null)
				s += " Speed " + animator.GetFloat("Speed");
			if (particles != null && particles.isPlaying)
				s += " playing";
			if (g.collider2D != null && !g.collider2D.enabled)
				s += " collider off";
			Console.WriteLine(s);
		}
	}
}
