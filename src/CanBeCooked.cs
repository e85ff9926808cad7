/*
 * Empty marker component; the Grill trigger looks for it on colliders.
 */
using UnityEngine;

public class CanBeCooked : MonoBehaviour
{

}
