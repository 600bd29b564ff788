using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The tutorial panel: shows the current step and its progress.
/// </summary>
public class TutorialUI : MonoBehaviour
{
    public baseTutorial[] baseTutorials;
    public Text txtDes, txtCount;

    /// <summary>
    /// Past the last step the tutorial is over and the panel hides.
    /// </summary>
    public void Init()
    {
        QuestTutorial quest = GameManager.Instance.dataConfig.questTutorial;
        if (quest.indexQuest >= baseTutorials.Length)
        {
            gameObject.SetActive(false);
            return;
        }
        txtDes.text = baseTutorials[quest.indexQuest].TxtDes;
        txtCount.text = quest.value + "/" + baseTutorials[quest.indexQuest].Count;
    }
}
