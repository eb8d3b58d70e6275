using UnityEngine;

public class TitlAround : MonoBehaviour
{
    public bool simulateAccelerometer;
    public float speed = 1f;
    private Vector3 accumulatedAngles;

    private void Start()
    {
        // Seed the accumulated angles from the starting pose so the first frame does not snap.
        this.accumulatedAngles = base.transform.localEulerAngles;
    }

    private void Update()
    {
        // Scaling by frame time makes speed a rate per second.
        float step = Time.deltaTime * this.speed;
        if (this.simulateAccelerometer)
        {
            this.accumulatedAngles.y = this.accumulatedAngles.y + (Input.GetAxis("Horizontal") * step);
            this.accumulatedAngles.x = this.accumulatedAngles.x + (Input.GetAxis("Vertical") * step);
        }
        else
        {
            // Device tilt maps x to pitch and y to yaw, the reverse of the key mapping.
            this.accumulatedAngles.x = this.accumulatedAngles.x + (Input.acceleration.x * step);
            this.accumulatedAngles.y = this.accumulatedAngles.y + (Input.acceleration.y * step);
        }
        // Applied before the limits are tested, so they act on this frame's angles rather than
        // the last frame's, and a held tilt rests at a limit instead of crossing it every other frame.
        base.transform.localEulerAngles = this.accumulatedAngles;
        // Reads the applied angle back in 0–360, so yaw may stay within about -65 to 65 degrees.
        if ((base.transform.localRotation.eulerAngles.y >= 65f) && (base.transform.localRotation.eulerAngles.y < 295f))
        {
            Debug.Log("Y");
            if ((base.transform.localRotation.eulerAngles.y < 180f))
            {
                Vector3 angles = this.accumulatedAngles;
                // Setting the angle just inside the limit keeps the test from firing again while
                // the board rests there.
                angles.y = 64.9f;
                base.transform.localEulerAngles = angles;
            }
            else
            {
                Vector3 angles = base.transform.localRotation.eulerAngles;
                angles.y = 295.1f;
                base.transform.localEulerAngles = angles;
            }
        }
        // Pitch may stay within about -65 to 25 degrees.
        if ((base.transform.localRotation.eulerAngles.x >= 25f) && (base.transform.localRotation.eulerAngles.x < 295f))
        {
            Debug.Log("X");
            if ((base.transform.localRotation.eulerAngles.x < 180f))
            {
                Vector3 angles = base.transform.localRotation.eulerAngles;
                angles.x = 24.9f;
                base.transform.localEulerAngles = angles;
            }
            else
            {
                Vector3 angles = base.transform.localRotation.eulerAngles;
                angles.x = 295.1f;
                base.transform.localEulerAngles = angles;
            }
        }
        // Forces roll back to zero, so tilt only ever changes pitch and yaw.
        if (base.transform.localRotation.eulerAngles.z != 0f)
        {
            Vector3 angles = base.transform.localRotation.eulerAngles;
            angles.z = 0f;
            base.transform.localEulerAngles = angles;
        }
        // The accumulated angles follow the applied ones, so holding a tilt past a limit does not
        // carry them on beyond it.
        this.accumulatedAngles = base.transform.localEulerAngles;
    }
}
