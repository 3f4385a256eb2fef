// The project's start. It does Unity's part and no more: it loads each scene as Unity would, with
// the project's components on GameObjects and their fields wired as the inspector would, then
// plays it on the engine stand-in's frames. It acts as the AR tracker (found shows the target,
// lost hides it), as the animation events (a stage's StartMe) and as the user (a click).
// Usage: dotnet run --project example -- [lang] [text]
using System;
using RogoDigital.Lipsync;
using UnityEngine;

public static class Program
{
    // Where the character shows on screen, and a point on it and one beside it.
    static readonly Rect CharacterOnScreen = new Rect(100f, 100f, 200f, 400f);
    public const float CharacterX = 200f, CharacterY = 300f, BesideX = 600f;
    // Points inside the demo GUIs' buttons.
    public const float ButtonX = 140f, StartY = 105f, StopY = 195f, PauseY = 285f;

    public static void Main(string[] args)
    {
        // The saved language the characters read: 0 Farsi, 1 Arabic, anything else English.
        PlayerPrefs.SetInt("Lang", args.Length > 0 ? int.Parse(args[0]) : 0);
        string text = args.Length > 1 ? args[1] : "سلام، امروز ١٤٠٥ است";

        Heading("Hidroxin stages");
        HidroxinEnvScript hidroxin = LoadHidroxin();
        Say("target found");
        hidroxin.gameObject.SetActive(true);
        Engine.Wait(1f);
        Say("Main's animation ends");
        hidroxin.Main.GetComponent<HidroxinEnvBGScript>().StartMe();
        Engine.Wait(1f);
        Say("Jarasaghil's animation ends");
        hidroxin.Jarasaghil.GetComponent<HidroxinEnvJarasaghilScript>().StartMe();
        Engine.Wait(1f);
        Say("Kamioun's animation ends");
        hidroxin.Kamioun.GetComponent<HidroxinEnvKamiounScript>().StartMe();
        Engine.Wait(1f);
        Say("Loader's animation ends");
        hidroxin.Loader.GetComponent<HidroxinEnvLoderScript>().StartMe();
        Engine.Wait(3f);
        Say("target lost");
        hidroxin.gameObject.SetActive(false);

        Heading("Build stages");
        BuildEnvScript build = LoadBuild();
        Say("target found");
        build.gameObject.SetActive(true);
        Engine.Wait(1f);
        build.StartJarasaghil();
        Engine.Wait(1f);
        build.StartSarDar();
        Engine.Wait(3f);

        Heading("AR character");
        DialogController character = LoadCharacter(false);
        Say("target found");
        character.gameObject.SetActive(true);
        Engine.Wait(3f);
        Say("target lost mid-line");
        character.gameObject.SetActive(false);
        Engine.Wait(1f);
        Say("target found again");
        character.gameObject.SetActive(true);
        Engine.Wait(5f);
        Say("a click beside the character");
        Engine.Click(BesideX, CharacterY);
        Engine.Wait(1f);
        Say("a click on the character");
        Engine.Click(CharacterX, CharacterY);
        Engine.Wait(4f);

        Heading("Menu character");
        LoadCharacter(true);
        Engine.Wait(1f);
        Say("a click on the character");
        Engine.Click(CharacterX, CharacterY);
        Engine.Wait(4f);

        Heading("Lip-sync demo");
        LoadExampleGUI();
        Engine.Click(ButtonX, StartY);
        Engine.Wait(1f);
        Engine.Click(ButtonX, PauseY);
        Engine.Wait(1f);
        Engine.Click(ButtonX, PauseY);
        Engine.Wait(1f);
        Engine.Click(ButtonX, StopY);

        Heading("XML lip-sync demo");
        LoadXMLExampleGUI();
        Engine.Click(ButtonX, StartY);
        Engine.Wait(1f);
        Engine.Click(ButtonX, StopY);

        Heading("FarsiSaz");
        FarsiSaz farsiSaz = new FarsiSaz();
        Console.WriteLine("MakeMePersian:      [" + farsiSaz.MakeMePersian(text) + "]");
        Console.WriteLine("MakeMePersianNoRev: [" + farsiSaz.MakeMePersianNoRev(text) + "]");
        string english = farsiSaz.ChangeNOFaToNoEng(text);
        Console.WriteLine("ChangeNOFaToNoEng:  [" + english + "]");
        Console.WriteLine("ChangeNOEngToNoFA:  [" + farsiSaz.ChangeNOEngToNoFA(english) + "]");
    }

    static void Heading(string scene)
    {
        Console.WriteLine();
        Console.WriteLine("== " + scene + " ==");
    }

    static void Say(string happening)
    {
        Console.WriteLine("-- " + happening);
    }

    /// <summary>A scene object with its Animator.</summary>
    static Animator Animated(string name, out GameObject gameObject)
    {
        gameObject = new GameObject(name);
        return gameObject.AddComponent<Animator>();
    }

    /// <summary>An image target, hidden until the tracker finds it, carrying the scene's script.</summary>
    static T Target<T>(string name) where T : MonoBehaviour, new()
    {
        GameObject target = new GameObject(name);
        target.SetActive(false);
        return target.AddComponent<T>();
    }

