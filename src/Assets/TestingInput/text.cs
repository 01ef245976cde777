/*
 * Shows a running timer in mytext. The start button switches counting on, and frame time is added
 * while the character stays active. Retry reactivates the character, moves it back and resets the
 * time to zero.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
public class text : MonoBehaviour
{
    bool timer;
    public TMP_Text mytext;
    public Button button;
    public GameObject character;
    public Button retrybutton;
    float timee;
    void Startcounter()
    {
        timer = true;
    }
    void Start()
    {
        button.onClick.AddListener(Startcounter);
        retrybutton.onClick.AddListener(RetryActivated);
    }
    void RetryActivated()
    {
        character.SetActive(true);
        character.transform.position = new Vector3(0f, 1.06f, 4.9f);
        timer=true;
        timee = 0f;
    }
            void Update()
    {
        if(character.activeSelf == true && timer == true)
        {
            timee +=Time.deltaTime;
            mytext.text = timee.ToString();
        }
        else
        {
            // With the flag cleared, reactivating the character alone won't resume counting; a
            // button press is needed.
            timer = false;
        }

    }

}
