using UnityEngine;

/// <summary>
/// Shows or hides the bus-stop cylinder.
/// </summary>
public class CylinderEnableDisableController : MonoBehaviour {

    //this class will enable/disable foBussStop cylinder

    public GameObject myCylinder;
    
    //controls the cylinder state
    public void CylinderCheck(bool disable)
    {
        // true hides the cylinder and false shows it.
        if (disable) 
        {
            myCylinder.SetActive(false);
            Debug.Log("Cylinder Disable");

        }
        else
        {
            myCylinder.SetActive(true);
            Debug.Log("Cylinder Enable");

        }
    }
}
