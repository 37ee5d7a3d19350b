/*
 * Runs the plug-in by hand: wakes it through reflection, builds Environment/SpaceProps and
 * Environment/Lighting/Sun, then wakes a StartOfRound whose elevator sits at (10, 0, 0) and prints
 * both positions.
 */
#:project ../src/RotateSpacePropsAroundShip.csproj
#:property PublishAot=false
using System.Reflection;
using UnityEngine;

// The host's part: BepInEx wakes the plug-in, then Unity wakes StartOfRound.
BindingFlags hidden = BindingFlags.Instance | BindingFlags.NonPublic;
RotateSpacePropsAroundShip.RotateSpacePropsAroundShip plugin = new();
plugin.GetType().GetMethod("Awake", hidden)!.Invoke(plugin, null);

GameObject environment = new("Environment");
// The parent argument makes the path Environment/SpaceProps, which is what the stub Find matches.
Transform spaceProps = new GameObject("SpaceProps", environment).transform;
Transform sun = new GameObject("Sun", new GameObject("Lighting", environment)).transform;
Transform elevator = new() { position = new Vector3(10f, 0f, 0f) };
spaceProps.position = new Vector3(20f, 0f, 0f);
sun.position = new Vector3(10f, 50f, 10f);

StartOfRound round = new() { elevatorTransform = elevator };
round.GetType().GetMethod("Awake", hidden)!.Invoke(round, null);
Console.WriteLine($"SpaceProps: {spaceProps.position}\nSun: {sun.position}");
