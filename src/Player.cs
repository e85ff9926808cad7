using UnityEngine;

/// <summary>
/// Marks the player object, so any script can reach its Vitals, PlayerController and
/// PlayerInteraction through Player.instance.
/// </summary>
public class Player : MonoBehaviour
{
    public static Player instance;

    void Awake()
    {
        instance = this;
    }
}
