// The one scene, built in code as the editor would, with blank placeholder sprites for the art;
// Click does what a UI Button's OnClick does, and Screen prints what the scene shows.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scene
{
	/// <summary>
	/// Every component Add made, in build order; Get and Click search it from the front, so the
	/// first of a type wins.
	/// </summary>
	static List<MonoBehaviour> parts = new List<MonoBehaviour>();

	public static void Build()
	{
		// Reset empties the loop's behaviours and coroutines and sets loadedLevel to 0, so a
		// second Build does not keep updating parts from an earlier one.
		PlayerLoop.Reset();
		parts.Clear();
		// FirstScene goes first so its Awake sets FirstScene.Instance and seeds the Car01..Car05
		// prefs before any later part wakes.
		FirstScene firstScene = Add<FirstScene>();
		// Screen reports "store off" until something activates StoreScreen again.
		firstScene.StoreScreen.SetActive(false);
		Add<SoundScripts>();
		Add<AllAdsScript>();
		Shop shop = Add<Shop>();
		// Car i gets index i-1 in both lists, with sprites named Car1..Car5 and Name1..Name5 so
		// Screen can show which car is up. The lists are filled after each Awake but before the
		// first Run, so any Start sees all five.
		for (int i = 1; i <= 5; i++)
		{
			shop.Cars_spr.Add(new Sprite { name = "Car" + i });
			firstScene.CS_CarNameList.Add(new Sprite { name = "Name" + i });
		}
		// Add leaves GameObject fields bare, so the arrows need an Image for Screen to read; both
		// start at alpha 0, printed as "arrows 0/0" until changed.
		shop.CS_PrevObj.AddComponent<Image>().color = new Color(1, 1, 1, 0);
		shop.CS_NextObj.AddComponent<Image>().color = new Color(1, 1, 1, 0);
		Add<SplashLoader>();
		RaceManager raceManager = Add<RaceManager>();
		for (int i = 0; i < 5; i++)
		{
			// Grid cars are named Car0..Car4, unlike the shop sprites, which start at 1.
			raceManager.allCars.Add(new GameObject("Car" + i).AddComponent<Car>());
		}
		// Two degrees of y per frame: 120 after a second of 60 frames.
		Add<Rotate>().speed = new Vector3(0, 2, 0);
		Add<PopUp>();
	}

	// Wires each public field that is still empty with a fresh object of its type.
	static T Add<T>() where T : MonoBehaviour
	{
		// AddComponent runs Awake here, before the loop below wires fields, so Awake sees only
		// fields set by their own declarations.
		T part = new GameObject(typeof(T).Name).AddComponent<T>();
		foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			// Fields already set by a declaration or by Awake are kept, and fields that are
			// neither a GameObject nor a Component are left alone.
			if (field.GetValue(part) != null || field.FieldType != typeof(GameObject) && !typeof(Component).IsAssignableFrom(field.FieldType))
			{
				continue;
			}
			GameObject fresh = new GameObject(field.Name);
			if (field.FieldType == typeof(GameObject))
			{
				field.SetValue(part, fresh);
			}
			else
			{
				// A Transform comes from the GameObject's constructor, so it is taken rather than
				// added twice; any other component is added, and a MonoBehaviour among them wakes
				// at once.
				field.SetValue(part, field.FieldType == typeof(Transform) ? fresh.transform : fresh.AddComponent(field.FieldType));
			}
		}
		parts.Add(part);
		return part;
	}

	public static T Get<T>()
	{
		// First throws when no part of type T was built.
		return parts.OfType<T>().First();
	}

	// A click such as "Shop.Next 3": a component's public method with an optional int.
	public static void Click(string line)
	{
		// "Shop.Next 3" splits into Shop, Next and 3; empty pieces are dropped, so "Shop..Next"
		// reads the same as "Shop.Next".
		string[] words = line.Split(new[] { ' ', '.' }, StringSplitOptions.RemoveEmptyEntries);
		// Under two words there is no method name, so part stays null and the line is reported as
		// no such button.
		MonoBehaviour part = words.Length > 1 ? parts.FirstOrDefault(p => p.GetType().Name == words[0]) : null;
		MethodInfo method = part?.GetType().GetMethod(words[1]);
		if (method == null)
		{
			Console.WriteLine("No such button: " + line);
			return;
		}
		// A third word is parsed as the one int argument and any words after it are ignored;
		// int.Parse throws on a word that is not a number.
		method.Invoke(part, words.Length > 2 ? new object[] { int.Parse(words[2]) } : null);
	}

	public static string Screen()
	{
		FirstScene firstScene = Get<FirstScene>();
		Shop shop = Get<Shop>();
		SoundScripts sound = Get<SoundScripts>();
		// lights[i-1] belongs to car i, so "lit 3" means only Car_btn_img3 is enabled.
		Image[] lights = { shop.Car_btn_img1, shop.Car_btn_img2, shop.Car_btn_img3, shop.Car_btn_img4, shop.Car_btn_img5 };
		List<string> playing = new List<string>(), muted = new List<string>();
		// Every public AudioSource field of SoundScripts is listed by its field name, in both
		// lists if it is playing and muted.
		foreach (FieldInfo field in typeof(SoundScripts).GetFields().Where(f => f.FieldType == typeof(AudioSource)))
		{
			AudioSource source = (AudioSource)field.GetValue(sound);
			if (source.isPlaying) playing.Add(field.Name);
			if (source.mute) muted.Add(field.Name);
		}
		// Screen only reads state; a missing sprite prints an empty name through the ?. operator.
		return string.Join(Environment.NewLine,
			"scene " + Application.loadedLevel + " | stars " + shop.RS_MainStarText.text + " | coins " + shop.CS_StoreText.text + " | price " + shop.CS_BuyText.text,
			"car " + shop.Cars_img.sprite?.name + " | lit " + string.Join(",", Enumerable.Range(1, 5).Where(i => lights[i - 1].enabled)) + " | name " + shop.CS_CarName.sprite?.name + " | " + shop.CS_Sportscar.text,
			"top speed " + shop.CarTopSpeedText.text + " bar " + shop.CarTopSpeedLoadingBar.fillAmount + " | acceleration " + shop.CarAccelerationText.text + " bar " + shop.CarAccelerationLoadingBar.fillAmount
				+ " | nitro " + shop.CarNitroText.text + " bar " + shop.CarNitroLoadingBar.fillAmount + " | grip " + shop.CarGripText.text + " bar " + shop.CarGripLoadingBar.fillAmount,
			"power " + shop.CS_PowerP_Text.text + " | gearbox " + shop.CS_GearboxP_Text.text + " | weight " + shop.CS_WeightP_Text.text,
			(shop.CS_PlayObj.activeSelf ? "Play" : "") + (shop.CS_BuyBtn.activeSelf ? "Buy" : "") + " | store " + (firstScene.StoreScreen.activeSelf ? "on" : "off") + " | loading " + (firstScene.LoadingScreen.activeSelf ? "on" : "off")
				+ " | arrows " + shop.CS_PrevObj.GetComponent<Image>().color.a + "/" + shop.CS_NextObj.GetComponent<Image>().color.a,
			"grid " + string.Join(", ", Get<RaceManager>().carOrder.Select(car => car.AllPlayersNames)),
			"rotate " + Get<Rotate>().transform.eulerAngles + " | popup " + Get<PopUp>().transform.eulerAngles + " zoom " + Get<PopUp>().isZoom,
			"playing " + string.Join(" ", playing) + " | muted " + string.Join(" ", muted) + " | music MainMenu " + sound.MainMenu.volume + " GamePlay " + sound.GamePlay.volume);
	}
}
