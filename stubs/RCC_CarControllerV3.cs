// Stand-in for the car-physics asset's controller: the player's input lands in these fields.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour {

	public enum IndicatorsOn { Left, Right, Off }

	public bool ABS, TCS, ESP;
	public float gasInput, steerInput, brakeInput;
	public bool engineRunning;
	public bool canControl = true;
	public IndicatorsOn indicatorsOn = IndicatorsOn.Off;
}
