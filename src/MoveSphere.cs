using UnityEngine;

public class MoveSphere : MonoBehaviour
{
    //allow us to change speed of sphere 
    public float speed = 20f;

    public Material[] materials;
    private Renderer rend;
    private int currentMaterial;

    // Use this for initialization
    void Start()
    {
        currentMaterial = 0;
        //get the renderer and set the first material on the sphere
        rend = GetComponent<Renderer>();
        rend.enabled = true;
        // Needs at least one entry in materials, or this indexing throws.
        rend.sharedMaterial = materials[currentMaterial];
    }

    // Update is called once per frame
    void Update()
    {
        //get sphere current position
        Vector3 _pos = transform.position;

        //Arrow keys move the sphere up, down, right and left, comma and period move it forwards and backwards
        if (Input.GetKey("up"))
        {
            // Movement is per second because of Time.deltaTime: at speed 20 the sphere covers 40
            // units a second.
            _pos.y += (2 * speed) * Time.deltaTime;
        }
        if (Input.GetKey("down"))
        {
            _pos.y -= (2 * speed) * Time.deltaTime;
        }
        if (Input.GetKey("right"))
        {
            _pos.x += (2 * speed) * Time.deltaTime;
        }

        if (Input.GetKey("left"))
        {
            _pos.x -= (2 * speed) * Time.deltaTime;
        }
        if (Input.GetKey(","))
        {
            _pos.z += (2 * speed) * Time.deltaTime;
        }
        if (Input.GetKey("."))
        {
            _pos.z -= (2 * speed) * Time.deltaTime;
        }

        //change sphere material
        if (Input.GetKeyDown("t"))
        {
            // Only indices 0 and 1 are ever used, so materials needs at least two entries and any
            // beyond two are never shown.
            if (currentMaterial < 1)
            {
                currentMaterial++;
            }
            else
            {
                currentMaterial = 0;
            }
            rend.sharedMaterial = materials[currentMaterial];
        }
        //we dont want the sphere to go too far, so we clamp or limit it in the bounds of the game
        _pos = new Vector3(Mathf.Clamp(_pos.x, -42, 42), Mathf.Clamp(_pos.y, -42, 42), Mathf.Clamp(_pos.z, -42, 42));
        //Move the sphere according to keys pressed
        transform.position = _pos;
    }
}
