using UnityEngine;
using UnityEngine.UI;

public class EnemyScript : MonoBehaviour
{
    bool Killed;

    // Start is called before the first frame update
    void Start()
    {
        // Each enemy counts itself in on Start, so the win check depends on this running before
        // the count reads zero.
        GameManager.EnemiesLeft++;
    }

    // Update is called once per frame
    void Update()
    {
    }

    private void OnCollisionEnter2D(Collision2D Hit)
    {
        // Enemies break at half the brick threshold, so they die on gentler hits.
        if (Hit.relativeVelocity.magnitude >= 5f && !Killed)
        {
            Killed = true;
            GameManager.EnemiesLeft--;
            Destroy(gameObject);
        }
    }
}
