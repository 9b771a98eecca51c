// The engine's part that the scene files play in Unity: builds scenes 0 (splash), 1 (menu) and
// 2 (game) with only the objects that the scripts bind or look up, blank materials and no art.
// An object holding a script is named after its class, one that a field holds after the field.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each builder runs inside Engine's load, after the previous scene's objects and timers are
/// cleared, so every field is wired before the first Awake.
/// </summary>
public static class Scenes {
	public static void Register() {
		// The splash holds only the loadlevel script, on an object of the same name.
		Engine.Register(0, () => Obj("loadlevel").AddComponent<loadlevel>());
		Engine.Register(1, Menu);
		Engine.Register(2, Game);
	}

	/// <summary>
	/// The GameObject constructor enters each object in Engine.Objects, so inactive ones stay
	/// findable, though Engine.Find prefers one active in its hierarchy.
	/// </summary>
	static GameObject Obj(string name, bool active = true, GameObject parent = null) {
		var obj = new GameObject(name);
		obj.SetActive(active);
		// A parent decides activeInHierarchy and GetChild order; positions are not inherited.
		if (parent != null) {
			obj.transform.parent = parent.transform;
		}
		return obj;
	}

	static GameObject[] Objs(string name, int count, bool active, GameObject parent = null) {
		// Names count from 0: Objs("cars", 4, false) makes cars0 to cars3, added as children in
		// that order, so GetChild(i) is number i.
		return Enumerable.Range(0, count).Select(i => Obj(name + i, active, parent)).ToArray();
	}

	static T With<T>(string name) where T : Component, new() {
		return Obj(name).AddComponent<T>();
	}

	static MeshRenderer Paint(GameObject obj, int count) {
		var renderer = obj.AddComponent<MeshRenderer>();
		// Materials are named after the object plus slot, so "ground" starts with ground0 and
		// "wall" with wall0, the names read back when a level swaps in nothing of its own.
		renderer.materials = Enumerable.Range(0, count).Select(i => new Material(obj.name + i)).ToArray();
		return renderer;
	}

	static Dropdown Choice(string name, Action handler) {
		var dropdown = With<Dropdown>(name);
		// The chosen index is dropped and the handler runs with no arguments.
		dropdown.onValueChanged = value => handler();
		return dropdown;
	}

	static void Menu() {
		var menu = With<MainMenu>("MainMenu");
		With<RewardedVideo_Admob>("RewardedVideo_Admob");
		menu.menupanel = Obj("menupanel");
		menu.quitpanel = Obj("quitpanel", false);
		menu.levelpanel = Obj("levelpanel", false);
		menu.garagepanel = Obj("garagepanel", false);
		menu.garagepanel.AddComponent<Animator>();
		menu.necc = Obj("necc", false);
		menu.settingpanel = Obj("settingpanel", false);
		menu.loading = Obj("loading", false);
		// One entry more than the 25 levels, as MainMenu.Start's loop reads up to the saved level.
		menu.levels = Obj("levels", true, menu.levelpanel);
		menu.rewarded_buttons = Obj("rewarded_buttons", true, menu.levelpanel);
		// levels0 to levels25, each holding a Button that starts non-interactable.
		foreach (var level in Objs("levels", 26, true, menu.levels)) {
			level.AddComponent<Button>().interactable = false;
		}
		Objs("rewarded_buttons", 26, true, menu.rewarded_buttons);
		// Four cars, matching the four players of the game scene.
		menu.cars = Objs("cars", 4, false);
		menu.carsdetails = Objs("carsdetails", 4, false);
		menu.carprice = Objs("carprice", 4, false);
		menu.soundonbutton = Obj("soundonbutton");
		menu.soundofbutton = Obj("soundofbutton", false);
		menu.buybutton = Obj("buybutton", false);
		menu.selectbutton = Obj("selectbutton");
		menu.cointext = With<Text>("cointext");
		menu.sound_dropdownlist = Choice("sound_dropdownlist", menu.dropdown);
		menu.control_list = Choice("control_list", menu.Control_dropdown);
		menu.butonsound = With<AudioSource>("butonsound");
		menu.panel_voice = With<AudioSource>("panel_voice");
		menu.garaj = Obj("garaj");
		menu.mainmenucar = Obj("mainmenucar", true, menu.garaj);
		Paint(menu.mainmenucar, 5);
		menu.mainmenucamera = Obj("mainmenucamera");
		menu.mainmenucamera.AddComponent<OrbitCamera>();
		menu.garagecamera = Obj("garagecamera", false);
		// The garage camera orbits the menu car.
		menu.garagecamera.AddComponent<garagecamer>().target = menu.mainmenucar.transform;
	}

