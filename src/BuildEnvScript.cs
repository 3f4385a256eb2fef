using UnityEngine;

// The BuildEnvScript class manages the state for the build environment of the AR experience
public class BuildEnvScript : MonoBehaviour
{
    // Declares four GameObjects and four respective Animators
    public GameObject Main;         // GameObject for the main image target
    public Animator MainAnim;       // Animator for Main.
    public GameObject SarDar;       // GameObject for the SarDar image target.
    public Animator SarDarAnim;     // Animator for SarDar.
    public GameObject Jarasaghil;   // GameObject for the Jarasaghil image target.
    public Animator JarasaghilAnim; // Animator for Jarasaghil.
    public GameObject Character;    // GameObject for Character model.
    public Animator CharacterAnim;  // Animator for Character.

    /// <summary>
    /// When game object is active ensure that the SarDar, Jarasaghil, and Character are not displayed and
    /// start MainAnim
    /// </summary>
    void OnEnable()
    {
        SarDar.SetActive(false);
        Jarasaghil.SetActive(false);
        Character.SetActive(false);

        MainAnim.SetTrigger("start");
    }

    /// <summary>
    /// Set the "start" trigger on all animators and turn off the SarDar, Jarasaghil and Character game objects when disabled
    /// </summary>
    void OnDisable()
    {
        // A trigger stays set until a transition consumes it.
        MainAnim.SetTrigger("start");
        JarasaghilAnim.SetTrigger("start");
        SarDarAnim.SetTrigger("start");
        CharacterAnim.SetTrigger("start");

        SarDar.SetActive(false);
        Jarasaghil.SetActive(false);
        Character.SetActive(false);
    }

    /// <summary>
    /// Start the animation on the Jarasaghil Image Target
    /// </summary>
    public void StartJarasaghil()
    {
        JarasaghilAnim.SetTrigger("start");
        Jarasaghil.SetActive(true);
    }
  
    /// <summary>
    /// Start the animation of the SarDar image target
    /// </summary>
    public void StartSarDar()
    {
        // Each call starts its own coroutine, so repeated calls each trigger and show the
        // Character two seconds after that call.
        StartCoroutine(_StartSarDar());
    }

    /// <summary>
    /// Coroutine that starts the animation for SarDarAnim and Character animator. Activates the SarDar and Character gameobjects.
    /// </summary>
    System.Collections.IEnumerator _StartSarDar()
    {
        SarDarAnim.SetTrigger("start");
        SarDar.SetActive(true);
        // WaitForSeconds counts scaled time, so a time scale of zero holds the Character back
        // indefinitely. Deactivating this object during the wait ends the coroutine and leaves the
        // Character hidden.
        yield return new WaitForSeconds(2.0f);
        CharacterAnim.SetTrigger("start");
        Character.SetActive(true);
    }
}
