/*
 * Each frame, a tiny circle at the marked point is tested against the death layer; on overlap the
 * object is destroyed and the active scene reloaded.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class death : MonoBehaviour
{
    private bool hasFall;
    public Transform deahtHit;
    public LayerMask deathLayer;

    // Update is called once per frame
    void Update()
    {
        hasFall = Physics2D.OverlapCircle(deahtHit.position, 0.01f, deathLayer);
        if (hasFall == true){
            Destroy(gameObject);
            SceneManager.LoadScene(
                SceneManager.GetActiveScene().name);
        }
    }
}
