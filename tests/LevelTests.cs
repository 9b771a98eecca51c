/*
 * Drives the game scene through GManager's button handlers, collisions made by Hit and timed runs
 * of Engine frames. It checks panels, PlayerPrefs, statics, steering flags and the ad, sound and
 * URL lines written to output. Settings go into the statics before Play, because building and
 * starting the scene reads them. Run(s) advances round(s × 60) frames of scaled time, so a delay
 * is checked by running just short of it and then just past it. A scene change requested by a
 * button takes effect on the next Engine.Frame.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : GameTest {
	[Fact]
	public void LevelStartsWithTheChosenCarAndSettings() {
		// Everything is set before Play, since the scene takes car, control, handle and sound from
		// these statics as it starts.
		MainMenu.currentcar = 2;
		MainMenu.currentcontrol = 2;
		MainMenu.currenthandle = 2;
		MainMenu.issound = false;
		RCC_Settings.instance.useSteeringWheelForSteering = true;
		Play(20);
		var car = Game.players[2];
		var start = Engine.Find("start20").transform;
		Assert.True(car.activeSelf && Engine.Find("level20").activeSelf);
		Assert.False(Game.players[0].activeSelf || Engine.Find("level1").activeSelf);
		Assert.Equal(start.position, car.transform.position);
		Assert.Equal(start.rotation, car.transform.rotation);
		// Car 2 starts with its fifth part, part4, hidden.
		Assert.False(Child(car, 4).activeSelf);
		// Control 2 turns the accelerometer on and the wheel off, overriding the true set above.
		Assert.True(RCC_Settings.instance.useAccelerometerForSteering);
		Assert.False(RCC_Settings.instance.useSteeringWheelForSteering);
		Assert.Equal(2, Game.control_down.value);
		// Handle 2 scales the steering to 1.5.
		Assert.Equal(new Vector3(1.5f, 1.5f, 1.5f), Game.steeringsize.transform.localScale);
		Assert.Same(Game.level20, Game.ground.GetComponent<MeshRenderer>().material);
		// With sound off, the listener volume is 0.
		Assert.Equal(0, AudioListener.volume);
	}

	/// <summary>
	/// Level 17 takes level16's ground, 23 takes level19's, and 22 takes level21 plus the walls
	/// material. Level 18 keeps the blank ground0 and wall0 that Scenes painted.
	/// </summary>
	[Theory]
	[InlineData(17, "level16", "wall0")]
	[InlineData(23, "level19", "wall0")]
	[InlineData(22, "level21", "walls")]
	[InlineData(18, "ground0", "wall0")]
	public void GroundAndWallMaterialsFollowTheLevel(int level, string ground, string wall) {
		Play(level);
		Assert.Equal(ground, Game.ground.GetComponent<MeshRenderer>().material.name);
		Assert.Equal(wall, Game.wall.GetComponent<MeshRenderer>().material.name);
	}

	[Fact]
	public void CarZeroHidesItsSixthPart() {
		Play(1);
		Assert.False(Child(Game.players[0], 5).activeSelf);
		Assert.True(Child(Game.players[0], 4).activeSelf);
	}

	[Fact]
	public void PauseFreezesTimeAfterItsAdAndResumeRestartsIt() {
		Play(1);
		Game.buttons("pause");
		Assert.True(Game.levelpause.activeSelf);
		Assert.Equal(1, Time.timeScale);
		Engine.Run(0.3f);
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("Ad: pause interstitial shown", output.ToString());
		Game.buttons("resume");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Game.levelpause.activeSelf);
		Game.buttons("pause");
		Engine.Run(0.1f);
		Game.buttons("resume");
		Engine.Run(0.3f);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void RetryFromPauseReloadsTheLevelSixSecondsLater() {
		Play(4);
		var first = Game;
		Game.buttons("pause");
		Engine.Run(0.3f);
		Game.buttons("retry");
		Assert.True(Game.loading.activeSelf);
		Engine.Run(5.9f);
		Assert.Same(first, Game);
		Engine.Run(0.2f);
		Assert.NotSame(first, Game);
		Assert.True(Engine.Find("level4").activeSelf);
		Assert.False(Game.loading.activeSelf);
	}

	[Fact]
	public void FinishPaysSavesSpinsTheCameraThenOpensTheCompletePanel() {
		// Level 1 pays 700, so 100 becomes 800, and the record becomes 1. The spin is on by 0.6 s,
		// yMaxLimit is 55 at 5.6 s, and the panel, ad and spin stop come by 6.1 s.
		PlayerPrefs.SetInt("gamecoins", 100);
		Play(1);
		var camera = Game.camerascript.GetComponent<garagecamer>();
		Hit("finish");
		Assert.True(Game.players[0].GetComponent<Rigidbody>().isKinematic);
		Assert.Equal(800, PlayerPrefs.GetInt("gamecoins"));
		Assert.Equal(1, PlayerPrefs.GetInt("levels"));
		Engine.Run(0.6f);
		Assert.True(camera.autoRotateOn);
		Engine.Run(5);
		Assert.Equal(55, camera.yMaxLimit);
		Assert.False(Game.levelcomplete.activeSelf);
		Engine.Run(0.5f);
		Assert.True(Game.levelcomplete.activeSelf);
		Assert.False(camera.autoRotateOn);
		Assert.Contains("Ad: level-complete interstitial shown", output.ToString());
	}

	/// <summary>
	/// From level 4 up a finish pays 300 to an empty purse. Record 3 rises to 4, while record 12 is
	/// not lowered by finishing level 10. Level 10 shows the every-fifth-level ad instead.
	/// </summary>
	[Theory]
	[InlineData(4, 3, 4, "Ad: level-complete interstitial shown")]
	[InlineData(10, 12, 12, "Ad: every-fifth-level interstitial shown")]
	public void LaterLevelsPayThreeHundredAndReplaysKeepTheRecord(int level, int record, int recordAfter, string ad) {
		PlayerPrefs.SetInt("levels", record);
		Play(level);
		Hit("finish");
		Engine.Run(6.1f);
		Assert.Equal(300, PlayerPrefs.GetInt("gamecoins"));
		Assert.Equal(recordAfter, PlayerPrefs.GetInt("levels"));
		Assert.Contains(ad, output.ToString());
	}

	[Fact]
	public void HurdleHitFlashesStopsItsAnimationFreezesTheCarAndFails() {
		Play(1);
		// Twenty-five hurdles exist, and Find picks the one under level1, the only active level.
		var hurdle = Engine.Find("hurdle").GetComponent<MeshRenderer>();
		var own = hurdle.material;
		Hit("hurdle");
		// The hurdle wears the car's red material at once and gets its own back within 0.3 s. The
		// fail ad follows by 0.9 s.
		Assert.Same(Game.players[0].GetComponent<Col>().redmat, hurdle.material);
		Assert.False(Engine.Find("level1").GetComponent<Animator>().enabled);
		Assert.True(Game.levelfailpanel.activeSelf);
		Engine.Run(0.3f);
		Assert.Same(own, hurdle.material);
		Assert.True(Game.players[0].GetComponent<Rigidbody>().isKinematic);
		Engine.Run(0.6f);
		Assert.Contains("Ad: level-fail interstitial shown", output.ToString());
	}

	[Fact]
	public void RoundObstacleHitFlashesItsSharedMaterialAndFails() {
		Play(1);
		// This array is the renderer's own, and slot 1 is the shared round material, so its colour
		// is seen turning red and back to white within 0.3 s.
		var materials = Engine.Find("round").GetComponent<MeshRenderer>().materials;
		Hit("round");
		Assert.Equal(Color.red, materials[1].color);
		Assert.False(Engine.Find("level1").GetComponent<Animator>().enabled);
		Assert.True(Game.levelfailpanel.activeSelf);
		Engine.Run(0.3f);
		Assert.Equal(Color.white, materials[1].color);
		Assert.True(Game.players[0].GetComponent<Rigidbody>().isKinematic);
	}

	[Fact]
	public void FinishingLevelTwoUnratedAsksToRateFirst() {
		// Level 2 with no rating saved holds back its 700 coins until the player rates or chooses
		// later.
		Play(2);
		Hit("finish");
		Assert.True(Game.poprates.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("gamecoins"));
		Game.buttons("rates");
		Assert.False(Game.poprates.activeSelf);
		Assert.Contains("Open URL: https://play.google.com/store/apps/details?id=com.example.parking.simulator", output.ToString());
		Assert.Equal(1, PlayerPrefs.GetInt("rates"));
		Assert.Equal(700, PlayerPrefs.GetInt("gamecoins"));
	}

	[Fact]
	public void LaterCompletesLevelTwoAndRatedPlayersAreNotAsked() {
		Play(2);
		Hit("finish");
		Game.buttons("later");
		Assert.False(Game.poprates.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("rates"));
		Assert.Equal(700, PlayerPrefs.GetInt("gamecoins"));
		PlayerPrefs.SetInt("rates", 1);
		Play(2);
		Hit("finish");
		Assert.False(Game.poprates.activeSelf);
		// A rated player is paid straight away: 700 + 700 = 1400.
		Assert.Equal(1400, PlayerPrefs.GetInt("gamecoins"));
	}

	[Fact]
	public void NextReturnsToTheLevelList() {
		Play(5);
		Game.buttons("next");
		// next only requests the menu, and this Frame loads it onto the level list.
		Engine.Frame();
		Assert.Equal(1, Application.loadedLevel);
		Assert.True(Menu.levelpanel.activeSelf);
		Assert.False(Menu.menupanel.activeSelf);
	}

	[Fact]
	public void AfterLevelThreeWith2100CoinsTheCarOfferLeadsToTheGarage() {
		// 1400 plus level 3's 700 makes exactly 2100, the balance at which next shows the car
		// offer instead of leaving. buy_car saves meri as 1 and opens the garage.
		PlayerPrefs.SetInt("gamecoins", 1400);
		Play(3);
		Hit("finish");
		Engine.Run(6.1f);
		Game.buttons("next");
		Assert.True(Game.buy_car_panel.activeSelf);
		Assert.False(Game.levelcomplete.activeSelf);
		Game.buttons("buy_car");
		Engine.Frame();
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(1, PlayerPrefs.GetInt("meri"));
		Assert.True(Menu.garagepanel.activeSelf && Menu.garagecamera.activeSelf);
		Assert.False(Menu.menupanel.activeSelf || Menu.mainmenucamera.activeSelf);
	}

	[Fact]
	public void DecliningTheCarOfferReturnsToTheLevelList() {
		Play(3);
		// The offer is opened and declined directly, without finishing the level.
		Game.by_car();
		Game.by();
		Assert.False(Game.buy_car_panel.activeSelf);
		Engine.Frame();
		Assert.True(Menu.levelpanel.activeSelf);
	}

	[Theory]
	[InlineData(2000, 0)]
	[InlineData(2100, 1)]
	public void TheCarOfferIsWithheldAtAnyOtherBalanceOrOnceSeen(int coins, int seen) {
		PlayerPrefs.SetInt("gamecoins", coins);
		PlayerPrefs.SetInt("meri", seen);
		Play(3);
		Game.buttons("next");
		Assert.False(Game.buy_car_panel.activeSelf);
		Engine.Frame();
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void HomeReturnsToTheMainMenuFourSecondsLater() {
		GManager.iscomp = true;
		Play(1);
		Game.buttons("home");
		Assert.True(Game.loading.activeSelf);
		// Still in scene 2 after 234 frames (3.9 s). The menu comes by 246 frames (4.1 s), on the
		// main panel rather than the level list.
		Engine.Run(3.9f);
		Assert.Equal(2, Application.loadedLevel);
		Engine.Run(0.2f);
		Assert.Equal(1, Application.loadedLevel);
		Assert.True(Menu.menupanel.activeSelf);
		Assert.False(Menu.levelpanel.activeSelf);
	}

	[Fact]
	public void InGameSettingsSetControlsColourAndSteering() {
		Play(1);
		Game.buttons("setting");
		Assert.True(Game.settingpanel.activeSelf);
		// The dropdown starts at the default control 1, so setting 0 is a change that fires its
		// handler. Control 0 turns off both steering flags.
		Game.control_down.value = 0;
		Assert.Equal(0, MainMenu.currentcontrol);
		Assert.False(RCC_Settings.instance.useSteeringWheelForSteering || RCC_Settings.instance.useAccelerometerForSteering);
		Game.control_down.value = 2;
		Assert.True(RCC_Settings.instance.useAccelerometerForSteering);
		Game.control_down.value = 1;
		Assert.Equal(1, MainMenu.currentcontrol);
		Assert.True(RCC_Settings.instance.useSteeringWheelForSteering);
		Assert.False(RCC_Settings.instance.useAccelerometerForSteering);
		Game.color(3);
		Assert.Equal(3, GManager.current_car_color);
		// The steering scale returns to 1 only after a frame has run.
		Game.steering(0);
		Engine.Frame();
		Assert.Equal(0, MainMenu.currenthandle);
		Assert.Equal(new Vector3(1, 1, 1), Game.steeringsize.transform.localScale);
		Game.buttons("cross");
		Assert.False(Game.settingpanel.activeSelf);
	}

	[Fact]
	public void GearToggleSwitchesBetweenDriveAndReverse() {
		Play(1);
		var handle = Game.gearhandle.GetComponent<Image>();
		// Each call flips the gear: first to 1 with the reverse sprite in red, then back to 0 with
		// the drive sprite in white.
		Game.gear_value();
		Assert.Equal(1, Game.gearscrollbar.value);
		Assert.Same(Game.rimage, handle.overrideSprite);
		Assert.Equal(Color.red, handle.color);
		Game.gear_value();
		Assert.Equal(0, Game.gearscrollbar.value);
		Assert.Same(Game.dimage, handle.overrideSprite);
		Assert.Equal(Color.white, handle.color);
	}

	[Fact]
	public void TouchingAControlLowersTheCameraMinimumAndCameraRotationStopsTheSpin() {
		Play(1);
		var camera = Game.camerascript.GetComponent<garagecamer>();
		// The camera's minimum is 35 at start and 20 once a control is touched. camer_rotation
		// stops the spin that a finish starts.
		Assert.Equal(35, camera.yMinLimit);
		Game.istouchonbutton();
		Assert.True(Game.istouch);
		Assert.Equal(20, camera.yMinLimit);
		Hit("finish");
		Engine.Run(0.6f);
		Assert.True(camera.autoRotateOn);
		Game.camer_rotation();
		Assert.False(camera.autoRotateOn);
	}
}
