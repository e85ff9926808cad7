using UnityEngine;

/// <summary>
/// Walks the player along its own axes; Clock reads isMoving to tire the player faster.
/// </summary>
public class PlayerController : MonoBehaviour
{
    public bool  isMoving;
    public float speed;

    void Update()
    {
        float horizontal    = Input.GetAxis("Horizontal");
        float vertical      = Input.GetAxis("Vertical");
        isMoving            = horizontal != 0 || vertical != 0;

        transform.position  = transform.position + (transform.right * horizontal + transform.forward * vertical) * speed * Time.deltaTime;
    }
}
