/*
 * Mutes or unmutes one audio source on each call and mirrors the result in the shared
 * GameController.playingMusic flag, which Start sets to true.
 */
using UnityEngine;

public class MusicController : MonoBehaviour
{
    public AudioSource myMusic;

    void Start()
    {
        GameController.playingMusic = true;
    }

    void Update()
    {

    }

    public void MyMusicController()
    {
        if (GameController.playingMusic)
        {
            myMusic.mute = true;
            GameController.playingMusic = false;
        }
        else
        {
            myMusic.mute = false;
            GameController.playingMusic = true;
        }
    }
}
