/*
 * Each click or Space press plays the flap clip and pushes the Rigidbody2D upward by LucNhay. A
 * collision with anything not tagged "ALO" swaps to the game-over clip and calls Endgame on the
 * GameConTroller.
 */
using UnityEngine;

public class TuongTacChim : MonoBehaviour {
	private GameObject obj ;
	public float LucNhay;
	public GameObject gamecontroller;
	public AudioClip FlyClip;
	public AudioClip GamOverClip;
	private AudioSource audioSource;
	// Use this for initialization
	void Start () {
		 obj = this.gameObject;
		audioSource = obj.GetComponent<AudioSource> ();
		audioSource.clip = FlyClip;
	}
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown (0)||Input.GetKeyDown(KeyCode.Space)){
			audioSource.Play ();
			obj.GetComponent<Rigidbody2D>().AddForce(new Vector2(0,LucNhay));
		}
	}
	/// <summary>
	/// Objects tagged "ALO" are the only ones that do not end the game on contact.
	/// </summary>
	void OnCollisionEnter2D(Collision2D other){

		if (!other.gameObject.tag.Equals("ALO")) {
			EndGame ();
		}
	}
	void EndGame(){
		audioSource.clip = GamOverClip;
		audioSource.Play ();
		gamecontroller.GetComponent<GameConTroller> ().Endgame ();
	}
}
