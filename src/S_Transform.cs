using UnityEngine;

/// <summary>
/// Moves items between the hand, the world and the trash bin.
/// </summary>
public static class S_Transform
{
    /// <summary>
    /// Puts obj under parent at the local offset with no local turn; the body stops falling.
    /// </summary>
    public static void MoveToParent(Transform obj, Transform parent, float x, float y, float z, Rigidbody rb)
    {
        rb.isKinematic      = true;
        obj.parent          = parent;
        obj.localPosition   = new Vector3(x, y, z);
        obj.localRotation   = Quaternion.identity;
    }

    public static void RemoveFromParent(Transform obj)
    {
        obj.parent          = null;
    }

    /// <summary>
    /// Also lets the body fall again.
    /// </summary>
    public static void RemoveFromParent(Transform obj, Rigidbody rb)
    {
        RemoveFromParent(obj);
        rb.isKinematic      = false;
    }

    public static void RemoveFromParentAndThrowObject(Transform obj, Transform parent, Rigidbody rb, float force)
    {
        RemoveFromParent(obj, rb);
        rb.AddForce(parent.forward * force);
    }

    /// <summary>
    /// Parks obj under the scene's "TrashBin" object and stops its body.
    /// </summary>
    public static void MoveObjectToTrashBin(Transform obj, float x = 0f, float y = 0f, float z = 0f)
    {
        obj.parent          = GameObject.Find("TrashBin").transform;
        obj.localPosition   = new Vector3(x, y, z);

        Rigidbody rb        = obj.GetComponent<Rigidbody>();
        if (rb)
        {
            rb.velocity     = Vector3.zero;
            rb.isKinematic  = true;
        }
    }

    public static T InstantiateObject<T>(T prefab, Vector3 position, Quaternion rotation) where T : Object
    {
        return Object.Instantiate(prefab, position, rotation);
    }
}
