/*
 * Copies its inspector UI references into static fields so any code can show or hide the
 * interaction label and throw-charge slider through static methods. The label text reflects the
 * bought and empty state and its background is resized to fit.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class UIElements : MonoBehaviour
{
    [Header("INTERACTION")]
    public GameObject interactionUI;
    public RectTransform interactionUI_Background;
    public TMP_Text interactableObjectText;
    public Slider chargeSlider;

    public static GameObject InteractionUI;
    public static RectTransform InteractionUI_Background;
    public static TMP_Text InteractableObjectText;
    public static Slider ChargeSlider;

    /// <summary>
    /// Statics are only valid after this Start; calls from other objects' Start depend on which
    /// Start runs first.
    /// </summary>
    private void Start()
    {
        InteractableObjectText = interactableObjectText;
        InteractionUI_Background = interactionUI_Background;

        InteractionUI = interactionUI;
        ChargeSlider = chargeSlider;
    }

    /// <summary>
    /// Padding 10 goes on each side: text of 120 by 30 gives a background of 140 by 50.
    /// </summary>
    static void InteractionUI_BackgroundSize()
    {
        float padding = 10f;
        InteractionUI_Background.sizeDelta = new Vector2(InteractableObjectText.preferredWidth + padding * 2,
                                                         InteractableObjectText.preferredHeight + padding * 2);
    }

    /// INTERACTION UI
    #region Interaction UI
    public static void ShowInteractionUI(string objectName, bool isBought, bool isEmpty)
    {
        InteractionUI.SetActive(true);
        InteractableObjectText.text = "" + objectName + "";

        // Later checks overwrite earlier text, so empty beats unbought: an unbought empty item
        // shows as "X is 'EMPTY'".
        if (isBought == false)
        {
            InteractableObjectText.text = "'BUY' " + objectName;
        }

        if (isEmpty == true)
        {
            InteractableObjectText.text = objectName + " is 'EMPTY'";
        }

        // Runs after the final text is set, so the background matches what is shown.
        InteractionUI_BackgroundSize();
    }

    public static void HideInteractionUI()
    {
        InteractionUI.SetActive(false);
    }
    #endregion
    /// INTERACTION UI

    ///INTERACTION => CHARGE SLIDER UI
    #region Whole Control

    public static void ShowChargeSlider()
    {
        ChargeSlider.gameObject.SetActive(true);
    }

    public static void HideChargeSlider()
    {
        ChargeSlider.gameObject.SetActive(false);
    }

    /// <summary>
    /// Interactable.Start calls this with maxCharge, so the slider's full bar matches a full
    /// charge.
    /// </summary>
    public static void ChargeSliderMaxValue(float maxChargeValue)
    {
        ChargeSlider.maxValue = maxChargeValue;
    }

    public static void ChargeSliderValue(float chargeLevel)
    {
        ChargeSlider.value = chargeLevel;
    }
    #endregion
    ///INTERACTION => CHARGE SLIDER UI
}
