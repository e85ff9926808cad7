using UnityEngine;

/// <summary>
/// Openable that breaks into a prefab when it is hit hard enough by a CanBreakThings object.
/// </summary>
public class Window : Openable
{
    // Broken Window declaration
    public Transform    brokenWindowPrefab;
    /// <summary>
    /// Threshold on squared impact speed; 16 means a speed of 4.
    /// </summary>
    public float        groundHitPower;

    /// check collisions
    void OnCollisionEnter(Collision collision)
    {
        
        if (collision != null && collision.gameObject.GetComponent<CanBreakThings>())
        {
            if (collision.relativeVelocity.sqrMagnitude >= groundHitPower)
            {
                // Uses the bottle sounds for the window as well: break on hard hits, clink on soft
                // ones.
                SFX_Storage.bottleHitGroundSFX();
                // The broken prefab is placed at the window's position and rotation before the
                // window is moved away.
                S_Transform.InstantiateObject(brokenWindowPrefab, transform.position, transform.rotation);
                S_Transform.MoveObjectToTrashBin(transform);
            }
            else SFX_Storage.emptyBottleHitGroundSFX();
        }
    }

    public override void Start()
    {
        base.Start();
        objectName = "Window";
    }
}
