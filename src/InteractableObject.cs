/*
 * Base for interactable components: subclasses set objectName and override Interact, and the info
 * methods show or hide that name through S_UIElements.
 */
using UnityEngine;

public abstract class InteractableObject : MonoBehaviour
{
    [HideInInspector] public string objectName;
    public virtual void Interact()
    {
    }

    public virtual void InteractionInfo()
    {
        S_UIElements.ShowInteractionUI(objectName);
    }

    public virtual void HideInteractionInfo()
    {
        S_UIElements.HideInteractionUI();
    }
}
