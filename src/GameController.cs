/*
 * Scores a driving lesson for one RCC_CarControllerV3 car and reports points and mistakes to
 * PopWindows.ins, not to its own fields. Update keeps the extreme steering values seen since the
 * car last left a Lane 1 or Lane 2 trigger. OnTriggerEnter judges indicator use against those
 * values and also handles traffic-light, checkpoint and parking triggers. OnTriggerExit resets the
 * values. Feedback appears in two Text elements, each shown for one second by a coroutine.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;

public class GameController : MonoBehaviour {
	public static GameController ins;


	public RCC_CarControllerV3 Rcc3;
	public int mistakes, points;
	public Text hint;
	public Text Illegal;
	public float sterValueInc;
	public float sterValueDec;
	bool illegalCross;
	public GameObject engineimg;
	// Use this for initialization
	void Start () {
		hint.gameObject.SetActive (false);
		// Only the first instance becomes ins and gets ABS, TCS and ESP enabled; later ones return
		// early, but their hint is still hidden.
		if (ins == null) {
			ins = this;
		} else {
			return;
		}
		Rcc3.ABS = true;
		Rcc3.TCS = true;
		Rcc3.ESP = true;
	}
	
	// Update is called once per frame
	void Update () {
		
		if (Rcc3.gasInput > 0.2f && !Rcc3.engineRunning) {
			engineimg.SetActive (true);
		}
		if (Rcc3.engineRunning) {
			engineimg.SetActive (false);
		}
		float val = Rcc3.steerInput;
		// Running max and min of steer input: after a reset to 0, inputs 0.2, 0.7 and -0.1 leave
		// Inc at 0.7 and Dec at -0.1.
		if (val > sterValueInc)
			sterValueInc = val;
		if (val < sterValueDec)
			sterValueDec = val;
	}
	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.name == "Lane 1") {
			// A lane change counts as signalled when the indicator matches a steering peak past
			// 0.5. Indicator off with steering inside ±0.1 counts as neutral. Anything else, such
			// as indicator off with a 0.3 peak, is a mistake. No branch scores while illegalCross
			// is set.
			if (Rcc3.indicatorsOn == RCC_CarControllerV3.IndicatorsOn.Right && sterValueInc > .5f && illegalCross == false) {
				PopWindows.ins.points += 1;
				hint.color = new Color (0f, 128f, 0f);
				StartCoroutine (ShowHint ());
				hint.text = "Correct Use Of Indicator";
			}
			else if (Rcc3.indicatorsOn == RCC_CarControllerV3.IndicatorsOn.Left && sterValueDec < -.5f && illegalCross == false) {
				PopWindows.ins.points += 1;
				hint.color = new Color (0f, 128f, 0f);
				StartCoroutine (ShowHint ());
				hint.text = "Correct Use Of Indicator";
			}
			else if (Rcc3.indicatorsOn == RCC_CarControllerV3.IndicatorsOn.Off&&sterValueDec > -.1f&&sterValueInc<.1f&&illegalCross==false)
			{}
			else if (illegalCross==false) {
				
				PopWindows.ins.Mistakes += 1;
				hint.color = new Color (255f, 0f, 0f);
				hint.text = "No Use Of Indicator";
				StartCoroutine (ShowHint ());
			}
		}

		// Same rules as Lane 1, with the left and right checks in the opposite order.
		if (col.gameObject.name == "Lane 2") {
			if (Rcc3.indicatorsOn == RCC_CarControllerV3.IndicatorsOn.Left && sterValueDec < -.5f && illegalCross == false) {
				PopWindows.ins.points += 1;
				hint.color = new Color (0f, 128f, 0f);
				StartCoroutine (ShowHint ());
				hint.text = "Correct Use Of Indicator";
			} else if (Rcc3.indicatorsOn == RCC_CarControllerV3.IndicatorsOn.Right && sterValueInc > .5f && illegalCross == false) {
				PopWindows.ins.points += 1;
				hint.color = new Color (0f, 128f, 0f);
				StartCoroutine (ShowHint ());
				hint.text = "Correct Use Of Indicator";
			}
			else if (Rcc3.indicatorsOn == RCC_CarControllerV3.IndicatorsOn.Off&&sterValueDec > -.1f&&sterValueInc<.1f&&illegalCross==false)
			{}
			else if (illegalCross==false) {
			
				PopWindows.ins.Mistakes += 1;
				hint.color = new Color (255f, 0f, 0f);
				hint.text = "No Use Of Indicator";
				StartCoroutine (ShowHint ());
			}
		}
		if (col.gameObject.name == "Lane 3") {
			// Blocks lane scoring until ShowIllegal clears it one second later.
			illegalCross = true;
			PopWindows.ins.Mistakes++;
			Illegal.color = new Color (255f, 0f, 0f);
			Illegal.text = "Illegal Crossing";
			StartCoroutine (ShowIllegal ());
		}

		if (col.gameObject.tag == "Parking") {
			PopWindows.ins.LevelUp (true);
		}

		// Deactivates the touched checkpoint, then calls ActiveCheckpoint on the CheckPoint found
		// from it upward.
		if (col.gameObject.tag == "CheckPoint") {
			col.gameObject.SetActive(false);
			col.gameObject.GetComponentInParent<CheckPoint> ().ActiveCheckpoint ();
		}

		if (col.gameObject.name == "Red Halo") {
			PopWindows.ins.Mistakes += 1;
			hint.color = new Color (255f, 0f, 0f);
			hint.text = "Red Light Crossing";
			StartCoroutine (ShowHint ());
		}


		if (col.gameObject.name == "Green Halo") {
			PopWindows.ins.points += 1;
			hint.color = new Color (0f, 128f, 0f);
			hint.text = "Green Light Crossing";
			StartCoroutine (ShowHint ());
		}
		if (col.gameObject.name == "Yellow Halo") {
			hint.color = new Color (255f, 255f, 0f);
			hint.text = "Yellow Light Crossing";
			StartCoroutine (ShowHint ());
		}


	}
	void OnTriggerStay(Collider col)
	{
	}
	void OnTriggerExit(Collider col)
	{
		// Clearing here means the next lane judgement sees only steering done after this exit.
		if (col.gameObject.name == "Lane 1" || col.gameObject.name == "Lane 2") {
			sterValueDec = 0;
			sterValueInc = 0;
		}

	}
	/// <summary>
	/// Callers may set the text right after starting this, since the coroutine only pauses at the
	/// wait.
	/// </summary>
	public IEnumerator ShowHint()
	{
		hint.gameObject.SetActive (true);
		yield return new WaitForSeconds(1);
		hint.gameObject.SetActive (false);
	}
	/// <summary>
	/// Also ends the one-second window in which lane scoring is suppressed.
	/// </summary>
	IEnumerator ShowIllegal()
	{
		Illegal.gameObject.SetActive (true);
		yield return new WaitForSeconds(1);
		Illegal.gameObject.SetActive (false);
		illegalCross = false;
	}
}
