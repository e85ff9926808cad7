/*
 * A food component that sets the inherited objectName from foodType in Start, so the interaction
 * UI can show it, and logs the food type when Interact is called.
 */
using UnityEngine;

public class Foods : InteractableObject
{
    public FoodType foodType;

    public enum FoodType
    {
        Sausage,
        Sandwich,
        Apple
    }
    private void Start()
    {
        FoodNames();
    }
    public override void Interact()
    {
        Interaction();
    }

    /// <summary>
    /// Names match the enum value names; a value outside the three cases leaves objectName as it
    /// was.
    /// </summary>
    void FoodNames()
    {
        if (foodType == FoodType.Sausage)
        {
            objectName = "Sausage";
        }

        if (foodType == FoodType.Sandwich)
        {
            objectName = "Sandwich";
        }

        if (foodType == FoodType.Apple)
        {
            objectName = "Apple";
        }
    }

    void Interaction()
    {
        // Logging is the only effect of an interaction.
        switch (foodType)
        {
            case FoodType.Sausage:
                Debug.Log("Interacting with: " + FoodType.Sausage);
                break;
            case FoodType.Sandwich:
                Debug.Log("Interacting with: " + FoodType.Sandwich);
                break;
            case FoodType.Apple:
                Debug.Log("Interacting with: " + FoodType.Apple);
                break;
        }

    }
}
