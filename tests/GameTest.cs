using System;
using System.IO;
using UnityEngine;
using Xunit;

// The scripts share statics and PlayerPrefs, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts as a fresh install would: nothing saved, the statics at their first values, and
// standard output caught so that the lines for ads, sounds, pages and quitting can be read.
public abstract class GameTest {
	protected readonly StringWriter output = new StringWriter();

	protected GameTest() {
		Console.SetOut(output);
		Scenes.Register();
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		AudioListener.volume = 1;
		MainMenu.currentlevel = 1;
		MainMenu.currentcar = 0;
		MainMenu.currentcontrol = 1;
		MainMenu.currenthandle = 1;
		MainMenu.issound = true;
		MainMenu.rewarded_unlock = false;
		GManager.iscomp = GManager.iscarbuy = false;
		GManager.current_car_color = GManager.current_car_handle = 0;
		RCC_Settings.instance = new RCC_Settings();
	}

	protected static MainMenu Menu => MainMenu.menu;
	protected static GManager Game => GManager.gm;

	protected static void Load(int scene) {
		Application.LoadLevel(scene);
		Engine.Frame();
	}

	// The level scene as the menu's level selection loads it.
	protected static void Play(int level) {
		MainMenu.currentlevel = level;
		Load(2);
	}

	protected static void OpenGarage() {
		Load(1);
		Menu.Buttons_name("play");
		Engine.Run(6.1f);
	}

	protected static void Hit(string name) {
		Engine.Collide(Game.players[MainMenu.currentcar], Engine.Find(name));
		Engine.Frame();
	}

	protected static GameObject Child(GameObject parent, int index) {
		return parent.transform.GetChild(index).gameObject;
	}

	protected static void Near(float expected, float actual) {
		Assert.InRange(actual, expected - 0.01f, expected + 0.01f);
	}
}
