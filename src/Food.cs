/*
 * Base for edible items: Start copies values from the assigned Food_SO, and while isConsuming is
 * set each frame adds food and thirst to Vitals until the amount is used up.
 */
using UnityEngine;
using System.Collections;

public abstract class Food : Consumeable
{
    [HideInInspector] public float food;
    [HideInInspector] public float thirst;

    public Food_SO         so_food;

    #region 
    public override void Start()
    {
        base.Start();
        objectName              = so_food.foodName;
        productCost             = so_food.foodCost;

        amountToConsume         = so_food.foodAmount;
        food                    = so_food.food;
        thirst                  = so_food.thirst;
        // Food needs no purchase: it starts bought.
        isBought                = true;
    }

    public override void Update()
    {
        Throw();

        if (isConsuming) StartCoroutine(Consume());
        else StopCoroutine(Consume());
    }
    #endregion

    #region On Start Consuming
    /// <summary>
    /// Finishes in one step per frame; the amount drops 5 per second, so a foodAmount of 15 lasts 3
    /// seconds before StopConsumeAnimation sends the food to the trash.
    /// </summary>
    IEnumerator Consume()
    {
        Player.instance.GetComponent<Vitals>().Eat(food * Time.deltaTime);
        Player.instance.GetComponent<Vitals>().AddThirst(thirst * Time.deltaTime);

        amountToConsume -= 5 * Time.deltaTime;

        if (amountToConsume <= 0)
        {
            amountToConsume = 0;
            StartCoroutine(StopConsumeAnimation());
            isConsuming = false;
        }

        yield return null;
    }
    #endregion
}
