/*
 * Rotates the object about the up axis by horizontal mouse movement while it is dragged; the angle
 * goes to RotateAround in radians.
 */
using UnityEngine;

public class rotobj : MonoBehaviour {

	private float rotSpeed =3;

	void OnMouseDrag()
	{

		float rotx=Input.GetAxis ("Mouse X")*rotSpeed*Mathf.Deg2Rad;

		transform.RotateAround (Vector3.up, -rotx);
	}

}
