/*
 * Destroys its own game object two seconds after Start, using a coroutine; bombforce attaches it
 * to temporary sound objects.
 */
using UnityEngine;
using System.Collections;
using Unity.VisualScripting;
public class selfdestroy : MonoBehaviour
{

    void Start()
    {
        StartCoroutine(Warteunden());
    }
    IEnumerator Warteunden()
    {
        Debug.Log("bastard");
        yield return new WaitForSeconds(2);
        Destroy(this.gameObject);
        


    }
}
