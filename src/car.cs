using UnityEngine;

public class car : MonoBehaviour
{
    public float acceleration;
    public float steering;
    private Rigidbody2D rb;

    
    void Start()
    {
        // Note that we store the rigidbody so we can apply physics to it
        rb = GetComponent<Rigidbody2D>();
    }

    void FixedUpdate()
    {
        // Negated because a positive rotation turns counter-clockwise, so right input steers
        // clockwise.
        float steerAmount = -Input.GetAxis("Horizontal");
        float speedAmount = Input.GetAxis("Vertical");

        // The force scales with the analog input. Full input gives exactly the acceleration value.
        Vector2 speedVector = transform.up * (speedAmount * acceleration);

        rb.AddForce(speedVector);

        // Get the dot product of the velocity and the up vector of the rigidbody
        // this allows us to be able to tell if we are moving forwards or backwards
        float dotProduct = Vector2.Dot(rb.velocity, rb.GetRelativeVector(Vector2.up));

        // When reversing, steering is flipped so the car turns the way a reversing car does.
        if (dotProduct >= 0)
        {
            
            // Turning scales with speed, so a stopped car cannot turn. With steering 2, speed 10
            // and full input, that is 4 degrees per step.
            rb.rotation += steerAmount * steering * (rb.velocity.magnitude / 5.0f);
            
        }
        else
        {
            
            rb.rotation -= steerAmount * steering * (rb.velocity.magnitude / 5.0f);

        }

        // Start with a fixed local vector along the car's up axis,
        // we must rotate this 90 degrees left or right depending on the direction
        // we are turning in

        Vector2 localUp = new Vector2(0.0f, 0.5f);

        float dir = 90;

        // Zero angular velocity falls to 90. Flipping the axis also flips trueVelocity, so the
        // drag force is the same either way and only the drawn line changes.
        if (rb.angularVelocity > 0)
        {
            
            dir = -90;

        } else
        {
            dir = 90;
        }


        // Rotate the vector 90 degrees in the correct direction
        Vector2 sidewaysVelocity = Quaternion.AngleAxis(dir, Vector3.forward) * localUp;

        // Draw the vector on the screen
        Debug.DrawLine(rb.position, rb.GetRelativePoint(sidewaysVelocity), Color.green);
        // Calculate the vector moving left or right we can then use this to calculate how
        // much drag is needed
        float trueVelocity = Vector2.Dot(rb.velocity, rb.GetRelativeVector(sidewaysVelocity.normalized));
        // the drag vector is in the opposite direction of the velocity and proportional
        // to the drag we want to apply to the car
        Vector2 dragVector = sidewaysVelocity.normalized * -1.0f * (trueVelocity * 10.0f);

        // With a sideways speed of 0.3, this is a force of 3 against the slide.
        Debug.DrawLine(rb.position, rb.GetRelativePoint(dragVector), Color.red);
        // Apply the drag as a force to the rigid body
        rb.AddForce(rb.GetRelativeVector(dragVector));
    }
}
