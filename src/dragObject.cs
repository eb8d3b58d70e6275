/*
 * Drags the object sideways with the mouse and, on release, stores its local X as a sensitivity
 * setting. OnMouseDown records an offset that OnMouseDrag adds back, so the grab point stays under
 * the cursor.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class dragObject : MonoBehaviour
{
    [SerializeField]
    private float minX;
    [SerializeField]
    private float maxX;
    private Vector3 offset;
    private Vector3 screenPoint;

    private void FixedUpdate()
    {
        if ((base.transform.localPosition.x <= this.minX) || (base.transform.localPosition.x >= this.maxX))
        {
            // Clamping 0.1 inside the bounds keeps the test above from firing again while the
            // object rests there.
            float x = Mathf.Clamp(base.transform.localPosition.x, this.minX + 0.1f, this.maxX - 0.1f);
            base.transform.localPosition = new Vector3(x, base.transform.localPosition.y, base.transform.localPosition.z);
        }
    }

    private void OnMouseDown()
    {
        this.offset = base.gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, this.screenPoint.y, this.screenPoint.z));
    }

    private void OnMouseDrag()
    {
        Vector3 position = new Vector3(Input.mousePosition.x, this.screenPoint.y, this.screenPoint.z);
        base.transform.position = Camera.main.ScreenToWorldPoint(position) + this.offset;
        if (base.transform.localPosition.x >= 1.4)
        {
            base.transform.localPosition = new Vector3(1.4f, base.transform.localPosition.y, base.transform.localPosition.z);
        }
        if (base.transform.localPosition.x <= -1.4)
        {
            base.transform.localPosition = new Vector3(-1.4f, base.transform.localPosition.y, base.transform.localPosition.z);
        }
    }

    private void OnMouseUp()
    {
        // Maps local X linearly: -1.3 gives 0, 0 gives 0.5, 1.3 gives 1, and the drag limit of 1.4
        // gives about 1.04.
        UserSettings.setSensitivity((base.transform.localPosition.x + 1.3f) / 2.6f);
    }
}
