/*
 * Holds the game's audio sources on one object that is kept across scene loads and reached through
 * Instance, which Awake sets. Effects play only while GlobalData.isSound is on. Background tracks
 * always play but are muted according to GlobalData.iBGSound. Volume fades run as per-frame
 * coroutines that restart themselves.
 */
using UnityEngine;
using System.Collections;

public class SoundScripts : MonoBehaviour 
{
	public static SoundScripts Instance;

	public AudioSource AllButtons;
	public AudioSource CarChange;
	public AudioSource CarSelect;
	public AudioSource GamePlay;
	public AudioSource Go;
	public AudioSource LevelSwipe;
	public AudioSource MainMenu;
	public AudioSource Swoosh;
	public AudioSource CarSkidding;
	public AudioSource PlayClick;
	public AudioSource StartBlink;
	public AudioSource StartGo;
	public AudioSource wrong_way;
	public AudioSource Coins;
	public AudioSource BoosterCollect;

	public string AllScreenStr = string.Empty;

	void Awake()
	{
		DontDestroyOnLoad(this);
		Instance = this;
	}

	public void PlaySounds(AudioSource SoundIn)
	{
		if(GlobalData.isSound)
		{
			// Stopping first makes a sound that is already playing restart from its beginning.
			SoundIn.Stop();
			SoundIn.Play();
		}
	}

	public void StopSounds(AudioSource SoundIn)
	{
		if(GlobalData.isSound)
		{
			SoundIn.Stop();
		}
	}

	public void PlayBGSounds(AudioSource SoundIn)
	{
		// The track starts even when background sound is off; it is only muted.
		SoundIn.Play();

		if(GlobalData.iBGSound)
		{
			UnMuteBGSounds();
		}else
		{
			MuteBGSounds();
		}
	}

	/// <summary>
	/// Only the listed effect sources are muted; the background tracks are handled by MuteBGSounds.
	/// </summary>
	public void MuteSounds()
	{
		AllButtons.mute = true;
		CarChange.mute = true;
		CarSelect.mute = true;
		Go.mute = true;
		LevelSwipe.mute = true;
		wrong_way.mute = true;
		Coins.mute = true;
		BoosterCollect.mute = true;
	}

	public void UnMuteSounds()
	{
		AllButtons.mute = false;
		CarChange.mute = false;
		CarSelect.mute = false;
		Go.mute = false;
		LevelSwipe.mute = false;
		wrong_way.mute = false;
		Coins.mute = false;
		BoosterCollect.mute = false;
	}

	public void MuteBGSounds()
	{
		MainMenu.mute = true;
		GamePlay.mute = true;
	}

	public void UnMuteBGSounds()
	{
		MainMenu.mute = false;
		GamePlay.mute = false;
	}


	public void AudioDecressFunc(AudioSource AudioObj, float Value, float Speed)
	{
		StartCoroutine (AudioDecress (AudioObj, Value, Speed));
	}

	/// <summary>
	/// Lowers volume by Speed per second until it is at or below Value; at speed 2 a fade from 1 to
	/// 0 takes about half a second.
	/// </summary>
	IEnumerator AudioDecress(AudioSource AudioObj, float Value, float Speed)
	{
		if (AudioObj.volume > Value) 
		{
			AudioObj.volume -= (Time.deltaTime * Speed);

			yield return new WaitForEndOfFrame ();
			StartCoroutine (AudioDecress (AudioObj, Value, Speed));
		}
	}

	public void AudioIncressFunc(AudioSource AudioObj, float Value, float Speed)
	{
		StartCoroutine (AudioIncress (AudioObj, Value, Speed));
	}

	/// <summary>
	/// Raises volume the same way until it is at or above Value.
	/// </summary>
	IEnumerator AudioIncress(AudioSource AudioObj, float Value, float Speed)
	{
		if (AudioObj.volume < Value) 
		{
			AudioObj.volume += (Time.deltaTime * Speed);

			yield return new WaitForEndOfFrame ();
			StartCoroutine (AudioIncress (AudioObj, Value, Speed));
		}
	}
}
