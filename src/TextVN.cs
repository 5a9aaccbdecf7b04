using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TextVN : MonoBehaviour {
	public Text Luat;
	// Use this for initialization
	void Start () {
		// The tag of the text object picks which text shows: rules for "OKE", credits otherwise.
		if (Luat.tag.Equals ("OKE")) {
			Luat.text = ("Cách chơi:\nBạn chỉ cần click\ntránh các mũi tên \nsao cho điểm số cao\nnhất.\nChúc vui vẻ !! ");
		}
		else{
			Luat.text = ("Game developed by\nAn Tran");
		}
	}
	
	// Update is called once per frame
	void Update () {}
}
