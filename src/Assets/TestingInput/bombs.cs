/*
 * Spawns bombs in a loop. The start button destroys Knopf and starts the loop, and the retry
 * button hides itself and restarts the loop. Each pass clones fall as a marker near the ground at
 * a random X/Z and clones bombi 10 units above it, parented to the marker. It then waits
 * spawnDelay seconds. The loop ends once character is inactive, and Update accumulates the time
 * that shortens the delay.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using Unity.VisualScripting;
public class NewMonoBehaviourScript : MonoBehaviour
{
    private float elapsed;
    private float spawnDelay;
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

        button.onClick.AddListener(StartRound);
        retrybutton.onClick.AddListener(retryon);
    }
    void StartRound()
    {
        Destroy(Knopf);
        runningCoroutine=StartCoroutine(looping());



    }
    void retryon()
    {
        retrybutton.gameObject.SetActive(false);
        // Stopping the old loop first keeps two spawn loops from running at once; looping resets
        // spawnDelay to 1 on each start.
        StopCoroutine(runningCoroutine);   
runningCoroutine = StartCoroutine(looping());

    }
    void Update()
    {
        elapsed += Time.deltaTime;
    }
    IEnumerator looping()
    {
        spawnDelay = 1f;
        while (character.activeSelf)
        {
            // Every 15 seconds the delay drops by 0.1s from 1s, so after 30 seconds it is 0.8s.
            if (elapsed >= 15 && spawnDelay >= 0.1f)
            {
                spawnDelay -= 0.1f;
                elapsed = 0;
            }
            float randomX = Random.Range(-8f, 8f);
            float randomZ = Random.Range(3.5f, 11.2f);
            var clone = Instantiate(bombi);
            clone.tag="bombclone";
            clone.SetActive(true);
            var clone1 = Instantiate(fall);
            clone1.tag="fallthingclone";
            // bombforce reads this parent in its Start to know which marker to destroy.
            clone.transform.SetParent(clone1.transform);
            clone1.transform.position = new Vector3(randomX, 0.547f, randomZ);
            clone.transform.position = new Vector3(randomX, 10, randomZ);

            yield return new WaitForSeconds(spawnDelay);
            Debug.Log(spawnDelay);
        }

    }
}
