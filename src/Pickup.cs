/*
 * Collects itself when a Player-tagged object enters its trigger: plays its AudioSource clip at
 * its position, then deactivates.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(AudioSource))]

public class Pickup : MonoBehaviour {

    public float speed;
    private Rigidbody2D rb2d;


    // Start is called before the first frame update
    void Start()
    {

        rb2d = GetComponent<Rigidbody2D>();


    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.CompareTag("Player"))
        {

            AudioSource audio = GetComponent<AudioSource>();
            if (audio.clip != null)
            {
                // PlayClipAtPoint uses a separate temporary source, so the sound keeps playing
                // after this object is deactivated.
                AudioSource.PlayClipAtPoint(audio.clip, transform.position, audio.volume);
            }
            this.gameObject.SetActive(false);


        }
    }
}
