/*
 * Spins the object about its own up axis at 50 degrees per second, while two coroutines start each
 * other every second to flip isZoom between true and false for as long as the object runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PopUp : MonoBehaviour {

	public bool isZoom = true;

	// Use this for initialization
	void Start () {
		StartCoroutine (StarPopUp ());
	}
	
	// Update is called once per frame
	void Update () {
		transform.Rotate (Vector3.up * Time.deltaTime * 50);
	}

	IEnumerator StarPopUp()
	{
		isZoom = true;
		yield return new WaitForSeconds (1f);
		StartCoroutine (StarPopOut ());
	}

	IEnumerator StarPopOut()
	{
		isZoom = false;
		yield return new WaitForSeconds (1f);
		StartCoroutine (StarPopUp());
	}
}
