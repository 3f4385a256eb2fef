/*
 * Passes a StartMe call on to Mgr.StartLoader.
 */
using UnityEngine;

public class HidroxinEnvKamiounScript : MonoBehaviour
{
    public HidroxinEnvScript Mgr;

    public void StartMe()
    {
        Mgr.StartLoader();
    }
}
