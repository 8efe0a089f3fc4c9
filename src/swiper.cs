/*
 * Tilts a camera with touch drags: each moved touch is compared with where it began, and the
 * vertical difference changes the pitch, clamped to 10 to 25 degrees, while yaw stays at 180.
 */
using UnityEngine;

public class swiper : MonoBehaviour {


	public float rotSpeed=0.05f;

	public float Dir=-1;
	public Camera cam;
	private float rotX;
	private float rotY;
	private Vector3 origRot;


	Touch inittouch=new Touch();


	// Use this for initialization
	void Start () {

		origRot =cam.transform.eulerAngles;
		rotX=origRot.x;
		rotY=origRot.y;
	
	}
	
	void update () {

	
	}

	void Update()

	{



		foreach(Touch t in Input.touches)
		{

			if(t.phase==TouchPhase.Began)
			{

				inittouch=t;

			}
			else if(t.phase==TouchPhase.Moved)
			{


				// Deltas are measured from where the touch began, not from the last frame, so
				// holding a finger away from that point keeps tilting the camera.
				float deltaX=inittouch.position.x-t.position.x;
				float deltaY=inittouch.position.y-t.position.y;


				rotX-=deltaY*Time.deltaTime*rotSpeed*Dir;
				rotY-=deltaX*Time.deltaTime*rotSpeed*Dir;





				rotX=Mathf.Clamp(rotX, 10, 25);


				rotY=Mathf.Clamp(rotY,0,0);



				cam.transform.eulerAngles=new Vector3(rotX,180,0);



			}
			else if(t.phase==TouchPhase.Ended)
			{
				inittouch=new Touch();
			}



		}
	


	}
}
