/*
 * Exposes the interaction popup through static methods by copying its inspector references into
 * static fields in Start; calls made before that Start finds those fields null.
 */
using UnityEngine;
using UnityEngine.UI;

public class S_UIElements : MonoBehaviour
{
    public RectTransform interactionUI;
    private static RectTransform InteractionUI;
    public Text interactionUI_Text;
    private static Text InteractionUI_Text;

    void Start()
    {
        InteractionUI = interactionUI;
        InteractionUI_Text = interactionUI_Text;
    }

    private static void InteractionBackgroundUISize()
    {
        var padding = 10f;
        // Pads the text by 10 on each side, so 100×20 text gives a 120×40 background. This runs
        // after the text is set, so the preferred sizes match it.
        InteractionUI.sizeDelta = new Vector2(InteractionUI_Text.preferredWidth + padding * 2f, InteractionUI_Text.preferredHeight + padding * 2f);
    }

    public static void ShowInteractionUI(string objectName)
    {
        InteractionUI.gameObject.SetActive(true);
        InteractionUI_Text.text = objectName;
        InteractionBackgroundUISize();
    }

    public static void HideInteractionUI()
    {
        InteractionUI.gameObject.SetActive(false);
    }
}
