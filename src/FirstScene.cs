using System.Collections.Generic;
using UnityEngine;

public class FirstScene : MonoBehaviour 
{
	public static FirstScene Instance;

	public GameObject StoreScreen, LoadingScreen;

	public List<Sprite> CS_CarNameList = new List<Sprite>();

	public string BannerAdsFlag = string.Empty;

	// Per car, on the scales the car screen's bars use: top speed of 1000, acceleration of 10,
	// nitro of 100, grip of 10000.
	public string[] CarNameCategory = { "Street Car", "Sports Car", "Muscle Car", "Super Car", "Hyper Car" };
	public float[] CarTopSpeed = { 220, 260, 300, 340, 400 };
	public float[] CarAcceleration = { 5, 6, 7, 8, 9 };
	public float[] CarNitro = { 40, 50, 60, 75, 90 };
	public float[] CarGrip = { 5000, 6000, 7000, 8000, 9000 };
	public float[] CarPower = { 150, 250, 350, 450, 600 };
	public float[] CarGearbox = { 5, 6, 6, 7, 7 };
	public float[] CarWeight = { 1200, 1300, 1600, 1400, 1300 };

	// Stored as "Car01".."Car05" when none is saved yet; 0 marks an owned car.
	public int[] CarPrice = { 0, 1500, 3000, 5000, 8000 };

	void Awake()
	{
		DontDestroyOnLoad(this);
		Instance = this;

		for(int i = 0; i < CarPrice.Length; i++)
		{
			if(!PlayerPrefs.HasKey("Car0" + (i + 1)))
			{
				PlayerPrefs.SetInt("Car0" + (i + 1), CarPrice[i]);
			}
		}
	}

	public void VisibleOnStoreScreenFunc()
	{
		StoreScreen.SetActive(true);
	}

	public void VisibleOnLoadingScreen()
	{
		LoadingScreen.SetActive(true);
	}

	public void VisibleOffLoadingScreen()
	{
		LoadingScreen.SetActive(false);
	}
}
