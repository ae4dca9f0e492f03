using UnityEngine;

/// <summary>
/// cut-scene component of the main camera, disabled when a fight starts
/// </summary>
public class CutSceneCamera : MonoBehaviour
{
}
