// Stand-in for the Windows shell's COM folder picker, which is not on these machines. It has
// only the members the program calls, and picks the folder with WinForms' FolderBrowserDialog.
using System.Windows.Forms;

namespace Shell32
{
    /// <summary>
    /// The shell, as far as the folder picker goes.
    /// </summary>
    public class ShellClass
    {
        /// <summary>
        /// Asks the user for a folder.
        /// </summary>
        /// <param name="hwnd">Owner window handle; not used.</param>
        /// <param name="title">Shown as the dialog's description.</param>
        /// <param name="options">Browse options; not used.</param>
        /// <param name="rootFolder">Where browsing starts; not used.</param>
        /// <returns>The chosen folder, or null when the user cancels.</returns>
        public Folder2 BrowseForFolder(int hwnd, string title, int options, object rootFolder)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description  = title;

                if (dialog.ShowDialog() != DialogResult.OK)
                    return null;

                return new Folder2(dialog.SelectedPath);
            }
        }
    }

    /// <summary>
    /// A folder the user chose.
    /// </summary>
    public class Folder2
    {
        private readonly FolderItem m_Self;

        public Folder2(string path)
        {
            m_Self  = new FolderItem(path);
        }

        public FolderItem Self
        {
            get { return m_Self; }
        }
    }

    /// <summary>
    /// An item of the shell's namespace, here a folder on disk.
    /// </summary>
    public class FolderItem
    {
        private readonly string m_Path;

        public FolderItem(string path)
        {
            m_Path  = path;
        }

        public string Path
        {
            get { return m_Path; }
        }
    }
}
