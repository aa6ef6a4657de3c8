using UnityEngine;

public class rotateAroundCamera : MonoBehaviour
{
    public float posSpeed = 20f;

    public Camera cam;
    public Transform target;
    private Vector3 previousPosition;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        //move the camera according to key pressed
        Vector3 campos = cam.transform.position;

        if (Input.GetKey("w"))
        {
            campos.z += (2 * posSpeed) * Time.deltaTime;
        }
        if (Input.GetKey("s"))
        {
            campos.z -= (2 * posSpeed) * Time.deltaTime;
        }
        if (Input.GetKey("d"))
        {
            campos.x += (2 * posSpeed) * Time.deltaTime;
        }
        if (Input.GetKey("a"))
        {
            campos.x -= (2 * posSpeed) * Time.deltaTime;
        }
        if (Input.GetKey("e"))
        {
            campos.y += (2 * posSpeed) * Time.deltaTime;
        }
        if (Input.GetKey("c"))
        {
            campos.y -= (2 * posSpeed) * Time.deltaTime;
        }
        //set position of the camera
        cam.transform.position = campos;

        //control the camera according to clicked poisitions of the mouse on left click down, get mouse position
        //on left click hold, move around the mouse
        //rotate the camera according the distance between the mouse points around the target
        if (Input.GetMouseButtonDown(0))
        {
            // Viewport coordinates run 0 to 1 across the screen, so drags are the same on any
            // resolution.
            previousPosition = cam.ScreenToViewportPoint(Input.mousePosition);
        }
        else if (Input.GetMouseButton(0))
        {
            Vector3 direction = previousPosition - cam.ScreenToViewportPoint(Input.mousePosition);
            // A drag across the full screen width is 1 in viewport units, giving 180 degrees of
            // turn.
            float rotateHorizontally = -direction.x * 180f;
            float rotateVertically = direction.y * 180f;
            cam.transform.Rotate(new Vector3(1f, 0f, 0f), rotateVertically);
            // Yaw is about world up so the horizon stays level; pitch is about the camera's own x
            // axis.
            cam.transform.Rotate(new Vector3(0f, 1f, 0f), rotateHorizontally, Space.World);
            // Resetting to the target and backing off 240 units keeps the camera orbiting at a
            // fixed radius, overwriting any WASD movement made while the button is held.
            cam.transform.position = target.position;
            cam.transform.Translate(new Vector3(0f, 0f, -240f));
            // Storing the current point makes the next frame rotate only by the new movement, not
            // the whole drag.
            previousPosition = cam.ScreenToViewportPoint(Input.mousePosition);
        }
    }
}
