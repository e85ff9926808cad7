/*
 * Base for drinkable items. Start copies all values from the assigned Drink_SO asset, Update
 * charges throws and, while isConsuming is set, applies per-second effects to the player's Vitals
 * each frame until the amount reaches zero. Glass bottles also shatter when they hit an object
 * marked CanBreakThings hard enough.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public abstract class Drink : Consumeable
{
    /// <summary>
    /// Amounts per second of drinking, copied from so_drink in Start.
    /// </summary>
    [HideInInspector] public float drink;
    [HideInInspector] public float food;
    [HideInInspector] public float hunger;
    [HideInInspector] public float urine;
    [HideInInspector] public float alcohol;
    [HideInInspector] public float fatigue;

    public Drink_SO so_drink;

    #region Broken Bottle
    // Broken Bottle declaration
    public Transform    brokenBottlePrefab;
    /// <summary>
    /// Compared against squared collision speed, so 25 means a hit at 5 units per second.
    /// </summary>
    public float        groundHitPower;

    /// check collisions
    void OnCollisionEnter(Collision collision)
    {
        // Only drinks implementing IGlassBottle react to impacts at all.
        if (this is IGlassBottle)
        {
            if (collision != null && collision.gameObject.GetComponent<CanBreakThings>())
            {
                // A hard hit swaps the bottle for the broken prefab at the same pose; a softer hit
                // only plays a clink.
                if (collision.relativeVelocity.sqrMagnitude >= groundHitPower)
                {
                    SFX_Storage.bottleHitGroundSFX();
                    S_Transform.InstantiateObject(brokenBottlePrefab, transform.position, transform.rotation);
                    S_Transform.MoveObjectToTrashBin(transform);
                }
                else SFX_Storage.emptyBottleHitGroundSFX();
            }

        }
    }
    #endregion


    #region 
    public override void Start()
    {
        base.Start();
        // so_drink must be assigned in the inspector; every value, including price and amount,
        // comes from it.
        objectName              = so_drink.drinkName;
        productCost             = so_drink.drinkCost;

        amountToConsume         = so_drink.drinkAmount;
        drink                   = so_drink.drink;
        food                    = so_drink.food;
        hunger                  = so_drink.hunger;
        urine                   = so_drink.urine;
        alcohol                 = so_drink.alcohol;
        fatigue                 = so_drink.fatigue;
    }

    public override void Update()
    {
        Throw();

        // Consume finishes in a single step, so starting it every frame applies its effects once
        // per frame while isConsuming holds.
        if(isConsuming) StartCoroutine(Consume());
        else StopCoroutine(Consume());
    }
    #endregion

    #region On Start Consuming
    /// <summary>
    /// Applies the amounts per second of drinking, scaled by the frame time.
    /// </summary>
    IEnumerator Consume()
    {
        // Alcoholic drinks add hunger, alcohol and fatigue; other drinks add food instead.
        if(this is IAlcohol)
        {
            
            Player.instance.GetComponent<Vitals>().Drink(drink * Time.deltaTime);
            Player.instance.GetComponent<Vitals>().AddHunger(hunger * Time.deltaTime);
            Player.instance.GetComponent<Vitals>().AddUrine(urine * Time.deltaTime);
            Player.instance.GetComponent<Vitals>().AddAlcohol(alcohol * Time.deltaTime);
            Player.instance.GetComponent<Vitals>().AddFatigue(fatigue * Time.deltaTime);
            
        }
        else
        {
            Player.instance.GetComponent<Vitals>().Drink(drink * Time.deltaTime);
            Player.instance.GetComponent<Vitals>().Eat(food * Time.deltaTime);
            Player.instance.GetComponent<Vitals>().AddUrine(urine * Time.deltaTime);
        }

        // The amount drops 5 units per second: a drinkAmount of 10 lasts 2 seconds.
        amountToConsume -= 5 * Time.deltaTime;

        if (amountToConsume <= 0)
        {
            amountToConsume = 0;
            StartCoroutine(StopConsumeAnimation());
            // Clearing isConsuming stops Update from starting Consume again on the next frame.
            isConsuming = false;
        }
        
        yield return null;
    }

    #endregion
}
