// Stand-in for the Northwoods GoXam diagram library (not served by NuGet here): only the members
// that the client's RecordDiagram calls, with plain behaviour and no rendering.
namespace Northwoods.GoXam
{
    using Northwoods.GoXam.Model;

    /// <summary>
    /// Carries out a diagram's commands. Its clipboard is its own: a copy is kept until the next
    /// copy, and every paste returns it.
    /// </summary>
    public class CommandHandler
    {
        private IDataCollection clipboard;

        /// <summary>
        /// Keeps the copied node and link data as the clipboard's contents.
        /// </summary>
        protected virtual void CopyToClipboard(IDataCollection coll)
        {
            this.clipboard = coll;
        }

        /// <summary>
        /// The data to paste, or null when nothing was copied.
        /// </summary>
        protected virtual IDataCollection PasteFromClipboard()
        {
            return this.clipboard;
        }
    }
}
