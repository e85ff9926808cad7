/*
 * Stocks the shop with beer, vodka and water. Start places one unbought copy of each prefab at
 * every one of its spawn points. After a purchase, Clock adds one to shopRespawnDays at each
 * midnight, and Update watches that counter: once it passes daysToRespawn, empty points are
 * refilled if anything was bought, and the counter goes back to 1. The static productIsBought flag
 * is set by Consumeable.BuyProduct and cleared here.
 */
using UnityEngine;

public class Shop : MonoBehaviour
{
    /// <summary>
    /// Set by any purchase; while it stays false the Clock day counter does not grow.
    /// </summary>
    public static bool productIsBought;

    public Consumeable beer;         //prefab to spawn (will be needed when buying a product)
    public Consumeable vodka;        //prefab to spawn (will be needed when buying a product)
    public Consumeable water;        //prefab to spawn (will be needed when buying a product)

    public Transform[] beerSpawnPoints;    // place where objects will respawn when bought
    public Transform[] vodkaSpawnPoints;   // place where objects will respawn when bought
    public Transform[] waterSpawnPoints;   // place where objects will respawn when bought

    /// <summary>
    /// With daysToRespawn 2 the counter goes 1, 2, 3 across two midnights after a purchase, and
    /// restocking happens at 3.
    /// </summary>
    public int daysToRespawn;

    void Start()
    {
        SpawnEachProduct();
    }

    void Update()
    {
        SpawnProduct();
    }

    //Spawn each product in each point
    void SpawnEachProduct()
    {
        foreach(Transform spawnPoint in beerSpawnPoints)
        {
            // Each item is parented to its point, and that child is how RespawnProduct later tells
            // a filled point from an empty one.
            Consumeable currentItem =  S_Transform.InstantiateObject(beer, spawnPoint.position, Quaternion.identity);
            currentItem.transform.parent = spawnPoint;
            // canBuy is set here; isBought stays false from Interactable.Start, so the UI shows
            // the item as buyable.
            currentItem.canBuy = true;
            // The flag is cleared inside the loops, so it is only reset if at least one spawn
            // point exists.
            productIsBought = false;
        }

        foreach(Transform spawnPoint in vodkaSpawnPoints)
        {
            Consumeable currentItem =  S_Transform.InstantiateObject(vodka, spawnPoint.position, Quaternion.identity);
            currentItem.transform.parent = spawnPoint;
            currentItem.canBuy = true;
            productIsBought = false;
        }

        foreach(Transform spawnPoint in waterSpawnPoints)
        {
            Consumeable currentItem =  S_Transform.InstantiateObject(water, spawnPoint.position, Quaternion.identity);
            currentItem.transform.parent = spawnPoint;
            currentItem.canBuy = true;
            productIsBought = false;
        }
    }

    // Spawn only bought products
    void SpawnProduct()
    {
        // Runs every frame but only acts after the Clock counter passes the limit.
        if(Clock.shopRespawnDays > daysToRespawn)
        {
            if (productIsBought)
                RespawnProduct();                    

            // The counter is reset even when nothing was bought.
            Clock.shopRespawnDays = 1;
        }
    }

    void RespawnProduct()
    {
        foreach(Transform spawnPoint in beerSpawnPoints)
        {
            // A point only counts as empty once its item has left it, for example when Hold moves
            // it to the hand; unbought items stay parented and block a new copy.
            if(spawnPoint.childCount <= 0)
            {
                Consumeable currentItem = S_Transform.InstantiateObject(beer, spawnPoint.position, Quaternion.identity);
                currentItem.transform.parent = spawnPoint;
                currentItem.canBuy = true;
                // Sets the full amount right away from the prefab's Drink_SO; all three prefabs
                // must carry a Drink component or this throws.
                currentItem.amountToConsume = currentItem.GetComponent<Drink>().so_drink.drinkAmount;
            }
            // Cleared for every point, filled or not, so restocking waits for a new purchase.
            productIsBought = false;
        }
        
        foreach(Transform spawnPoint in vodkaSpawnPoints)
        {
            if(spawnPoint.childCount <= 0)
            {
                Consumeable currentItem = S_Transform.InstantiateObject(vodka, spawnPoint.position, Quaternion.identity);
                currentItem.transform.parent = spawnPoint;
                currentItem.canBuy = true;
                currentItem.amountToConsume = currentItem.GetComponent<Drink>().so_drink.drinkAmount;
            }
            productIsBought = false;
        }

        foreach(Transform spawnPoint in waterSpawnPoints)
        {
            if(spawnPoint.childCount <= 0)
            {
                Consumeable currentItem = S_Transform.InstantiateObject(water, spawnPoint.position, Quaternion.identity);
                currentItem.transform.parent = spawnPoint;
                currentItem.canBuy = true;
                currentItem.amountToConsume = currentItem.GetComponent<Drink>().so_drink.drinkAmount;
            }
            productIsBought = false;
        }
    }
}
