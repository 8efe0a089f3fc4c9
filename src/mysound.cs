using UnityEngine;

/// <summary>
/// Only exposes an AudioSource field. Start and Update are empty.
/// </summary>
public class mysound : MonoBehaviour {

	public AudioSource my;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
