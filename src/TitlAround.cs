using UnityEngine;

public class TitlAround : MonoBehaviour
{
    public bool simulateAccelerometer;
    public float speed = 1f;
    private Vector3 localRotationnnn;

    private void Start()
    {
        // Seed the accumulated angles from the starting pose so the first frame does not snap.
        this.localRotationnnn = base.transform.localEulerAngles;
    }

    private void Update()
    {
        // Scaling by frame time makes speed a rate per second.
        float num = Time.deltaTime * this.speed;
        if (this.simulateAccelerometer)
        {
            this.localRotationnnn.y = this.localRotationnnn.y + (Input.GetAxis("Horizontal") * num);
            this.localRotationnnn.x = this.localRotationnnn.x + (Input.GetAxis("Vertical") * num);
        }
        else
        {
            // Device tilt maps x to pitch and y to yaw, the reverse of the key mapping.
            this.localRotationnnn.x = this.localRotationnnn.x + (Input.acceleration.x * num);
            this.localRotationnnn.y = this.localRotationnnn.y + (Input.acceleration.y * num);
        }
        // Applied before the limits are tested, so they act on this frame's angles rather than
        // the last frame's, and a held tilt rests at a limit instead of crossing it every other frame.
        base.transform.localEulerAngles = this.localRotationnnn;
        // Reads the applied angle back in 0–360, so yaw may stay within about -65 to 65 degrees.
        if ((base.transform.localRotation.eulerAngles.y >= 65f) && (base.transform.localRotation.eulerAngles.y < 295f))
        {
            Debug.Log("Y");
            if ((base.transform.localRotation.eulerAngles.y < 180f))
            {
                Vector3 vector2 = this.localRotationnnn;
                // Setting the angle just inside the limit keeps the test from firing again while
                // the board rests there.
                vector2.y = 64.9f;
                base.transform.localEulerAngles = vector2;
            }
            else
            {
                Vector3 eulerAngles = base.transform.localRotation.eulerAngles;
                eulerAngles.y = 295.1f;
                base.transform.localEulerAngles = eulerAngles;
            }
        }
        else
        {
            base.transform.localEulerAngles = this.localRotationnnn;
        }
        // Pitch may stay within about -65 to 25 degrees.
        if ((base.transform.localRotation.eulerAngles.x >= 25f) && (base.transform.localRotation.eulerAngles.x < 295f))
        {
            Debug.Log("X");
            if ((base.transform.localRotation.eulerAngles.x < 180f))
            {
                Vector3 vector4 = base.transform.localRotation.eulerAngles;
                vector4.x = 24.9f;
                base.transform.localEulerAngles = vector4;
            }
            else
            {
                Vector3 vector5 = base.transform.localRotation.eulerAngles;
                vector5.x = 295.1f;
                base.transform.localEulerAngles = vector5;
            }
        }
        // Forces roll back to zero, so tilt only ever changes pitch and yaw.
        if (base.transform.localRotation.eulerAngles.z != 0f)
        {
            Vector3 vector6 = base.transform.localRotation.eulerAngles;
            vector6.z = 0f;
            base.transform.localEulerAngles = vector6;
        }
        // The accumulated angles follow the applied ones, so holding a tilt past a limit does not
        // carry them on beyond it.
        this.localRotationnnn = base.transform.localEulerAngles;
    }
}
