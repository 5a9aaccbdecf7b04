// The engine's part, for the example and the tests: builds the scenes that the editor would hold, runs the
// frames and delivers clicks, triggers and collisions.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public static class Engine {
	/// <summary>
	/// Every object of the loaded scene, in the order added. Find gives the first with a matching
	/// name, or null, and X, Show and the other helpers then throw.
	/// </summary>
	public static List<GameObject> scene = new List<GameObject> ();

	public static GameObject Find (string name) => scene.Find (o => o.name == name);

	public static float X (string name) => Find (name).transform.position.x;

	// With a collider, for clicks and touches.
	static GameObject Add (string name, string tag = "Untagged") {
		var o = new GameObject (name) { tag = tag };
		o.AddComponent<Collider2D> ();
		scene.Add (o);
		return o;
	}

	static void Label (string name, string tag) {
		var o = Add (name, tag);
		// The TextVN's Luat gets the object's own Text, the same one Show reads.
		o.AddComponent<TextVN> ().Luat = o.AddComponent<Text> ();
	}

	/// <summary>
	/// Index 0 builds the menu and any other index builds the round, wiring the fields an editor
	/// would set. Start goes out only after every object exists and is wired.
	/// </summary>
	public static void Load (int index) {
		scene.Clear ();
		SceneManager.requested = -1;
		if (index == 0) {
			foreach (chagescene.ButtonType type in System.Enum.GetValues (typeof (chagescene.ButtonType)))
				Add (type.ToString ()).AddComponent<chagescene> ().bt = type;
			Label ("Rules", "OKE");
			Label ("Credits", "Untagged");
		} else {
			var controller = Add ("GameController").AddComponent<GameConTroller> ();
			var point = Add ("Point").AddComponent<Point> ();
			point.danBay = Add ("Arrow");
			point.danBay.transform.position = new Vector3 (12, 0, 0);
			point.danBay.AddComponent<DanBay> ();
			Add ("Gap", "OKE"); // the bird passes an arrow through it
			Add ("Wall", "Return");
			Add ("Sky", "ALO");
			Add ("Background").AddComponent<Movecanh> ();
			point.txtPoint = Add ("txtPoint").AddComponent<Text> ();
			point.txtPoint.text = "Point: 0";
			controller.Diem = point.gameObject;
			controller.Panel = Add ("Panel");
			controller.txtPointEnd = Add ("txtPointEnd").AddComponent<Text> ();
			Add ("btnRestart").AddComponent<ClickRestart> ().Controll = controller.gameObject;
			var bird = Add ("Bird");
			bird.AddComponent<Rigidbody2D> ();
			bird.AddComponent<AudioSource> ();
			var chim = bird.AddComponent<TuongTacChim> ();
			chim.LucNhay = 200;
			chim.gamecontroller = controller.gameObject;
			chim.FlyClip = new AudioClip { name = "fly" };
			chim.GamOverClip = new AudioClip { name = "game over" };
		}
		// A copy of the list, so a handler that changes the scene does not break the loop.
		foreach (var o in scene.ToArray ()) o.SendMessage ("Start");
	}

	// A scene asked for in a frame loads after it.
	public static void Frame (params KeyCode[] held) {
		// Last frame's keys move to was before the new ones are set, so GetKeyDown holds only on
		// the first frame a key is held: two Frame(Space) calls make one press.
		Input.was = Input.held;
		Input.held = held;
		foreach (var o in scene.ToArray ()) o.SendMessage ("Update");
		// The load waits until every Update has run, so the rest of the old scene still finishes
		// this frame.
		if (SceneManager.requested >= 0) Load (SceneManager.requested);
	}

	/// <summary>
	/// Down then up on the same object, as one whole click.
	/// </summary>
	public static void Click (string name) { Find (name).SendMessage ("OnMouseDown"); Find (name).SendMessage ("OnMouseUp"); }

	public static void Trigger (string name, string other) => Find (name).SendMessage ("OnTriggerEnter2D", Find (other).GetComponent<Collider2D> ());

	public static void Collide (string name, string other) => Find (name).SendMessage ("OnCollisionEnter2D", new Collision2D { gameObject = Find (other) });

	// The arrow's speed over one frame, in units a second.
	public static float Speed () {
		// Positive means leftward: a step of 0.08 to the left gives (x - x') / 0.02 = 4. It
		// advances the game by one real frame.
		float x = X ("Arrow");
		Frame ();
		return (x - X ("Arrow")) / Time.frameTime;
	}

	public static string Show (string name) => Find (name).GetComponent<Text> ().text;

	static void Log (string what) => Debug.Log (what + "; timeScale " + Time.timeScale + ", arrow at x " + X ("Arrow") + ", panel shown " + Find ("Panel").activeSelf);

	static void Main () {
		Load (0);
		Debug.Log (Show ("Rules") + "\n" + Show ("Credits"));
		Click ("Facebook");
		Click ("youtube");
		Click ("Play");
		Frame ();
		Frame ();
		Log ("Scene 1, nothing held");
		// The first frame with Mouse0 held counts as a press.
		Frame (KeyCode.Mouse0);
		Log ("Click, force on the bird " + Find ("Bird").GetComponent<Rigidbody2D> ().totalForce.y);
		Log ("Arrow speed " + Speed ().ToString ("0.#") + ", background at x " + X ("Background"));
		for (int i = 0; i < 5; i++) Trigger ("Point", "Gap");
		Log (Show ("txtPoint") + ", arrow speed " + Speed ().ToString ("0.#"));
		while (X ("Arrow") > X ("Wall")) Frame ();
		Trigger ("Arrow", "Wall");
		Log ("Arrow hit Return, y " + Find ("Arrow").transform.position.y);
		Collide ("Bird", "Arrow");
		Log ("Crash, " + Show ("txtPointEnd"));
		// Kept to compare with the Bird after the next load, which builds every object anew.
		var bird = Find ("Bird");
		Frame (KeyCode.Mouse0);
		Log ("Click, scene 1 loaded afresh: " + (bird != Find ("Bird")));
	}
}
