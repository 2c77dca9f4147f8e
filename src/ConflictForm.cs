/*
 * Lets the user pick a folder, finds the conflicted copies beneath it, and lets them keep either
 * side of each conflict. Opening a folder walks it through Files.GetList, parses each path with
 * ConflictFileNamePattern into a DataTable row holding the rebuilt original, date, computer and
 * conflicted path, and binds that table to the grid. Selecting a row disposes the previous pair of
 * viewer controls and asks the first registered IFileViewer that handles the original's extension
 * for new ones. The apply buttons act on the current row and delete it from the table, and the
 * path labels are shortened to fit by ReducePath.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace ConflictManager
{
    public partial class ConflictForm : Form
    {
        #region constants
        /// <summary>
        /// Lower bounds that ReducePath trims to: directory text, file name without extension, and
        /// extension including its dot, so ".html" can shrink to ".htm" but ".txt" never shrinks.
        /// </summary>
        private const int MinimumPathToKeep         = 4;
        private const int MinimumFileToKeep         = 1;
        private const int MinimumExtensionToKeep    = 4;
        #endregion

        #region fields
        private readonly Regex  ConflictFileNamePattern;
        /// <summary>
        /// Checked in insertion order; the first viewer that lists an extension wins.
        /// </summary>
        private List<IFileViewer> m_Viewers;
        /// <summary>
        /// Controls currently docked in the two viewer panels; they are disposed and replaced on
        /// each row change.
        /// </summary>
        private Control         m_LeftViewer;
        private Control         m_RightViewer;
        /// <summary>
        /// Full paths of the original and the conflicted copy for the shown row; the toolstrip
        /// resize handlers reuse them to redo the shortened labels.
        /// </summary>
        private string          m_LeftFile;
        private string          m_RightFile;
        /// <summary>
        /// True while the constructor runs, so SelectionChanged ignores events raised before the
        /// regex and viewer list exist; a readonly field may still be assigned inside the
        /// constructor.
        /// </summary>
        private readonly bool   m_Init = true;
        #endregion

        #region constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public ConflictForm()
        {
            InitializeComponent();

            // Clears the designer placeholder texts so nothing shows until a row is selected.
            leftFileName.Text = "";
            rightFileName.Text = "";
            messageText.Text = "";

            // Matches the full path of a conflicted copy, for example "C:\Docs\report (PC1's
            // conflicted copy 2014-01-02).txt". The prefix keeps the folder, so the original
            // rebuilds as "C:\Docs\report.txt". The computer name runs up to "'s conflicted copy",
            // and the extension must not contain a dot.
            ConflictFileNamePattern = new Regex(@"^(?<prefix>.+)\s\((?<computer>.+)'s conflicted copy (?<date>\d{4}-\d{2}-\d{2})\)\.(?<extension>\w+)$", RegexOptions.Compiled);

            // Must run before m_Init is cleared, since selection handling iterates m_Viewers.
            AddViewers();

            m_Init          = false;
        }
        #endregion

        #region event handlers

        #region menu handlers
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void openFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string folder           = null;
            string title            = "Select a Folder...";
            DialogResult result;

            // BrowseForFolder returns null when the dialog is cancelled; Missing.Value leaves the
            // optional root argument unset.
            Shell32.ShellClass objShellClass        = new Shell32.ShellClass();
            Shell32.Folder2 oFolder                 = (Shell32.Folder2)objShellClass.BrowseForFolder(0, title, 0, Missing.Value);

            if (oFolder == null)
            {
                result = DialogResult.Cancel;
            }
            else
            {
                folder = oFolder.Self.Path;
                result = DialogResult.OK;
            }

            // An empty path is treated the same as a cancel.
            if (result == DialogResult.OK && !string.IsNullOrEmpty(folder))
            {
                OpenRoot(folder);
            }
        }
        #endregion

        #region change row handling
        private void conflictList_SelectionChanged(object sender, EventArgs e)
        {
            if (m_Init)
                return;

            DataGridView grid   = sender as DataGridView;

            if (grid != null && grid.CurrentRow != null)
            {
                // Reads through the bound DataRowView so columns are addressed by name, including
                // the hidden ConflictedFile column.
                DataRowView drv = grid.Rows[grid.CurrentRow.Index].DataBoundItem as DataRowView;

                if (drv == null) return;

                // The old controls are disposed before the panels are cleared, because Clear alone
                // only detaches them.
                if (m_LeftViewer != null)
                    m_LeftViewer.Dispose();

                if (m_RightViewer != null)
                    m_RightViewer.Dispose();

                leftViewer.Panel2.Controls.Clear();
                rightViewer.Panel2.Controls.Clear();

                m_LeftFile          = drv["File"].ToString();
                m_RightFile         = drv["ConflictedFile"].ToString();

                // Space for the label is the strip's right edge minus the apply button's right
                // edge, less a 10 pixel margin; a strip ending at 471 and a button ending at 26
                // leave 435 pixels.
                leftFileName.Text   = PathEllipses(m_LeftFile, toolStrip1.Bounds.Right - leftApplyButton.Bounds.Right - 10, leftFileName.Font);
                rightFileName.Text  = PathEllipses(m_RightFile, toolStrip2.Bounds.Right - rightApplyButton.Bounds.Right - 10, rightFileName.Font);

                // The viewer is chosen from the original's extension, lowercased and including the
                // dot, such as ".txt"; the regex guarantees the conflicted copy has the same
                // extension.
                string extension    = Path.GetExtension(m_LeftFile).ToLower();

                foreach (IFileViewer viewer in m_Viewers)
                {
                    if (!viewer.FileExtensions.Contains(extension))
                        continue;

                    // A viewer that builds both controls together returns true; otherwise each
                    // file gets its own separately built control.
                    if (!viewer.GetViewer(m_LeftFile, m_RightFile, out m_LeftViewer, out m_RightViewer))
                    {
                        m_LeftViewer    = viewer.GetViewer(m_LeftFile);
                        m_RightViewer   = viewer.GetViewer(m_RightFile);
                    }

                    // If either control is missing, nothing is added and the panels stay empty;
                    // returning also means later viewers are not tried.
                    if (m_LeftViewer == null || m_RightViewer == null)
                        return;

                    m_LeftViewer.Dock   = DockStyle.Fill;
                    m_RightViewer.Dock  = DockStyle.Fill;

                    leftViewer.Panel2.Controls.Add(m_LeftViewer);
                    rightViewer.Panel2.Controls.Add(m_RightViewer);
                    // Only the first viewer that lists the extension is used; if none lists it,
                    // the panels stay empty.
                    break;
                }
            }
        }
        #endregion

        #region resolve handling
        /// <summary>
        /// Keeps the original: only the conflicted copy is deleted and its row removed from the
        /// grid.
        /// </summary>
        private void leftApplyButton_Click(object sender, EventArgs e)
        {
            if (conflictList == null || conflictList.CurrentRow == null)
                return;

            DataRowView drv = conflictList.Rows[conflictList.CurrentRow.Index].DataBoundItem as DataRowView;

            if (drv == null)
                return;

            string conflict      = drv["ConflictedFile"].ToString();
            string file          = drv["File"].ToString();

            try
            {
                // The file is deleted before the row, so on failure the row stays for another try.
                File.Delete(conflict);
                drv.Delete();

                messageText.Text = string.Format("Keeping: {0}", file);
            }
            catch (Exception)
            {
                MessageBox.Show(string.Format("Could not delete file {0} the file may be in use.", conflict));
            }
        }

        /// <summary>
        /// Keeps the conflicted copy's content by overwriting the original with it and then
        /// deleting the copy.
        /// </summary>
        private void rightApplyButton_Click(object sender, EventArgs e)
        {
            if (conflictList == null || conflictList.CurrentRow == null)
                return;

            DataRowView drv = conflictList.Rows[conflictList.CurrentRow.Index].DataBoundItem as DataRowView;

            if (drv == null)
                return;

            string conflict     = drv["ConflictedFile"].ToString();
            string file         = drv["File"].ToString();

            try
            {
                // Copy runs before Delete so the conflicted content is in place before its file is
                // removed; the true argument lets it replace an existing original.
                File.Copy(conflict, file, true);
                File.Delete(conflict);

                drv.Delete();

                messageText.Text = string.Format("Keeping: {0}", conflict);
            }
            catch (Exception)
            {
                MessageBox.Show(string.Format("Could not replace file {0} with {1} the file may be in use.", file, conflict));
            }
        }
        #endregion

        #region resizing
        /// <summary>
        /// Date and Computer are sized to their widest value plus 10 pixels. File takes whatever
        /// width is left after those and the row headers, but no less than its minimum width.
        /// </summary>
        private void ResizeColumns()
        {
            // Skips calls raised before any table is bound, such as Resize during layout.
            if (conflictList.DataSource == null || conflictList.Columns == null)
                return;

            int     fileWidth       = 0;
            int     dateWidth       = 0;
            int     computerWidth   = 0;

            for (int i = 0; i < conflictList.Rows.Count; i++)
            {
                DataRowView drv = conflictList.Rows[i].DataBoundItem as DataRowView;

                if (drv == null)
                    continue;

                fileWidth       = Math.Max(fileWidth, TextRenderer.MeasureText(drv["File"].ToString(), conflictList.Font).Width);
                dateWidth       = Math.Max(dateWidth, TextRenderer.MeasureText(drv["Date"].ToString(), conflictList.Font).Width);
                computerWidth   = Math.Max(computerWidth, TextRenderer.MeasureText(drv["Computer"].ToString(), conflictList.Font).Width);
            }

            // Example: a widest date of 66 and a widest computer of 50 give 76 and 60; on a 942
            // pixel grid with 41 pixel row headers, File gets 942 - 76 - 60 - 41 = 765, unless its
            // MinimumWidth is larger.
            dateWidth       += 10;
            computerWidth   += 10;

            conflictList.Columns["File"].Width      = Math.Max(conflictList.Columns["File"].MinimumWidth, conflictList.Width - dateWidth - computerWidth - conflictList.RowHeadersWidth);
            conflictList.Columns["Date"].Width      = dateWidth;
            conflictList.Columns["Computer"].Width  = computerWidth;
        }

        private void conflictList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // ConflictedFile stays in the table for the apply buttons but is hidden from view.
            conflictList.Columns["ConflictedFile"].Visible = false;
            ResizeColumns();
        }

        private void conflictList_Resize(object sender, EventArgs e)
        {
            // Recomputed on every resize so File keeps taking up the spare width.
            ResizeColumns();
        }

        private void toolStrip1_Resize(object sender, EventArgs e)
        {
            ToolStrip strip = sender as ToolStrip;

            // Nothing to redo until a row has set the file paths.
            if (strip == null || string.IsNullOrEmpty(m_LeftFile))
                return;

            leftFileName.Text   = PathEllipses(m_LeftFile, toolStrip1.Bounds.Right - leftApplyButton.Bounds.Right - 10, leftFileName.Font);
        }

        private void toolStrip2_Resize(object sender, EventArgs e)
        {
            ToolStrip strip = sender as ToolStrip;

            if (strip == null || string.IsNullOrEmpty(m_LeftFile))
                return;

            rightFileName.Text  = PathEllipses(m_RightFile, toolStrip2.Bounds.Right - rightApplyButton.Bounds.Right - 10, rightFileName.Font);
        }

        #endregion

        #endregion

        #region file viewing

        #region add file viewers
        void AddViewers()
        {
            m_Viewers   = new List<IFileViewer>();

            // Order matters: TextViewer is asked before WebViewer for any extension both list.
            m_Viewers.Add(new TextViewer());
            m_Viewers.Add(new WebViewer());
        }
        #endregion

        #region file conflict determination
        /// <summary>
        /// Gets a list of conflicted files based upon a root folder.
        /// </summary>
        /// <param name="root">The root to resolve conflicts against.</param>
        /// <returns></returns>
        private DataTable GetConflictedFiles(string root)
        {
            // GetList throws ArgumentException when root does not exist; a null or empty list ends
            // here with null.
            List<string> list   = Files.GetList(root);

            if (list == null || list.Count == 0)
                return null;

            DataTable data      = new DataTable();

            // All columns hold untyped strings; these names are the keys the grid handlers and
            // ResizeColumns read.
            data.Columns.Add("File");
            data.Columns.Add("Date");
            data.Columns.Add("Computer");
            data.Columns.Add("ConflictedFile");

            foreach (string fileName in list)
            {
                // Names that don't fit the pattern are skipped, so a folder with files but no
                // conflicts yields an empty table, which OpenRoot treats the same as null. Because
                // extension is \w+ anchored at the end, a copy ending in ".tar.gz" does not match.
                Match   match   = ConflictFileNamePattern.Match(fileName);

                if (!match.Success)
                    continue;

                string prefix       = match.Groups["prefix"].Value;
                string computer     = match.Groups["computer"].Value;
                string date         = match.Groups["date"].Value;
                string extension    = match.Groups["extension"].Value;
                // Rebuilds the original path: prefix already carries the folder, so prefix
                // "C:\A\b" and extension "doc" give "C:\A\b.doc". The rebuilt file need not exist.
                string file         = prefix + "." + extension;

                DataRow row         = data.NewRow();

                row["File"]             = file;
                row["Date"]             = date;
                row["Computer"]         = computer;
                row["ConflictedFile"]   = fileName;

                data.Rows.Add(row);
            }

            return data;
        }
        #endregion

        #region open root
        void OpenRoot(string path)
        {
            messageText.Text    = "";

            DataTable data      = GetConflictedFiles(path);

            // When nothing is found, the grid keeps whatever table it showed before and only the
            // status text changes.
            if (data == null || data.Rows == null || data.Rows.Count == 0)
            {
                messageText.Text    = "No Conflicted files were found.";
                return;
            }

            // Binding raises DataBindingComplete, which hides ConflictedFile and sizes the
            // columns.
            conflictList.DataSource = data;
        }
        #endregion

        #endregion

        #region filename handling
        /// <summary>
        /// Returns the leftmost text
        /// </summary>
        /// <param name="text">String to parse</param>
        /// <param name="length">number of characters to return</param>
        /// <returns>The parsed string</returns>
        private string Left(string text, int length)
        {
            // Throws if length is negative or longer than text; ReducePath only passes Length - 1
            // after checking that Length exceeds a positive minimum.
            return text.Substring(0, length);
        }

        /// <summary>
        /// Public method that the user calls.  Call this method instead of calling
        /// ReducePath directly.
        /// </summary>
        /// <param name="source">String to path ellipses</param>
        /// <param name="width">Width to use</param>
        /// <param name="font">Font to use</param>
        /// <returns></returns>
        public string PathEllipses(string source, int width, Font font)
        {
            // All the work is done in ReducePath.
            return ReducePath(source, width, font);
        }

        /// <summary>
        /// Reduces a path to a specified size.
        /// </summary>
        /// <param name="filename">The string filename</param>
        /// <param name="width">The integer width to use</param>
        /// <param name="font">The font to use</param>
        /// <returns></returns>
        public string ReducePath(string filename, int width, Font font)
        {
            //Split the filename into its individual parts
            string root     = Path.GetPathRoot(filename);
            // dir is the folder part without its root, so "C:\Projects\Site\page.txt" splits into
            // "C:\", "Projects\Site", "page" and ".txt".
            string dir      = Path.GetDirectoryName(filename).Substring(root.Length);
            string name     = Path.GetFileNameWithoutExtension(filename);
            string ext      = Path.GetExtension(filename);

            //Create ellipses holders
            string dirEll   = "";
            string nameEll  = "";
            string extEll   = "";

            //As long as the space needed for the string is too wide
            while (TextRenderer.MeasureText(filename, font).Width > width)
            {
                // Each pass removes one character, first from the directory down to 4 characters,
                // then from the name down to 1, then from the extension down to 4, and the rebuilt
                // string is measured again. In the example the directory goes to "Projects\Sit",
                // then "Projects\Si", and so on down to "Proj", shown as "C:\Proj..\page.txt".
                if (dir.Length > MinimumPathToKeep)
                {
                    dir     = Left(dir, dir.Length - 1);
                    dirEll  = "..";
                }
                else if (name.Length > MinimumFileToKeep)
                {
                    name    = Left(name, name.Length - 1);
                    nameEll = "..";
                }
                else
                {
                    // When nothing can shrink further, the latest rebuilt string is returned even
                    // if it is still too wide.
                    if (ext.Length > MinimumExtensionToKeep)
                    {
                        ext     = Left(ext, ext.Length - 1);
                        extEll  = "..";
                    }
                    else
                    {
                        //Oh well we tried
                        return filename;
                    }
                }

                // A ".." marker follows each trimmed part, and an untouched part gets none.
                filename    = root + dir + dirEll + "\\" + name + nameEll + ext + extEll;
            }

            // A path that already fits comes back unchanged.
            return filename;
        }

        #endregion
    }
}
