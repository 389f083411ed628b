/*
 * Counts a minutes-and-seconds timer down in FixedUpdate and writes it to the text field. It shows
 * the time-end panel when the time runs out, and AddTimeAd adds 15 seconds and hides that panel
 * again.
 */
using UnityEngine;
using UnityEngine.UI;

public class MissionTimeController : MonoBehaviour
{
    public int min;
    public float sec;
    public Text timer;
    public GameObject timeEndPanal;

    void Start()
    {

    }

    void FixedUpdate()
    {
        timer.text = min + " : " + (int)sec;

        if (sec > 0)
        {
            sec -= (Time.deltaTime / 60);
        }

        // Mathf.Max keeps sec from dropping below zero.
        sec = Mathf.Max(sec - Time.deltaTime, 0);

        // min is an int, so min >= 0.59f means at least one minute is left, and one of those
        // minutes is turned into 60 seconds.
        if (sec <= 0.1f && min >= 0.59f)
        {
            min--;
            sec = 60;
        }

        if (min <= 0.59f && sec <= 0.59f)
        {
            timeEndPanal.SetActive(true);
        }
    }

    public void AddTimeAd()
    {
        sec += 15;
        timeEndPanal.SetActive(false);
    }
}
