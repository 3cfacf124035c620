/*
 * On start, calls two native functions bound through the __Internal import and logs the strings
 * they return, labelled adid and vid.
 */
using System.Runtime.InteropServices;
using UnityEngine;

class AdidAndVid : MonoBehaviour
{
    [DllImport("__Internal", EntryPoint = "getAdidFromUnity")]
    public static extern string getAdidFromUnity();

    [DllImport("__Internal", EntryPoint = "getVidFromUnity")]
    public static extern string getVidFromUnity();

    private void Start()
    {
        string value = getAdidFromUnity();
        Debug.Log("adid " + value);

        string value1 = getVidFromUnity();
        Debug.Log("vid " + value1);
    }

}
