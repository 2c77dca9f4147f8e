/*
 * Shows a text file in a read-only, multi-line text box that scrolls both ways and holds the
 * file's whole text. It claims only ".txt" and always declines the paired build, leaving both out
 * controls null.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace ConflictManager
{
    /// <summary>
    /// Shows a text file in a read-only text box.
    /// </summary>
    public class TextViewer : IFileViewer
    {
        #region fields
        private readonly List<string> m_FileExtensions = new List<string> { ".txt" };
        #endregion

        #region IFileViewer
        public List<string> FileExtensions
        {
            get { return m_FileExtensions; }
        }

        public bool GetViewer(string leftFile, string rightFile, out Control leftViewer, out Control rightViewer)
        {
            leftViewer  = null;
            rightViewer = null;
            return false;
        }

        public Control GetViewer(string file)
        {
            // Checking first makes a missing file give null instead of letting File.ReadAllText
            // throw FileNotFoundException.
            if (!File.Exists(file))
                return null;

            TextBox box     = new TextBox();

            box.Multiline   = true;
            box.ReadOnly    = true;
            box.ScrollBars  = ScrollBars.Both;
            box.Text        = File.ReadAllText(file);

            return box;
        }
        #endregion
    }
}
