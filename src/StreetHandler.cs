using UnityEngine;

/// <summary>
/// Holds the streets; street n is streets[n-1].
/// </summary>
public class StreetHandler : MonoBehaviour
{
    public GameObject[] streets;
}
