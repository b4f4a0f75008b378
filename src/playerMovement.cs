using UnityEngine;

/// <summary>
/// One of the fighter's sibling scripts that playerStatus looks up; nothing calls it yet.
/// </summary>
public class playerMovement : MonoBehaviour
{
}
