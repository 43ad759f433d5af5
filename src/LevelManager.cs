using UnityEngine;

/// <summary>
/// Loads a scene by its name or by its index in the build order.
/// </summary>
public static class LevelManager
{
    public static void Load(string name)
    {
        Application.LoadLevel(name);
    }

    public static void Load(int index)
    {
        Application.LoadLevel(index);
    }
}
