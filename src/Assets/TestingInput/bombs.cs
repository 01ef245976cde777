using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using Unity.VisualScripting;
public class NewMonoBehaviourScript : MonoBehaviour
{
    private float time1;
    private float timeless;
    public GameObject character;
    public GameObject bombi;
    public GameObject Knopf;
    public Button button;
    public Button retrybutton;
    public GameObject fall;
    private Coroutine runningCoroutine;
    void Start()
    {
        Debug.Log("Sigma");

        button.onClick.AddListener(Start2);
        retrybutton.onClick.AddListener(retryon);
    }
    void Start2()
    {
        Destroy(Knopf);
        runningCoroutine=StartCoroutine(looping());



    }
    void retryon()
    {
        retrybutton.gameObject.SetActive(false);
        StopCoroutine(runningCoroutine);   
runningCoroutine = StartCoroutine(looping());

    }
    void Update()
    {
        time1 += Time.deltaTime;
    }
    IEnumerator looping()
    {
        timeless = 1f;
        while (character.activeSelf)
        {
            if (time1 >= 15 && timeless >= 0.1f)
            {
                timeless -= 0.1f;
                time1 = 0;
            }
            float randomX = Random.Range(-8f, 8f);
            float randomZ = Random.Range(3.5f, 11.2f);
            var clone = Instantiate(bombi);
            clone.tag="bombclone";
            clone.SetActive(true);
            var clone1 = Instantiate(fall);
            clone1.tag="fallthingclone";
            clone.transform.SetParent(clone1.transform);
            clone1.transform.position = new Vector3(randomX, 0.547f, randomZ);
            clone.transform.position = new Vector3(randomX, 10, randomZ);

            yield return new WaitForSeconds(timeless);
            Debug.Log(timeless);
        }

    }
}
