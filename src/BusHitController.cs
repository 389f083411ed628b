/*
 * Shows the game-over panel when the Hana-tagged object enters this trigger while its animator's
 * walk flag is false.
 */
using UnityEngine;

public class BusHitController : MonoBehaviour
{
    public GameObject gameOverPanal;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Hana" && !other.gameObject.GetComponent<Animator>().GetBool("walk"))
        {
            gameOverPanal.SetActive(true);
            Debug.Log("working");
        }
    }
   
}
