/*
 * Picks the glyph set to show for a gamepad by checking which known layout its layout is based on.
 */
using UnityEngine.InputSystem;

namespace Calviren.Platform
{
    public static class PlatformUtility
    {
        public static GamepadGlyphType GamepadGlyphTypeFromGamepad(Gamepad gamepad)
        {
            if (InputSystem.IsFirstLayoutBasedOnSecond(gamepad.layout, "DualShockGamepad"))
            {
                return GamepadGlyphType.PlayStation;
            }

            if (InputSystem.IsFirstLayoutBasedOnSecond(gamepad.layout, "SwitchProControllerHID"))
            {
                return GamepadGlyphType.SwitchProController;
            }

            // Any gamepad whose layout derives from neither checked layout gets Xbox glyphs.
            return GamepadGlyphType.Xbox;
        }
    }
}
