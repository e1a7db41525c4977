using UnityEngine;
using UnityEngine.UI;
using System.Linq;

/// <summary>
/// Extention for the toggle group class
/// </summary>
public static class ToggleGroupExtension {
    /// <summary>
    /// Get the active toggle for a toggle group
    /// </summary>
    /// <param name="toggleGroup">The toggle group to get the active toggle from</param>
    /// <returns>The Active toggle in the group</returns>
    public static Toggle GetActive(this ToggleGroup toggleGroup)
    {
        // Returns null when no toggle is on. If several are on, the first one enumerated is
        // returned.
        return toggleGroup.ActiveToggles().FirstOrDefault();
    }
}
