using UnityEngine;

/// <summary>Sits on a car model; the garage paints these two materials.</summary>
public class PlayShare : MonoBehaviour
{
    public Material bodyMaterial;
    public Material spoilerMaterial;
}
