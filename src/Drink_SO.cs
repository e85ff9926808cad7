using UnityEngine;

/// <summary>
/// A drink's name, cost and what each second of drinking it does to the vitals.
/// </summary>
public class Drink_SO : ScriptableObject
{
    public string drinkName;
    public int    drinkCost;
    public float  drinkAmount;

    public float  drink;
    public float  food;
    public float  hunger;
    public float  urine;
    public float  alcohol;
    public float  fatigue;
}
