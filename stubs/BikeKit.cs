// Stand-in for the bike kit's BikeControl and BikeCamera: their fields only, as mybikechange uses them.
using System.Collections.Generic;
using UnityEngine;

public class BikeControl : MonoBehaviour
{
	public bool activeControl;
	public BikeSetting bikeSetting = new BikeSetting();

	public class BikeSetting
	{
		public List<Transform> cameraSwitchView = new List<Transform>();
		public Transform bikerMan;
	}
}

public class BikeCamera : MonoBehaviour
{
	public Transform target;
	public int Switch;
	public List<Transform> cameraSwitchView;
	public Transform BikerMan;
}
