/*
 * Empty marker component; glass bottles only react to collisions with objects carrying it.
 */
using UnityEngine;

public class CanBreakThings : MonoBehaviour
{
    
}
