/*
 * Drives the car-selection screen: the chosen car lives in GlobalData.iCarNo, and the screen shows
 * its sprite, name sprite and button highlight and counts its stats up on texts and fill bars
 * through self-restarting per-frame coroutines. Prices are PlayerPrefs keys Car01 to Car05, where
 * a nonzero value means the car is still for sale; buying subtracts the price from Coins and
 * zeroes it, which swaps the Buy button for Play. Previous goes through Next, which bumps
 * iCarChangeNo so that older animation chains halt. Leaving buttons play a sound, record this
 * screen in GlobalData.LastSceneName and load another scene behind the loading screen.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class Shop : MonoBehaviour 
{
	public static Shop Instance;

	public Text CS_StoreText, RS_MainStarText, CS_BuyText;

	public GameObject BtnNext, BtnPre;

	public Image Cars_img;
	public Image Car_btn_img1;
	public Image Car_btn_img2;
	public Image Car_btn_img3;
	public Image Car_btn_img4;
	public Image Car_btn_img5;
	bool NextBackBtnFlag =true;
	// Counts the cars chosen by Next; an animation chain begun before the last choice stops.
	int iCarChangeNo;

	public Transform CAR_Pos;

	public List<Sprite> Cars_spr = new List<Sprite>();

	public GameObject MainCamera;

	public GameObject CS_PlayObj, CS_BuyBtn, CS_PrevObj, CS_NextObj, BackObj;

	public GameObject CS_CarsInfo, CS_TopBGMain;
	public Text CS_Sportscar;

	public Text CS_PowerP_Text;
	public Text CS_GearboxP_Text;
	public Text CS_WeightP_Text;

	public Text CarTopSpeedText;
	public Text CarAccelerationText;
	public Text CarNitroText;
	public Text CarGripText;
	public Image CarTopSpeedLoadingBar;
	public Image CarAccelerationLoadingBar;
	public Image CarNitroLoadingBar;
	public Image CarGripLoadingBar;

	public Image CS_CarName;

	/// <summary>
	/// Ease and duration of the return tween in MoveXYPosFunc.
	/// </summary>
	iTween.EaseType AllEaseType = iTween.EaseType.easeOutExpo;
	float ItweenTime = 0.75f;

	/// <summary>
	/// Starts the stat animations in stages 0.1 s apart. Each stage reads GlobalData.iCarNo when it
	/// runs, so every value shown is that of the car selected at that moment. Bars move from their
	/// current fill in steps of 0.025, and texts count up from 0 in steps of a tenth of the target.
	/// </summary>
	IEnumerator ChangeCarAllValuesFunc()
	{
		float TimeNo = 0.1f;

		// The fill target is the stat over 1000, so a top speed of 250 fills the bar to 0.25; the
		// other bars divide by 10, 100 and 10000.
		StartCoroutine(UIAnimationFunc(null, CarTopSpeedLoadingBar, CarTopSpeedLoadingBar.fillAmount, FirstScene.Instance.CarTopSpeed[GlobalData.iCarNo - 1]/1000f, 0.025f));
		// A tenth of the target per frame: 250 shows 25, 50 and so on, reaching 250 in ten frames.
		StartCoroutine(UIAnimationFunc(CarTopSpeedText, null, 0, FirstScene.Instance.CarTopSpeed[GlobalData.iCarNo - 1], (FirstScene.Instance.CarTopSpeed[GlobalData.iCarNo - 1]/10f)));

		yield return new WaitForSeconds(TimeNo);

		StartCoroutine(UIAnimationFunc(null, CarAccelerationLoadingBar, CarAccelerationLoadingBar.fillAmount, FirstScene.Instance.CarAcceleration[GlobalData.iCarNo - 1]/10f, 0.025f));
		StartCoroutine(UIAnimationFunc(CarAccelerationText, null, 0, FirstScene.Instance.CarAcceleration[GlobalData.iCarNo - 1], (FirstScene.Instance.CarAcceleration[GlobalData.iCarNo - 1]/10f)));

		yield return new WaitForSeconds(TimeNo);

		SoundScripts.Instance.PlaySounds (SoundScripts.Instance.LevelSwipe);
		StartCoroutine(UIAnimationFunc(null, CarNitroLoadingBar, CarNitroLoadingBar.fillAmount, FirstScene.Instance.CarNitro[GlobalData.iCarNo - 1]/100f, 0.025f));
		StartCoroutine(UIAnimationFunc(CarNitroText, null, 0, FirstScene.Instance.CarNitro[GlobalData.iCarNo - 1], (FirstScene.Instance.CarNitro[GlobalData.iCarNo - 1]/10f)));

		yield return new WaitForSeconds(TimeNo);

		StartCoroutine(UIAnimationFunc(null, CarGripLoadingBar, CarGripLoadingBar.fillAmount, FirstScene.Instance.CarGrip[GlobalData.iCarNo - 1]/10000f, 0.025f));
		StartCoroutine(UIAnimationFunc(CarGripText, null, 0, FirstScene.Instance.CarGrip[GlobalData.iCarNo - 1], (FirstScene.Instance.CarGrip[GlobalData.iCarNo - 1]/10f)));

		// A double pause comes before the category text and the power, gearbox and weight
		// counters.
		yield return new WaitForSeconds(TimeNo * 2);

		CS_Sportscar.text = FirstScene.Instance.CarNameCategory[GlobalData.iCarNo - 1];

		StartCoroutine(UIAnimationFunc(CS_PowerP_Text, null, 0, FirstScene.Instance.CarPower[GlobalData.iCarNo - 1], (FirstScene.Instance.CarPower[GlobalData.iCarNo - 1]/10f)));
		yield return new WaitForSeconds(TimeNo);

		StartCoroutine(UIAnimationFunc(CS_GearboxP_Text, null, 0, FirstScene.Instance.CarGearbox[GlobalData.iCarNo - 1], (FirstScene.Instance.CarGearbox[GlobalData.iCarNo - 1]/10f)));
		yield return new WaitForSeconds(TimeNo);

		StartCoroutine(UIAnimationFunc(CS_WeightP_Text, null, 0, FirstScene.Instance.CarWeight[GlobalData.iCarNo - 1], (FirstScene.Instance.CarWeight[GlobalData.iCarNo - 1]/10f)));
		yield return new WaitForSeconds(TimeNo);

		// The price counter starts only after every stat counter has been launched.
		SetBuyCoinsFunc();
	}

	/// <summary>
	/// Counts the current car's price up from 0 on CS_BuyText. When that price is 0, meaning the
	/// car is owned, or the car number lies outside 1 to 5, the text is left unchanged.
	/// </summary>
	public void SetBuyCoinsFunc()
	{
		if(GlobalData.iCarNo == 1 && PlayerPrefs.GetInt("Car01") != 0)
		{
			// Integer division: a price of 5 gives a speed of 0, which UIAnimationFunc raises to
			// 1.
			StartCoroutine(UIAnimationFunc(CS_BuyText, null, 0, PlayerPrefs.GetInt("Car01"), (PlayerPrefs.GetInt("Car01")/10)));
		}else if(GlobalData.iCarNo == 2 && PlayerPrefs.GetInt("Car02") != 0)
		{
			StartCoroutine(UIAnimationFunc(CS_BuyText, null, 0, PlayerPrefs.GetInt("Car02"), (PlayerPrefs.GetInt("Car02")/10)));
		}else if(GlobalData.iCarNo == 3 && PlayerPrefs.GetInt("Car03") != 0)
		{
			StartCoroutine(UIAnimationFunc(CS_BuyText, null, 0, PlayerPrefs.GetInt("Car03"), (PlayerPrefs.GetInt("Car03")/10)));
		}else if(GlobalData.iCarNo == 4 && PlayerPrefs.GetInt("Car04") != 0)
		{
			StartCoroutine(UIAnimationFunc(CS_BuyText, null, 0, PlayerPrefs.GetInt("Car04"), (PlayerPrefs.GetInt("Car04")/10)));
		}else if(GlobalData.iCarNo == 5 && PlayerPrefs.GetInt("Car05") != 0)
		{
			StartCoroutine(UIAnimationFunc(CS_BuyText, null, 0, PlayerPrefs.GetInt("Car05"), (PlayerPrefs.GetInt("Car05")/10)));
		}
	}

	void Start () 
	{
		Instance = this;

		// The star total is shown out of a fixed 45.
		RS_MainStarText.text = PlayerPrefs.GetInt ("AllStars").ToString () + "/45";

		// The screen always opens on car 1, whatever was chosen before.
		GlobalData.iCarNo = 1;

		ChangePlaynBuyBtnFunc();
		SetMainCoinsFunc();

		StartCoroutine(ChangeCarAllValuesFunc());

		// Only these three previous scenes schedule an ad 1.5 s later, and CallAdsFunc checks the
		// name again after the wait.
		if(GlobalData.LastSceneName == "GamePlay")
		{
			StartCoroutine(CallAdsFunc(GlobalData.LastSceneName, 1.5f));
		}else if(GlobalData.LastSceneName == "LevelSelection")
		{
			StartCoroutine(CallAdsFunc(GlobalData.LastSceneName, 1.5f));
		}else if(GlobalData.LastSceneName == string.Empty)
		{
			StartCoroutine(CallAdsFunc(GlobalData.LastSceneName, 1.5f));
		}

		// When the sound object carries the CarSelection flag, the flag is cleared so this runs
		// once. The menu track restarts, and at speed 2 per second the menu volume rises to 1
		// while the gameplay volume falls to 0, over about half a second.
		if(SoundScripts.Instance.AllScreenStr == "CarSelection")
		{
			SoundScripts.Instance.AllScreenStr = string.Empty;
			SoundScripts.Instance.PlayBGSounds (SoundScripts.Instance.MainMenu);
			SoundScripts.Instance.AudioIncressFunc(SoundScripts.Instance.MainMenu, 1.0f, 2);
			SoundScripts.Instance.AudioDecressFunc(SoundScripts.Instance.GamePlay, 0, 2);
		}

		ChangeCarNameFunc();

		// The loading screen is hidden only after all the setup above.
		FirstScene.Instance.VisibleOffLoadingScreen();

		// Both arrows fade to full alpha over 0.3 s.
		iTween.FadeTo (CS_PrevObj, iTween.Hash ("a", 1.0f, "time", 0.30f, "easetype", iTween.EaseType.easeOutExpo));
		iTween.FadeTo (CS_NextObj, iTween.Hash ("a", 1.0f, "time", 0.30f, "easetype", iTween.EaseType.easeOutExpo));

		ChangeCarsFunc (GlobalData.iCarNo);
	}

	public void Next(int CARNO)
	{
		SoundScripts.Instance.PlaySounds(SoundScripts.Instance.AllButtons);
		// The assignment inside the call stores CARNO in GlobalData.iCarNo before ChangeCarsFunc
		// reads it, and ChangeCarNameFunc also relies on it. No range check is made here.
		ChangeCarsFunc (GlobalData.iCarNo = CARNO);
		ChangeCarNameFunc();
		// Bumping before the new stat chain starts lets that chain capture the new number, while
		// every chain begun earlier halts at its next step.
		iCarChangeNo++;
		StartCoroutine(ChangeCarAllValuesFunc());
		ChangePlaynBuyBtnFunc();
	}

	public void Previous()
	{
		// Stops at car 1; the upper end is not checked here.
		if(GlobalData.iCarNo > 1)
		{
			Next (GlobalData.iCarNo - 1);
		}
	}

	public void ChangeCarsFunc(int index)
	{
		// The loop leaves the sprite at index min(index, Count) - 1. For index 3 with five sprites
		// it assigns 0, 1 and 2 and ends on 2; an index of 0 or less leaves the sprite as it was.
		for (int i = 0; i < Cars_spr.Count; i++)
		{
			if (i <= index - 1) 
			{
				Cars_img.sprite = Cars_spr [i];
			}
		}

		// For index 1 to 5 exactly one of the five button images is enabled; any other value
		// leaves all five as they were.
		if (index == 1) 
		{
			Car_btn_img1.enabled = true;
			Car_btn_img2.enabled = false;
			Car_btn_img3.enabled = false;
			Car_btn_img4.enabled = false;
			Car_btn_img5.enabled = false;
		}

		if (index == 2) 
		{
			Car_btn_img1.enabled = false;
			Car_btn_img2.enabled = true;
			Car_btn_img3.enabled = false;
			Car_btn_img4.enabled = false;
			Car_btn_img5.enabled = false;
		}

		if (index == 3) 
		{
			Car_btn_img1.enabled = false;
			Car_btn_img2.enabled = false;
			Car_btn_img3.enabled = true;
			Car_btn_img4.enabled = false;
			Car_btn_img5.enabled = false;
		}

		if (index == 4) 
		{
			Car_btn_img1.enabled = false;
			Car_btn_img2.enabled = false;
			Car_btn_img3.enabled = false;
			Car_btn_img4.enabled = true;
			Car_btn_img5.enabled = false;
		}

		if (index == 5) 
		{
			Car_btn_img1.enabled = false;
			Car_btn_img2.enabled = false;
			Car_btn_img3.enabled = false;
			Car_btn_img4.enabled = false;
			Car_btn_img5.enabled = true;
		}

		print (index);
	}

	/// <summary>
	/// Car 1 has no purchase branch. A purchase needs a nonzero price and enough coins: with 500
	/// coins and a price of 300, Coins becomes 200, the price becomes 0, the coin text refreshes
	/// and Play replaces Buy. Every other case opens the store screen.
	/// </summary>
	public void BuyCarFunc()
	{
		SoundScripts.Instance.PlaySounds(SoundScripts.Instance.AllButtons);
		if(GlobalData.iCarNo == 2 && PlayerPrefs.GetInt("Car02") != 0 && PlayerPrefs.GetInt("Coins") >= PlayerPrefs.GetInt("Car02"))
		{
			PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt ("Coins") - PlayerPrefs.GetInt ("Car02"));
			PlayerPrefs.SetInt("Car02", 0);
			SetMainCoinsFunc();
			ChangePlaynBuyBtnFunc();
		}else if(GlobalData.iCarNo == 3 && PlayerPrefs.GetInt("Car03") != 0 && PlayerPrefs.GetInt("Coins") >= PlayerPrefs.GetInt("Car03"))
		{
			PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt ("Coins") - PlayerPrefs.GetInt ("Car03"));
			PlayerPrefs.SetInt("Car03", 0);
			SetMainCoinsFunc();
			ChangePlaynBuyBtnFunc();
		}else if(GlobalData.iCarNo == 4 && PlayerPrefs.GetInt("Car04") != 0 && PlayerPrefs.GetInt("Coins") >= PlayerPrefs.GetInt("Car04"))
		{
			PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt ("Coins") - PlayerPrefs.GetInt ("Car04"));
			PlayerPrefs.SetInt("Car04", 0);
			SetMainCoinsFunc();
			ChangePlaynBuyBtnFunc();
		}else if(GlobalData.iCarNo == 5 && PlayerPrefs.GetInt("Car05") != 0 && PlayerPrefs.GetInt("Coins") >= PlayerPrefs.GetInt("Car05"))
		{
			PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt ("Coins") - PlayerPrefs.GetInt ("Car05"));
			PlayerPrefs.SetInt("Car05", 0);
			SetMainCoinsFunc();
			ChangePlaynBuyBtnFunc();
		}else
		{
			FirstScene.Instance.StoreScreen.SetActive(true);
		}
	}

	void ChangeCarNameFunc()
	{
		// Picks the name sprite at iCarNo - 1 when that index is in the list; otherwise the sprite
		// stays.
		for (int i = 0; i < FirstScene.Instance.CS_CarNameList.Count; i++) 
		{
			if(GlobalData.iCarNo - 1 == i)
			{
				CS_CarName.sprite = FirstScene.Instance.CS_CarNameList[i];
			}
		}
	}

	public void ChangePlaynBuyBtnFunc()
	{
		// && binds tighter than ||, so each car number pairs with its own price key. Buy shows
		// whenever the current car's price is nonzero.
		if(GlobalData.iCarNo == 1 && PlayerPrefs.GetInt("Car01") != 0 || GlobalData.iCarNo == 2 && PlayerPrefs.GetInt("Car02") != 0 || GlobalData.iCarNo == 3 && PlayerPrefs.GetInt("Car03") != 0 || GlobalData.iCarNo == 4 && PlayerPrefs.GetInt("Car04") != 0 || GlobalData.iCarNo == 5 && PlayerPrefs.GetInt("Car05") != 0)
		{
			CS_PlayObj.SetActive(false);
			CS_BuyBtn.SetActive(true);
		}else
		{
			CS_PlayObj.SetActive(true);
			CS_BuyBtn.SetActive(false);
		}
	}

	public void ONSelect_Car()
	{
		print ("START BTN_CHK");
		// Marks this screen as the last one before leaving.
		GlobalData.LastSceneName = "CarSelection";

		SoundScripts.Instance.PlaySounds (SoundScripts.Instance.AllButtons);
		SoundScripts.Instance.PlaySounds (SoundScripts.Instance.CarSelect);

		StartCoroutine(OnONSelect_CarEnumFunc());
	}

	IEnumerator OnONSelect_CarEnumFunc()
	{
		// The loading screen stays up for one second, then the scene at build index 3 loads.
		FirstScene.Instance.VisibleOnLoadingScreen();

		yield return new WaitForSeconds(1.0f);
		Application.LoadLevelAsync( 3 );
	}

	public void StoreFunc()
	{
		SoundScripts.Instance.PlaySounds(SoundScripts.Instance.AllButtons);
		// Clears the banner flag and asks for a top-positioned ad before the store screen is
		// shown.
		FirstScene.Instance.BannerAdsFlag = string.Empty;
		AllAdsScript.Instance.ShowAllAdsFunc(GoogleMobileAds.Api.AdPosition.Top, false, false, true, false, false, false);
		FirstScene.Instance.VisibleOnStoreScreenFunc();
	}

	public void SetMainCoinsFunc()
	{
		CS_StoreText.text = PlayerPrefs.GetInt("Coins").ToString();
	}

	public void OnClick_BackBtn()
	{
		GlobalData.LastSceneName = "CarSelection";
		SoundScripts.Instance.PlaySounds(SoundScripts.Instance.AllButtons);

		StartCoroutine(BackScreenFunc());
	}

	IEnumerator BackScreenFunc()
	{
		// Same one-second loading delay, then the scene at build index 1 loads.
		FirstScene.Instance.VisibleOnLoadingScreen();

		yield return new WaitForSeconds(1.0f);
		Application.LoadLevelAsync( 1 );
	}

	public void OnMore()
	{
		// GlobalData.MORE opens only with a connection, and the button sound plays only on that
		// path; otherwise the ads script shows its no-connection notice.
		if(AllAdsScript.Instance.IsInternetConnection())
		{
			SoundScripts.Instance.PlaySounds(SoundScripts.Instance.AllButtons);
			Application.OpenURL(GlobalData.MORE);
		}else
		{
			AllAdsScript.Instance.NoInterConnectionShowFunc();
		}
	}

	/// <summary>
	/// After the delay, each recognised scene name clears GlobalData.LastSceneName and asks for a
	/// bottom ad. The empty-name case passes a different fourth flag from the other two, and an
	/// unmatched name changes nothing.
	/// </summary>
	IEnumerator CallAdsFunc(string LastSceneName, float TimeVal)
	{
		yield return new WaitForSeconds(TimeVal);

		if(LastSceneName == "GamePlay")
		{
			GlobalData.LastSceneName = string.Empty;
			AllAdsScript.Instance.ShowAllAdsFunc(GoogleMobileAds.Api.AdPosition.Bottom, false, false, true, false, false, false);
		}else if(LastSceneName == "LevelSelection")
		{
			GlobalData.LastSceneName = string.Empty;
			AllAdsScript.Instance.ShowAllAdsFunc(GoogleMobileAds.Api.AdPosition.Bottom, false, false, true, false, false, false);
		}else if(LastSceneName == string.Empty)
		{
			GlobalData.LastSceneName = string.Empty;
			AllAdsScript.Instance.ShowAllAdsFunc(GoogleMobileAds.Api.AdPosition.Bottom, false, false, false, false, false, false);
		}
	}

	/// <summary>
	/// Lowers alpha by Speed per second, one step per frame with each step in a new coroutine,
	/// until alpha is at or below AlphaVal. The last step can pass the target by up to one step.
	/// </summary>
	IEnumerator FadeIn(Image ImgObj, float AlphaVal, float Speed)
	{
		if (ImgObj.color.a > AlphaVal) 
		{
			ImgObj.color = new Color(ImgObj.color.r, ImgObj.color.g, ImgObj.color.b, ImgObj.color.a - (Time.deltaTime * Speed));
			yield return new WaitForEndOfFrame ();
			StartCoroutine (FadeIn (ImgObj, AlphaVal, Speed));
		}
	}

	/// <summary>
	/// Raises alpha the same way until it is at or above AlphaVal.
	/// </summary>
	IEnumerator FadeOut(Image ImgObj, float AlphaVal, float Speed)
	{
		if (ImgObj.color.a < AlphaVal) 
		{
			ImgObj.color = new Color(ImgObj.color.r, ImgObj.color.g, ImgObj.color.b, ImgObj.color.a + (Time.deltaTime * Speed));
			yield return new WaitForEndOfFrame ();
			StartCoroutine (FadeOut (ImgObj, AlphaVal, Speed));
		}
	}

	/// <summary>
	/// Records the start x and y, then jumps the object by DistanceX or DistanceY on each axis
	/// whose flag is nonzero and resets its scale to one. After TimeVal it tweens back to the
	/// recorded x and y; z is never changed. Xpos and Ypos serve only as flags.
	/// </summary>
	IEnumerator MoveXYPosFunc(GameObject MoveObj, float Xpos, float Ypos, float DistanceX, float DistanceY, float TimeVal)
	{
		float currposX = MoveObj.transform.position.x;
		float currposY = MoveObj.transform.position.y;

		if (Xpos != 0) 
		{
			MoveObj.transform.position = new Vector3 (MoveObj.transform.position.x + DistanceX, MoveObj.transform.position.y, MoveObj.transform.position.z);
		}

		if (Ypos != 0) 
		{
			MoveObj.transform.position = new Vector3 (MoveObj.transform.position.x, MoveObj.transform.position.y + DistanceY, MoveObj.transform.position.z);
		}

		MoveObj.transform.localScale = Vector3.one;
		yield return new WaitForSeconds (TimeVal);
		iTween.MoveTo (MoveObj, iTween.Hash ("x", currposX, "y", currposY, "time", ItweenTime, "easetype", AllEaseType));
	}

	/// <summary>
	/// Steps CurrCoins toward IncressCoins by Speed each frame, clamping at the target, and writes
	/// the value to the text if given, otherwise to the image fill. Each step starts a new
	/// coroutine, and the coin sound plays once the target is reached. The chain stops once Next
	/// chooses another car after it began.
	/// </summary>
	public IEnumerator UIAnimationFunc(Text ChangeText, Image ChangeImg, float CurrCoins, float IncressCoins, float Speed, int CarChangeNo = -1)
	{
		// A negative CarChangeNo marks the first call, which captures the current counter. Later
		// calls carry that number and stop as soon as Next has bumped the counter.
		if (CarChangeNo < 0) 
		{
			CarChangeNo = iCarChangeNo;
		}else if(CarChangeNo != iCarChangeNo)
		{
			yield break;
		}

		// A zero or negative speed would never move the value, so it becomes 1.
		if (Speed <= 0) 
		{
			Speed = 1.0f;
		}

		// From 0 to 25 at speed 10 the values shown are 10, 20 and 25; the next call finds them
		// equal and plays the coin sound.
		if (CurrCoins < IncressCoins) 
		{
			CurrCoins = CurrCoins + Speed;

			if (CurrCoins > IncressCoins) 
			{
				CurrCoins = IncressCoins;
			}

			// When both a text and an image are given, only the text is written.
			if(ChangeText != null)
			{
				ChangeText.text = CurrCoins.ToString();
			}else if(ChangeImg != null)
			{
				ChangeImg.fillAmount = CurrCoins;
			}
			yield return new WaitForEndOfFrame ();
			StartCoroutine (UIAnimationFunc (ChangeText, ChangeImg, CurrCoins, IncressCoins, Speed, CarChangeNo));
		}else if(CurrCoins > IncressCoins) 
		{
			CurrCoins = CurrCoins - Speed;

			if (CurrCoins < IncressCoins) 
			{
				CurrCoins = IncressCoins;
			}

			if(ChangeText != null)
			{
				ChangeText.text = CurrCoins.ToString();
			}else if(ChangeImg != null)
			{
				ChangeImg.fillAmount = CurrCoins;
			}
			yield return new WaitForEndOfFrame ();
			StartCoroutine (UIAnimationFunc (ChangeText, ChangeImg, CurrCoins, IncressCoins, Speed, CarChangeNo));
		}else
		{
			SoundScripts.Instance.PlaySounds(SoundScripts.Instance.Coins);
		}
	}
}
