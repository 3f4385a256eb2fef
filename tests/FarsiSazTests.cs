using Xunit;

public class FarsiSazTests
{
    // سلام shaped: seen initial, lam medial, alef final; meem after alef stands isolated.
    const string Salam = "\uFEB3\uFEE0\uFE8E\u0645";
    const string Line = "سلام و (abc) ١٢";

    [Fact]
    public void MakeMePersianShapesThenPutsTheLineInVisualOrder()
    {
        Assert.Equal(" 12  ( abc )  \u0648 \u0645\uFE8E\uFEE0\uFEB3 ", new FarsiSaz().MakeMePersian(Line));
    }

    [Fact]
    public void MakeMePersianNoRevShapesInLogicalOrder()
    {
        Assert.Equal(Salam + " \u0648  ( abc )  \u0661\u0662 ", new FarsiSaz().MakeMePersianNoRev(Line));
    }

    [Fact]
    public void DigitsConvertBothWaysAndLeaveOtherCharacters()
    {
        FarsiSaz farsiSaz = new FarsiSaz();
        Assert.Equal("0123456789 a\u06F1", farsiSaz.ChangeNOFaToNoEng("٠١٢٣٤٥٦٧٨٩ a\u06F1"));
        Assert.Equal("٠١٢٣٤٥٦٧٨٩ a", farsiSaz.ChangeNOEngToNoFA("0123456789 a"));
    }

    [Fact]
    public void ANonJoiningLetterStartsANewJoinedPiece()
    {
        // دانش: dal has no initial form, alef after it is isolated, noon starts again, sheen final.
        Assert.Equal("\u062F\uFE8D\uFEE7\uFEB6 \u0628 ", new FarsiSaz().MakeMePersianNoRev("دانش ب"));
    }

    [Fact]
    public void ReversalKeepsLongNumbersAndMirrorsGuillemets()
    {
        Assert.Equal("  « 12345678901 »  ", new FarsiSaz().MakeMePersian("«١٢٣٤٥٦٧٨٩٠١»"));
    }

    [Fact]
    public void EmptyLineGivesOnlyTheAddedSpaces()
    {
        Assert.Equal("  ", new FarsiSaz().MakeMePersian(""));
        Assert.Equal(" ", new FarsiSaz().MakeMePersianNoRev(""));
    }
}
