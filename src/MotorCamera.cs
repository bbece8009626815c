/*
 * Follow camera for a car target. Each frame it widens the field of view with the car's speed, and
 * pressing C cycles between a chase view and the fixed views in cameraSwitchView. In the chase
 * view it smooth-damps its yaw toward the car's heading, turned 180 degrees when reversing. It
 * then shortens its distance along a raycast so that obstacles on lineOfSightMask do not block the
 * view.
 */
using UnityEngine;

public class MotorCamera : MonoBehaviour
{
    public Transform target;
    public Transform player;
    public float smooth = 0.3f;
    public float distance = 5.0f;
    public float haight = 5.0f;
    public float Angle = 20.0f;
    public LayerMask lineOfSightMask = 0;
    public Transform[] cameraSwitchView;
    public GUISkin GUISkin;
    private float yVelocity = 0.0F;
    private float xVelocity = 0.0F;
    //Визначаємо поворот камери виду спереду назад
    public static int Switch = 0;
    private float backAngle = 0.0f;

    void Update()
    {
        MotorControl targetCar = target.GetComponent<MotorControl>();
        // For example, speed 100 gives 65 degrees, and speed 300 or more is clamped to 75.
        GetComponent<Camera>().fieldOfView = Mathf.Clamp((targetCar.speed / 20) + 60, 60, 75);

        if (Input.GetKeyDown(KeyCode.C))
        {
            Switch++;
            if (Switch > cameraSwitchView.Length)
                Switch = 0;
        }
            if (Switch == 0)
            {

                //Якщо машина їде заднім ходом, камера повертається назад
                if (targetCar.currentGear == 0 && targetCar.speed > 2)
                {
                    backAngle = 180;
                }
                else
                    backAngle = 0;

                float angle = Mathf.SmoothDampAngle(transform.eulerAngles.y, target.eulerAngles.y + backAngle, ref yVelocity, smooth);

                float angleX = Mathf.SmoothDampAngle(transform.eulerAngles.x, target.eulerAngles.x + Angle, ref xVelocity, smooth);



                Vector3 position = target.position;
                position += Quaternion.Euler(Angle, angle, 0) * new Vector3(0, 0, -distance);

                transform.eulerAngles = new Vector3(Angle, angle, 0);



                Vector3 direction = (transform.rotation * -Vector3.forward);

                // The ray starts haight above the target and points back behind the camera's
                // facing.
                float sightDistance = AdjustLineOfSight(target.position + new Vector3(0.0f, haight, 0.0f), direction);

                transform.position = target.position + new Vector3(0.0f, haight, 0.0f) + direction * sightDistance;
            }
            //Визначаємо камеру на капоті машини переміщення по кнопці C
            else
            {
                transform.position = cameraSwitchView[Switch - 1].position;

                // The position snaps to the view, while the rotation eases over at a fraction of
                // Time.deltaTime * 10, about 0.17 per frame at 60 fps.
                transform.rotation = Quaternion.Lerp(transform.rotation, cameraSwitchView[Switch - 1].rotation, Time.deltaTime * 10);
            }
        }
    //Блокування скролінга сцени (перешкоди) з боку якщо підходить скролю то відбувається скроль камери
    float AdjustLineOfSight(Vector3 target, Vector3 direction)
    {

        RaycastHit hit;
        // A mask of 0 selects no layers, so nothing is hit and the full distance is returned.
        if(Physics.Raycast(target, direction, out hit,distance, lineOfSightMask.value))
        {
            return hit.distance;
        }
        else 
            return distance;
    }
}
