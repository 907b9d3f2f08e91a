/*
 * Moves the body straight up while vertical input is positive and a ladder-layer overlap exists,
 * switching gravity off during the climb; any other input, including downward, restores gravity
 * scale 1 and clears the climb animation.
 */
using UnityEngine;

public class climbLadder : MonoBehaviour
{
    
    private bool canClimb;
    private Vector2 pos; 
    private Animator anim;
    private Rigidbody2D rb;
    int climbingSpeed = 1;
    public Transform ladder;
    public LayerMask ladderLayer;
    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
        rb = GetComponent<Rigidbody2D>();
    }

    void FixedUpdate()
    {
        pos = transform.position;
        float climb = Input.GetAxis("Vertical");
        if(climb > 0 && isLadder())
        {
            rb.gravityScale = 0;
            // For example, full input of 1 with a 0.02 s step raises y by 0.02 each step.
            pos.y += climbingSpeed * climb *Time.fixedDeltaTime;
            transform.position = pos;
            anim.SetBool("canClimb", true);
        }
        else
        {
            rb.gravityScale = 1;
            anim.SetBool("canClimb", false);
        }

    }
    private bool isLadder()
    {
        canClimb = Physics2D.OverlapCircle(ladder.position, 0.02f, ladderLayer);
        return canClimb;
    }
}
