/*
 * Asset data for one decoration, created from the Assets menu: name, id, index, price, unlock
 * value and type text.
 */
using UnityEngine;

[CreateAssetMenu]
public class BaseDecoration : ScriptableObject
{
    public string nameDecoration, id;
    public int index;
    public double priceDecoration;
    public int unlockDecoration;
    public string typeDecoration;
}
