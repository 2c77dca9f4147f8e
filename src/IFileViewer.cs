using System.Collections.Generic;
using System.Windows.Forms;

namespace ConflictManager
{
    /// <summary>
    /// Builds the controls that show a file, for the extensions it claims.
    /// </summary>
    public interface IFileViewer
    {
        /// <summary>
        /// The extensions this viewer shows, lower case with their dot.
        /// </summary>
        List<string> FileExtensions { get; }

        /// <summary>
        /// Builds both sides as a pair.
        /// </summary>
        /// <param name="leftFile">The original file.</param>
        /// <param name="rightFile">The conflicted copy.</param>
        /// <param name="leftViewer">The control for the original.</param>
        /// <param name="rightViewer">The control for the copy.</param>
        /// <returns>False when the viewer declines, so each side is built on its own.</returns>
        bool GetViewer(string leftFile, string rightFile, out Control leftViewer, out Control rightViewer);

        /// <summary>
        /// Builds the control that shows one file.
        /// </summary>
        /// <param name="file">The file to show.</param>
        /// <returns>The control, or null when the file does not exist.</returns>
        Control GetViewer(string file);
    }
}
