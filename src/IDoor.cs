/*
 * A component whose Start and Update are empty, so it does nothing each frame.
 */
using UnityEngine;

public class IDoor : MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
    }
}
