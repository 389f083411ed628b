using UnityEngine;

public class AdInstantiateScript : MonoBehaviour
{

    public GameObject myAds;
    // Start is called before the first frame update
    void Start()
    {

        // Any stored value other than 1, including the unset default 0, shows ads.
        if (GlobalValues.removeAdsi != 1)
        {
            Debug.Log("hahahaha");
            Instantiate(myAds);
        }
    }
}
