using UnityEngine;
using Xunit;

// Through the scenes as the example loads them, on the engine stand-in's frames.
public class DialogControllerTests
{
    /// <summary>
    /// Returns the AudioSource's clip only while LipSync reports playing. LipSync clears isPlaying
    /// on pause, on stop and at the clip's end, so in each of those cases this returns null.
    /// </summary>
    static AudioClip Playing(DialogController dialog)
    {
        return dialog.MyLipsSync.isPlaying ? dialog.gameObject.GetComponent<AudioSource>().clip : null;
    }

    /// <summary>
    /// Loads the AR character, finds its target and runs 2.5 seconds, the point by which the first
    /// test sees the line playing.
    /// </summary>
    static DialogController FoundTalking(int lang)
    {
        PlayerPrefs.SetInt("Lang", lang);
        DialogController dialog = Program.LoadCharacter(false);
        dialog.gameObject.SetActive(true);
        Engine.Wait(2.5f);
        return dialog;
    }

    [Fact]
    public void ARCharacterSpeaksTheSavedLanguageOnDetectionAndStopsTalkingAtTheEnd()
    {
        PlayerPrefs.SetInt("Lang", 1);
        DialogController dialog = Program.LoadCharacter(false);
        dialog.gameObject.SetActive(true);
        // At 1.5s the SarDar trigger is set but no line plays yet. By 2.5s the Arabic clip for
        // Lang 1 is playing.
        Engine.Wait(1.5f);
        Assert.Equal(new[] { "play" }, dialog.SarDArAnim.triggers);
        Assert.Null(Playing(dialog));
        Engine.Wait(1f);
        Assert.Same(dialog.ArabicLipsData.clip, Playing(dialog));
        Assert.Equal(1f, dialog.Anim.GetFloat("anim"));
        // LipSync adds 0.1s per frame to its playhead and ends the 3-second clip when the playhead
        // reaches its length, so by 5.5s the line has ended.
        Engine.Wait(3f);
        Assert.Null(Playing(dialog));
        Assert.True(dialog.DialogPlayed);
        Assert.Equal(0f, dialog.Anim.GetFloat("anim"));
    }

    [Fact]
    public void MenuCharacterSpeaksOnceOnATapAndItsEndGoesToAR()
    {
        PlayerPrefs.SetInt("Lang", 0);
        DialogController dialog = Program.LoadCharacter(true);
        Engine.Wait(3f);
        Assert.Null(Playing(dialog));
        // The wait leaves the clock at 3.0s, so the first tap's frame is 3.1s, the second tap is
        // at 4.2s and the check is at 6.3s.
        Engine.Click(Program.CharacterX, Program.CharacterY);
        Assert.Same(dialog.FarsiLipsData.clip, Playing(dialog));
        Engine.Wait(1f);
        Engine.Click(Program.CharacterX, Program.CharacterY);
        // Just over three seconds after the first tap: a second tap restarting the line would still play.
        Engine.Wait(2.1f);
        Assert.True(dialog.DialogPlayed);
        Assert.False(dialog.Mgr.Menu.activeSelf);
        Assert.True(dialog.Mgr.AR.activeSelf);
    }

    [Fact]
    public void LostMidLinePausesWithParticlesOffAndFoundAgainResumesTheSameLine()
    {
        DialogController dialog = FoundTalking(0);
        // SetActive sends OnDisable at once, so the particles and the pause are checked with no
        // frame in between.
        dialog.gameObject.SetActive(false);
        Assert.False(dialog.particleController.Particles[0].activeSelf);
        Assert.True(dialog.MyLipsSync.isPaused);
        // While the character is hidden it gets no Update, so LipSync's playhead stays where it
        // paused.
        Engine.Wait(0.5f);
        dialog.gameObject.SetActive(true);
        Engine.Wait(2.5f);
        Assert.Same(dialog.FarsiLipsData.clip, Playing(dialog));
        // Half a second played before the loss, so the rest ends before a whole clip could.
        Engine.Wait(2.3f);
        Assert.True(dialog.DialogPlayed);
    }

    [Fact]
    public void LanguageChangedWhileLostRestartsTheLineInTheNewLanguage()
    {
        DialogController dialog = FoundTalking(0);
        dialog.gameObject.SetActive(false);
        PlayerPrefs.SetInt("Lang", 2);
        dialog.gameObject.SetActive(true);
        Engine.Wait(2.5f);
        Assert.Same(dialog.EnglishLips.clip, Playing(dialog));
        Assert.False(dialog.DialogPlayed);
    }

    [Fact]
    public void TapOnTheCharacterReplaysAnEndedLineAndATapBesideItDoesNothing()
    {
        DialogController dialog = FoundTalking(0);
        Engine.Wait(3f);
        Assert.True(dialog.DialogPlayed);
        // x 600 lies right of the collider's 100–300 rectangle, so the raycast misses. The point
        // (200, 300) lies inside it and hits.
        Engine.Click(Program.BesideX, Program.CharacterY);
        Assert.Null(Playing(dialog));
        Engine.Click(Program.CharacterX, Program.CharacterY);
        Assert.Same(dialog.FarsiLipsData.clip, Playing(dialog));
        Assert.Equal(1f, dialog.Anim.GetFloat("anim"));
    }

    [Fact]
    public void MenuTapAfterTheLineEndedGoesToARWithoutReplaying()
    {
        // Lang is whatever the last SetInt left, and none of these checks depends on it.
        DialogController dialog = Program.LoadCharacter(true);
        Engine.Click(Program.CharacterX, Program.CharacterY);
        Engine.Wait(3.5f);
        // Menu is the character's own object, so showing it again returns to the menu after the
        // line has already ended.
        dialog.Mgr.AR.SetActive(false);
        dialog.Mgr.Menu.SetActive(true);
        Engine.Click(Program.CharacterX, Program.CharacterY);
        Assert.Null(Playing(dialog));
        Assert.False(dialog.Mgr.Menu.activeSelf);
        Assert.True(dialog.Mgr.AR.activeSelf);
    }
}
