// Stand-in for the Microsoft.Office.Interop.Word interop assembly (not served here): only the
// interface types the Word import branch compiles against. Word itself is never started here
// (COM activation would abort Mono); nothing in this file implements them.
namespace Microsoft.Office.Interop.Word
{
    public interface Application
    {
        Documents Documents { get; }

        void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument);
    }

    public interface Documents
    {
        Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly,
            ref object AddToRecentFiles, ref object PasswordDocument, ref object PasswordTemplate,
            ref object Revert, ref object WritePasswordDocument, ref object WritePasswordTemplate,
            ref object Format, ref object Encoding, ref object Visible,
            ref object OpenAndRepair, ref object DocumentDirection, ref object NoEncodingDialog,
            ref object XMLTransform);
    }

    public interface Document
    {
        Words Words { get; }

        Application Application { get; }

        void Activate();

        void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument);
    }

    public interface Words
    {
        int Count { get; }

        Range this[int Index] { get; }
    }

    public interface Range
    {
        string Text { get; set; }
    }
}
