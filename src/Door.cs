/*
 * Openable labelled "Door"; all opening behaviour comes from Openable.
 */
using UnityEngine;

public class Door : Openable
{
    public override void Start()
    {
        base.Start();
        objectName = "Door";
    }
}
