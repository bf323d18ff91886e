/*
 * Immutable outcome of a text check, pairing its kind with a message.
 */
namespace Calviren.Platform {
    public readonly struct TextCheckResult {
        /// <summary>
        /// Success is the enum's zero value, so a default TextCheckResult reports Success with a
        /// null Message.
        /// </summary>
        public TextCheckResultType Type { get; init; }

        public string Message { get; init; }
    }
}
