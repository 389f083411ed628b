/*
 * Shows the loader object and loads the scene at the given build index in the background, moving
 * the slider each frame until loading is done.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelLoader : MonoBehaviour
{
    public GameObject loader;
    public Slider mySlider;

    public void LoadMyLevel(int sceneIndex)
    {
        loader.SetActive(true);
        StartCoroutine(LoadAsyncronously(sceneIndex));
    }

    IEnumerator LoadAsyncronously(int sceneIndex)
    {
        AsyncOperation operation = SceneManager.LoadSceneAsync(sceneIndex);

        while (!operation.isDone)
        {
            // Unity's async progress stops at 0.9 until the scene activates, so dividing by 0.9
            // fills the slider, e.g. 0.45 shows as 0.5.
            float progress = Mathf.Clamp01(operation.progress / 0.9f);
            mySlider.value = progress;
            yield return null;
        }
    }
}
