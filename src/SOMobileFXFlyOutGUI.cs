/*
 * Plays animatedObject's animation, then destroys this object two seconds later.
 */
using UnityEngine;

public class SOMobileFXFlyOutGUI : SOmobileFX_Abstract {

	public GameObject animatedObject;
	
	public void FlyOutEnded() {

		animatedObject.GetComponent<Animation>().Play();
		Destroy(gameObject, 2.0f);
	}
}
