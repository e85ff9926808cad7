/*
 * Static event relay: Consumeable.BuyProduct calls ProductBought, which passes the bought item to
 * every subscriber of OnProductBought and does nothing if there are none.
 */
using UnityEngine;

public class ShopEventHandler : MonoBehaviour
{
    public delegate void ConsumeableEventHandler(Consumeable product);

    public static event ConsumeableEventHandler OnProductBought;

    public static void ProductBought(Consumeable product)
    {
        OnProductBought?.Invoke(product);
    }
}
