using UnityEngine;

/// <summary>
/// The decoration list that itemShopDecoration names.
/// </summary>
[CreateAssetMenu]
public class ListDecoration : ScriptableObject
{
}
