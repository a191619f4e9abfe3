/*
 * Shows the string saved under "Result" in this object's Text, then resets the turn counts and
 * enemy count for a new game.
 */
using UnityEngine;
using UnityEngine.UI;

public class DisplayResults : MonoBehaviour
{
    Text Output;
    
    void Start()
    {
        Output = gameObject.GetComponent<Text>();
        Output.text = PlayerPrefs.GetString("Result");

        PlayerPrefs.SetInt("TotalTurns", 4);
        PlayerPrefs.SetInt("PlayerTurns", 3);
        GameManager.EnemiesLeft = 0;
    }

    
    void Update()
    {
        
    }
}
