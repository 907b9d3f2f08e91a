/*
 * Runs Program.Main on frame arguments, keeps the printed state lines, and checks position,
 * velocity, gravity, flip and animator flags at chosen frames.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

public class JobTests
{
    static string[] Run(params string[] frames)
    {
        var output = new StringWriter();
        Console.SetOut(output);
        Program.Main(frames);
        // Each frame prints one line that starts with the scene name, so lines[9] is the tenth
        // frame and [^1] is the last.
        return output.ToString().Split('\n').Where(l => l.StartsWith("Level")).ToArray();
    }

    [Fact]
    public void Walk()
    {
        var lines = Run("R10", "L5");
        // Ten R frames reach x 0.40, which is 0.04 per frame, so five L frames bring x back to
        // 0.20 with flipX True.
        Assert.Matches(@"\(0.40, .* False \[isMoving, True", lines[9]);
        Assert.Matches(@"\(0.20, .* True \[isMoving, True", lines[14]);
    }

    [Fact]
    public void JumpOnlyOnTheGround()
    {
        Assert.Contains("vy 0.1 ", Run("J1")[0]);
        Assert.Contains("vy 0 ", Run("R25", "U10", "J1")[^1]);
    }

    [Fact]
    public void ClimbOnlyOnTheLadder()
    {
        Assert.Matches(@"0.30\) vy 0 gravity 0 .*False\] \[canClimb, True", Run("R25", "U10")[^1]);
        Assert.Matches(@"0.10\) vy 0 gravity 1 .*canClimb, False", Run("U5")[^1]);
    }

    [Fact]
    public void PitReloadsTheScene()
    {
        Assert.StartsWith("Level1 (-0.40, 0.10)", Run("L30")[^1]);
    }

    [Fact]
    public void PortalLoadsLevel2()
    {
        Assert.StartsWith("Level2", Run("R50")[^1]);
    }
}
