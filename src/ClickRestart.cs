using UnityEngine;

public class ClickRestart : MonoBehaviour {

    public GameObject Controll;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Unity calls this only if this object has a collider.
    /// </summary>
    void OnMouseDown() {

        // Assumes Controll is assigned and has a GameConTroller, else this throws.
        Controll.GetComponent<GameConTroller>().Restart();
    }
}
