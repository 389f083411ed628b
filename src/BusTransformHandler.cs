/*
 * Keeps a vehicle's placement across sessions in PlayerPrefs. On the first play it copies a
 * default pose onto myBus and sets a flag. After that, this object's position and rotation are
 * written as seven floats on quit and on pause, and rebuilt from them on start and on resume.
 */
using UnityEngine;
using UnityEngine.UI;

public class BusTransformHandler : MonoBehaviour {

    public Transform myBus;
    public Transform defaultTransform;
    // Use this for initialization
    void Start () {
        // GetInt returns 0 for a key never written, so a fresh install takes this branch once;
        // setting the flag to 1 sends later starts to LoadBusTransform.
        if (PlayerPrefs.GetInt("FirstPlay") == 0)
        {
            myBus.position = defaultTransform.position;
            myBus.rotation = defaultTransform.rotation;
            PlayerPrefs.SetInt("FirstPlay", 1);
        }
        else
        {
            LoadBusTransform();
        }
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    private void OnApplicationQuit()
    {
        SaveBusTransform();

    }

    private void OnApplicationPause(bool isPause)
    {
        if (isPause)
        {
            SaveBusTransform();
        }
        else
        {
            LoadBusTransform();
        }

    }

    

    public void SaveBusTransform()
    {
        PlayerPrefs.SetFloat("busTransformPosX", transform.position.x);
        PlayerPrefs.SetFloat("busTransformPosY", transform.position.y);
        PlayerPrefs.SetFloat("busTransformPosZ", transform.position.z);
        // The rotation is stored as its four raw quaternion components, not Euler angles, so
        // LoadBusTransform rebuilds it exactly.
        PlayerPrefs.SetFloat("busTransformRotX", transform.rotation.x);
        PlayerPrefs.SetFloat("busTransformRotY", transform.rotation.y);
        PlayerPrefs.SetFloat("busTransformRotZ", transform.rotation.z);
        PlayerPrefs.SetFloat("busTransformRotW", transform.rotation.w);
    }

    public void LoadBusTransform()
    {
        transform.position = new Vector3(PlayerPrefs.GetFloat("busTransformPosX"), PlayerPrefs.GetFloat("busTransformPosY"), PlayerPrefs.GetFloat("busTransformPosZ"));
        transform.rotation = new Quaternion(PlayerPrefs.GetFloat("busTransformRotX"), PlayerPrefs.GetFloat("busTransformRotY"), PlayerPrefs.GetFloat("busTransformRotZ"), PlayerPrefs.GetFloat("busTransformRotW"));
    }
}
