/*
 * Eases this object toward the rcc target each frame with a Lerp factor of elapsed time divided by
 * 100, and turns the object off 5.5 seconds after its first frame.
 */
using UnityEngine;
using System.Collections;

public class test : MonoBehaviour {

	public Transform rcc;

	float time;

	bool go=false;

	float speed=100;
	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
		time += Time.deltaTime;

		gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, rcc.transform.position, time / speed);
		// A new coroutine starts every frame; the first one to finish turns the object off, which
		// stops the rest.
		StartCoroutine(transitionwait());


	}



	IEnumerator transitionwait()
	{

		yield return new WaitForSeconds(5.5f);
		this.gameObject.SetActive(false);



	}



}
