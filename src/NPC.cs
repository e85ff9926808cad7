/*
 * Interactable flagged as an NPC, already bought and labelled "NPC"; base.Start is not called.
 */
using UnityEngine;

public class NPC : Interactable, INPC
{
    public void I_NPC() {}
    public override void Start()
    {
        isNPC       = true;
        isBought    = true;
        objectName  = "NPC";
    }

    public override void InteractionInfo()
    {
        base.InteractionInfo();
    }
}
