using UnityEngine;
using UnityEngine.UI;

public class bluecollision : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// A dot touching the "maw" tag costs a life; touching its own "blue" tag scores a point.
	/// </summary>
	void OnTriggerEnter2D (Collider2D col) 
	{
		if (col.gameObject.tag == "maw") 
		{
			Destroy (gameObject);
			lives.zycia--;
		}
		if (col.gameObject.tag == "blue") 
		{
			Destroy (gameObject);
			scoreamanage.score++;
		}

	}
}
