using System;
using Calviren.Core;

namespace Calviren.Platform
{
    /// Virtual Keyboard integration. Options differ from platform to platform.
    public readonly struct VirtualKeyboardArgs
    {
        /// Keyboard input type. Affects layout and tipical data constrains.
        public VirtualKeyboardType Type { get; init; }

        /// Supports multi-line input, like a long text.
        public bool Multiline { get; init; }
        
        /// Title to display when OSK is opened. A lot of platform only support 1 line text.
        public string Title { get; init; }
        
        /// Initial text to display on keyboard open. Leave null if unused. Usually not supported by platforms.
        public string Text { get; init; }
        
        /// Keyboard placeholder text displayed instead of the Text. Some platform support only one of the constrains.
        public string Placeholder { get; init; }
        
        /// Minimum text length you expect user input would have.
        public int MinLength { get; init; }
        
        /// Maximum text length BUT some platforms might not support a limit. 
        public int MaxLength { get; init; }
        
        
        /// WebGL Only. If platform allows that option, the WASM promise would return right after calling the OSK,
        /// so it can process native inputs synchronously istead of triggering callbacks as the user types.
        public bool Synchronous { get; init; }

        /// Only for WebGL. Unity's overridable language may not work here, so if declared,
        /// it overrides whatever language is currently set and uses that instead.
        public PlatformLanguage? Language { get; init; }
    }
}
