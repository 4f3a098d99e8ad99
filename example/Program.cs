// The example host does the engine's part: it builds each scene in code, as the scene file would,
// with a Main Camera in each, and feeds it the commands read from standard input.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Host
{
	public const float Frame = 1f / 30;

	public static void Main(string[] args)
	{
		Start(args.Length > 0 ? args[0] : "Menu");
		string line;
		while ((line = Console.ReadLine()) != null) Run(line);
	}

	public static void Start(string scene)
	{
		Screen.width = 1280;
		Screen.height = 720;
		Engine.build = Build;
		Engine.Load(scene);
	}

	public static void Run(string line)
	{
		var words = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
		var command = words.Length == 2 ? words[0] : "";
		if (command == "wait" && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds)) Wait(seconds);
		else if (command != "wait" && command != "" && Find(words[1]) == null) Console.WriteLine("no object " + words[1]);
		else if (command == "tap") Tap(words[1]);
		else if (command == "enter") Enter(words[1]);
		else if (command == "show") Show(words[1]);
		else Console.WriteLine("commands: tap NAME, wait SECONDS, enter NAME, show NAME");
	}

	public static GameObject Find(string name) { return Engine.objects.FirstOrDefault(g => g.name == name); }

	/// <summary>Press, one frame, release, at the centre of the object's collider or GUITexture screen rectangle; then frames for 0.1 s.</summary>
	public static void Tap(string name)
	{
		var g = Find(name);
		var collider = g.GetComponent<Collider>();
		var r = collider ? collider.rect : g.guiTexture.GetScreenRect();
		var p = new Vector3(r.x + r.width / 2, r.y + r.height / 2, 0);
		Engine.Press(p);
		Engine.Step(Frame);
		Engine.Release(p);
		Wait(0.1f);
	}

	public static void Wait(float seconds)
	{
		for (int i = (int)Math.Round(seconds / Frame); i > 0; i--) Engine.Step(Frame);
	}

	/// <summary>The object's collider enters the scene's trigger.</summary>
	public static void Enter(string name)
	{
		var entering = Find(name).GetComponent<Collider>();
		foreach (var g in Engine.objects.Where(o => o.activeInHierarchy && o.GetComponent<Collider>() is Collider c && c.isTrigger).ToArray())
			g.SendMessage("OnTriggerEnter", entering);
	}

	public static void Show(string name)
	{
		var g = Find(name);
		var t = g.guiTexture;
		Console.WriteLine(name + ": active " + g.activeInHierarchy + ", position " + g.transform.position + ", scale " + g.transform.localScale
			+ (t ? ", enabled " + t.enabled + ", pixelInset " + t.pixelInset + ", alpha " + t.color.a.ToString("0.##", CultureInfo.InvariantCulture) : ""));
	}

	static GameObject Obj(string name, Rect? collider = null, Rect? inset = null, GameObject parent = null)
	{
		var g = new GameObject(name);
		if (collider != null) g.AddComponent<Collider>().rect = collider.Value;
		if (inset != null) g.AddComponent<GUITexture>().pixelInset = inset.Value;
		if (parent != null) g.transform.parent = parent.transform;
		return g;
	}

	/// <summary>The screen rectangle of the i-th button on a grid.</summary>
	static Rect Box(int i) { return new Rect(40 + 200 * (i % 6), 100 + 120 * (i / 6), 160, 80); }

	static void Build(string scene)
	{
		var camera = Obj("Main Camera");
		camera.AddComponent<Camera>();
		if (scene == "Menu")
		{
			var menu = Obj("MenuUiPlanes").AddComponent<MenuUiPlanes>();
			menu.cam = camera;
			menu.title = Obj("title");
			menu.Bg = Obj("Bg", inset: new Rect()).guiTexture;
			menu.btnPopUps = new AudioClip { name = "btnPopUps" };
			menu.Menu_BG = new AudioClip { name = "Menu_BG" };
			menu.playBtn = Obj("playBtn", Box(0));
			menu.settingsBtn = Obj("settingsBtn", Box(1));
			menu.storeBtn = Obj("storeBtn", Box(2));
			menu.achBtn = Obj("achbtn", Box(3));
			menu.lbBtn = Obj("lbBtn", Box(4));
			menu.mgBtn = Obj("mgBtn", Box(5));
			menu.fbBtn = Obj("fbBtn", Box(6));
			Obj("gameConfigs").AddComponent<gameConfigs>();
			Obj("BgFade", inset: new Rect()).AddComponent<BgFade>();
		}
		if (scene == "MenuCs")
		{
			var page = Obj("MenuCs");
			var menu = page.AddComponent<MenuCs>();
			menu.menuPage = page;
			// Insets in the reference resolution, half the screen's.
			menu.ScreenWidth = 640;
			menu.ScreenHeight = 360;
			menu.title = Obj("title", inset: new Rect(0, 280, 640, 60), parent: page).guiTexture;
			menu.playBtn = Obj("playBtn", inset: new Rect(270, 180, 100, 50), parent: page).guiTexture;
			menu.fbConnect = Obj("fbConnect", inset: new Rect(100, 100, 80, 40), parent: page).guiTexture;
			menu.settingBtn = Obj("settingBtn", inset: new Rect(200, 100, 80, 40), parent: page).guiTexture;
			menu.achBtn = Obj("achBtn", inset: new Rect(300, 100, 80, 40), parent: page).guiTexture;
			menu.lbBtn = Obj("lbBtn", inset: new Rect(400, 100, 80, 40), parent: page).guiTexture;
			menu.mgBtn = Obj("mgBtn", inset: new Rect(200, 40, 80, 40), parent: page).guiTexture;
			menu.storeBtn = Obj("storeBtn", inset: new Rect(300, 40, 80, 40), parent: page).guiTexture;
			menu.dumyBg = Obj("dumyBg", inset: new Rect()).guiTexture;
			menu.menuBg = Obj("menuBg", inset: new Rect()).guiTexture;
			menu.settingsBg = Obj("settingsBg", inset: new Rect()).guiTexture;
		}
		if (scene == "StorePage")
		{
			var store = Obj("JStore").AddComponent<JStore>();
			int i = 0;
			foreach (var field in typeof(JStore).GetFields().Where(f => f.FieldType == typeof(GameObject)))
				field.SetValue(store, Obj(field.Name, Box(i++)));
			Obj("home", Box(i)).AddComponent<HomeOnDown>();
			Obj("BgFade", inset: new Rect()).AddComponent<BgFade>();
		}
		if (scene == "MultiSetup")
		{
			Obj("MultiSetup").AddComponent<MultiSetup>();
			var buttons = new[] { "back", "missions", "invitations", "runWithFriends", "runWithFriends4", "quickRun", "singlePlayer" };
			for (int i = 0; i < buttons.Length; i++) Obj(buttons[i], Box(i));
			Obj("MironoMultiManager").AddComponent<MironoMultiManager>();
			var popups = Obj("PopupManager").AddComponent<PopupManager>();
			popups.blurBoard = Obj("blurBoard");
			popups.loadingAnim = Obj("loadingAnim");
			Obj("Analytics").AddComponent<Analytics>();
		}
		if (scene == "LoadingScene") Obj("Loading").AddComponent<Loading>();
		if (scene == "Game")
		{
			var player = Obj("player", new Rect(0, 0, 200, 200));
			player.AddComponent<ObjTrigger>();
			player.GetComponent<Collider>().isTrigger = true;
			foreach (var tag in new[] { "flower1", "flower2", "rock" })
			{
				var g = Obj(tag, new Rect(300, 0, 100, 100));
				g.tag = tag;
				g.AddComponent<Animation>();
			}
		}
	}
}
