using UnityEngine;

/// <summary>
/// An NPC that gives its quest on Interaction and follows the purchases until it is done.
/// </summary>
public class QuestGiver : NPC
{
    /// <summary>
    /// The assigned quest, static so QuestUI and Consumeable can read it.
    /// </summary>
    public static Quest quest;

    public Quest questToGive;

    int _boughtAmount;

    public override void Interact()
    {
        if (quest == null)
        {
            quest               = questToGive;
            quest.isActive      = true;
            _boughtAmount       = 0;
            ShopEventHandler.OnProductBought += ProductBought;
        }
    }

    void ProductBought(Consumeable product)
    {
        if (product.ID != quest.productID) return;

        _boughtAmount++;
        if (_boughtAmount >= quest.amount)
        {
            quest.isActive      = false;
            quest.isCompleted   = true;
            SFX_Storage.taskCompletedSFX();
            ShopEventHandler.OnProductBought -= ProductBought;
        }
    }

    public static bool IsAssigned()
    {
        return quest != null && quest.isActive;
    }

    public static bool IsCompleted()
    {
        return quest != null && quest.isCompleted;
    }
}
