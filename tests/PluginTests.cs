/*
 * Writes a config, wakes the plug-in once, then wakes StartOfRound twice, before and after adding
 * Environment/Lighting/Sun, and checks that SpaceProps and the sun turn around the elevator only
 * the second time.
 */
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

public class PluginTests
{
    private static void Awake(object behaviour)
    {
        behaviour.GetType().GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(behaviour, null);
    }

    // The only test: Harmony's patch lasts for the process, so the plug-in must wake once.
    [Fact]
    public void RoundStartTurnsPropsAndSunAroundElevatorOnlyWhenBothAreFound()
    {
        Directory.CreateDirectory("BepInEx/config");
        // Uses the key = value lines that the stub Bind parses, matching keys by the text before
        // '='.
        File.WriteAllText("BepInEx/config/Peldador.RotateSpacePropsAroundShip.cfg", "SpacePropsRotation = 90\nSunRotation = 400");
        Awake(new RotateSpacePropsAroundShip.RotateSpacePropsAroundShip());
        // The stub's static scene list keeps these objects findable for the rest of the process.
        GameObject environment = new GameObject("Environment");
        Transform spaceProps = new GameObject("SpaceProps", environment).transform;
        Transform elevator = new Transform { position = new Vector3(10f, 0f, 0f) };
        spaceProps.position = new Vector3(20f, 0f, 0f);

        Awake(new StartOfRound { elevatorTransform = elevator });
        Assert.Equal(new Vector3(20f, 0f, 0f), spaceProps.position);

        Transform sun = new GameObject("Sun", new GameObject("Lighting", environment)).transform;
        sun.position = spaceProps.position;
        Awake(new StartOfRound { elevatorTransform = elevator });
        // The offset (10, 0, 0) from the elevator, turned 90 degrees about up, becomes (0, 0,
        // -10), so SpaceProps lands at (10, 0, -10).
        Assert.Equal(-10f, spaceProps.position.z, 0.001f);
        // SunRotation 400 is kept to 360, a full turn.
        Assert.Equal(0f, sun.position.z, 0.001f);
    }
}
