/*
 * Kinds of text check outcome: success, or a confirmation or failure dialog.
 */
namespace Calviren.Platform {
    public enum TextCheckResultType {
        Success,
        ShowConfirmationDialog,
        ShowFailureDialog
    }
}
