/*
 * Checks the Hidroxin and build stage chains and the two lip-sync demo GUIs, each in a scene
 * freshly built by Program's loaders. Target found and lost are SetActive calls on the scene's
 * target. Animation events are direct StartMe or Start calls. Buttons are pressed with
 * Engine.Click at the points Program defines. Stage checks read activeSelf and the triggers each
 * Animator records. Demo checks read the LipSync flags and the clip it puts on its AudioSource.
 */
using RogoDigital.Lipsync;
using UnityEngine;
using Xunit;

// Through the scenes as the example loads them, on the engine stand-in's frames.
public class StageAndDemoTests
{
    [Fact]
    public void HidroxinStagesRunInTurnFromFoundToLost()
    {
        HidroxinEnvScript hidroxin = Program.LoadHidroxin();
        // Every stub GameObject starts shown, so the check right after finding the target proves
        // that finding it hid these stages. Main is not among them.
        GameObject[] stages = { hidroxin.Jarasaghil, hidroxin.Loder02, hidroxin.Kamioun, hidroxin.Loader, hidroxin.SarDar, hidroxin.Character };
        Animator[] animators = { hidroxin.MainAnim, hidroxin.JarasaghilAnim, hidroxin.Loder02Anim, hidroxin.KamiounAnim, hidroxin.LoaderAnim, hidroxin.SarDarAnim, hidroxin.CharacterAnim };
        hidroxin.gameObject.SetActive(true);
        Assert.All(stages, stage => Assert.False(stage.activeSelf));
        // Finding the target records exactly one start trigger on Main.
        Assert.Equal(new[] { "start" }, hidroxin.MainAnim.triggers);

        // Each StartMe stands in for a stage's animation event. The calls show Jarasaghil with
        // Loder02, then Kamioun, Loader and SarDar in turn, while the stage after each stays
        // hidden.
        hidroxin.Main.GetComponent<HidroxinEnvBGScript>().StartMe();
        Assert.True(hidroxin.Jarasaghil.activeSelf && hidroxin.Loder02.activeSelf && !hidroxin.Kamioun.activeSelf);
        hidroxin.Jarasaghil.GetComponent<HidroxinEnvJarasaghilScript>().StartMe();
        Assert.True(hidroxin.Kamioun.activeSelf && !hidroxin.Loader.activeSelf);
        hidroxin.Kamioun.GetComponent<HidroxinEnvKamiounScript>().StartMe();
        Assert.True(hidroxin.Loader.activeSelf && !hidroxin.SarDar.activeSelf);
        hidroxin.Loader.GetComponent<HidroxinEnvLoderScript>().StartMe();
        Assert.True(hidroxin.SarDar.activeSelf);
        // Reset set the clock to 0 and no frame has run yet. So the character is still hidden 1.5s
        // after SarDar appears and is shown by 2.0s.
        Engine.Wait(1.5f);
        Assert.False(hidroxin.Character.activeSelf);
        Engine.Wait(0.5f);
        Assert.True(hidroxin.Character.activeSelf);

        // Losing the target hides every stage again. Each of the seven animators has now recorded
        // start twice, and Main's first is the one checked at found.
        hidroxin.gameObject.SetActive(false);
        Assert.All(stages, stage => Assert.False(stage.activeSelf));
        Assert.All(animators, animator => Assert.Equal(new[] { "start", "start" }, animator.triggers));
    }

    [Fact]
    public void BuildStagesRunFromFoundToLost()
    {
        BuildEnvScript build = Program.LoadBuild();
        GameObject[] stages = { build.Jarasaghil, build.SarDar, build.Character };
        build.gameObject.SetActive(true);
        Assert.All(stages, stage => Assert.False(stage.activeSelf));
        Assert.Equal(new[] { "start" }, build.MainAnim.triggers);

        // Start calls stand in for the events here: Jarasaghil alone shows, then SarDar. The
        // character follows on the same 1.5–2.0s timing as in the Hidroxin test.
        build.StartJarasaghil();
        Assert.True(build.Jarasaghil.activeSelf && !build.SarDar.activeSelf);
        build.StartSarDar();
        Assert.True(build.SarDar.activeSelf);
        Engine.Wait(1.5f);
        Assert.False(build.Character.activeSelf);
        Engine.Wait(0.5f);
        Assert.True(build.Character.activeSelf);

        build.gameObject.SetActive(false);
        Assert.All(stages, stage => Assert.False(stage.activeSelf));
        Assert.All(new[] { build.MainAnim, build.JarasaghilAnim, build.SarDarAnim, build.CharacterAnim },
                   animator => Assert.Equal(new[] { "start", "start" }, animator.triggers));
    }

    [Fact]
    public void BuildTargetLostDuringTheWaitLeavesTheCharacterHidden()
    {
        BuildEnvScript build = Program.LoadBuild();
        build.gameObject.SetActive(true);
        // SarDar shows at 0s and the target is lost at 1.0s, before the character's 1.5–2.0s
        // point. Hiding an object drops every coroutine owned by a component on it, and the 2s
        // wait runs past that point.
        build.StartSarDar();
        Engine.Wait(1f);
        build.gameObject.SetActive(false);
        Engine.Wait(2f);
        Assert.False(build.Character.activeSelf);
        // Only one trigger is recorded here, where the full found-to-lost run records two.
        Assert.Single(build.CharacterAnim.triggers);
    }

    [Fact]
    public void LipSyncDemoButtonsStartPauseResumeAndStop()
    {
        ExampleGUI gui = Program.LoadExampleGUI();
        // Each Engine.Click is a single frame with the button down. GUI.Button is true only for a
        // button whose rectangle holds the point.
        Engine.Click(Program.ButtonX, Program.StartY);
        Assert.True(gui.component.isPlaying);
        Assert.Same(gui.clip.clip, gui.component.gameObject.GetComponent<AudioSource>().clip);
        // The pause point toggles: the first click pauses and the second resumes.
        Engine.Click(Program.ButtonX, Program.PauseY);
        Assert.True(gui.component.isPaused && !gui.component.isPlaying);
        Engine.Click(Program.ButtonX, Program.PauseY);
        Assert.True(gui.component.isPlaying && !gui.component.isPaused);
        Engine.Click(Program.ButtonX, Program.StopY);
        Assert.False(gui.component.isPlaying || gui.component.isPaused);
    }

    [Fact]
    public void LipSyncDemoIgnoresAClickOutsideItsButtons()
    {
        ExampleGUI gui = Program.LoadExampleGUI();
        Engine.Click(Program.ButtonX, Program.StartY);
        // y 155 lies between the start and stop points, and x 440 is beside the pause point.
        // Neither click may change the playing line.
        Engine.Click(Program.ButtonX, Program.StartY + 50f);
        Engine.Click(Program.ButtonX + 300f, Program.PauseY);
        Assert.True(gui.component.isPlaying && !gui.component.isPaused);
    }

    [Fact]
    public void XMLLipSyncDemoPlaysTheFileWithItsClipAndStops()
    {
        XMLExampleGUI gui = Program.LoadXMLExampleGUI();
        // Play with the XML file puts the demo's own AudioClip on the speaker's AudioSource.
        Engine.Click(Program.ButtonX, Program.StartY);
        Assert.True(gui.component.isPlaying);
        Assert.Same(gui.clip, gui.component.gameObject.GetComponent<AudioSource>().clip);
        Engine.Click(Program.ButtonX, Program.StopY);
        Assert.False(gui.component.isPlaying);
    }
}
