using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Destroys its object once lives reach zero.
/// </summary>
public class destroyon0 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (lives.zycia <= 0) {
						Destroy (this.gameObject);
				} 
	}
}
