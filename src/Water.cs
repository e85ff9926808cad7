/*
 * Plastic-bottled drink with ID 0, so it never shatters and takes the non-alcohol path.
 */
using UnityEngine;

public class Water : Drink, IPlasticBottle
{

    public void I_PlasticBottle(){}

    public override void Start()
    {
        base.Start();
        ID = 0;
    }

    public override void BuyProduct()
    {
        base.BuyProduct();
    }
}
