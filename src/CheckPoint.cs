using UnityEngine;

/// <summary>
/// Sits on the parent of the checkpoint triggers and shows them one at a time, in order.
/// </summary>
public class CheckPoint : MonoBehaviour {

	public GameObject[] checkPoints;
	int current;

	// GameController has switched the entered trigger off; show the next, if any is left.
	public void ActiveCheckpoint () {
		current++;
		if (current < checkPoints.Length)
			checkPoints [current].SetActive (true);
	}
}
