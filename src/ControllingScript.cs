using UnityEngine;

// Sits on the object tagged ScriptObject; GameMaster marks the round failed when time runs out.
public class ControllingScript : MonoBehaviour {
	public bool isFailed = false;
}
