using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The plots and the shop's gold and seed rows.
/// </summary>
[CreateAssetMenu]
public class ListGroundData : ScriptableObject
{
    public List<GroundData> data;
    public List<StructItemList> structItemList;
    public List<StructItemList> itemSeedList;
}

/// <summary>
/// One plot; idProduct is string.Empty while nothing is planted.
/// </summary>
[System.Serializable]
public class GroundData
{
    public string idProduct = string.Empty;
}
