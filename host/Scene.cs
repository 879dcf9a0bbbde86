// Does Unity's part for the game: builds in code the objects that its scene holds, wires their
// public fields as the Inspector would, runs frames and takes typed commands. The tests share it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

public static class Scene
{
	public const float FrameTime = 0.05f;

	/// <summary>The sizes of the array fields, as the scripts index them.</summary>
	static Dictionary<string, int> sizes = new Dictionary<string, int> {
		{ "numberBts", 10 }, { "sketchpadBts", 3 }, { "chievmentsObjs", 14 }, { "bts", 28 }, { "newLog", 14 }, { "pages", 3 }, { "pagesN", 3 } };

	public static bool Quitting { get { return StandIn.quitRequested; } }

	/// <summary>Loads the scene anew, with the preferences kept in prefsFile (none for null).</summary>
	public static void Build(string prefsFile)
	{
		StandIn.Reset();
		if (prefsFile != null) StandIn.LoadPrefs(prefsFile);
		// The static state that a fresh start of the game has.
		ExitUI.cnMyGameStates = 0;
		Setting.effectsVolume = 1f;
		Setting.musicVolume = 0.5f;
		Shops.points = 0;
		Loading.start = false;

		UIControl ui = Add<UIControl>("UIControl");
		ui.gameObject.AddComponent<AudioSource>();
		Wire(ui);
		Add<ExitUI>("ExitUI").transform.position = new Vector3(-600, 0, 0);
		Alpha alpha = Add<Alpha>("Alpha");
		alpha.gameObject.AddComponent<Renderer>().enabled = false;
		alpha.myCollider = alpha.gameObject.AddComponent<BoxCollider>();
		alpha.myCollider.enabled = false;
		GameBg bg = Add<GameBg>("GameBg");
		bg.gameObject.AddComponent<AudioSource>();
		Wire(bg);
		Setting setting = Add<Setting>("Setting");
		setting.menuBgSound = ui.audio;
		setting.gameBgSound = bg.audio;
		Wire(setting);
		Wire(Add<SoundControl>("SoundControl"));
		SelectLevels select = Add<SelectLevels>("SelectLevels");
		Wire(select);

		MainMenu menu = Add<MainMenu>("MainMenu");
		menu.childLevelLists = new GameObject[6];
		int[] firstLevels = { 1, 21, 41, 81, 121, 181 };
		GamePool pool = Add<GamePool>("GamePool");
		pool.childLvs = new GameObject[6];
		for (int i = 0; i < 6; i++)
		{
			ChildLevelList list = Add<ChildLevelList>("Level" + (i + 1));
			list.minLevelInt = firstLevels[i];
			Wire(list, new GameObject("Level" + (i + 1) + "UI").transform);
			list.gameObject.active = false;
			menu.childLevelLists[i] = list.gameObject;
			GameObject tile = new GameObject("ChildLv");
			tile.AddComponent<ChildLv>().myUIRadioBtn = tile.AddComponent<UIRadioBtn>();
			Wire(tile.GetComponent<ChildLv>());
			StandIn.MakeAsset(tile);
			pool.childLvs[i] = tile;
		}
		pool.myNumber = new GameObject("MyNumber");
		Wire(pool.myNumber.AddComponent<MyNumber>());
		StandIn.MakeAsset(pool.myNumber);

		Achievments gallery = Add<Achievments>("Achievments");
		gallery.transform.position = new Vector3(0, 1100, -50.37f);
		Wire(gallery);
		Player player = Add<Player>("Player");
		player.gameObject.AddComponent<LevelDates>();
		player.gameObject.AddComponent<AudioSource>();
		player.chievmentsLog = gallery.gameObject;
		Wire(player, new GameObject("PlayerUI").transform);
		for (int i = 0; i < 3; i++) new GameObject("tool" + i).transform.parent = player.sketchpadOjb;
		foreach (GameObject popup in player.chievmentsObjs) { popup.AddComponent<AchievementPoP>(); popup.active = false; }
		Add<WinGameBar>("WinGameBar").myAnim = player.winAnim;

		GameObject[] stars = new GameObject[3];
		for (int i = 0; i < 3; i++) stars[i] = Add<Star>("Star" + (i + 1)).gameObject;
		foreach (GameObject star in stars) star.AddComponent<Renderer>();
		Shops shop = Add<Shops>("Shops");
		shop.stars = stars;
		shop.shopBt2 = select.shopBtn;
		Wire(shop);
		new GameObject("Purchasebtn");
		GoogleIABEventListener billing = Add<GoogleIABEventListener>("GoogleIABEventListener");
		EventHandler events = Add<EventHandler>("EventHandler");
		billing.shopBt1 = events.shopBt1 = shop.shopBt1;
		billing.shopBt2 = events.shopBt2 = shop.shopBt2;
		billing.shop = events.shop = shop.gameObject;
		billing.shopLog = events.shopLog = shop.shopLog;
		billing.star = events.star = stars;
		Wire(billing);

		Add<Tapjoy>("Tapjoy");
		Add<Flurry>("Flurry");
		AutoResizePositionSprites sprite = Add<AutoResizePositionSprites>("Sprite");
		sprite.layoutWidth = 480;
		sprite.layoutHeight = 800;
		sprite.scaleOffset = sprite.posOffset = true;
		sprite.transform.position = new Vector3(100, 50, 0);
		Wire(Add<Loading>("Loading"));
		Wire(Add<Pauses>("Pauses"));

		StandIn.Load();
		Frame();
	}

	static T Add<T>(string name) where T : Component
	{
		return new GameObject(name).AddComponent<T>();
	}

