/// <summary>
/// One shop row: the item it offers, the plot or value it concerns, and its price.
/// </summary>
[System.Serializable]
public class StructItemList
{
    public int idItem;
    public int index;
    public double value;
    public double price;
    public BaseItem.State state;
}
