using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the stored cash.
/// </summary>
public class CashController : MonoBehaviour
{

    public Text myCashText;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // cashInfo reads PlayerPrefs on every access, so this reads storage once per frame.
        myCashText.text = GameController.cashInfo.ToString();
    }
}
