using UnityEngine;

public class Movecanh : MonoBehaviour {
	private GameObject Obj;
	public Vector3 OldPosition;
	
	// Use this for initialization
	void Start () {
		Obj = this.gameObject;
		OldPosition = Obj.transform.position;
	}
	// Update is called once per frame
	void Update () {
		
		// Translate follows the object's own axes, so a rotated object drifts off the world x
		// axis.
		Obj.transform.Translate (new Vector3(-2f *Time.deltaTime ,0,0));
		// Loops the background back to its start after 30 units, 15 seconds at 2 units per second.
		if (Vector3.Distance (OldPosition,Obj.transform.position) > 30f) {
			Obj.transform.position = OldPosition;
		}
	}
}
