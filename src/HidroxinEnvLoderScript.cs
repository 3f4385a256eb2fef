/*
 * Passes a StartMe call on to Mgr.StartSarDar.
 */
using UnityEngine;

public class HidroxinEnvLoderScript : MonoBehaviour
{
    public HidroxinEnvScript Mgr;

    public void StartMe()
    {
        Mgr.StartSarDar();

    }
}
