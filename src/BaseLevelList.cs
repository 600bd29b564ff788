/*
 * Asset holding the list of BaseLevel entries, created from the Assets menu.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu]
public class BaseLevelList : ScriptableObject
{
    public List<BaseLevel> baseLevels;
}
