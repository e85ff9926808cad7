/*
 * Spins its object every frame at eulerAnglesSpeed degrees per second around world axes through
 * its own position.
 */
using UnityEngine;

namespace NorreFen.Helper
{
    public class TransformRotate : MonoBehaviour
    {
        public Vector3 eulerAnglesSpeed;

        private void Update()
        {
            // The rotations apply in x, y, z order each frame.
            transform.RotateAround(transform.position, Vector3.right, eulerAnglesSpeed.x * Time.deltaTime);
            transform.RotateAround(transform.position, Vector3.up, eulerAnglesSpeed.y * Time.deltaTime);
            transform.RotateAround(transform.position, Vector3.forward, eulerAnglesSpeed.z * Time.deltaTime);
        }
    }
}
