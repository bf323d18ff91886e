using UnityEngine;

namespace Calviren.Platform
{
    /// <summary>
    /// Types of gamepad glyphs.
    /// </summary>
    public enum GamepadGlyphType
    {
        /// <summary>
        /// For Xbox One, One S, One X controllers.
        /// </summary>
        Xbox = 0,

        /// <summary>
        /// For Switch Pro controllers.
        /// </summary>
        SwitchProController = 1,

        /// <summary>
        /// For Switch N-pad glyphs.
        /// </summary>
        SwitchNPad = 2,

        /// <summary>
        /// For PlayStation controllers.
        /// </summary>
        PlayStation = 3,
    }
}
