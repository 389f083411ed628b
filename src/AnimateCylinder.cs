/*
 * Scrolls a renderer's main texture diagonally in an endless coroutine: every 0.01 seconds it adds
 * the increment to x and subtracts it from y.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AnimateCylinder : MonoBehaviour
{
    public float incrementInOffset;
    public Renderer myrenderer;
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine("WaitAndAnimate");
    }

    IEnumerator WaitAndAnimate()
    {
        while(true)
        {
            yield return new WaitForSeconds(0.01f);
            // The offset resets only once both bounds are passed, x at or above 99999 and y at or
            // below -99999; for example, an increment of 0.5 takes about 200,000 steps.
            if (myrenderer.material.mainTextureOffset.x< 99999f || myrenderer.material.mainTextureOffset.y > -99999f)
            {
                myrenderer.material.mainTextureOffset = new Vector2(myrenderer.material.mainTextureOffset.x + incrementInOffset, myrenderer.material.mainTextureOffset.y - incrementInOffset);
            }
            else
            {
                myrenderer.material.mainTextureOffset = new Vector2(0f, 0f);
            }
        }
    }
}
