using UnityEngine;

/// <summary>
/// Broken glass; MoveObjectsToTrashBin clears it away after its time is up.
/// </summary>
public class BrokenBottle : MoveObjectsToTrashBin, IBrokenBottle
{
    public void I_BrokenBottle() {}
}
