/*
 * Drags the ball like a slingshot while gravity is off and fires it opposite the pull on release.
 * It then ends the turn by lowering the saved turn count and destroying itself.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayerScript : MonoBehaviour
{
    Rigidbody2D rb;
    Vector2 InitialPos;
    bool HasShot;
    Vector2 DirectionPulled;
    float DistancePulled;

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        rb.gravityScale = 0;
        InitialPos = rb.position;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButton(0) && !HasShot)
        {
            Vector2 Mouse = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            DirectionPulled = Mouse - InitialPos;
            DistancePulled = DirectionPulled.magnitude;
            // Clamps the drag to 2 units from the start point, so a pull 4 units to the right sets
            // the ball 2 units right.
            if (DistancePulled <= 2)
            {
                rb.position = Mouse;
                
            }
            else
            {
                rb.position = InitialPos + DirectionPulled.normalized * 2;
            }

        }
    }

    private void OnMouseUp()
    {
        if (HasShot)
        {
            return;
        }
        HasShot = true;
        // Speed is five times the pull distance, so a full 2-unit pull launches the ball at 10
        // units per second.
        Vector2 Launch = -5 * (DirectionPulled.normalized * DistancePulled);
        rb.velocity = Launch;
        rb.gravityScale = 1;
        Invoke("EndTurn", 5.0f);
    }

    private void OnCollisionEnter2D(Collision2D Hit)
    {
        Invoke("EndTurn", 3.0f);
    }

    private void EndTurn()
    {
        PlayerPrefs.SetInt("PlayerTurns", GameManager.TurnsLeft - 1);
        Destroy(gameObject);

    }
}
