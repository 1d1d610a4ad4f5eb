using UnityEngine;

public class Obstacle_SpikeyStone : MonoBehaviour
{
    

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter2D(Collider2D enter)
    {
        
    }

    void OnCollisionEnter2D(Collision2D col)
    {
        // Exact tag string match, so only objects tagged Player pass this check.
        if (col.gameObject.tag == "Player")
        {
            
        }
    }
}
