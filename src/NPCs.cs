/*
 * An NPC component that names itself from npcType in Start for the interaction UI and, on
 * Interact, logs which of the three NPC types it is.
 */
using UnityEngine;

public class NPCs : InteractableObject
{
    public NPCType npcType;
    public enum NPCType
    {
        Friend,
        Family,
        Trader
    }
    private void Start()
    {
        NpcNames();
    }
    public override void Interact()
    {
        Interaction();
    }
    /// <summary>
    /// Only Friend, Family and Trader set objectName; any other value leaves it unchanged.
    /// </summary>
    void NpcNames()
    {
        if (npcType == NPCType.Friend)
        {
            objectName = "Friend";
        }

        if (npcType == NPCType.Family)
        {
            objectName = "Family";
        }

        if (npcType == NPCType.Trader)
        {
            objectName = "Trader";
        }
    }
    /// <summary>
    /// Logging is the only effect of an interaction.
    /// </summary>
    void Interaction()
    {
        switch (npcType)
        {
            case NPCType.Friend:
                Debug.Log("Interacting with: " + NPCType.Friend);
                break;
            case NPCType.Family:
                Debug.Log("Interacting with: " + NPCType.Family);
                break;
            case NPCType.Trader:
                Debug.Log("Interacting with: " + NPCType.Trader);
                break;
        }
    }
}
