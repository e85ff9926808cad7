/*
 * Shared behaviour for items the player can buy, hold, throw and consume. The player's Interact
 * call either starts consumption of a held, non-empty item or buys an unbought one, and
 * ObjectAction toggles between holding and throwing. Subclass Update methods call Throw each frame
 * to charge a throw, and run their own Consume while isConsuming is set; when the amount runs out
 * they call StopConsumeAnimation, which undoes what StartConsumeAnimation set up. Buying draws on
 * Vitals money and sets a static flag that Clock and Shop use to restock.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public abstract class Consumeable : Interactable
{
    [HideInInspector] public float amountToConsume;

    #region Interactable:   Interact() & ObjectAction() & Throw() & BuyProduct
    /// <summary>
    /// canConsume only becomes true inside Hold, so an item must be in the hand before it can be
    /// consumed.
    /// </summary>
    public override void Interact()
    {
        if(canConsume && !isEmpty) 
        {
            StartCoroutine(StartConsumeAnimation());
        }
        else
            if(!isBought) 
            {
                BuyProduct();
            }
    }

    public override void ObjectAction()
    {
        if(isBought)
        {
            if(!isHolding && canHold)
            {
                Hold();
            }
            else
            {
                // Release_Throw sets canHold back to true, so the next ObjectAction picks the item
                // up again.
                canHold = false;

                if(!canHold) Release_Throw();
            }
        }
    }

    /// <summary>
    /// Called every frame from subclass Update; holding the button charges and releasing it clears
    /// the charge.
    /// </summary>
    public override void Throw()
    {
        if(Input.GetButton("Alt Action"))
        {
            if(isHolding && !isConsuming)
            {
                isCharging = true;
                UIElements.ChargeSliderValue(chargeLevel);
                UIElements.ShowChargeSlider();

                // The slider gets the value from before this frame's increase, so it trails by one
                // frame. With chargeSpeed 400 and maxCharge 500 a full charge takes about 1.25
                // seconds; one step can pass 500 before the next frame clamps it.
                if(isCharging) chargeLevel =  chargeLevel >= maxCharge ? maxCharge : chargeLevel += Time.deltaTime * chargeSpeed;
            }
        }
        else 
        {
            isCharging   = false;
            chargeLevel  = 0;
            UIElements.HideChargeSlider();
        }
    }

    /// <summary>
    /// Nothing happens when money is short; the shop flag and payment below also run only when the
    /// cost is covered.
    /// </summary>
    public virtual void BuyProduct()
    {
        if(Vitals._money >= productCost)
        {
            SFX_Storage.cashRegisterSFX();
            isBought    = true;
            canBuy      = false;
            // The purchase event is only raised while a quest is assigned.
            if (QuestGiver.IsAssigned()) ShopEventHandler.ProductBought(this);

                Shop.productIsBought = true;
                Player.instance.GetComponent<Vitals>().SpendMoney(productCost);
            }
    }
    #endregion

    #region Holding and Release Object
    void Hold()
    {
        // Food is moved a second time with a higher offset, so its final position differs from
        // drinks.
        S_Transform.MoveToParent(transform, playerHand, -0.15f, 0.25f, 0.5f, rb);
        if(this is Food) S_Transform.MoveToParent(transform, playerHand, -0.15f, 0.35f, 0.5f, rb);

        // consumption is only allowed once the item has really been placed under the hand.
        if(transform.parent == playerHand)
        {
            canConsume = true;
            isHolding = true;
        }
    }

    void Release_Throw()
    {
        // The throw strength is the chargeLevel reached before release, and 0 if the button was
        // not held.
        S_Transform.RemoveFromParentAndThrowObject(transform, playerHand, rb, chargeLevel);
        canHold         = true;
        isHolding       = false;
        canConsume      = false;
        isCharging      = false;

        chargeLevel     = 0;
        UIElements.HideChargeSlider();
    }
    #endregion

    #region Coroutines
    /// <summary>
    /// Player interaction stays blocked from here until StopConsumeAnimation turns it back on.
    /// </summary>
    IEnumerator StartConsumeAnimation()
    {
        Player.instance.GetComponent<PlayerInteraction>().canInteract = false;
        S_Transform.MoveToParent(this.transform, playerHand, -0.15f, -0.2f, 0.25f, rb);

        // The animator is looked up again because the item is now under the hand, whose parents
        // carry a different Animator than at Awake.
        animator                        = GetComponentInParent<Animator>();
        animator.SetBool("isConsuming", true);
        isConsuming                     = true;
        // The drink sound loops until StopAudioSourceLoop clears the loop flag.
        if(this is Drink) SFX_Storage.drinkSFX();

        yield return null;
    }

    public IEnumerator StopConsumeAnimation()
    {
        if(this is IAlcohol) SFX_Storage.burpSFX();

        animator.SetBool("isConsuming", false);
        canConsume              = false;
        isHolding               = false;
        S_Transform.RemoveFromParent(transform);
        Player.instance.GetComponent<PlayerInteraction>().canInteract = true;

        // Food and drugs are used up and sent to the trash bin; anything else is a container that
        // stays in the world marked empty, which blocks further consumption in Interact and makes
        // the UI show it as empty.
        if(this is Food || this is Drug)
        {
            S_Transform.MoveObjectToTrashBin(transform, 0f, 0f, 0f);
        }
        else
        {
            isEmpty             = true;
            if(isEmpty) S_Transform.RemoveFromParent(transform, rb);
        }

        SFX_Storage.StopAudioSourceLoop();
        yield return null;
    }
    #endregion
}
