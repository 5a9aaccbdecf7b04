/*
 * Moves its object left each frame at a speed held in a static field shared by every instance. On
 * entering a trigger tagged "Return" it jumps back to x = 30 at a random height, and SetSpeed
 * raises the speed.
 */
using UnityEngine;

public class DanBay : MonoBehaviour {
	private static float TocDoDan;
	private GameObject Obj;
	private float OldPosition;
	// Use this for initialization
	void Start () {
		Obj = this.gameObject;
		TocDoDan = 4f;
		OldPosition = 30f;
	}
	
	// Update is called once per frame
	void Update () {
		Obj.transform.Translate (new Vector3(-TocDoDan *Time.deltaTime ,0,0));
	}
	void OnTriggerEnter2D(Collider2D Other){
		if (Other.gameObject.tag.Equals ("Return")) {
			// The integer overload of Random.Range excludes its maximum, so the new y is a whole
			// number from -2 to 4.
			Obj.transform.position = new Vector3 (OldPosition ,Random.Range(-2,5),0);
		}
	}
	public void SetSpeed(){
		Debug.Log ("tốc độ:" + TocDoDan);
		// The check comes before the add: starting from 4, twelve calls in 0.5 steps reach exactly
		// 10, and after that the speed stays at 10.
		if (TocDoDan < 10f) {
			TocDoDan += 0.5f;
		}
	}
}
