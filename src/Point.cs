using UnityEngine;
using UnityEngine.UI;

public class Point : MonoBehaviour {
	private int Point1;
	public Text txtPoint;
	public GameObject  danBay;
	// Use this for initialization
	void Start () {
		Point1 = 0;
	}
	// Update is called once per frame
	void Update () {}
	void OnTriggerEnter2D(Collider2D Other){
		if (Other.gameObject.tag.Equals ("OKE")) {
			CheckPoint ();
		}
	}
	public void CheckPoint(){
		Point1 ++;
		txtPoint.text = ("Point: ") + Point1;
		// Points 5, 10, 15 each add 0.5 to the shared arrow speed; the nonzero check never fails
		// after the increment.
		if((Point1 % 5 == 0)&& Point1 !=0){
			danBay.GetComponent<DanBay>().SetSpeed();
		}
	}
	public string GetPoint(){
		return txtPoint.text;
	}
}
