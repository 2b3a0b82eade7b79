/*
 * Holds an inspector-set array of particle prefabs and has no behavior.
 */
using UnityEngine;

public class FXBlock : MonoBehaviour {
	
	public GameObject[] particlePrefabs;
}