    /// <summary>Unloads the last scene; the Hidroxin scene with its target not yet found.</summary>
    public static HidroxinEnvScript LoadHidroxin()
    {
        Engine.Reset();
        HidroxinEnvScript hidroxin = Target<HidroxinEnvScript>("Hidroxin target");
        hidroxin.MainAnim = Animated("Main", out hidroxin.Main);
        hidroxin.JarasaghilAnim = Animated("Jarasaghil", out hidroxin.Jarasaghil);
        hidroxin.Loder02Anim = Animated("Loder02", out hidroxin.Loder02);
        hidroxin.KamiounAnim = Animated("Kamioun", out hidroxin.Kamioun);
        hidroxin.LoaderAnim = Animated("Loader", out hidroxin.Loader);
        hidroxin.SarDarAnim = Animated("SarDar", out hidroxin.SarDar);
        hidroxin.CharacterAnim = Animated("Character", out hidroxin.Character);
        // Each stage's animation event calls its script's StartMe.
        hidroxin.Main.AddComponent<HidroxinEnvBGScript>().Mgr = hidroxin;
        hidroxin.Jarasaghil.AddComponent<HidroxinEnvJarasaghilScript>().Mgr = hidroxin;
        hidroxin.Kamioun.AddComponent<HidroxinEnvKamiounScript>().Mgr = hidroxin;
        hidroxin.Loader.AddComponent<HidroxinEnvLoderScript>().Mgr = hidroxin;
        return hidroxin;
    }

    /// <summary>Unloads the last scene; the build scene with its target not yet found.</summary>
    public static BuildEnvScript LoadBuild()
    {
        Engine.Reset();
        BuildEnvScript build = Target<BuildEnvScript>("Build target");
        build.MainAnim = Animated("Main", out build.Main);
        build.JarasaghilAnim = Animated("Jarasaghil", out build.Jarasaghil);
        build.SarDarAnim = Animated("SarDar", out build.SarDar);
        build.CharacterAnim = Animated("Character", out build.Character);
        return build;
    }

    /// <summary>
    /// Unloads the last scene; a speaking character with its lines in the three languages. In the
    /// menu it is shown at once, with a Manager that leads into AR; in AR it waits on its target,
    /// with SarDar's animation and its particles.
    /// </summary>
    public static DialogController LoadCharacter(bool inMenu)
    {
        Engine.Reset();
        DialogController dialog = Target<DialogController>(inMenu ? "Menu character" : "AR character");
        GameObject character = dialog.gameObject;
        character.tag = "character";
        character.AddComponent<Collider>().screenRect = CharacterOnScreen;
        character.AddComponent<AudioSource>();
        dialog.MyLipsSync = character.AddComponent<LipSync>();
        dialog.Anim = character.AddComponent<Animator>();
        dialog.FarsiLipsData = new LipSyncData { clip = new AudioClip("Farsi line", 3f) };
        dialog.ArabicLipsData = new LipSyncData { clip = new AudioClip("Arabic line", 3f) };
        dialog.EnglishLips = new LipSyncData { clip = new AudioClip("English line", 3f) };
        dialog.ArCam = new GameObject(inMenu ? "Menu camera" : "AR camera").AddComponent<Camera>();
        dialog.IsInMenu = inMenu;
        if (inMenu)
        {
            dialog.Mgr = new GameObject("Manager").AddComponent<Manager>();
            dialog.Mgr.Menu = character;
            dialog.Mgr.AR = new GameObject("AR");
            dialog.Mgr.AR.SetActive(false);
            character.SetActive(true);
        }
        else
        {
            dialog.IsPlayDialogOnStart = true;
            dialog.SarDArAnim = Animated("SarDar", out _);
            dialog.particleController = character.AddComponent<ParticlePlayer>();
            dialog.particleController.Particles = new[] { new GameObject("Sparkles") };
        }
        return dialog;
    }

    /// <summary>A LipSync with its AudioSource, on its own shown object.</summary>
    static LipSync Speaker()
    {
        GameObject speaker = new GameObject("Speaker");
        speaker.AddComponent<AudioSource>();
        return speaker.AddComponent<LipSync>();
    }

    /// <summary>Unloads the last scene; the lip-sync demo with its buttons.</summary>
    public static ExampleGUI LoadExampleGUI()
    {
        Engine.Reset();
        ExampleGUI gui = Target<ExampleGUI>("Lip-sync demo");
        gui.component = Speaker();
        gui.clip = new LipSyncData { clip = new AudioClip("Demo line", 5f) };
        gui.gameObject.SetActive(true);
        return gui;
    }

    /// <summary>Unloads the last scene; the XML lip-sync demo with its buttons.</summary>
    public static XMLExampleGUI LoadXMLExampleGUI()
    {
        Engine.Reset();
        XMLExampleGUI gui = Target<XMLExampleGUI>("XML lip-sync demo");
        gui.component = Speaker();
        gui.xmlFile = new TextAsset("Demo timing", "<LipSyncData length=\"5\" />");
        gui.clip = new AudioClip("Demo audio", 5f);
        gui.gameObject.SetActive(true);
        return gui;
    }
}
