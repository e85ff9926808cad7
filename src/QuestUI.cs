/*
 * Shows the current quest each frame: while one is assigned, its panel is visible with the title
 * and description in fixed colours, and once it is complete the title turns green.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class QuestUI : MonoBehaviour
{
    public GameObject questUI;

    public TMP_Text questTitleText;
    public TMP_Text questDescText;

    void Update()
    {
        if (QuestGiver.IsAssigned())
        {
            questUI.SetActive(true);
            questTitleText.text = QuestGiver.quest.questName;
            questDescText.text = QuestGiver.quest.questDescription;
            questTitleText.color = Color.yellow;
            questDescText.color = Color.green;
        }

        // This runs after the block above, so in a frame where both checks hold the green title
        // replaces the yellow one.
        if (QuestGiver.IsCompleted())
        {
            questTitleText.color = Color.green;
        }
    }
}
