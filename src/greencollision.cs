using UnityEngine;
using UnityEngine.UI;

public class greencollision : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// A "maw" hit costs a life; a "green" hit scores a point.
	/// </summary>
	void OnTriggerEnter2D (Collider2D col) 
	{
		if (col.gameObject.tag == "maw") 
		{
			Destroy (gameObject);
			lives.zycia--;
		}
		if (col.gameObject.tag == "green") 
		{
			Destroy (gameObject);
			scoreamanage.score++;
		}

	}
}
