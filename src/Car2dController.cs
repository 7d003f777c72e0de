/*
 * Drives a 2D body from the Vertical and Horizontal input axes each physics step, pushing it along
 * its own up direction and turning it about the z axis.
 */
using UnityEngine;

public class Car2dController : MonoBehaviour
{
    private Rigidbody2D rb;

    public float turnspeed;

    [SerializeField]
    private float maxSpeed;
    private float speedForce = 100f;

    // Start is called before the first frame update
    void Start()
    {

        rb = GetComponent<Rigidbody2D>();

    }

    // Update is called once per frame
    void Update()
    {

    }


    private void FixedUpdate()
    {
        if (Input.GetAxis("Vertical") > 0)
        {
            // Only the sign of the axis counts, so the push is speedForce whatever the stick
            // magnitude.
            rb.AddForce(transform.up * speedForce);
        }

        if (Input.GetAxis("Vertical") < 0)
        {
            rb.AddForce(-(transform.up * speedForce));
        }

        if (Input.GetAxis("Horizontal") > 0) 
        {
            transform.Rotate(0f, 0f, -turnspeed);
        }

        if (Input.GetAxis("Horizontal") < 0)
        {
            transform.Rotate(0f, 0f, turnspeed);
        }

    }


}
