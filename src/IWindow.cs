/*
 * A component whose Start and Update are empty, so it does nothing each frame.
 */
using UnityEngine;

public class IWindow : MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
    }
}
