using UnityEngine;

/// <summary>
/// Follows the car's x and y; the car field must be assigned.
/// </summary>
public class camera : MonoBehaviour
{
    public GameObject car;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void FixedUpdate()
    {
        // Keeps z at -10 so the camera stays in front of the sprites. Both use localPosition, so
        // they should share a parent.
        transform.localPosition = new Vector3(car.transform.localPosition.x, car.transform.localPosition.y, -10);
    }
}
