/*
 * Destroys the game object this component is attached to whenever DestroyMe is called.
 */
using UnityEngine;

public class DestroyController : MonoBehaviour
{
    void Start()
    {

    }

    public void DestroyMe()
    {
        Destroy(this.gameObject);
    }
}
