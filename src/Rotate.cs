using UnityEngine;

public class Rotate : MonoBehaviour {

	public Vector3 speed; // Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		transform.Rotate(speed, Space.World);
	}
}
