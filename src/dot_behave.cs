using UnityEngine;

public class dot_behave : MonoBehaviour {

	public GameObject target;
	public float scale;
	public float speed;
	// Use this for initialization
	void Start () {
		// Units per second; each frame moves by its own share of it.
		speed = 1.5f;
		scale = Random.Range (0.1f, 0.25f);
		transform.localScale = new Vector3 (scale, scale, 0f);
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.position = Vector3.MoveTowards (this.transform.position, new Vector3 (0f, 0f, 0f), speed * Time.deltaTime);	
		// Shrinks by one frame's deltatime below the start scale, not cumulatively.
		transform.localScale = new Vector3 (scale-Time.deltaTime, scale-Time.deltaTime, 0f);
	}	
}
