// A stand-in for Unity's SortingGroup.
namespace UnityEngine.Rendering;

public class SortingGroup : Component
{
    public string sortingLayerName = "Default";
}
