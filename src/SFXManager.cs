/*
 * Exposes four Inspector-assigned AudioSources for sound effects, and plays nothing itself.
 */
using UnityEngine;

public class SFXManager : MonoBehaviour
{
    public AudioSource player_jump;
    public AudioSource player_hit;

    // Audio Sources
    public AudioSource player_health_pickup;
    public AudioSource world_hint;

}
