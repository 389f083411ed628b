using UnityEngine;

public class MissionBusDoorTouch : MonoBehaviour
{
    public GameObject myHana;
    public GameObject[] myHanas;
    public GameObject emptyPanal;
    public bool runOnce;

    void Start()
    {
        // Only objects tagged "Hana" that are active at Start are found, and the array order
        // decides which one each mission counter value selects.
        myHanas = GameObject.FindGameObjectsWithTag("Hana");
        // A new mission level starts at the first passenger, even after one was quit midway.
        GameController.missionCounter = 0;
        AssignNewHana();
    }

    void Update()
    {
        // runOnce latches true once the current passenger walks; her boarding clears it.
        if (myHana.GetComponent<Animator>().GetBool("walk") == true)
        {
            runOnce = true;
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Hana" && runOnce == true)
        {
            emptyPanal.SetActive(false);
            myHana.SetActive(false);
            myHana.gameObject.GetComponent<Animator>().SetBool("walk", false);
            // The shared counter drives MissionCounterController, which picks the next passenger
            // or the destination.
            GameController.missionCounter++;
            // The next passenger counts only once she walks; after the fifth the latch stays set
            // for the destination's touch.
            runOnce = GameController.missionCounter == 5;
        }
    }

    public void AssignNewHana()
    {
        // Throws if missionCounter is at or beyond the number of found Hana objects.
        myHana = myHanas[GameController.missionCounter];
        myHana.SetActive(true);
        for (int i = 0; i < myHanas.Length; i++)
        {
            if (i != GameController.missionCounter)
            {
                myHanas[i].SetActive(false);
            }
        }
    }
}
