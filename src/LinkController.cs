/*
 * Opens the given URL through Unity's Application.OpenURL when OpenLink is called.
 */
using UnityEngine;

public class LinkController : MonoBehaviour
{

    void Start()
    {

    }

    public void OpenLink(string url)
    {
        Application.OpenURL(url);
    }
}
