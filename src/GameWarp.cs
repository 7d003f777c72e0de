using UnityEngine;

/// <summary>
/// Attaching this has no effect, because Start and Update are empty.
/// </summary>
public class GameWarp : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
