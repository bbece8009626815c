/*
 * Runs a 60-second countdown shown on a UILabel, picks one of eight light beam objects at random,
 * keeps only that one active, and marks the ControllingScript as failed once time runs out. Start
 * fills the beam array and picks the number before Update first reads them, and Update then
 * reapplies the beam states every frame.
 */
using UnityEngine;

public class GameMaster : MonoBehaviour {
	/// <summary>
	/// Start replaces this array, so anything assigned in the Inspector is discarded in favour of
	/// the eight scene lookups.
	/// </summary>
	public GameObject[] lightBeam;
	public GameObject timeShow;
	public float totalTime;
	public int LightBeamNumber;

	// Use this for initialization
	void Start () {
		GSSdk.Instance.HideBanner();
		lightBeam = new GameObject[8];
		for (int i = 0; i < lightBeam.Length; i++) {
			// Index i maps to the name suffix i+1, so lightBeam[0] is Lightbeam_Rays1 and
			// lightBeam[7] is Lightbeam_Rays8. GameObject.Find only returns active objects, so all
			// eight must be active when Start runs.
			lightBeam[i] = GameObject.Find("Lightbeam_Rays" + (i+1));
		}
		totalTime = 60f;
		// The integer overload of Random.Range excludes its upper bound, so with eight entries the
		// result is 0 to 7.
		LightBeamNumber = Random.Range(0,lightBeam.Length);
		// Any index above 7 falls back to beam 0.
		if (LightBeamNumber > 7) {
			LightBeamNumber = 0;	
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Nothing stops the countdown at zero, so totalTime keeps falling and the label can show
		// negative values such as -1.
		totalTime = totalTime - Time.deltaTime;
		// Mathf.Round goes to the nearest whole number, so 59.6 seconds displays as "Time: 60".
		timeShow.GetComponent<UILabel>().text = "Time: " + (Mathf.Round (totalTime)).ToString();
		// Each branch turns the chosen beam on and the other seven off. Because this runs every
		// frame, a new value written to the public LightBeamNumber shows on the next frame.
		if (LightBeamNumber == 0) {
			lightBeam[0].SetActive(true);
			lightBeam[1].SetActive(false);
			lightBeam[2].SetActive(false);
			lightBeam[3].SetActive(false);
			lightBeam[4].SetActive(false);
			lightBeam[5].SetActive(false);
			lightBeam[6].SetActive(false);
			lightBeam[7].SetActive(false);
		}
		else if (LightBeamNumber == 1) {
			lightBeam[0].SetActive(false);
			lightBeam[1].SetActive(true);
			lightBeam[2].SetActive(false);
			lightBeam[3].SetActive(false);
			lightBeam[4].SetActive(false);
			lightBeam[5].SetActive(false);
			lightBeam[6].SetActive(false);
			lightBeam[7].SetActive(false);
		}
		else if (LightBeamNumber == 2) {
			lightBeam[0].SetActive(false);
			lightBeam[1].SetActive(false);
			lightBeam[2].SetActive(true);
			lightBeam[3].SetActive(false);
			lightBeam[4].SetActive(false);
			lightBeam[5].SetActive(false);
			lightBeam[6].SetActive(false);
			lightBeam[7].SetActive(false);
		}
		else if (LightBeamNumber == 3) {
			lightBeam[0].SetActive(false);
			lightBeam[1].SetActive(false);
			lightBeam[2].SetActive(false);
			lightBeam[3].SetActive(true);
			lightBeam[4].SetActive(false);
			lightBeam[5].SetActive(false);
			lightBeam[6].SetActive(false);
			lightBeam[7].SetActive(false);
		}
		else if (LightBeamNumber == 4) {
			lightBeam[0].SetActive(false);
			lightBeam[1].SetActive(false);
			lightBeam[2].SetActive(false);
			lightBeam[3].SetActive(false);
			lightBeam[4].SetActive(true);
			lightBeam[5].SetActive(false);
			lightBeam[6].SetActive(false);
			lightBeam[7].SetActive(false);
		}
		else if (LightBeamNumber == 5) {
			lightBeam[0].SetActive(false);
			lightBeam[1].SetActive(false);
			lightBeam[2].SetActive(false);
			lightBeam[3].SetActive(false);
			lightBeam[4].SetActive(false);
			lightBeam[5].SetActive(true);
			lightBeam[6].SetActive(false);
			lightBeam[7].SetActive(false);
		}
		else if (LightBeamNumber == 6) {
			lightBeam[0].SetActive(false);
			lightBeam[1].SetActive(false);
			lightBeam[2].SetActive(false);
			lightBeam[3].SetActive(false);
			lightBeam[4].SetActive(false);
			lightBeam[5].SetActive(false);
			lightBeam[6].SetActive(true);
			lightBeam[7].SetActive(false);
		}
		else if (LightBeamNumber == 7) {
			lightBeam[0].SetActive(false);
			lightBeam[1].SetActive(false);
			lightBeam[2].SetActive(false);
			lightBeam[3].SetActive(false);
			lightBeam[4].SetActive(false);
			lightBeam[5].SetActive(false);
			lightBeam[6].SetActive(false);
			lightBeam[7].SetActive(true);
		}

		// The check is strictly below zero, so reaching exactly 0 does not fail.
		if (totalTime < 0) {
			// This is set again on every frame after time runs out. It needs an object tagged
			// ScriptObject that carries a ControllingScript.
			GameObject.FindGameObjectWithTag("ScriptObject").GetComponent<ControllingScript> ().isFailed = true;
		}
	}
}
