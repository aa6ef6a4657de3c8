using UnityEngine;

public class Game : MonoBehaviour
{
    //allow us to change the speed of the game
    public float speed = 30f;

    private Rigidbody game_rb;
    private Vector3 vec;

    // Use this for initialization
    void Start()
    {
        //get a handle on the rigidbody in this object
        game_rb = GetComponent<Rigidbody>();
    }

    // Update is called once per frame
    void Update()
    {
        //generate a random shape
        int shape = UnityEngine.Random.Range(1, 4);
        //control the shape generator
        if (Input.GetKeyDown(KeyCode.Space))
        {
            // Range(1, 4) with int bounds excludes 4, so shape is 1, 2 or 3 and this else branch
            // only runs for 3.
            if (shape == 1)
            {
                makeNewCube();
            }
            else if (shape == 2)
            {
                makeNewSphere();
            }
            else
            {
                makeNewCylinder();
            }
        }
        //control the speed of the game
        if (Input.GetKey("["))
        {
            // Nothing stops speed at zero; held long enough it goes negative and launched shapes
            // fly the other way.
            speed--;
        }
        if (Input.GetKey("]"))
        {
            speed++;
        }
    }

    //create a cube
    private void makeNewCube()
    {
        //our cube will be a random size
        int size = UnityEngine.Random.Range(1, 10);
        // Int Range excludes the upper bound, so each axis speed is 1 to 8 and always positive.
        int xspeed = UnityEngine.Random.Range(1, 9);
        int yspeed = UnityEngine.Random.Range(1, 9);
        int zspeed = UnityEngine.Random.Range(1, 9);
        //give it a random speed
        vec = new Vector3(xspeed, yspeed, zspeed);
        //Instantiate a new cube
        GameObject _cube = GameObject.CreatePrimitive(PrimitiveType.Cube);
        // Offsetting by size moves bigger shapes further from the -50 corner; size is 1 to 9, so
        // the position runs from -49 to -41.
        _cube.transform.position = new Vector3(-50f + size, -50f + size, -50f + size);
        _cube.transform.localScale = Vector3.one * size;

        //give it a random color
        Color _color = new Color(UnityEngine.Random.value, UnityEngine.Random.value, UnityEngine.Random.value, 1.0f);
        _cube.GetComponent<Renderer>().material.color = _color;
        //add rigidbody to the new cube
        Rigidbody _cube_rb = _cube.AddComponent<Rigidbody>();
        // CreatePrimitive already attaches a matching collider to the primitive.
        _cube.AddComponent<Collider>();
        _cube_rb.velocity = vec * 2 * speed;
    }
    /// <summary>
    /// Same steps as makeNewCube, with a sphere primitive.
    /// </summary>
    private void makeNewSphere()
    {
        int size = UnityEngine.Random.Range(1, 10);
        int xspeed = UnityEngine.Random.Range(1, 9);
        int yspeed = UnityEngine.Random.Range(1, 9);
        int zspeed = UnityEngine.Random.Range(1, 9);

        vec = new Vector3(xspeed, yspeed, zspeed);

        GameObject _sphere = GameObject.CreatePrimitive(PrimitiveType.Sphere);
        _sphere.transform.position = new Vector3(-50f + size, -50f + size, -50f + size);
        _sphere.transform.localScale = Vector3.one * size;


        Color _color = new Color(UnityEngine.Random.value, UnityEngine.Random.value, UnityEngine.Random.value, 1.0f);
        _sphere.GetComponent<Renderer>().material.color = _color;
        Rigidbody _sphere_rb = _sphere.AddComponent<Rigidbody>();
        _sphere.AddComponent<Collider>();
        _sphere_rb.velocity = vec * 2 * speed;
    }
    /// <summary>
    /// Same steps as makeNewCube, with a cylinder primitive.
    /// </summary>
    private void makeNewCylinder()
    {
        int size = UnityEngine.Random.Range(1, 10);
        int xspeed = UnityEngine.Random.Range(1, 9);
        int yspeed = UnityEngine.Random.Range(1, 9);
        int zspeed = UnityEngine.Random.Range(1, 9);

        vec = new Vector3(xspeed, yspeed, zspeed);

        GameObject _cylinder = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
        _cylinder.transform.position = new Vector3(-50f + size, -50f + size, -50f + size);
        _cylinder.transform.localScale = Vector3.one * size;


        Color _color = new Color(UnityEngine.Random.value, UnityEngine.Random.value, UnityEngine.Random.value, 1.0f);
        _cylinder.GetComponent<Renderer>().material.color = _color;
        Rigidbody _cylinder_rb = _cylinder.AddComponent<Rigidbody>();
        _cylinder.AddComponent<Collider>();
        _cylinder_rb.velocity = vec * 2 * speed;
    }
}
