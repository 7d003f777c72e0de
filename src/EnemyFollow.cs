using UnityEngine;

/// <summary>
/// Moves by setting the position directly, not by physics, at speed units per second. It never
/// overshoots the target.
/// </summary>
public class EnemyFollow : MonoBehaviour
{
    public float speed;
    private Rigidbody2D rb;
    public float turnspeed;

    private Transform target;

    private float speedForce = 100f;

    // Start is called before the first frame update
    void Start()
    {
        // An object tagged Player must exist at Start, or this throws.
        target = GameObject.FindGameObjectWithTag("Player").GetComponent<Transform>();

        rb = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        //follow target position
        transform.position = Vector2.MoveTowards(transform.position, target.position, speed * Time.deltaTime);

    }
}
