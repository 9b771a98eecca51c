/*
 * Drives the menu and garage scenes through the shared test base and checks the results. Each test
 * first sets saved preferences or static fields, then loads a scene by index. It presses handlers
 * by name through Buttons_name or calls them directly, and advances simulated time or sends input
 * through Engine. It then checks panel activity, saved values and the captured console output.
 * Timed scene changes are checked just before and just after their threshold, and garage tests
 * start from OpenGarage.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest {
	[Fact]
	public void SplashLoadsTheMenuAfterFourSeconds() {
		Load(0);
		// 3.9 seconds stays under the four-second switch; the next 0.2 brings the total to 4.1, so
		// the two steps bracket the threshold.
		Engine.Run(3.9f);
		Assert.Equal(0, Application.loadedLevel);
		Engine.Run(0.2f);
		Assert.Equal(1, Application.loadedLevel);
		Assert.NotNull(Menu);
	}

	[Fact]
	public void MenuOpensFromTheSavedState() {
		// A saved volume of 0 is expected to show as dropdown index 1, and control type 2 as list
		// value 2.
		AudioListener.volume = 0;
		MainMenu.currentcontrol = 2;
		// Car 2 is both selected and owned through car2, so it shows with its details but without
		// its price.
		PlayerPrefs.SetInt("car", 2);
		PlayerPrefs.SetInt("car2", 1);
		// With levels saved as 4, child 4 of the level list is the last enabled button and child 5
		// the first locked one; the rewarded buttons show the reverse pattern.
		PlayerPrefs.SetInt("levels", 4);
		Load(1);
		Assert.Equal(1, Menu.sound_dropdownlist.value);
		Assert.Equal(2, Menu.control_list.value);
		Assert.True(Menu.cars[2].activeSelf && Menu.carsdetails[2].activeSelf);
		Assert.False(Menu.carprice[2].activeSelf);
		Assert.True(Child(Menu.levels, 4).GetComponent<Button>().interactable);
		Assert.False(Child(Menu.levels, 5).GetComponent<Button>().interactable);
		Assert.False(Child(Menu.rewarded_buttons, 4).activeSelf);
		Assert.True(Child(Menu.rewarded_buttons, 5).activeSelf);
		Assert.True(Menu.menupanel.activeSelf);
	}

	[Fact]
	public void PlayShowsTheGarageAndItsCameraAfterSixSeconds() {
		Load(1);
		Menu.Buttons_name("play");
		Assert.True(Menu.loading.activeSelf);
		// 5.9 then 0.2 seconds brackets the six-second loading delay before the garage appears.
		Engine.Run(5.9f);
		Assert.False(Menu.garagepanel.activeSelf);
		Engine.Run(0.2f);
		Assert.False(Menu.loading.activeSelf || Menu.menupanel.activeSelf || Menu.mainmenucamera.activeSelf);
		Assert.True(Menu.garagepanel.activeSelf && Menu.garagecamera.activeSelf);
	}

	[Fact]
	public void QuitAsksFirstThenNoReturnsAndYesQuits() {
		Load(1);
		Menu.Buttons_name("quit");
		Assert.True(Menu.quitpanel.activeSelf);
		Assert.False(Menu.menupanel.activeSelf);
		Menu.Buttons_name("no");
		Assert.False(Menu.quitpanel.activeSelf);
		Assert.True(Menu.menupanel.activeSelf);
		// Quitting is seen only through the console text, which must not appear until yes is
		// pressed.
		Assert.DoesNotContain("Application quit", output.ToString());
		Menu.Buttons_name("yes");
		Assert.Contains("Application quit", output.ToString());
	}

	[Fact]
	public void StoreLinksOpenTheirPages() {
		Load(1);
		Menu.Buttons_name("rate");
		Menu.heli();
		Menu.link2_commando();
		// Each of the three calls is checked only by the page it writes to the output.
		Assert.Contains("Open URL: https://play.google.com/store/apps/details?id=com.example.policeparking", output.ToString());
		Assert.Contains("Open URL: https://play.google.com/store/apps/details?id=com.example.gamefirst", output.ToString());
		Assert.Contains("Open URL: https://play.google.com/store/apps/details?id=com.example.gamesecond", output.ToString());
	}

	[Fact]
	public void SoundSettingsSetTheVolumeAndClicksPlayOnlyAtFullVolume() {
		Load(1);
		Menu.Buttons_name("soundof");
		Assert.Equal(0, AudioListener.volume);
		Assert.False(MainMenu.issound);
		Assert.True(Menu.soundofbutton.activeSelf);
		// Quit is pressed only to trigger its click and panel sounds; while muted, none are
		// written.
		Menu.Buttons_name("quit");
		Assert.DoesNotContain("Sound:", output.ToString());
		Menu.Buttons_name("soundon");
		Assert.Equal(1, AudioListener.volume);
		Assert.True(MainMenu.issound && Menu.soundonbutton.activeSelf);
		Menu.Buttons_name("quit");
		Assert.Contains("Sound: butonsound", output.ToString());
		Assert.Contains("Sound: panel_voice", output.ToString());
		// Changing the dropdown alone sets the volume: index 1 mutes and index 0 restores full
		// volume.
		Menu.sound_dropdownlist.value = 1;
		Assert.Equal(0, AudioListener.volume);
		Menu.sound_dropdownlist.value = 0;
		Assert.Equal(1, AudioListener.volume);
	}

	[Fact]
	public void BrowsingShowsBuyForACarNotOwnedAndSelectForOneOwned() {
		PlayerPrefs.SetInt("car2", 1);
		OpenGarage();
		// Next from car 0 shows car 1, which has no saved car1 flag, so buy and its price appear.
		Menu.Buttons_name("next");
		Assert.True(Menu.cars[1].activeSelf);
		Assert.False(Menu.cars[0].activeSelf);
		Assert.True(Menu.buybutton.activeSelf && Menu.carprice[1].activeSelf);
		Assert.False(Menu.selectbutton.activeSelf);
		// Car 2 is owned through car2, so select replaces buy, and browsing alone saves it as the
		// chosen car.
		Menu.Buttons_name("next");
		Assert.True(Menu.selectbutton.activeSelf);
		Assert.False(Menu.buybutton.activeSelf || Menu.carprice[2].activeSelf);
		Assert.Equal(2, PlayerPrefs.GetInt("car"));
	}

	[Fact]
	public void BrowsingWrapsAtBothEnds() {
		OpenGarage();
		// Going back from car 0 wraps to car 3, and next from car 3 wraps to car 0, so there are
		// four cars.
		Menu.Buttons_name("pervs");
		Assert.True(Menu.cars[3].activeSelf);
		Assert.False(Menu.cars[0].activeSelf);
		Menu.Buttons_name("next");
		Assert.True(Menu.cars[0].activeSelf);
		Assert.False(Menu.cars[3].activeSelf);
	}

	[Fact]
	public void BuyPaysTwoThousandOrOpensTheShortOfCoinsPanel() {
		// 1999 is one coin short of the 2000 price, so buying car 1 opens the short-of-coins panel
		// and marks nothing owned.
		PlayerPrefs.SetInt("gamecoins", 1999);
		OpenGarage();
		Menu.Buttons_name("next");
		Menu.Buttons_name("buy");
		Assert.True(Menu.necc.activeSelf);
		Assert.False(Menu.garagepanel.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("car1"));
		Menu.NEC_FALSE();
		Assert.False(Menu.necc.activeSelf);
		Assert.True(Menu.garagepanel.activeSelf);
		// Traced: 2500 minus 2000 leaves 500, car1 becomes owned and car 1 becomes the saved
		// choice.
		PlayerPrefs.SetInt("gamecoins", 2500);
		Menu.Buttons_name("buy");
		Assert.Equal(500, PlayerPrefs.GetInt("gamecoins"));
		Assert.Equal(1, PlayerPrefs.GetInt("car1"));
		Assert.Equal(1, PlayerPrefs.GetInt("car"));
		Assert.True(Menu.selectbutton.activeSelf);
		Assert.False(Menu.buybutton.activeSelf || Menu.carprice[1].activeSelf);
	}

	[Fact]
	public void SelectChoosesTheShownCarAndOpensTheLevelList() {
		PlayerPrefs.SetInt("car3", 1);
		OpenGarage();
		// Going back from car 0 lands on car 3, which car3 marks as owned, so select is accepted.
		Menu.Buttons_name("pervs");
		Menu.Buttons_name("select");
		Assert.Equal(3, MainMenu.currentcar);
		Assert.Equal(3, PlayerPrefs.GetInt("car"));
		Assert.True(Menu.levelpanel.activeSelf && Menu.mainmenucamera.activeSelf);
		Assert.False(Menu.garagepanel.activeSelf || Menu.garagecamera.activeSelf);
	}

	[Fact]
	public void BackStepsFromLevelListToGarageToMenuAndFromSettingsToMenu() {
		OpenGarage();
		Menu.Buttons_name("select");
		// Each back moves one step: from the level list to the garage with its camera, then to the
		// menu with its camera.
		Menu.Buttons_name("back");
		Assert.True(Menu.garagepanel.activeSelf && Menu.garagecamera.activeSelf);
		Assert.False(Menu.levelpanel.activeSelf);
		Menu.Buttons_name("back");
		Assert.True(Menu.menupanel.activeSelf && Menu.mainmenucamera.activeSelf);
		Assert.False(Menu.garagepanel.activeSelf);
		Menu.Buttons_name("setting");
		Menu.Buttons_name("back");
		Assert.False(Menu.settingpanel.activeSelf);
		Assert.True(Menu.menupanel.activeSelf);
	}

	[Fact]
	public void SettingsOpenAndKeepSteeringSizeAndControlType() {
		Load(1);
		Menu.Buttons_name("setting");
		Assert.True(Menu.settingpanel.activeSelf);
		Assert.False(Menu.menupanel.activeSelf);
		// Both choices are kept in static fields, so they carry over to later scenes.
		Menu.steering(2);
		Menu.control_list.value = 0;
		Assert.Equal(2, MainMenu.currenthandle);
		Assert.Equal(0, MainMenu.currentcontrol);
	}

	[Fact]
	public void LevelSelectionStartsThatLevelAfterSixSeconds() {
		Load(1);
		// Level 3 loads scene 2 after six seconds and activates the object named level3.
		Menu.level_selection(3);
		Assert.True(Menu.loading.activeSelf);
		Engine.Run(5.9f);
		Assert.Equal(1, Application.loadedLevel);
		Engine.Run(0.2f);
		Assert.Equal(2, Application.loadedLevel);
		Assert.True(Engine.Find("level3").activeSelf);
	}

	[Fact]
	public void RewardedVideoUnlocksItsLevelWhoseWinThenSavesNothing() {
		Load(1);
		// Level 7 is child 6, counting from zero; only that button unlocks, and child 5 stays
		// locked.
		Menu.levels_rewards(7);
		Assert.True(Child(Menu.levels, 6).GetComponent<Button>().interactable);
		Assert.False(Child(Menu.rewarded_buttons, 6).activeSelf);
		Assert.False(Child(Menu.levels, 5).GetComponent<Button>().interactable);
		Menu.level_selection(7);
		// Each 6.1-second run passes a six-second delay: first the level load, then the wait after
		// reaching the finish.
		Engine.Run(6.1f);
		Hit("finish");
		Engine.Run(6.1f);
		Assert.True(Game.levelcomplete.activeSelf);
		// A level opened by the video leaves levels and coins at 0 even after it is won.
		Assert.Equal(0, PlayerPrefs.GetInt("levels"));
		Assert.Equal(0, PlayerPrefs.GetInt("gamecoins"));
	}

	[Fact]
	public void CoinRewardAddsTwoHundred() {
		PlayerPrefs.SetInt("gamecoins", 1500);
		Load(1);
		// The coin reward adds 200: 1500 becomes 1700.
		Menu.reward();
		Assert.Equal(1700, PlayerPrefs.GetInt("gamecoins"));
	}

	[Fact]
	public void CoinsTextAndMenuCarColourFollowTheSavedChoice() {
		PlayerPrefs.SetInt("gamecoins", 1200);
		// Colour index 2 paints materials 0 and 4 red and leaves material 1 white.
		GManager.current_car_color = 2;
		Load(1);
		var materials = Menu.mainmenucar.GetComponent<MeshRenderer>().materials;
		Assert.Equal("1200", Menu.cointext.text);
		Assert.Equal(Color.red, materials[0].color);
		Assert.Equal(Color.red, materials[4].color);
		Assert.Equal(Color.white, materials[1].color);
	}

	[Fact]
	public void GarageCameraOrbitsTheCarByDragOrTouchOnlyOnceClicked() {
		OpenGarage();
		var camera = Menu.garagecamera.transform;
		var start = camera.position;
		// Until cameraclicked is called, neither drag nor touch moves the garage camera.
		Engine.Drag(100, 0);
		Engine.Touch(400, 0);
		Assert.Equal(start, camera.position);
		Menu.cameraclicked();
		Assert.True(Menu.garagepanel.GetComponent<Animator>().GetBool("oncamerclick"));
		Engine.Touch(400, 0);
		var touched = camera.position;
		Assert.NotEqual(start, touched);
		// The camera keeps following drags after five idle seconds.
		Engine.Run(5);
		var rested = camera.position;
		Engine.Drag(100, 0);
		Assert.NotEqual(rested, camera.position);
		var offset = camera.position - Menu.mainmenucar.transform.position;
		// The orbit keeps the camera at 1.5 units from the car.
		Near(1.5f, (float)System.Math.Sqrt(offset.x * offset.x + offset.y * offset.y + offset.z * offset.z));
		Menu.cameraclickednot();
		Assert.False(Menu.iscamerclicked);
	}

	[Fact]
	public void GarageCameraPitchStaysWithinItsLimits() {
		OpenGarage();
		Menu.cameraclicked();
		// A huge downward drag hits the pitch limit: 1.5 × sin 80° ≈ 1.477 units of height above
		// the car.
		Engine.Drag(0, -10000);
		var offset = Menu.garagecamera.transform.position - Menu.mainmenucar.transform.position;
		Near(1.5f * (float)System.Math.Sin(80 * System.Math.PI / 180), offset.y);
	}

	[Fact]
	public void GarageCameraAutoRotatesOnRAndSpinsFastWhileShiftIsHeld() {
		OpenGarage();
		var camera = Menu.garagecamera.GetComponent<garagecamer>();
		var start = camera.transform.position;
		// R toggles auto-rotation on or off, and the camera moves within one second while it is
		// on.
		Engine.Key(KeyCode.R, false);
		Assert.True(camera.autoRotateOn);
		Engine.Run(1);
		Assert.NotEqual(start, camera.transform.position);
		Engine.Key(KeyCode.R, false);
		Assert.False(camera.autoRotateOn);
		// Holding Shift turns auto-rotation on at speed 5; releasing it turns it off and restores
		// speed 1.
		Engine.Key(KeyCode.LeftShift, true);
		Assert.True(camera.autoRotateOn);
		Assert.Equal(5, camera.autoRotateSpeed);
		Engine.Key(KeyCode.LeftShift, false);
		Assert.False(camera.autoRotateOn);
		Assert.Equal(1, camera.autoRotateSpeed);
	}

	[Fact]
	public void MenuCameraIdlesRoundAndDragTurnsIt() {
		Load(1);
		var camera = Menu.mainmenucamera.transform;
		// After two idle seconds the yaw has drifted between 1 and 20 degrees, and a 60-unit drag
		// adds about 10 degrees.
		Engine.Run(2);
		float idle = camera.eulerAngles.y;
		Assert.InRange(idle, 1, 20);
		Engine.Drag(60, 0);
		Near(idle + 10, camera.eulerAngles.y);
	}

	[Fact]
	public void RewardedVideoLoadsAtStartShowsOnlyWhenLoadedAndResetGoesToTheSplash() {
		var ad = RewardBasedVideoAd.Instance;
		// An ad left loaded by an earlier test is shown first so that it is consumed, and clearing
		// the flag lets the next load register its handlers again.
		if (ad.IsLoaded()) {
			ad.Show();
		}
		RewardedVideo_Admob.rewardBasedEventHandlersSet = false;
		Load(1);
		Assert.True(ad.IsLoaded());
		output.GetStringBuilder().Clear();
		// The first call shows the loaded ad and consumes it; the second finds nothing loaded and
		// shows nothing, after which the ad reports loaded again.
		RewardedVideo_Admob.Instance.Reward_Video_Show_Only_Admob();
		Assert.Contains("AdMob rewarded video shown", output.ToString());
		Assert.False(ad.IsLoaded());
		output.GetStringBuilder().Clear();
		RewardedVideo_Admob.Instance.Reward_Video_Show_Only_Admob();
		Assert.DoesNotContain("AdMob rewarded video shown", output.ToString());
		Assert.True(ad.IsLoaded());
		RewardedVideo_Admob.Instance.ResetScene();
		// ResetScene returns to the splash scene after one frame.
		Engine.Frame();
		Assert.Equal(0, Application.loadedLevel);
	}
}
