/*
 * Interactable labelled "Grill" that logs a message on every physics step while a collider
 * carrying CanBeCooked stays inside its trigger.
 */
using UnityEngine;

public class Grill : Interactable
{ 
    #region COOKING SCRIPT
    private void OnTriggerStay(Collider other)
    {
        if (other != null && other.gameObject.GetComponent<CanBeCooked>() != null) 
        {
            Debug.Log("Sausage");
        }
    }
    #endregion

    #region 
    /// <summary>
    /// base.Start is not called here, so the other Interactable fields keep their default values.
    /// </summary>
    public override void Start()
    {
        objectName      = "Grill";
        canHold         = false;
        isBought        = true;
    }

    public override void InteractionInfo()
    {
        base.InteractionInfo();
    }
    #endregion
    

}
