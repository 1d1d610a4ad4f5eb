using UnityEngine;

public class CameraController : MonoBehaviour
{

    public GameObject player;

    private Vector3 offset;

    // Use this for initialization
    void Start()
    {

        offset = transform.position - player.transform.position;

    }

    // Update is called once per frame
    void Update()
    {

        // Tracks the player on x only; y stays 0 and z equals the starting offset's z.
        transform.position = new Vector3(player.transform.position.x + offset.x, 0, offset.z);

    }
}
