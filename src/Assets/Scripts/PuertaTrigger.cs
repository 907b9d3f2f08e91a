/*
 * Each frame, tests a small circle at the portal point against the portal layer, logs the result,
 * and on overlap loads the scene named by sceneNames.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class portalDetect : MonoBehaviour
{
    bool onPortal;
    public string sceneNames;
    public Transform isPortal;
    public LayerMask potalLayer;

    // Update is called once per frame
    void Update()
    {
        onPortal = Physics2D.OverlapCircle(isPortal.position, 0.02f, potalLayer);
        print(onPortal);
        if(onPortal == true)
        {
            SceneManager.LoadScene(sceneNames); 
            print("colide");
        }
    }
}
