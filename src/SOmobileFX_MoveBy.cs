/*
 * Moves the object by moveby units per second in local space.
 */
using UnityEngine;

public class SOmobileFX_MoveBy : SOmobileFX_Abstract {

	public Vector3 moveby;

	void Update () {

		singleTransform.Translate(moveby * Time.deltaTime);
	}
}
