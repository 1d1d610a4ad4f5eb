using UnityEngine;

public class MenuBGMove : MonoBehaviour
{
    public float speed;

    private Vector2 offset;
    
    // Update is called once per frame
    void Update()
    {
        // The offset grows with time since startup, so the texture scrolls vertically at speed per
        // second.
        offset = new Vector2(0,Time.time * speed);

        GetComponent<Renderer>().material.mainTextureOffset = offset;
    }
}
