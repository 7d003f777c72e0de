using UnityEngine;

/// <summary>
/// Attaching this has no effect, because Start and Update are empty.
/// </summary>
public class Collection : MonoBehaviour
{
    public float speed;
    private Rigidbody2D rb2d;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
