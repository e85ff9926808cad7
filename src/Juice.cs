/*
 * Drink with no overrides, so it keeps ID 0 and takes the non-alcohol, non-breaking paths.
 */
using UnityEngine;

public class Juice : Drink
{
    
}
