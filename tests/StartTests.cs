/*
 * Runs the whole program in-process: each case seeds PlayerPrefs.txt, feeds input lines through
 * Console and matches the printed text. The file and the console are process-wide, so the cases
 * rely on xUnit running one class's tests in sequence.
 */
using System;
using System.IO;
using Xunit;

public class StartTests
{
    static string Start(string prefs, string lines)
    {
        File.WriteAllText("PlayerPrefs.txt", prefs);
        Console.SetIn(new StringReader(lines));
        var screen = new StringWriter();
        Console.SetOut(screen);
        // Invokes the program's top-level entry point with no arguments; it returns once the
        // StringReader runs out of lines.
        typeof(TaskSelection).Assembly.EntryPoint.Invoke(null, [new string[0]]);
        return screen.ToString();
    }

    [Fact]
    public void OpeningThePanelLocksLevelsPastTheSavedOne()
    {
        Assert.StartsWith("--- **- locked locked;", Start("lockFrom=1\nStar1=2", "\n"));
        Assert.StartsWith("--- locked locked locked;", Start("", "\n"));
    }

    [Fact]
    public void ChoosingALevelSavesIt()
    {
        Start("", "task 2");
        Assert.Contains("SelectedTask=2", File.ReadAllText("PlayerPrefs.txt"));
    }

    [Fact]
    public void PressingATaskStartsLoadingUnlessItIsLocked() =>
        Assert.Matches("; TaskSelection;.*\nGameSounds played\n.*; BlackOut LoadingSpin;", Start("", "task 1\ntask 0"));

    [Fact]
    public void ClosingHidesThePanel() => Assert.Matches("^GameSounds played\n.*; BlackOut;", Start("", "close"));

    [Fact]
    public void TheSwitchTogglesTheControls() => Assert.Matches("False steeringWheel;.*\n.*True arrowBTN;", Start("", "switch\nswitch"));

    [Fact]
    public void TheCarLifterPinsTheTruckWhileActive() =>
        Assert.Matches("z = 5 } Quaternion { x = 0, y = 1, z = 0, w = 0 } enabled False\n.*enabled True\n", Start("", "lifter\nlifter"));
}
