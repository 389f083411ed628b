/*
 * Shows the game over panel when passed true and hides it when passed false.
 */
using UnityEngine;

public class GameOver : MonoBehaviour {

    public GameObject gameOverPanal;

    private void GameOverEnable(bool enable)
    {
        if (enable) gameOverPanal.SetActive(true);
        else gameOverPanal.SetActive(false);
    }

}
