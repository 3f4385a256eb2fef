/*
 * Stages a scene of animated objects that appear one after another. Enabling hides every
 * sub-object except Main and fires "start" on MainAnim. Each helper script's StartMe then calls
 * one of StartJarasaghil, StartKamioun, StartLoader or StartSarDar, each of which fires its
 * Animator's "start" trigger and activates its object. Disabling fires "start" on every Animator
 * and hides all the sub-objects again, so the next enable begins from the same state.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HidroxinEnvScript : MonoBehaviour
{

    public GameObject Main;
    public Animator MainAnim;

    public GameObject SarDar;
    public Animator SarDarAnim;

    public GameObject Kamioun;
    public Animator KamiounAnim;

    public GameObject Loader;
    public Animator LoaderAnim;


    public GameObject Jarasaghil;
    public Animator JarasaghilAnim;

    public GameObject Loder02;
    public Animator Loder02Anim;

    public GameObject Character;
    public Animator CharacterAnim;


    private void OnEnable()
    {
        SarDar.SetActive(false);
        Kamioun.SetActive(false);
        Loader.SetActive(false);
        Loder02.SetActive(false);
        Jarasaghil.SetActive(false);
        Character.SetActive(false);
        MainAnim.SetTrigger("start");

    }

    private void OnDisable()
    {

        // Every Animator gets its start trigger, and every sub-object except Main is hidden,
        // matching the state OnEnable sets up.
        MainAnim.SetTrigger("start");
        JarasaghilAnim.SetTrigger("start");
        Loder02Anim.SetTrigger("start");
        KamiounAnim.SetTrigger("start");
        LoaderAnim.SetTrigger("start");
        SarDarAnim.SetTrigger("start");
        CharacterAnim.SetTrigger("start");
        SarDar.SetActive(false);
        Kamioun.SetActive(false);
        Loader.SetActive(false);
        Loder02.SetActive(false);
        Jarasaghil.SetActive(false);
        Character.SetActive(false);
    }

    public void StartJarasaghil()
    {
        // Jarasaghil and Loder02 appear together from this one call.
        JarasaghilAnim.SetTrigger("start");
        Jarasaghil.SetActive(true);
        Loder02Anim.SetTrigger("start");
        Loder02.SetActive(true);
    }

    public void StartKamioun()
    {
        KamiounAnim.SetTrigger("start");
        Kamioun.SetActive(true);
    }
    public void StartLoader()
    {
        LoaderAnim.SetTrigger("start");
        Loader.SetActive(true);
    }

    public void StartSarDar()
    {
        StartCoroutine(_StartSarDar());
    }

    IEnumerator _StartSarDar()
    {
       
            SarDarAnim.SetTrigger("start");
            SarDar.SetActive(true);
            // Character appears two seconds after SarDar, inside a coroutine so the caller is not
            // blocked.
            yield return new WaitForSeconds(2);
            CharacterAnim.SetTrigger("start");
            Character.SetActive(true);
        


    }
}
