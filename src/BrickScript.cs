/*
 * Removes the brick when a collision's relative speed is 10 or more; slower hits leave it
 * standing.
 */
using UnityEngine;
using UnityEngine.UI;

public class BrickScript : MonoBehaviour
{
    void Start()
    {
        
    }

    
    void Update()
    {
        
    }

    private void OnCollisionEnter2D(Collision2D Hit)
    {
        
        if (Hit.relativeVelocity.magnitude >= 10f)
        {
            Destroy(gameObject);
        }
    }
}