	static void Game() {
		var game = With<GManager>("GManager");
		var redmat = new Material("redmat");
		var round = new Material("round");
		game.levels = Obj("levels");
		game.poistions = Obj("poistions", false);
		// Levels 1 to 25 all start inactive and each repeats the names hurdle, round and finish,
		// so Find returns the copy under whichever level is active.
		for (int i = 1; i <= 25; i++) {
			var level = Obj("level" + i, false, game.levels);
			level.AddComponent<Animator>();
			Obstacle("hurdle", "hurdl", level, 1);
			// Slot 1 of every round obstacle is the one round material also handed to each car's
			// Col, so a single colour change shows on all of them.
			Obstacle("round", "round", level, 2).materials[1] = round;
			Obstacle("finish", "finish", level, 1);
			// Starts are active but sit under the inactive poistions. For example, start20 lies at
			// (400, 0, 0), turned 300 degrees about Y.
			var start = Obj("start" + i, true, game.poistions).transform;
			start.position = new Vector3(20 * i, 0, 0);
			start.rotation = Quaternion.Euler(0, 15 * i, 0);
		}
		game.levelfailpanel = Obj("levelfailpanel", false);
		game.levelcomplete = Obj("levelcomplete", false);
		game.levelpause = Obj("levelpause", false);
		game.settingpanel = Obj("settingpanel", false);
		game.poprates = Obj("poprates", false);
		game.buy_car_panel = Obj("buy_car_panel", false);
		game.loading = Obj("loading", false);
		// The ground and the four walls get one blank material each. The level16 to walls
		// materials are kept apart for GManager to swap in.
		game.ground = Paint(Obj("ground"), 1).gameObject;
		game.wall = Paint(Obj("wall"), 1).gameObject;
		game.wall1 = Paint(Obj("wall1"), 1).gameObject;
		game.wall2 = Paint(Obj("wall2"), 1).gameObject;
		game.wall3 = Paint(Obj("wall3"), 1).gameObject;
		game.level16 = new Material("level16");
		game.level19 = new Material("level19");
		game.level20 = new Material("level20");
		game.level21 = new Material("level21");
		game.walls = new Material("walls");
		// players0 to players3 start inactive, each with a Rigidbody, a Col sharing redmat and
		// round, and six children part0 to part5.
		game.players = Objs("players", 4, false);
		foreach (var car in game.players) {
			car.AddComponent<Rigidbody>();
			var col = car.AddComponent<Col>();
			col.redmat = redmat;
			col.round = round;
			Objs("part", 6, true, car);
		}
		game.steeringsize = Obj("steeringsize");
		// maincamera and camerascript are one and the same object.
		game.maincamera = game.camerascript = Obj("maincamera");
		// MainMenu.currentcar is read while building, so the car must be chosen before the scene
		// loads and must lie in 0 to 3.
		game.maincamera.AddComponent<garagecamer>().target = game.players[MainMenu.currentcar].transform;
		game.gearhandle = Obj("gearhandle");
		game.gearhandle.AddComponent<Image>();
		game.gearscrollbar = With<Scrollbar>("gearscrollbar");
		game.dimage = new Sprite();
		game.rimage = new Sprite();
		game.control_down = Choice("control_down", game.Control_dropdown);
		game.panel_voice = With<AudioSource>("panel_voice");
	}

	/// <summary>
	/// Sets the given tag, which can differ from the name, then paints the given number of blank
	/// materials.
	/// </summary>
	static MeshRenderer Obstacle(string name, string tag, GameObject level, int materials) {
		var obj = Obj(name, true, level);
		obj.tag = tag;
		return Paint(obj, materials);
	}
}
