using UnityEngine;
using UnityEngine.Advertisements;

public class NovideoListiner : MonoBehaviour {
	public GameObject novideopanel;
	// Use this for initialization
	void Start () {
		
	}
	public void ok(){
		// Destroys the whole top-level object above this one, not just this object.
		Destroy(transform.root.gameObject);

	}
	// Update is called once per frame
	void Update () {
		
	}
}
