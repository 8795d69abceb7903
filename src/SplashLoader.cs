/*
 * On Start, loads the scene at build index 4 in the background and, each frame until the load is
 * done, shows its progress both as a whole percent and as the bar's fill.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class SplashLoader : MonoBehaviour {

	public Text percText;
	protected AsyncOperation asyncLoad;
	protected bool sessionHasBegun;
	public Image Bar;
	
	void Start()
	{
		ClickAsync ();
	}
	
	public void ClickAsync()
	{
		StartCoroutine(LoadLevelWithBar());
	}
		
	IEnumerator LoadLevelWithBar()
	{
		asyncLoad = Application.LoadLevelAsync(4);

		while(!asyncLoad.isDone)
		{
			percText.text = ((int)(asyncLoad.progress*100)).ToString();
			
			Bar.fillAmount=asyncLoad.progress;
			
			yield return null;
		}
	}
}
