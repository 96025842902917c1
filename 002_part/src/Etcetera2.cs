using UnityEngine;

/// <summary>
/// The type of Analytics.etcetera; nothing on it is called.
/// </summary>
public class Etcetera2 : MonoBehaviour
{
}
