using UnityEngine;

/// <summary>
/// A food's name, cost and what each second of eating it does to the vitals.
/// </summary>
public class Food_SO : ScriptableObject
{
    public string foodName;
    public int    foodCost;
    public float  foodAmount;

    public float  food;
    public float  thirst;
}
