using UnityEngine;

/// <summary>
/// Holds each street's stops; stop n of street 1 is street1Number[n-1].
/// </summary>
public class StreetNumHandler : MonoBehaviour
{
    public Transform[] street1Number;
    public Transform[] street2Number;
    public Transform[] street3Number;
    public Transform[] street4Number;
    public Transform[] street5Number;
}
