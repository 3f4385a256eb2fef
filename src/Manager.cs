using UnityEngine;

/// <summary>
/// Switches the app between its menu and the AR view.
/// </summary>
public class Manager : MonoBehaviour
{
    public GameObject Menu; // GameObject holding the menu and its character.
    public GameObject AR;   // GameObject holding the AR camera and image targets.

    /// <summary>
    /// Leaves the menu: hides the menu and shows the AR view.
    /// </summary>
    public void GoToAR()
    {
        Menu.SetActive(false);
        AR.SetActive(true);
    }
}
