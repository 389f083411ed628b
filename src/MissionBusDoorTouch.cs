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
        AssignNewHana();
    }

    void Update()
    {
        // runOnce latches true and is never reset here, so later touches count even after walking
        // stops.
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
