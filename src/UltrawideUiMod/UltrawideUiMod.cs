/*
 * Insets Valheim's HUD from the screen edges by configured pixel amounts. Awake binds four integer
 * settings, all defaulting to 0, and then applies the Harmony patches. Each frame, a postfix on
 * GuiPixelFix.LateUpdate reads the current setting values and writes them into that object's
 * RectTransform.
 */
using BepInEx;
using BepInEx.Configuration;
using HarmonyLib;
using UnityEngine;

namespace UltrawideUiMod
{
    [BepInPlugin("dalredor.UltrawideUiMod", "Ultrawide UI Mod", "1.1")]
    [BepInProcess("valheim.exe")]
    public class UltrawideUiMod : BaseUnityPlugin
    {
        private readonly Harmony harmony = new Harmony("dalredor.UltrawideUiMod");

        private static ConfigEntry<int> offsetLeft;
        private static ConfigEntry<int> offsetRight;
        private static ConfigEntry<int> offsetTop;
        private static ConfigEntry<int> offsetBottom;

        void Awake()
        {
            offsetLeft = Config.Bind(
                "General",
                "Left HUD pixel offset",
                0,
                "Sets the number of pixels to move HUD elements on the left of the screen to the right"
            );
            offsetRight = Config.Bind(
                "General",
                "Right HUD pixel offset",
                0,
                "Sets the number of pixels to move HUD elements on the right of the screen to the left"
            );
            offsetBottom = Config.Bind(
                "General",
                "Bottom HUD pixel offset",
                0,
                "Sets the number of pixels to move HUD elements on the bottom of the screen up"
            );
            offsetTop = Config.Bind(
                "General",
                "Top HUD pixel offset",
                0,
                "Sets the number of pixels to move HUD elements on the top of the screen down"
            );

            // Patching comes after the bindings, so the postfix never reads an unset entry.
            harmony.PatchAll();
        }

        void OnDestroy()
        {
            harmony.UnpatchAll();
        }

        [HarmonyPatch(typeof(GuiPixelFix), "LateUpdate")]
        private static class GuiPixelFix_LateUpdate_Patch
        {
            /// <summary>
            /// Runs after the original LateUpdate, so these offsets replace whatever it set that
            /// frame.
            /// </summary>
            static void Postfix(GuiPixelFix __instance)
            {
                // offsetMin is the lower-left corner, so positive values push inward.
                __instance.GetComponent<RectTransform>().offsetMin = new Vector2(offsetLeft.Value, offsetBottom.Value);
                // offsetMax is the upper-right corner, so values are negated to move inward; for
                // example, right 200 gives x = -200.
                __instance.GetComponent<RectTransform>().offsetMax = new Vector2(offsetRight.Value * -1, offsetTop.Value * -1);
            }
        }
    }
}
