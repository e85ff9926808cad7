/*
 * Glass-bottled alcoholic drink with ID 1; its marker interfaces pick the breaking and alcohol
 * paths.
 */
using UnityEngine;

public class Beer : Drink, IGlassBottle, IAlcohol
{
    public void I_GlassBottle() {}
    public void I_Alcohol() {}

    public override void Start()
    {
        base.Start();
        ID = 1;
    }

    public override void BuyProduct()
    {
        base.BuyProduct();
    }
}
