using UnityEngine;

public class movement : MonoBehaviour
{
    public int speed = 2;
    public float jumpForce = 0.1f;
    private bool onFloor;
    //declare ground check as a transform for establish position
    public Transform groundCheck;
    //Capa donde se realiza el "es suelo"
    public LayerMask groundLayer;
    private Rigidbody2D rb;
    private Animator anim;
    private SpriteRenderer sprite;
    // Called first before start
    void Awake()
    {
        rb = GetComponent<Rigidbody2D>();
        sprite = GetComponent<SpriteRenderer>();
        anim = GetComponent<Animator>();
    }
    void Start()
    {
    }

    /// <summary>
    /// The jump is read here because GetKeyDown is true only on the key's first frame and could be
    /// missed in FixedUpdate.
    /// </summary>
    void Update()
    {
        //get input from the user and with space key and also trigger the condition 
        if (Input.GetKeyDown(KeyCode.Space) && onGround())
        {
            // Impulse goes along the object's own up, so a rotated object jumps at an angle.
            rb.AddForce(transform.up * jumpForce, ForceMode2D.Impulse);
        }
    }

    void FixedUpdate()
    {
        float horizontalValue = Input.GetAxis("Horizontal");
        flip(horizontalValue);
        Vector2 position = transform.position;
        // Moves the transform directly, not the velocity; speed 2, full input, 0.02 s step gives
        // 0.04 units.
        position.x = position.x + speed * horizontalValue * Time.fixedDeltaTime;
        transform.position = position;
        if (horizontalValue < 0 || horizontalValue > 0)
        {
            anim.SetBool("isMoving", true);
        }else
        {
            anim.SetBool("isMoving", false);
        }
            
    }

    //declare method to do the animation of the character in both sides "flipping"
    private void flip(float h)
    {
        // Zero input leaves flipX alone, so the sprite keeps its last facing.
        if (h<0){
            sprite.flipX = true;
        }else if (h>0)
        {
            sprite.flipX = false;
        }
        
    }

    //declare method boolean to check if the element is touching or not the ground layer
    private bool onGround()
    {
        onFloor = Physics2D.OverlapCircle(groundCheck.position, 0.2f, groundLayer);
        return onFloor;
    }
    
}
