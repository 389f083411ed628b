/*
 * When the Hana-tagged object enters this trigger, this hides the panel and that object, stops its
 * walk animation and asks GameController to assign a destination.
 */
using UnityEngine;

public class BusDoorTouch : MonoBehaviour
{
    public GameObject myHana;
    public GameObject emptyPanal;

    // Start is called before the first frame update
    void Start()
    {
        myHana = GameObject.FindGameObjectWithTag("Hana");
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Hana")
        {
            emptyPanal.SetActive(false);
            myHana.gameObject.GetComponent<Animator>().SetBool("walk", false);
            myHana.SetActive(false);
            GameController.assignDestinationPoint = true;
        }
    }
}
