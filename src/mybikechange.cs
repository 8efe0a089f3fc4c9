/*
 * Chooses which bike in the array is player-controlled and aims the camera at it, copying that
 * bike's camera view and rider settings and resetting the camera's Switch to zero.
 */
using UnityEngine;

public class mybikechange : MonoBehaviour {

	public Transform[] bikes;
	public Transform shhhcamera;

	/// <summary>
	/// An index outside the array turns control off on every bike and leaves the camera as it was.
	/// </summary>
	public void CurrentBikeActive(int current)
	{
		int index=0;
		foreach (Transform bike in bikes)

		{
			if(current==index)
			{
				shhhcamera.GetComponent<BikeCamera>().target=bike;
				shhhcamera.GetComponent<BikeCamera>().Switch=0;
				shhhcamera.GetComponent<BikeCamera>().cameraSwitchView= bike.GetComponent<BikeControl>().bikeSetting.cameraSwitchView;
				shhhcamera.GetComponent<BikeCamera>().BikerMan= bike.GetComponent<BikeControl>().bikeSetting.bikerMan;


				bike.GetComponent<BikeControl>().activeControl=true;
			}
			else
			{
				bike.GetComponent<BikeControl>().activeControl=false;
			}


			index++;
		}




	}
}
