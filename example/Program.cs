/*
 * Plays the scripts without the Unity editor: each scene load calls Build, which lays out the
 * level and a player and reassigns the static fields, then each frame sets the input from the
 * current argument, sends FixedUpdate and then Update to every object, and prints one line of
 * state.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

// Does the Unity host's part: builds the scenes, sets fields as the Inspector would, plays frames.
public class Program
{
    static Transform player;
    static Animator anim;
    static Rigidbody2D body;
    static SpriteRenderer sprite;

    // Each argument is a key (R, L, U, J) and a number of frames: R25.
    public static void Main(string[] args)
    {
        SceneManager.sceneLoaded = Build;
        SceneManager.LoadScene("Level1");
        foreach (var arg in args)
        {
            // The number after the key letter sets the frame count: R25 runs 25 frames with
            // Horizontal at 1, and J holds Space down only during its own frames.
            for (int i = 0; i < int.Parse(arg.Substring(1)); i++)
            {
                Input.axes["Horizontal"] = arg[0] == 'R' ? 1 : arg[0] == 'L' ? -1 : 0;
                Input.axes["Vertical"] = arg[0] == 'U' ? 1 : 0;
                Input.keyDown = arg[0] == 'J' ? KeyCode.Space : null;
                Send("FixedUpdate");
                Send("Update");
                Vector2 p = player.position;
                // Joining the animator's dictionary prints each entry as [name, value], which is
                // the form the tests match.
                Console.WriteLine($"{SceneManager.GetActiveScene().name} ({p.x:0.00}, {p.y:0.00}) vy {body.velocity.y} gravity {body.gravityScale} flipX {sprite.flipX} {string.Join(" ", anim.bools)}");
            }
        }
    }

    // The same layout for every scene.
    static void Build(string scene)
    {
        // Boxes are centred on their position: the ground spans x -3..3 with its top at y 0, the
        // ladder spans x 0.8..1.2 and y 0..4, and the player starts at y 0.1.
        Add(8, 0, -0.5f, 6, 1);
        Add(9, 1, 2, 0.4f, 4);
        Add(10, -1, 0, 0.4f, 1);
        Add(11, 2, 0.5f, 0.4f, 1);
        var o = Add(0, 0, 0.1f, 0, 0);
        player = o.transform;
        anim = o.AddComponent(new Animator());
        body = o.AddComponent(new Rigidbody2D());
        sprite = o.AddComponent(new SpriteRenderer());
        o.AddComponent(new movement { groundCheck = player, groundLayer = 1 << 8 });
        o.AddComponent(new climbLadder { ladder = player, ladderLayer = 1 << 9 });
        o.AddComponent(new death { deahtHit = player, deathLayer = 1 << 10 });
        o.AddComponent(new portalDetect { isPortal = player, potalLayer = 1 << 11, sceneNames = "Level2" });
        Send("Awake");
        Send("Start");
    }

    static GameObject Add(int layer, float x, float y, float width, float height)
    {
        var o = new GameObject { layer = layer, size = new Vector2(width, height) };
        o.transform.position = new Vector2(x, y);
        return o;
    }

    static void Send(string message)
    {
        // This iterates over a copy because LoadScene clears the list and Destroy removes from it,
        // and changing a list while enumerating it throws.
        foreach (var o in SceneManager.objects.ToArray())
        {
            o.SendMessage(message);
        }
    }
}
