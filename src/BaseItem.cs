/*
 * Asset data for a shop item: per-level arrays, a base price with a scale value, starting level
 * prices and values, and avatar sprites.
 */
using UnityEngine;

[CreateAssetMenu]
public class BaseItem : ScriptableObject
{
    public enum State
    {
        gold,
        seed,
        gem,
        iap
    }
    public int idTypeItem;
    public int[] level;
    public int[] valueItem;
    public string txtItem;
    public double basePrice, scaleValue;
    public double[] startlevelPrice;
    public double[] startlevelValueItem;
    public Sprite sprAva, sprAvax3;
}
