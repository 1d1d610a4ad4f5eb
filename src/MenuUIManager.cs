/*
 * Shows the fade panel when StartGame is called, then lets Update count fadetime down from 1 and
 * load the tutorial scene once it drops below zero, just over one second later. Start resets the
 * flag and timer.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MenuUIManager : MonoBehaviour
{
    private bool fadestart;
    private float fadetime;

    public GameObject fadeEffectPanel;
    // Start is called before the first frame update
    void Start()
    {
        fadestart = false;
        fadetime = 1;
    }

    // Update is called once per frame
    void Update()
    {
        if(fadestart)
        {
            if(fadetime >= 0)
            {
                fadetime -= Time.deltaTime;
            }
            else
            {
                SceneManager.LoadScene("tutorial");
            }
        }
        
    }

    public void StartGame()
    {
        fadestart = true;
        fadeEffectPanel.gameObject.SetActive(true);
    }

}
