/*
 * Shows ".htm" and ".html" files in a WebBrowser control that navigates to the file. It declines
 * the paired build the same way, so each side comes from the single-file method.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace ConflictManager
{
    /// <summary>
    /// Shows a web page in a browser control.
    /// </summary>
    public class WebViewer : IFileViewer
    {
        #region fields
        private readonly List<string> m_FileExtensions = new List<string> { ".htm", ".html" };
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
            if (!File.Exists(file))
                return null;

            WebBrowser browser  = new WebBrowser();

            // new Uri(file) needs an absolute path, because a relative one throws
            // UriFormatException. Navigate is asynchronous, so the page may still be loading when
            // the control is returned.
            browser.Navigate(new Uri(file));

            return browser;
        }
        #endregion
    }
}
