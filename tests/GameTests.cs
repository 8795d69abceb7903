/*
 * xUnit tests that build the scene, move time forward in whole 1/60 s frames with PlayerLoop.Run,
 * and check component fields, saved prefs and console output. The constructor resets everything
 * that outlives a test: the prefs file, the GlobalData switches, reachability and where the
 * console writes. Open builds and then runs two seconds, so Start, Update and the first coroutines
 * have run before a test clicks anything. AssertShowsCar checks every value the car screen shows
 * against FirstScene's tables for one car.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time, each from an empty scene and no saved prefs.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	/// <summary>
	/// Receives print output and exception reports, which tests search for lines such as "Ad:
	/// banner" and "OpenURL".
	/// </summary>
	StringWriter output = new StringWriter();

	public GameTests()
	{
		// Prefs live in a file in the working folder; deleting it makes HasKey false, so
		// FirstScene.Awake seeds the car prices again.
		File.Delete("PlayerPrefs.txt");
		GlobalData.isSound = true;
		GlobalData.iBGSound = true;
		GlobalData.LastSceneName = string.Empty;
		// Fixed as reachable so the outcome does not depend on the machine's network.
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		// xUnit makes a new instance for each test, so each test starts with an empty buffer.
		Console.SetOut(output);
	}

	static Shop Open()
	{
		Scene.Build();
		PlayerLoop.Run(2);
		return Shop.Instance;
	}

	static void AssertShowsCar(Shop shop, int carNo)
	{
		FirstScene cars = FirstScene.Instance;
		// Car numbers start at 1 and the arrays at 0.
		int i = carNo - 1;
		Assert.Equal(carNo, GlobalData.iCarNo);
		Assert.Same(shop.Cars_spr[i], shop.Cars_img.sprite);
		// Exactly one button image is lit, the one for carNo.
		Assert.Equal(new[] { 1, 2, 3, 4, 5 }.Select(n => n == carNo), new[] { shop.Car_btn_img1, shop.Car_btn_img2, shop.Car_btn_img3, shop.Car_btn_img4, shop.Car_btn_img5 }.Select(img => img.enabled));
		Assert.Same(cars.CS_CarNameList[i], shop.CS_CarName.sprite);
		Assert.Equal(cars.CarNameCategory[i], shop.CS_Sportscar.text);
		Assert.Equal(new[] { cars.CarTopSpeed[i], cars.CarAcceleration[i], cars.CarNitro[i], cars.CarGrip[i], cars.CarPower[i], cars.CarGearbox[i], cars.CarWeight[i] }.Select(v => v.ToString()),
			new[] { shop.CarTopSpeedText, shop.CarAccelerationText, shop.CarNitroText, shop.CarGripText, shop.CS_PowerP_Text, shop.CS_GearboxP_Text, shop.CS_WeightP_Text }.Select(t => t.text));
		// Bars use the scales from FirstScene: car 3's top speed of 300 gives a fill of 0.3,
		// compared to 3 decimal places.
		Assert.Equal(cars.CarTopSpeed[i] / 1000f, shop.CarTopSpeedLoadingBar.fillAmount, 3);
		Assert.Equal(cars.CarAcceleration[i] / 10f, shop.CarAccelerationLoadingBar.fillAmount, 3);
		Assert.Equal(cars.CarNitro[i] / 100f, shop.CarNitroLoadingBar.fillAmount, 3);
		Assert.Equal(cars.CarGrip[i] / 10000f, shop.CarGripLoadingBar.fillAmount, 3);
	}

	// The loading screen shows at once and the scene loads after a second, not before.
	static void AssertLoadsASecondLater(int level)
	{
		Assert.True(FirstScene.Instance.LoadingScreen.activeSelf);
		// Run(0.9f) is 54 frames, during which the level must still be 4, the scene Open loaded;
		// the next 60 frames must load the target.
		PlayerLoop.Run(0.9f);
		Assert.Equal(4, Application.loadedLevel);
		PlayerLoop.Run(1);
		Assert.Equal(level, Application.loadedLevel);
	}

	[Fact]
	public void SplashLoadsSceneFourShowingProgress()
	{
		Scene.Build();
		SplashLoader splash = Scene.Get<SplashLoader>();
		// Run(0.1f) is 6 frames, enough for partial progress but not for the load.
		PlayerLoop.Run(0.1f);
		Assert.NotEqual(4, Application.loadedLevel);
		Assert.InRange(splash.Bar.fillAmount, 0.1f, 0.8f);
		// The test truncates the fill the same way, so float rounding cannot split the two values.
		Assert.Equal(((int)(splash.Bar.fillAmount * 100)).ToString(), splash.percText.text);
		PlayerLoop.Run(1);
		Assert.Equal(4, Application.loadedLevel);
	}

	[Fact]
	public void CarScreenOpensOnCarOne()
	{
		// Written before Build so the scene reads them when it starts; the test expects "7/45" and
		// "250".
		PlayerPrefs.SetInt("AllStars", 7);
		PlayerPrefs.SetInt("Coins", 250);
		Scene.Build();
		// Set after Build has woken every part but before the first frame calls Start.
		SoundScripts.Instance.AllScreenStr = "CarSelection";
		// The banner is asked for between 1.4 s and 2 s, never before.
		PlayerLoop.Run(1.4f);
		Assert.DoesNotContain("Ad: banner", output.ToString());
		PlayerLoop.Run(0.6f);
		Assert.Contains("Ad: banner Bottom", output.ToString());

		Shop shop = Shop.Instance;
		Assert.Equal("7/45", shop.RS_MainStarText.text);
		Assert.Equal("250", shop.CS_StoreText.text);
		AssertShowsCar(shop, 1);
		Assert.True(shop.CS_PlayObj.activeSelf);
		Assert.False(shop.CS_BuyBtn.activeSelf);
		Assert.False(FirstScene.Instance.LoadingScreen.activeSelf);
		// The arrows, built at alpha 0, are fully shown by two seconds.
		Assert.Equal(1, shop.CS_PrevObj.GetComponent<UnityEngine.UI.Image>().color.a);
		Assert.Equal(1, shop.CS_NextObj.GetComponent<UnityEngine.UI.Image>().color.a);
		Assert.True(SoundScripts.Instance.MainMenu.isPlaying);
		Assert.Equal(0, SoundScripts.Instance.GamePlay.volume);
	}

	[Fact]
	public void NextPicksThatCar()
	{
		Shop shop = Open();
		// A quick second click: car 5's counters and bars, still running, must not outlast car 3's.
		shop.Next(5);
		shop.Next(3);
		PlayerLoop.Run(2);
		AssertShowsCar(shop, 3);
		Assert.True(shop.CS_BuyBtn.activeSelf);
		Assert.False(shop.CS_PlayObj.activeSelf);
		// Car 3 is unowned, so its seeded price from CarPrice[2] shows beside Buy.
		Assert.Equal(FirstScene.Instance.CarPrice[2].ToString(), shop.CS_BuyText.text);
	}

	[Fact]
	public void PreviousGoesOneCarBackButNotBeforeCarOne()
	{
		Shop shop = Open();
		// At car 1, Previous leaves car 1 showing.
		shop.Previous();
		PlayerLoop.Run(2);
		AssertShowsCar(shop, 1);
		shop.Next(3);
		PlayerLoop.Run(2);
		shop.Previous();
		PlayerLoop.Run(2);
		AssertShowsCar(shop, 2);
	}

	[Fact]
	public void BuyingSpendsCoinsOnlyWhenThereAreEnough()
	{
		Shop shop = Open();
		// CarPrice[1] is car 2's price and its Car02 key.
		int price = FirstScene.Instance.CarPrice[1];
		shop.Next(2);
		// One coin short: the store screen opens and neither coins nor Car02 change.
		PlayerPrefs.SetInt("Coins", price - 1);
		shop.BuyCarFunc();
		Assert.True(FirstScene.Instance.StoreScreen.activeSelf);
		Assert.Equal(price - 1, PlayerPrefs.GetInt("Coins"));
		Assert.Equal(price, PlayerPrefs.GetInt("Car02"));

		// With 500 to spare the purchase goes through, 500 coins remain and Car02 drops to 0, the
		// mark of an owned car.
		PlayerPrefs.SetInt("Coins", price + 500);
		shop.BuyCarFunc();
		Assert.Equal(500, PlayerPrefs.GetInt("Coins"));
		Assert.Equal("500", shop.CS_StoreText.text);
		Assert.Equal(0, PlayerPrefs.GetInt("Car02"));
		Assert.True(shop.CS_PlayObj.activeSelf);
		Assert.False(shop.CS_BuyBtn.activeSelf);
	}

	[Fact]
	public void RaceLoadsSceneThreeASecondLater()
	{
		Shop shop = Open();
		shop.ONSelect_Car();
		Assert.Equal("CarSelection", GlobalData.LastSceneName);
		Assert.True(SoundScripts.Instance.AllButtons.isPlaying && SoundScripts.Instance.CarSelect.isPlaying);
		AssertLoadsASecondLater(3);
	}

	[Fact]
	public void StoreAsksATopBannerAndShows()
	{
		Shop shop = Open();
		FirstScene.Instance.BannerAdsFlag = "Bottom";
		shop.StoreFunc();
		Assert.Equal(string.Empty, FirstScene.Instance.BannerAdsFlag);
		Assert.Contains("Ad: banner Top", output.ToString());
		Assert.True(FirstScene.Instance.StoreScreen.activeSelf);
	}

	[Fact]
	public void BackLoadsSceneOneASecondLater()
	{
		Shop shop = Open();
		shop.OnClick_BackBtn();
		AssertLoadsASecondLater(1);
	}

	[Fact]
	public void MoreGamesOpensTheStoreOnlyOnline()
	{
		Shop shop = Open();
		shop.OnMore();
		Assert.Contains("OpenURL " + GlobalData.MORE, output.ToString());
		Application.internetReachability = NetworkReachability.NotReachable;
		// Cleared so the first OpenURL line cannot fail the check that follows.
		output.GetStringBuilder().Clear();
		shop.OnMore();
		Assert.DoesNotContain("OpenURL", output.ToString());
		Assert.Contains("No internet connection", output.ToString());
	}

	[Fact]
	public void SoundsPlayMuteAndFade()
	{
		Scene.Build();
		SoundScripts sound = SoundScripts.Instance;
		sound.PlaySounds(sound.Go);
		Assert.True(sound.Go.isPlaying);
		sound.StopSounds(sound.Go);
		Assert.False(sound.Go.isPlaying);
		sound.MuteSounds();
		Assert.True(sound.Go.mute);
		sound.UnMuteSounds();
		Assert.False(sound.Go.mute);

		// With background sound off, PlayBGSounds still starts the track but mutes both music
		// sources.
		GlobalData.iBGSound = false;
		sound.PlayBGSounds(sound.GamePlay);
		Assert.True(sound.GamePlay.isPlaying && sound.GamePlay.mute && sound.MainMenu.mute);
		sound.UnMuteBGSounds();
		Assert.False(sound.GamePlay.mute || sound.MainMenu.mute);

		// A 2 s fade to 0 is about half done after 0.25 s and at 0 by 0.75 s.
		sound.AudioDecressFunc(sound.GamePlay, 0, 2);
		PlayerLoop.Run(0.25f);
		Assert.InRange(sound.GamePlay.volume, 0.4f, 0.6f);
		PlayerLoop.Run(0.5f);
		Assert.Equal(0, sound.GamePlay.volume);
		// Rising from 0 toward 0.5, the volume ends at 0.5 or a little above after a second.
		sound.AudioIncressFunc(sound.GamePlay, 0.5f, 1);
		PlayerLoop.Run(1);
		Assert.InRange(sound.GamePlay.volume, 0.5f, 0.52f);
	}

	[Fact]
	public void RaceGridPutsThePlayerFirstAndDistinctNamesBehind()
	{
		// Written straight to the file before Build, as a save from an earlier run would be.
		File.WriteAllText("PlayerPrefs.txt", "PlayerName=Ann\n");
		Scene.Build();
		RaceManager race = Scene.Get<RaceManager>();
		// Copied first because RaceManager takes names out of the store as it names cars.
		List<string> store = race.PlaySceneControllerIn.AllPlayersNamesStore.ToList();
		PlayerLoop.Run(PlayerLoop.FrameTime);
		// One frame puts carOrder in allCars' order, with the player's saved name first.
		Assert.Equal(race.allCars, race.carOrder);
		Assert.Equal("Ann", race.allCars[0].AllPlayersNames);
		List<string> others = race.allCars.Skip(1).Select(car => car.AllPlayersNames).ToList();
		// The four opponents' names are all different and all come from the store.
		Assert.Equal(4, others.Distinct().Count());
		Assert.All(others, name => Assert.Contains(name, store));
	}

	[Fact]
	public void RotateTurnsBySpeedEveryFrame()
	{
		Scene.Build();
		PlayerLoop.Run(1);
		// 2 degrees a frame over 60 frames is 120.
		Assert.Equal(Scene.Get<Rotate>().speed.y * 60, Scene.Get<Rotate>().transform.eulerAngles.y, 3);
	}

	[Fact]
	public void PopUpSpinsAndFlipsZoomEverySecond()
	{
		Scene.Build();
		PopUp popUp = Scene.Get<PopUp>();
		PlayerLoop.Run(0.5f);
		// Thirty frames give 25 degrees, and isZoom is true at 0.5 s, false at 1.5 s and true
		// again at 2.5 s.
		Assert.Equal(25, popUp.transform.eulerAngles.y, 2);
		Assert.True(popUp.isZoom);
		PlayerLoop.Run(1);
		Assert.False(popUp.isZoom);
		PlayerLoop.Run(1);
		Assert.True(popUp.isZoom);
	}

	[Fact]
	public void UIAnimationCountsDownAndTurnsAZeroStepIntoOne()
	{
		Shop shop = Open();
		// StartCoroutine runs to the first yield at once, so the text already reads "4" before any
		// frame; the count goes from 5 down to 2.
		shop.StartCoroutine(shop.UIAnimationFunc(shop.CS_PowerP_Text, null, 5, 2, 0));
		Assert.Equal("4", shop.CS_PowerP_Text.text);
		PlayerLoop.Run(PlayerLoop.FrameTime);
		Assert.Equal("3", shop.CS_PowerP_Text.text);
		PlayerLoop.Run(1);
		Assert.Equal("2", shop.CS_PowerP_Text.text);
	}

	[Fact]
	public void AnOwnedCarShowsPlayAndCountsNoPrice()
	{
		// Set before Build so Awake's HasKey check keeps 0, marking car 2 as owned.
		PlayerPrefs.SetInt("Car02", 0);
		Shop shop = Open();
		shop.Next(2);
		PlayerLoop.Run(2);
		Assert.True(shop.CS_PlayObj.activeSelf);
		Assert.False(shop.CS_BuyBtn.activeSelf);
		Assert.Equal(string.Empty, shop.CS_BuyText.text);
	}

	[Fact]
	public void MuteSoundsLeavesMusicAndRaceSoundsAlone()
	{
		Scene.Build();
		SoundScripts sound = SoundScripts.Instance;
		sound.MuteSounds();
		// MuteSounds mutes only these eight sources.
		Assert.All(new[] { sound.AllButtons, sound.CarChange, sound.CarSelect, sound.Go, sound.LevelSwipe, sound.wrong_way, sound.Coins, sound.BoosterCollect }, source => Assert.True(source.mute));
		Assert.All(new[] { sound.MainMenu, sound.GamePlay, sound.Swoosh, sound.CarSkidding, sound.PlayClick, sound.StartBlink, sound.StartGo }, source => Assert.False(source.mute));
	}

	[Fact]
	public void SoundsNeitherPlayNorStopWhileSoundIsOff()
	{
		Scene.Build();
		SoundScripts sound = SoundScripts.Instance;
		// With sound off, PlaySounds does not start a source and StopSounds does not stop one
		// started directly.
		GlobalData.isSound = false;
		sound.PlaySounds(sound.Go);
		Assert.False(sound.Go.isPlaying);
		sound.Go.Play();
		sound.StopSounds(sound.Go);
		Assert.True(sound.Go.isPlaying);
	}
}
