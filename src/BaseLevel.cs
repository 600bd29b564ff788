/// <summary>
/// One level: the exp that it needs.
/// </summary>
[System.Serializable]
public class BaseLevel
{
    public double exp;
}
