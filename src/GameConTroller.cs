/*
 * Runs the game loop's state. Start freezes time and hides the panel, and holding click or Space
 * sets the time scale to 1. Endgame freezes time again, shows the panel with the score label read
 * from the Point component on Diem, and switches input handling so the next click or Space reloads
 * scene index 1.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameConTroller : MonoBehaviour {
	private bool IsGameOver;
	public GameObject Diem;
	public GameObject Panel;
	public Text txtPointEnd;
	public Button btnRestart;
	public Button btnExitGame;
	private bool IsStart; 
	private static int index;
	// Use this for initialization
	void Start () {
		index = 1;
		Time.timeScale = 0;
		IsGameOver = false;
		Panel.SetActive (false);
		IsStart = true;
	}
	// Update is called once per frame
	void Update () {
		if (IsGameOver) {
			if (Input.GetMouseButtonDown (0) || Input.GetKeyDown (KeyCode.Space)) {
				Reload ();
			}
		} else {
			// These checks are for a held button, not a fresh press, so any frame in which the
			// button is down resumes time, including the first.
			if (Input.GetMouseButton (0)|| Input.GetKey(KeyCode.Space)) {
				Time.timeScale = 1;
			}
		}
	}
		public void Endgame(){
			index = 1;
			IsGameOver = true;
			Time.timeScale = 0;
			Debug.Log ("Kết thúc!");
			Panel.SetActive (true);
			IsStart = false;
			txtPointEnd.text =  "YOUR POINT \n" + GetPoint ();
		}
	string GetPoint(){
		return Diem.GetComponent<Point> ().GetPoint ();
	}
	public void Restart(){
		Reload ();
	}
	void Reload(){
		// Reloading scene 1 runs Start again, which resets time to frozen and hides the panel.
		SceneManager.LoadScene(1);
	}
	}
