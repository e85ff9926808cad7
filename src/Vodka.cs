/*
 * Glass-bottled alcoholic drink with ID 2; its marker interfaces pick the breaking and alcohol
 * paths.
 */
using UnityEngine;

public class Vodka : Drink, IGlassBottle, IAlcohol
{
    public void I_GlassBottle() {}
    public void I_Alcohol() {}

    public override void Start()
    {
        base.Start();
        ID = 2;
    }

    public override void BuyProduct()
    {
        base.BuyProduct();
    }
}
