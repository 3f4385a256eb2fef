/*
 * Passes a StartMe call on to Mgr.StartJarasaghil.
 */
using UnityEngine;

public class HidroxinEnvBGScript : MonoBehaviour
{
    public HidroxinEnvScript Mgr;

    public void StartMe()
    {
        Mgr.StartJarasaghil();
    }
}