	/// <summary>
	/// The Inspector's part: each empty public Component, GameObject or Material field gets its own
	/// object, a child of holder (the component's object by default); panels start hidden.
	/// </summary>
	static void Wire(Component c, Transform holder = null)
	{
		holder = holder ?? c.transform;
		foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (f.GetValue(c) != null) continue;
			if (f.FieldType.IsArray && sizes.ContainsKey(f.Name))
			{
				Transform group = new GameObject(f.Name).transform;
				group.parent = holder;
				Array array = Array.CreateInstance(f.FieldType.GetElementType(), sizes[f.Name]);
				for (int i = 0; i < array.Length; i++) array.SetValue(Make(f.FieldType.GetElementType(), i.ToString(), group), i);
				f.SetValue(c, array);
			}
			else if (f.FieldType == typeof(Material)) f.SetValue(c, new Material());
			else if (f.FieldType == typeof(GameObject) || typeof(Component).IsAssignableFrom(f.FieldType)) f.SetValue(c, Make(f.FieldType, f.Name, holder));
		}
	}

	static object Make(Type type, string name, Transform parent)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent;
		if (type == typeof(UIBistateInteractivePanel)) go.active = false;
		if (type == typeof(GameObject)) return go;
		return type == typeof(Transform) ? go.transform : go.AddComponent(type);
	}

	public static void Frame()
	{
		StandIn.Frame(FrameTime);
	}

	/// <summary>One typed command, then a frame; see README.</summary>
	public static void Command(string line)
	{
		string[] w = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return;
		switch (w[0])
		{
		case "press": Press(w[1], w[2], w.Length > 3 ? w[3] : null); break;
		case "key": StandIn.keysDown.Add(w[1]); break;
		case "slide": Slide(w[1], float.Parse(w[2], CultureInfo.InvariantCulture)); break;
		case "swipe": Swipe(float.Parse(w[1], CultureInfo.InvariantCulture)); break;
		case "wait": for (float t = float.Parse(w[1], CultureInfo.InvariantCulture); t > FrameTime / 2; t -= FrameTime) Frame(); break;
		case "show": GameObject go = GameObject.Find(w[1]); if (go) Show(go.transform, ""); else Console.WriteLine("no object " + w[1]); break;
		case "quit": Application.Quit(); break;
		default: Console.WriteLine("unknown command: " + line); break;
		}
		Frame();
	}

	/// <summary>As an EZ GUI button calls its script: method (with arg) sent to the object at path.</summary>
	public static void Press(string path, string method, string arg = null)
	{
		GameObject go = GameObject.Find(path);
		UIRadioBtn button = go ? go.GetComponent<UIRadioBtn>() : null;
		int number;
		if (!go) Console.WriteLine("no object " + path);
		else if (button && !button.controlIsEnabled) Console.WriteLine(path + " is disabled");
		else if (arg == null) go.SendMessage(method);
		else go.SendMessage(method, int.TryParse(arg, out number) ? (object)number : arg);
	}

	/// <summary>A finger leaves the UISlider at path at value (0 to 1).</summary>
	static void Slide(string path, float value)
	{
		GameObject go = GameObject.Find(path);
		UISlider slider = go ? go.GetComponent<UISlider>() : null;
		if (slider) slider.Value = Math.Clamp(value, 0f, 1f);
		else Console.WriteLine("no slider " + path);
	}

	/// <summary>A finger goes down mid-screen, moves dx pixels over four frames and lifts.</summary>
	static void Swipe(float dx)
	{
		Vector2 start = new Vector2(Screen.width / 2, Screen.height / 2);
		Touch(TouchPhase.Began, start, 0);
		for (int i = 1; i <= 4; i++) Touch(TouchPhase.Moved, new Vector2(start.x + dx * i / 4, start.y), dx / 4);
		StandIn.touches = new[] { new Touch { phase = TouchPhase.Ended, position = new Vector2(start.x + dx, start.y) } };
	}

	static void Touch(TouchPhase phase, Vector2 position, float dx)
	{
		StandIn.touches = new[] { new Touch { phase = phase, position = position, deltaPosition = new Vector2(dx, 0) } };
		Frame();
	}

	static void Show(Transform t, string indent)
	{
		GameObject go = t.gameObject;
		string line = indent + go.name + (go.active ? " " : " (inactive) ") + t.position;
		SpriteText text = go.GetComponent<SpriteText>();
		UIRadioBtn button = go.GetComponent<UIRadioBtn>();
		UIProgressBar bar = go.GetComponent<UIProgressBar>();
		UISlider slider = go.GetComponent<UISlider>();
		AudioSource sound = go.GetComponent<AudioSource>();
		Renderer renderer = go.GetComponent<Renderer>();
		if (text) line += " text \"" + text.Text + "\"";
		if (button) line += " button \"" + button.Text + "\"" + (button.Value ? " selected" : "") + (button.controlIsEnabled ? "" : " disabled");
		if (bar) line += " value " + bar.Value;
		if (slider) line += " value " + slider.Value;
		if (sound) line += " sound " + (sound.isPlaying ? "playing" : "stopped") + " volume " + sound.volume;
		if (renderer && !renderer.enabled) line += " hidden";
		Console.WriteLine(line);
		foreach (Transform child in t) Show(child, indent + "  ");
	}

	/// <summary>As Application.Quit ends the game: OnApplicationQuit to every behaviour, preferences written.</summary>
	public static void Quit(string prefsFile)
	{
		StandIn.Quit();
		if (prefsFile != null) StandIn.SavePrefs(prefsFile);
	}
}
