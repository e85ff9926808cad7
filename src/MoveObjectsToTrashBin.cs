/*
 * Timer base: subclasses implementing IBrokenBottle count down 60 seconds and then move themselves
 * to the trash bin on every later frame.
 */
using UnityEngine;

public abstract class MoveObjectsToTrashBin : MonoBehaviour
{
    float timeToMove = 60;


    void Update()
    {
        if(this is IBrokenBottle)
        {
            timeToMove -= Time.deltaTime;

            if(timeToMove < 0)
            {
                S_Transform.MoveObjectToTrashBin(transform, 0f, 0f, 0f);
            }
        }
    }
}
