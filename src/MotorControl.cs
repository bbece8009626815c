using UnityEngine;

// The bike's state that MotorCamera follows. Gear 0 is reverse.
public class MotorControl : MonoBehaviour {
	public float speed;
	public int currentGear;
}
