using UnityEngine;
using UnityEngine.SceneManagement;
public class CreditWarp : MonoBehaviour

{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Public so a UI button can call it. The "START" scene must be listed in the build settings.
    /// </summary>
    public void Credits()
    {
        SceneManager.LoadScene("START");
    }
}
