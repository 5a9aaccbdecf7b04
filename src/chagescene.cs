/*
 * When the mouse is released, it acts according to bt. Play and Restar both load scene index 1,
 * and the other two values open an external web page.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class chagescene : MonoBehaviour {
	public enum ButtonType{
		Play,Facebook,youtube,Restar
	};
	public ButtonType bt;
	void Start () {}
	// Update is called once per frame
	void Update () {}
	/// <summary>
	/// Unity calls this only after a press that began on this object's collider, so the object
	/// needs a collider.
	/// </summary>
	void OnMouseUp()
	{
		if (bt == ButtonType.Play) {
			SceneManager.LoadScene(1);
		}
		if(bt == ButtonType.Facebook){
			Application.OpenURL ("https://www.facebook.com/example.developer");
		}
		if (bt == ButtonType.youtube) {
			Application.OpenURL ("https://www.youtube.com/exampledeveloper");
		}
		if (bt == ButtonType.Restar) {
			SceneManager.LoadScene(1);
		}
	}
}
