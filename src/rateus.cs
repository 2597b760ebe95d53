/*
 * Opens the Play Store page of the app named by bundleID.
 */
using UnityEngine;

public class rateus : MonoBehaviour
{
    public string bundleID;

    public void Rateus()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id="+bundleID);
    }
}
