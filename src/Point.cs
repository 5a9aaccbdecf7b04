/*
 * Counts each trigger entry by an object tagged "OKE" and shows the total on txtPoint. At 5, 10,
 * 15 and so on it tells the DanBay on danBay to speed up. GetPoint returns the label text, not the
 * number.
 */
using UnityEngine;
using UnityEngine.UI;

public class Point : MonoBehaviour {
	private int Points;
	public Text txtPoint;
	public GameObject  danBay;
	// Use this for initialization
	void Start () {
		Points = 0;
	}
	// Update is called once per frame
	void Update () {}
	void OnTriggerEnter2D(Collider2D Other){
		if (Other.gameObject.tag.Equals ("OKE")) {
			CheckPoint ();
		}
	}
	public void CheckPoint(){
		Points ++;
		txtPoint.text = ("Point: ") + Points;
		if((Points % 5 == 0)&& Points !=0){
			danBay.GetComponent<DanBay>().SetSpeed();
		}
	}
	public string GetPoint(){
		return txtPoint.text;
	}
}
