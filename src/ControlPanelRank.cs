/*
 * Awake publishes the panel as the static Instance; networkError shows its network error object.
 */
using UnityEngine;

/// <summary>
/// The rank panel.
/// </summary>
public class ControlPanelRank : MonoBehaviour
{
    public static ControlPanelRank Instance;
    public GameObject objNetworkError;

    private void Awake()
    {
        Instance = this;
    }

    public void networkError()
    {
        objNetworkError.SetActive(true);
    }
}
