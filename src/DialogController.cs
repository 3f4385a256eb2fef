/*
 * Drives a talking character: a tap on a collider tagged "character" starts a lip-sync clip picked
 * from the "Lang" player preference and sets the Animator float "anim" to 1, and Update clears the
 * flags and the float once the clip stops. IsInMenu chooses between two modes. In the menu, a
 * finished clip, or a tap after playback, calls Mgr.GoToAR(). Otherwise, enabling runs OnDetect,
 * which after two delays resumes or starts the dialog, and disabling pauses it through OnLost.
 * DialogPlayed, DialogStarted, IsClipPlaying and Started are state shared by Update, OnDetect and
 * OnLost.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using RogoDigital.Lipsync;

public class DialogController : MonoBehaviour
{
    public RogoDigital.Lipsync.LipSync MyLipsSync;
    public LipSyncData ArabicLipsData;
    public LipSyncData FarsiLipsData;
    public LipSyncData EnglishLips;
    public Animator Anim;

    /// <summary>
    /// DialogPlayed marks a clip that ran to its end. DialogStarted marks one begun but not
    /// finished, which OnDetect resumes instead of restarting. LangChanged is set and cleared only
    /// inside OnDetect.
    /// </summary>
    public bool IsPlayDialogOnStart, DialogPlayed, DialogStarted, LangChanged;

    /// <summary>
    /// True from the moment a clip is started or resumed until Update sees the LipSync component
    /// stop or OnLost pauses it.
    /// </summary>
    public bool IsClipPlaying = false;



    public Camera ArCam;



    public Animator SarDArAnim;

    public ParticlePlayer particleController;

    public bool IsInMenu;

    public Manager Mgr;

    public bool Started;

    /// <summary>
    /// Language index of the last clip started outside the menu; it starts at 0, so a first
    /// OnDetect with "Lang" set to 1 counts as a language change.
    /// </summary>
    int preLang;



    private void Start()
    {
        
    }
    private void OnEnable()
    {
        if(!IsInMenu)
            StartCoroutine(OnDetect());
        
    }

    private void OnDisable()
    {
        if (!IsInMenu)
            OnLost();
        // Until OnDetect runs to its end again, Update's AR-mode end-of-clip check stays off.
        Started = false;
    }



    private void Update()
    {
        if(IsInMenu)
        {
            // The end of a clip is detected as IsClipPlaying still being set while the component
            // reports it is not playing.
            if (IsClipPlaying && !MyLipsSync.isPlaying)
            {
                DialogPlayed = true;
                DialogStarted = false;
                IsClipPlaying = false;
                Anim.SetFloat("anim", 0);
                MyLipsSync.Stop(true);
                Mgr.GoToAR();
            }
        }
        else if(IsClipPlaying && Started && !MyLipsSync.isPlaying)
        {
            DialogPlayed = true;
            DialogStarted = false;

            IsClipPlaying = false;
            Anim.SetFloat("anim", 0);
        }

        if(Input.GetMouseButtonDown(0))
        {
            RaycastHit hit = new RaycastHit();
            // The ray runs from the tap through ArCam with no distance limit, and only a hit on an
            // object tagged "character" reacts.
            bool isHit = Physics.Raycast(ArCam.ScreenPointToRay(Input.mousePosition), out hit, Mathf.Infinity);
            if (isHit && hit.collider.gameObject.tag == "character")
            {
                if (IsInMenu)
                {
                    // In the menu a clip plays only once; once DialogPlayed is set, a further tap
                    // goes straight to Mgr.GoToAR().
                    if (!MyLipsSync.isPlaying && !IsClipPlaying && !DialogPlayed)
                    {
                        DialogStarted = true;
                        IsClipPlaying = true;
                        int lang = PlayerPrefs.GetInt("Lang");
                        // Lang 0 selects FarsiLipsData, 1 selects ArabicLipsData, and any other
                        // value selects EnglishLips.
                        if (lang == 0)
                        {
                            MyLipsSync.Play(FarsiLipsData);
                        }
                        else if (lang == 1)
                        {
                            MyLipsSync.Play(ArabicLipsData);
                        }
                        else
                        {
                            MyLipsSync.Play(EnglishLips);
                        }
                        Anim.SetFloat("anim", 1);

                    }
                    else if (DialogPlayed)
                    {
                        Mgr.GoToAR();
                    }
                }
                else
                {
                    // DialogPlayed is not checked here, so a tap replays a finished dialog, and
                    // preLang records its language for OnDetect.
                    if (!MyLipsSync.isPlaying && !IsClipPlaying )
                    {
                        DialogStarted = true;
                        IsClipPlaying = true;
                        int lang = PlayerPrefs.GetInt("Lang");
                        preLang = lang;
                        if (lang == 0)
                        {
                            MyLipsSync.Play(FarsiLipsData);
                        }
                        else if (lang == 1)
                        {
                            MyLipsSync.Play(ArabicLipsData);
                        }
                        else
                        {
                            MyLipsSync.Play(EnglishLips);
                        }
                        Anim.SetFloat("anim", 1);

                    }
                    
                }
            }
        }
    }

    public IEnumerator OnDetect()
    {
        yield return new WaitForSeconds(1);
        if (SarDArAnim != null)
        {
            SarDArAnim.SetTrigger("play");
        }



        int lang = PlayerPrefs.GetInt("Lang");


        // Example: a clip started with Lang 0 is paused, and "Lang" then becomes 1. The dialog is
        // stopped and both progress flags are cleared, so the code below starts the Lang 1 clip
        // from the beginning.
        if (lang != preLang)
        {
            LangChanged = true;
        }


        if (LangChanged)
        {
            LangChanged = false;
            MyLipsSync.Stop(true);
            DialogPlayed = false;
            DialogStarted = false;
        }

        // A second one-second wait, so playback begins about two seconds after the object is
        // enabled.
        yield return new WaitForSeconds(1);


        if (IsPlayDialogOnStart)
        {
            if (!DialogPlayed)
            {
                // A dialog interrupted before its end is resumed, and the AudioSource on the
                // LipSync object is also told to play.
                if (DialogStarted)
                {
                    MyLipsSync.Resume();
                    MyLipsSync.gameObject.GetComponent<AudioSource>().Play();
                    IsClipPlaying = true;
                    DialogStarted = true;

                    IsClipPlaying = true;
                    Anim.SetFloat("anim", 1);


                    Debug.Log("Dialog1");

                }
                else
                {
                    // A fresh start uses the same language mapping as Update and stores 0, 1 or 2
                    // in preLang.
                    if (lang == 0)
                    {
                        MyLipsSync.Play(FarsiLipsData);
                        preLang = 0;
                        Debug.Log("Dialog6");
                    }
                    else if (lang == 1)
                    {
                        MyLipsSync.Play(ArabicLipsData);
                        preLang = 1;


                        Debug.Log("Dialog7");
                    }
                    else
                    {
                        MyLipsSync.Play(EnglishLips);
                        preLang = 2;
                        Debug.Log("Dialog8");
                    }

                    DialogStarted = true;
                    IsClipPlaying = true;
                    Anim.SetFloat("anim", 1);


                   



                    Debug.Log("Dialog2");

                }
            }
            else if (DialogStarted)
            {
                MyLipsSync.Resume();

                IsClipPlaying = true;
                Anim.SetFloat("anim", 1);


                Debug.Log("Dialog3");
            }
        }
        // Set even when IsPlayDialogOnStart is false, which enables Update's end check.
        Started = true;
    }
    public void OnLost()
    {
        Debug.Log("Dialog4");

        if (particleController != null)
        {
            particleController.DisableParticles();
        }


        // Clearing IsClipPlaying keeps Update's end-of-clip check from treating the paused clip as
        // finished.
        if (IsClipPlaying)
        {
            IsClipPlaying = false;
            MyLipsSync.Pause();
        }
    }
}
