using UnityEngine;
using UnityEngine.SceneManagement;

public class SplashTimer : MonoBehaviour
{
    private float splashTimer = 4;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The splash screen stays for four seconds before the main menu scene loads.
        if(splashTimer > 0)
        {
            splashTimer -= Time.deltaTime;
        }
        else
        {
            SceneManager.LoadScene("mainmenu");
        }
    }
}
