/*
 * A drink component. In Start it copies its drinkType into the inherited objectName, which the
 * interaction UI shows. On Interact it logs the drink type, but only when the separately set
 * isAlcohol flag agrees with that type.
 */
using UnityEngine;

public class Drinks : InteractableObject
{
    public bool isAlcohol;

    public DrinkType drinkType;

    public enum DrinkType
    {
        Beer,
        Vodka,
        Water
    }

    private void Start()
    {
        DrinkNames();
    }
    public override void Interact()
    {
        Interaction();
    }
    /// <summary>
    /// Each enum value maps to text equal to its name; an undefined value leaves objectName
    /// unchanged.
    /// </summary>
    void DrinkNames()
    {
        if (drinkType == DrinkType.Beer)
        {
            objectName = "Beer";
        }

        if (drinkType == DrinkType.Vodka)
        {
            objectName = "Vodka";
        }

        if (drinkType == DrinkType.Water)
        {
            objectName = "Water";
        }
    }

    void Interaction()
    {
        // Mismatched settings log nothing, e.g. Water with isAlcohol true or Beer with it false.
        if (isAlcohol)
        {
            switch (drinkType)
            {
                case DrinkType.Beer:
                    Debug.Log("Interacting with: " + DrinkType.Beer);
                    break;
                case DrinkType.Vodka:
                    Debug.Log("Interacting with: " + DrinkType.Vodka);
                    break;
            }
        }
        else
        {
            switch (drinkType)
            {
                case DrinkType.Water:
                    Debug.Log("Interacting with: " + DrinkType.Water);
                    break;
            }
        }
    }
}
