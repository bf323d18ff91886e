/*
 * Signature for a callback that checks a piece of text and reports the outcome.
 */
namespace Calviren.Platform {
    public delegate TextCheckResult TextCheckHandler(string text);
}
