/*
 * Opens a fixed web address through a native function imported with DllImport "__Internal".
 */
using UnityEngine;
using System.Runtime.InteropServices;


public class Link : MonoBehaviour
{
    [DllImport("__Internal")]
    private static extern void openWindow(string url);
    public void OpenLinkJSPlugin()
    {
        openWindow("http://www.portal.example/?utm_source=gamewebsite&utm_medium=BusSimulator");
    }
}
