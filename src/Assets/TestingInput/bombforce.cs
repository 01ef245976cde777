/*
 * A falling bomb. On Start it keeps its parent, the marker object it was spawned under, and
 * detaches from it. Each physics step then adds extra downward force. Hitting an object that has a
 * CapsuleCollider hides that object, shows the button and destroys this bomb, its marker and all
 * bomb and marker clones found by tag. Any other hit plays the bomb's clip on a short-lived audio
 * object and removes only this bomb and its marker.
 */
using System.Runtime.InteropServices.WindowsRuntime;
using UnityEngine;
using UnityEngine.UI;
public class bombforce : MonoBehaviour
{
    public Rigidbody rb;
    public Button button;
    private Rigidbody rb1;
    private GameObject fallThing;
    private AudioSource bombsound;
    public GameObject prefab;
    void Start()
    {

       
        // The parent must be read before SetParent(null) detaches it, and Start throws if the bomb
        // has no parent.
        fallThing = this.gameObject.transform.parent.gameObject;
        this.gameObject.transform.SetParent(null);
        Debug.Log(fallThing);
        bombsound = GetComponent<AudioSource>();
        rb1 = GetComponent<Rigidbody>();


    }
    void FixedUpdate()
    {
        // The force is -1000 times the step length, so a 0.02s step adds -20 on top of gravity.
        rb1.AddForce(0, -1000 * Time.fixedDeltaTime, 0);
    }
    void OnCollisionEnter(Collision collision)
    {
        if(collision.gameObject.GetComponent<CapsuleCollider>() != null)
        {
            // The hit object is deactivated rather than destroyed, so it can still be switched
            // back on.
            collision.gameObject.SetActive(false);
            button.gameObject.SetActive(true);

            Destroy(this.gameObject);
            Destroy(fallThing);

            // Find and destroy all objects with the tag "bombclone"
            foreach (var bomb in GameObject.FindGameObjectsWithTag("bombclone"))
            {
                Destroy(bomb);
            }

            // Find and destroy all objects with the tag "fallthingclone"
            foreach (var fallthingclone in GameObject.FindGameObjectsWithTag("fallthingclone"))
            {
                Destroy(fallthingclone);
            }
        }
        else
        {
        // The sound goes on a separate object because this bomb is destroyed at once; selfdestroy
        // removes that object two seconds later.
        GameObject soundObject = new GameObject("playaudio");
        AudioSource aud = soundObject.AddComponent<AudioSource>();
        soundObject.AddComponent<selfdestroy>();
            aud.clip = bombsound.clip;

            aud.pitch = Random.Range(0.9f, 1.2f);
        aud.volume=0.15f;
        aud.Play();
        Debug.Log("playsound");
        Destroy(this.gameObject);
        Debug.Log("explode");

        Destroy(fallThing);
        

    }
    }
}
