/*
 * Registers a BepInEx plugin whose Awake applies two Harmony transpilers that rewrite the IL of
 * the game's air dash entry and air dash count check. Neither patch looks at method names or
 * operands; both edit by opcode and position.
 */
using BepInEx;
using HarmonyLib;
using System.Collections;
using System.Collections.Generic;
using System.Reflection.Emit;
using UnityEngine;

namespace NoCooldownAirDash
{
    [BepInPlugin(GUID, NAME, VERSION)]
    [BepInProcess(GAME_PROCESS)]
    public class Plugin : BaseUnityPlugin
    {
        public const string GUID = "no.cooldown.airdash";
        public const string NAME = "No cooldown air dash";
        public const string VERSION = "1.0";
        private const string GAME_PROCESS = "Craftopia.exe";

        /// <summary>
        /// PatchAll finds both nested [HarmonyPatch] classes in this assembly.
        /// </summary>
        public void Awake() => new Harmony(GUID).PatchAll();

        [HarmonyPatch(typeof(Oc.AsPl_AirDash), "enter")]
        internal static class PatchResourceUsage
        {
            [HarmonyTranspiler]
            public static IEnumerable<CodeInstruction> Transpiler(IEnumerable<CodeInstruction> instructions)
            {
                var codes = new List<CodeInstruction>(instructions);
                int firstIndexToRemove = -1;
                int finalIndex = codes.Count - 1;

                for (int i = 0; i < codes.Count; i++)
                {
                    if (codes[i].opcode == OpCodes.Stfld)
                    {
                        // Everything up to and including the first stfld is kept.
                        firstIndexToRemove = i + 1;
                        break;
                    }
                }

                if (firstIndexToRemove != -1 && finalIndex != -1)
                {
                    // Example: with 10 instructions and the stfld at 3, indices 4 to 8 go and the
                    // last one stays, so the method still ends as before; without any stfld
                    // nothing changes.
                    codes.RemoveRange(firstIndexToRemove, finalIndex - firstIndexToRemove);
                }

                return codes;
            }
        }

        [HarmonyPatch(typeof(Oc.OcPlSkillCtrl), "check_SkillPassive_AirDashCount")]
        internal static class AirDashCountPatch
        {
            [HarmonyTranspiler]
            public static IEnumerable<CodeInstruction> Transpiler(IEnumerable<CodeInstruction> instructions)
            {
                var codes = new List<CodeInstruction>(instructions);
                // Only the opcode of the second-to-last instruction changes, so it pushes 1.
                codes[codes.Count - 2].opcode = OpCodes.Ldc_I4_1;
                return codes;
            }
        }
    }
}
