/*
 * Decides win or loss and spawns the player ball for each turn. It uses the PlayerPrefs turn
 * counts, which the ball lowers, and the static enemy count, which enemies adjust.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
    public static int EnemiesLeft = 0;


    public static int TurnsLeft = 3;
    int CompareTurns;
    public GameObject PlayerBall;
    public string WinLose = "";

    
    // Start is called before the first frame update
    void Start()
    {
        PlayerPrefs.SetInt("TotalTurns", 4);
        PlayerPrefs.SetInt("PlayerTurns", 3);
    }

    
    // Update is called once per frame
    void Update()
    {
        Invoke("CheckEnd", 0.1f);
    }

    void CheckEnd()
    {

        CompareTurns = PlayerPrefs.GetInt("TotalTurns");
        TurnsLeft = PlayerPrefs.GetInt("PlayerTurns");


        if (EnemiesLeft == 0)
        {
            WinLose = "YOU WIN";
            PlayerPrefs.SetString("Result", WinLose);
            SceneManager.LoadScene("ClosingScene");
        }
        else if (TurnsLeft == 0)
        {
            WinLose = "GAME OVER";
            PlayerPrefs.SetString("Result", WinLose);
            SceneManager.LoadScene("ClosingScene");
        }

        // The counts start at 4 and 3, so the first check drops TotalTurns to 3 and spawns the
        // first ball. Each ended turn opens the gap again.
        if (CompareTurns != TurnsLeft)
        {
            PlayerPrefs.SetInt("TotalTurns", CompareTurns - 1);
            Instantiate(PlayerBall, new Vector2(-8.25f, 0.1f), Quaternion.identity);
        }
        
    }
}
