/*
 * A BepInEx plugin reads two angle settings and, after the game's StartOfRound.Awake runs, turns
 * the space scenery and the sun about a vertical axis through the ship's elevator position. Awake
 * binds both config entries and stores the logger in static fields before patching, because the
 * Harmony postfix reads those statics. If either object is missing at its fixed scene path, an
 * error is logged and neither is rotated, even if the other was found.
 */
using BepInEx;
using BepInEx.Configuration;
using BepInEx.Logging;
using HarmonyLib;
using UnityEngine;

namespace RotateSpacePropsAroundShip
{
    [BepInPlugin(modGUID, modName, modVersion)]
    public class RotateSpacePropsAroundShip : BaseUnityPlugin
    {
        public const string modGUID = "Peldador.RotateSpacePropsAroundShip";
        public const string modName = "Rotate Space Props Around Ship";
        public const string modVersion = "1.0.0";
        internal static ManualLogSource Log;

        /// <summary>
        /// Keyed by the plugin GUID, so the patches it applies are grouped under that id.
        /// </summary>
        private readonly Harmony harmony = new Harmony(modGUID);

        public static ConfigEntry<float> configSpacePropsRotation;
        public static ConfigEntry<float> configSunRotation;

        private void Awake()
        {
            // Bound before patching so the postfix never reads a null entry. Values are limited to
            // 0-360 degrees; 0 leaves the scene unchanged.
            configSpacePropsRotation = Config.Bind(
                "General",
                "SpacePropsRotation",
                0f,
                new ConfigDescription(
                    "The amount the props in space (e.g. the planets) should be rotated around the ship.",
                    new AcceptableValueRange<float>(0f, 360f)
                )
            );

            configSunRotation = Config.Bind(
                "General",
                "SunRotation",
                0f,
                new ConfigDescription(
                    "The amount the sun (in space, not when landed) should be rotated around the ship.",
                    new AcceptableValueRange<float>(0f, 360f)
                )
            );

            Log = Logger;
            // Applies only the patch attributes declared on RotateSpacePropsAroundShipPatch
            // instead of scanning the whole assembly.
            harmony.CreateClassProcessor(typeof(RotateSpacePropsAroundShipPatch)).Patch();
        }
    }

    /// <summary>
    /// Runs after every StartOfRound.Awake, so the rotation is applied again whenever that object
    /// is created.
    /// </summary>
    [HarmonyPatch(typeof(StartOfRound))]
    [HarmonyPatch("Awake")]
    internal class RotateSpacePropsAroundShipPatch
    {
        private const string SpacePropsPath = "Environment/SpaceProps";
        private const string SunPath = "Environment/Lighting/Sun";

        [HarmonyPostfix]
        static void Postfix(StartOfRound __instance)
        {
            GameObject spaceProps = GameObject.Find(SpacePropsPath);
            if (spaceProps == null)
            {
                RotateSpacePropsAroundShip.Log.LogError(
                    "Couldn't find SpaceProps at `Environment/SpaceProps`"
                );
                return;
            }

            GameObject sun = GameObject.Find(SunPath);
            if (sun == null)
            {
                RotateSpacePropsAroundShip.Log.LogError(
                    "Couldn't find Sun at `Environment/Lighting/Sun`"
                );
                return;
            }

            // The pivot is the elevator's world position and the axis is world up, so a setting of
            // 90 swings the props a quarter turn around the ship, changing both their position and
            // their facing.
            Transform elevatorTransform = __instance.elevatorTransform;

            spaceProps.transform.RotateAround(
                elevatorTransform.position,
                Vector3.up,
                RotateSpacePropsAroundShip.configSpacePropsRotation.Value
            );
            // The sun uses its own angle, so setting only SunRotation to 180 moves the sun to the
            // opposite side while the planets stay put.
            sun.transform.RotateAround(
                elevatorTransform.position,
                Vector3.up,
                RotateSpacePropsAroundShip.configSunRotation.Value
            );
        }
    }
}
