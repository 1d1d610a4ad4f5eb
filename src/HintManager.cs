using UnityEngine;

public class HintManager : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        Hint();
    }

    /// <summary>
    /// Sets State 0 while the player is inside a hint trigger and 1 otherwise, every frame.
    /// </summary>
    public void Hint()
    {
        if(GameData.player_inside_hint)
        {
            GetComponent<Animator>().SetInteger("State", 0);
        }
        else if (!GameData.player_inside_hint)
        {
            GetComponent<Animator>().SetInteger("State", 1);
        }
    }

}
