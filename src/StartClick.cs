/*
 * Loads the scene named "Game" whenever StartGame is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class StartClick : MonoBehaviour
{

    public void StartGame()
    {
        SceneManager.LoadScene("Game");
    }
}
