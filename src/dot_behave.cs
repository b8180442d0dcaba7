using UnityEngine;

public class dot_behave : MonoBehaviour {

	public GameObject target;
	public float scale;
	public float speed;
	// Use this for initialization
	void Start () {
		// Deltatime is sampled once at start, so each frame moves by that fixed step whatever the
		// later frame rate.
		speed = 1.5f * Time.deltaTime;
		scale = Random.Range (0.1f, 0.25f);
		transform.localScale = new Vector3 (scale, scale, 0f);
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.position = Vector3.MoveTowards (this.transform.position, new Vector3 (0f, 0f, 0f), speed);	
		// Shrinks by one frame's deltatime below the start scale, not cumulatively.
		transform.localScale = new Vector3 (scale-Time.deltaTime, scale-Time.deltaTime, 0f);
	}	
}
