/*
 * Abstract Consumeable with no members; Consumeable sends consumed drugs to the trash bin.
 */
using UnityEngine;

public abstract class Drug : Consumeable
{
    
}
