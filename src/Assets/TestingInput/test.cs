/*
 * Logs the application's persistent data path once on start.
 */
using UnityEngine;
public class ShowPath : MonoBehaviour
{
    void Start()
    {
        Debug.Log("Persistent Data Path: " + Application.persistentDataPath);
    }
}
