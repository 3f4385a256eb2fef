/*
 * Passes a StartMe call on to Mgr.StartKamioun.
 */
using UnityEngine;

public class HidroxinEnvJarasaghilScript : MonoBehaviour
{
    public HidroxinEnvScript Mgr;

    public void StartMe()
    {
        Mgr.StartKamioun();
    }
}
