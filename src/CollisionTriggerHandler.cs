using UnityEngine;

/// <summary>
/// Sits on each player car; PlayerManager fetches it and no behaviour of its own is called.
/// </summary>
public class CollisionTriggerHandler : MonoBehaviour {
}
