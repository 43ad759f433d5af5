// Stands in for the Unity engine's UI namespace, which the menu scripts name and use nothing of.
namespace UnityEngine.UI
{
}
