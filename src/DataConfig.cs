using UnityEngine;

/// <summary>
/// The player's saved progress and options.
/// </summary>
[CreateAssetMenu]
public class DataConfig : ScriptableObject
{
    public double level;
    public QuestTutorial questTutorial;
    public bool buyFullAds;
    public int countOpenBox;
    public bool x5Offline;
    public double scaleProfitGem;
    public double exp;
}

/// <summary>
/// The current tutorial step and its progress; -1 means the tutorial has not started.
/// </summary>
[System.Serializable]
public class QuestTutorial
{
    public int indexQuest = -1;
    public int value;
}
