/*
 * Base for objects that open and close: interacting flips isOpen and passes it to the animator. It
 * cannot be held, consumed or bought, and canOpen, set in the inspector, decides whether
 * interaction does anything.
 */
using UnityEngine;

public abstract class Openable : Interactable
{
    [HideInInspector] public bool isOpen                    = false;
    public bool canOpen;
    public override void Awake()
    {
        base.Awake();
    }

    public override void Start()
    {
        base.Start();
        canConsume                                          = false;
        canHold                                             = false;
        isBought                                            = true;
    }

    public override void Interact()
    {
        if(canOpen)
        {
            isOpen                                          = !isOpen;
            // The animator is the parent Animator found in Interactable.Awake; it must have an
            // "isOpen" bool parameter.
            animator.SetBool("isOpen", isOpen);
        }
    }

    public override void InteractionInfo()
    {
        base.InteractionInfo();
    }
}
