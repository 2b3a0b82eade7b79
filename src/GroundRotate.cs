using UnityEngine;

public class GroundRotate : MonoBehaviour {

	Transform localTransform;
	public float speed = 10.0f;
	// Use this for initialization
	void Start () {
		localTransform = transform;
	}
	
	// Update is called once per frame
	void Update () {
		
		// Scaling by deltaTime makes speed degrees per second, whatever the frame rate.
		localTransform.Rotate(speed * Vector3.up * Time.deltaTime);
	}
}
