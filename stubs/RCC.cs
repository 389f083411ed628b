// Stand-in for the car-controller package: the fields the scripts read
// and write, nothing more. The host drives the bus and writes the speed label.
using UnityEngine;
using UnityEngine.UI;

public class RCC_CarControllerV3 : MonoBehaviour
{
    public float brakeInput;
    public float brakeTorque;
}

public class RCC_UIDashboardDisplay : MonoBehaviour
{
    /// <summary>The speed label, "0\nKMH" while the bus stands.</summary>
    public Text KMHLabel;
}
