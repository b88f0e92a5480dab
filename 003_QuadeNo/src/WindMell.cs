using UnityEngine;

public class WindMell : MonoBehaviour {
	
	int frame_count = 0;
	public float degree = 1.5f;
	
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Degrees per frame, so speed follows frame rate: 1.5 at 60 fps is 90 per second.
		this.transform.Rotate (0, degree, 0);
	}
}
