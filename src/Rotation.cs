/*
 * Tumbles its object each late frame around an axis whose components ping-pong over time.
 */
using UnityEngine;

public class Rotation : MonoBehaviour
{
    public float rotSpeedAll = 3f;

    [Space(10)] public float rotSpeedX = .5f, rotLengthX = 5f;
    [Space(10)] public float rotSpeedY = .5f, rotLengthY = 7f;
    [Space(10)] public float rotSpeedZ = .5f, rotLengthZ = 9f;
    private Transform tr;

    private void Awake()
    {
        tr = transform;
    }
    private void LateUpdate()
    {
        var xAxis = Mathf.PingPong(rotSpeedX * Time.time, rotLengthX);
        var yAxis = Mathf.PingPong(rotSpeedY * Time.time, rotLengthY);
        var zAxis = Mathf.PingPong(rotSpeedZ * Time.time, rotLengthZ);

        // Each component oscillates between 0 and its rotLength. The resulting vector is the axis,
        // turned rotSpeedAll degrees per second in local space.
        tr.Rotate(new Vector3(xAxis, yAxis, zAxis), rotSpeedAll * Time.deltaTime);
    }
}
