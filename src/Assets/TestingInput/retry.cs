/*
 * Hides the assigned button when the scene starts.
 */
using UnityEngine;
using UnityEngine.UI;
public class retry : MonoBehaviour
{
    public Button button;
    void Start()
    {

        button.gameObject.SetActive(false);
    }

    void Update()
    {
        
    }
}
