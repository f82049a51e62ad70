// Stand-in for the road-building asset's marker: the settings of the road object it belongs to,
// which the host sets in the scene.
using UnityEngine;

public class MarkerScript : MonoBehaviour
{
    public ObjectScript objectScript;
}

public class ObjectScript
{
    public MaterialType materialType;
    public float surfaceOpacity;
}

public enum MaterialType
{
    Simple,
}
