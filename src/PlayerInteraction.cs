using UnityEngine;

/// <summary>
/// Looks along the camera for things to use and passes the buttons on to them, or to the item in
/// the hand.
/// </summary>
public class PlayerInteraction : MonoBehaviour
{
    /// <summary>
    /// Consuming turns this off until it is finished.
    /// </summary>
    public bool      canInteract = true;
    public Transform playerCamera;
    public float     interactionDistance;

    Transform          _playerHand;
    Interactable       _interactable;
    InteractableObject _interactableObject;

    void Awake()
    {
        _playerHand = GameObject.Find("HandPoint").transform;
    }

    void Update()
    {
        if (!canInteract) return;

        LookForInteractables();

        Interactable held = _playerHand.childCount > 0 ? _playerHand.GetChild(0).GetComponent<Interactable>() : null;

        if (Input.GetButtonDown("Interaction"))
        {
            if (held) held.Interact();
            else if (_interactable) _interactable.Interact();
            else if (_interactableObject) _interactableObject.Interact();
        }

        // Picks up, then throws or drops; "Alt Action" charges the throw in Consumeable.Throw.
        if (Input.GetButtonDown("Action"))
        {
            if (held) held.ObjectAction();
            else if (_interactable) _interactable.ObjectAction();
        }
    }

    /// <summary>
    /// Shows the prompt of what the ray hits and hides the one the ray has left.
    /// </summary>
    void LookForInteractables()
    {
        Interactable       interactable         = null;
        InteractableObject interactableObject   = null;

        if (Physics.Raycast(playerCamera.position, playerCamera.forward, out RaycastHit hit, interactionDistance))
        {
            interactable        = hit.collider.GetComponent<Interactable>();
            interactableObject  = hit.collider.GetComponent<InteractableObject>();
        }

        if (_interactable && _interactable != interactable) _interactable.HideInteractionUI();
        if (_interactableObject && _interactableObject != interactableObject) _interactableObject.HideInteractionInfo();

        _interactable       = interactable;
        _interactableObject = interactableObject;

        if (_interactable) _interactable.InteractionInfo();
        if (_interactableObject) _interactableObject.InteractionInfo();
    }
}
