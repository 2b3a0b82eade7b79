/*
 * Rotates the object by rotation degrees per second on local axes.
 */
using UnityEngine;

public class SOmobileFX_Rotate : SOmobileFX_Abstract {

	public Vector3 rotation;

	void Update () {

		singleTransform.Rotate(rotation * Time.deltaTime);
	}
}
