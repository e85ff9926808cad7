/*
 * Base for every world object the player can point at. Awake finds the hand transform and caches
 * the object's Rigidbody and a parent Animator, and Start sets default flags that subclasses
 * change after calling base.Start. The flags are read by the Consumeable, Openable and UI code,
 * and InteractionInfo sends the name and state to UIElements.
 */
using UnityEngine;
using TMPro;

public abstract class Interactable : MonoBehaviour
{
    [HideInInspector] public Transform playerHand;
    [HideInInspector] public Rigidbody rb;
    [HideInInspector] public Animator animator;

    [HideInInspector] public bool isNPC;
    [HideInInspector] public bool canHold;
    [HideInInspector] public bool canConsume;
    [HideInInspector] public bool isConsuming;
    [HideInInspector] public bool isHolding;
    [HideInInspector] public bool isBought;
    [HideInInspector] public bool canBuy;
    [HideInInspector] public bool isEmpty;

    [HideInInspector] public int productCost;
    [HideInInspector] public string objectName;

    [HideInInspector] public float chargeLevel;
    [HideInInspector] public float chargeSpeed;
    [HideInInspector] public float maxCharge;
    [HideInInspector] public bool canThrow;
    [HideInInspector] public bool isCharging;

    [HideInInspector] public int ID;

    public virtual void Awake()
    {
        // The scene must hold an object named HandPoint; if it is missing, reading transform here
        // throws.
        playerHand  = GameObject.Find("HandPoint").transform;
        rb          = GetComponent<Rigidbody>();
        animator    = GetComponentInParent<Animator>();
    }

    /// <summary>
    /// Subclasses call this first and then set their own flags, so their values win.
    /// </summary>
    public virtual void Start()
    {
        objectName      = "Default Obj Name";

        canHold         = true;
        canConsume      = false;
        isConsuming     = false;
        isHolding       = false;
        isBought        = false;
        canBuy          = false;
        isEmpty         = false;

        chargeLevel     = 0;
        // Charge grows 400 per second up to 500, about 1.25 seconds to full.
        chargeSpeed     = 400;
        maxCharge       = 500;              

        canThrow        = false;
        isCharging      = false;

        // The slider is shared and static, so every interactable's Start sets the same maximum;
        // UIElements.Start must have run first.
        UIElements.ChargeSliderMaxValue(maxCharge);
    }

    public virtual void Update() {}

    #region What happening with Object <- Player.cs/Interact
    public virtual void Throw() {}

    /// <summary>
    /// OBJECT OPTIONS
    /// </summary>
    public virtual void Interact() {}

    public virtual void ObjectAction() {}


    /// <summary>
    /// The UI chooses the label from the bought and empty flags.
    /// </summary>
    public virtual void InteractionInfo() { UIElements.ShowInteractionUI(objectName, isBought, isEmpty); }

    public virtual void HideInteractionUI() { UIElements.HideInteractionUI(); }
    #endregion
}
