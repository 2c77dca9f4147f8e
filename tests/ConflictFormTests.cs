/*
 * Each test gets its own temp folder and a shown ConflictForm. It writes originals beside copies
 * named "name (Computer's conflicted copy date).ext", then calls the form's private OpenRoot by
 * reflection and reads its private controls the same way. After each action, Application.DoEvents
 * processes pending window messages so the form's handlers have run before the assertions.
 * FilesTests checks Files.GetList on its own, with no form.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ConflictManager.Tests
{
    /// <summary>
    /// Drives a real, shown ConflictForm through its own handlers, on files made in a temp folder.
    /// </summary>
    public class ConflictFormTests : IDisposable
    {
        #region fields
        /// <summary>
        /// A random name under the temp folder, deleted recursively in Dispose along with
        /// everything the test wrote.
        /// </summary>
        private readonly string         m_Root;
        private readonly ConflictForm   m_Form;
        #endregion

        #region setup
        /// <summary>
        /// xUnit builds a new instance for every test, so each test starts with its own empty
        /// folder and a fresh form.
        /// </summary>
        public ConflictFormTests()
        {
            m_Root  = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(m_Root);

            m_Form  = new ConflictForm();
            m_Form.Show();
        }

        public void Dispose()
        {
            // The exit test has already disposed the form, and a second Dispose on it does nothing
            // further.
            m_Form.Dispose();
            Directory.Delete(m_Root, true);
        }
        #endregion

        #region helpers
        /// <summary>
        /// Missing parent folders are created, so a name may include a subfolder. The full path
        /// returned is what a File cell is expected to hold.
        /// </summary>
        private string Write(string name, string text)
        {
            string file = Path.Combine(m_Root, name);

            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, text);
            return file;
        }

        private T Get<T>(string name)
        {
            // A wrong field name makes GetField return null, so GetValue throws
            // NullReferenceException instead of the test failing on an assertion.
            return (T)typeof(ConflictForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(m_Form);
        }

        private DataGridView Open()
        {
            // OpenRoot is invoked with the test's root folder. DoEvents then processes pending
            // messages before the grid is read.
            typeof(ConflictForm).GetMethod("OpenRoot", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(m_Form, new object[] { m_Root });
            Application.DoEvents();
            return Get<DataGridView>("conflictList");
        }

        private string Cell(DataGridView grid, int row, string column)
        {
            // The value comes from the bound DataRowView, so a hidden column such as
            // ConflictedFile can still be read.
            return ((DataRowView)grid.Rows[row].DataBoundItem)[column].ToString();
        }

        private string Message()
        {
            return Get<ToolStripStatusLabel>("messageText").Text;
        }

        private Control Shown(string side)
        {
            // Gives the first control in the side's Panel2, or null when the panel has none.
            Control.ControlCollection controls = Get<SplitContainer>(side).Panel2.Controls;

            return controls.Count == 0 ? null : controls[0];
        }

        private void Select(DataGridView grid, string file)
        {
            // The loop never breaks, so if several rows hold the path the last one is chosen. With
            // no match the current cell stays where it was.
            foreach (DataGridViewRow row in grid.Rows)
            {
                if (Cell(grid, row.Index, "File") == file)
                    grid.CurrentCell = row.Cells["File"];
            }
            Application.DoEvents();
        }

        /// <summary>
        /// The first row is chosen, so a removal that drops the last row on screen is caught.
        /// </summary>
        private DataGridView OpenTwoConflictsOnTheFirstRow()
        {
            // Two pairs give two rows, so removing the first row must leave exactly the other one.
            foreach (string name in new[] { "a", "b" })
            {
                Write(name + ".txt", "original");
                Write(name + " (PC1's conflicted copy 2014-01-02).txt", "copy");
            }

            DataGridView grid   = Open();

            grid.CurrentCell    = grid.Rows[0].Cells["File"];
            Application.DoEvents();
            return grid;
        }
        #endregion

        #region tests
        [Fact]
        public void StartsTheWindowAndExitClosesIt()
        {
            Assert.Equal("Conflict Manager", m_Form.Text);

            // Close on a shown, non-modal form disposes it, which is what the assertion checks.
            Get<ToolStripMenuItem>("exitToolStripMenuItem").PerformClick();

            Assert.True(m_Form.IsDisposed);
        }

        [Fact]
        public void OpenFolderListsConflictedCopiesInNestedFolders()
        {
            string original = Write("a.txt", "original");
            string nested   = Write(Path.Combine("sub", "b.html"), "<p>b</p>");
            Write("a (PC1's conflicted copy 2014-01-02).txt", "copy");
            Write(Path.Combine("sub", "b (PC2's conflicted copy 2015-02-03).html"), "<p>copy</p>");
            Write("plain.txt", "plain");

            DataGridView grid   = Open();

            // plain.txt has no copy, so it gets no row. The row for the copy under "sub" shows
            // that nested folders are searched.
            Assert.Equal(2, grid.Rows.Count);
            Assert.False(grid.Columns["ConflictedFile"].Visible);
            Select(grid, original);
            // Date and Computer come from the copy's name: "PC1's conflicted copy" followed by a
            // date gives Computer "PC1" and that date text.
            Assert.Equal("2014-01-02", Cell(grid, grid.CurrentRow.Index, "Date"));
            Assert.Equal("PC1", Cell(grid, grid.CurrentRow.Index, "Computer"));
            Select(grid, nested);
            Assert.Equal("2015-02-03", Cell(grid, grid.CurrentRow.Index, "Date"));
            Assert.Equal("PC2", Cell(grid, grid.CurrentRow.Index, "Computer"));
        }

        [Fact]
        public void OpenFolderWithNoConflictsSaysSo()
        {
            Write("plain.txt", "plain");

            Open();

            Assert.Equal("No Conflicted files were found.", Message());
        }

        [Fact]
        public void ComputerNamesMayHoldHyphensAndSpaces()
        {
            string a    = Write("a.txt", "a");
            string b    = Write("b.txt", "b");
            // One computer name holds a hyphen and the other holds spaces and its own
            // apostrophe-s. The name must therefore end at the "'s conflicted copy" marker, not at
            // the first "'s".
            Write("a (JOHN-PC's conflicted copy 2014-01-02).txt", "a copy");
            Write("b (John's MacBook Pro's conflicted copy 2015-02-03).txt", "b copy");

            DataGridView grid   = Open();

            Assert.Equal(2, grid.Rows.Count);
            Select(grid, a);
            Assert.Equal("JOHN-PC", Cell(grid, grid.CurrentRow.Index, "Computer"));
            Select(grid, b);
            Assert.Equal("John's MacBook Pro", Cell(grid, grid.CurrentRow.Index, "Computer"));
        }

        [Fact]
        public void SelectingATextRowShowsBothTexts()
        {
            Write("a.txt", "original");
            Write("a (PC1's conflicted copy 2014-01-02).txt", "copy");

            // No row is selected here, yet both viewers are expected to be filled, so opening the
            // folder must show the first row.
            Open();

            Assert.Equal("original", Shown("leftViewer").Text);
            Assert.Equal("copy", Shown("rightViewer").Text);
        }

        [Fact]
        public void SelectingAWebPageRowShowsABrowserOnEachSide()
        {
            Write("p.html", "<p>original</p>");
            Write("p (PC1's conflicted copy 2014-01-02).html", "<p>copy</p>");

            Open();

            Assert.IsType<WebBrowser>(Shown("leftViewer"));
            Assert.IsType<WebBrowser>(Shown("rightViewer"));
        }

        [Fact]
        public void UnclaimedExtensionOrMissingOriginalLeavesBothPanelsEmpty()
        {
            // ".dat" is in neither viewer's extension list. "gone.txt" is never written, so its
            // row has a path but no file behind it.
            string data = Write("d.dat", "original");
            string gone = Path.Combine(m_Root, "gone.txt");
            Write("d (PC1's conflicted copy 2014-01-02).dat", "copy");
            Write("gone (PC1's conflicted copy 2014-01-02).txt", "copy");

            DataGridView grid   = Open();

            Select(grid, data);
            Assert.Null(Shown("leftViewer"));
            Assert.Null(Shown("rightViewer"));
            Select(grid, gone);
            Assert.Null(Shown("leftViewer"));
            Assert.Null(Shown("rightViewer"));
        }

        [Fact]
        public void KeepOriginalDeletesTheCopyAndItsRow()
        {
            DataGridView grid   = OpenTwoConflictsOnTheFirstRow();
            string original     = Cell(grid, 0, "File");
            string copy         = Cell(grid, 0, "ConflictedFile");
            string other        = Cell(grid, 1, "File");
            // The left button keeps the original, so the copy is deleted and the original's text
            // is untouched.
            Get<ToolStripButton>("leftApplyButton").PerformClick();

            Assert.False(File.Exists(copy));
            Assert.Equal("original", File.ReadAllText(original));
            // Both the grid and its DataTable are checked, so the row must be removed from the
            // data and not only from the screen.
            Assert.Equal(1, grid.Rows.Count);
            Assert.Equal(other, Cell(grid, 0, "File"));
            Assert.Single(((DataTable)grid.DataSource).Rows);
            Assert.Equal("Keeping: " + original, Message());
        }

        [Fact]
        public void KeepCopyOverwritesTheOriginalAndDeletesItsRow()
        {
            DataGridView grid   = OpenTwoConflictsOnTheFirstRow();
            string original     = Cell(grid, 0, "File");
            string copy         = Cell(grid, 0, "ConflictedFile");
            string other        = Cell(grid, 1, "File");
            // The right button keeps the copy, so its text replaces the original's and the copy
            // file is removed.
            Get<ToolStripButton>("rightApplyButton").PerformClick();

            Assert.False(File.Exists(copy));
            Assert.Equal("copy", File.ReadAllText(original));
            Assert.Equal(1, grid.Rows.Count);
            Assert.Equal(other, Cell(grid, 0, "File"));
            Assert.Single(((DataTable)grid.DataSource).Rows);
            Assert.Equal("Keeping: " + copy, Message());
        }

        [Fact]
        public void DateAndComputerColumnsFitTheirValuesAndFileTakesTheRest()
        {
            Write("a.txt", "original");
            Write("a (PC1's conflicted copy 2014-01-02).txt", "copy");

            DataGridView grid   = Open();

            // Each expected width is the measured text plus 10 pixels. If "PC1" measured 25
            // pixels, Computer would be 35 wide. File takes what remains after Date, Computer and
            // the row headers, so the four add up to the grid's width.
            Assert.Equal(TextRenderer.MeasureText("2014-01-02", grid.Font).Width + 10, grid.Columns["Date"].Width);
            Assert.Equal(TextRenderer.MeasureText("PC1", grid.Font).Width + 10, grid.Columns["Computer"].Width);
            Assert.Equal(grid.Width, grid.Columns["File"].Width + grid.Columns["Date"].Width + grid.Columns["Computer"].Width + grid.RowHeadersWidth);

            // A window narrower than the other columns must not make File's width throw.
            Assert.Null(Record.Exception(() => m_Form.Width = 100));
        }

        [Fact]
        public void PathEllipsesShortensOnlyALongPath()
        {
            Font    font        = SystemFonts.DefaultFont;
            string  shortPath   = "/a/b.txt";
            string  longPath    = "/home/someone/documents/projects/reports/quarterly/summary.txt";

            // At 200 pixels the long path must come back containing "..", and the measured result
            // must fit that width in the same font. The short path already fits, so it must come
            // back unchanged.
            string  reduced     = m_Form.PathEllipses(longPath, 200, font);

            Assert.Contains("..", reduced);
            Assert.True(TextRenderer.MeasureText(reduced, font).Width <= 200);
            Assert.Equal(shortPath, m_Form.PathEllipses(shortPath, 200, font));
        }
        #endregion
    }

    public class FilesTests
    {
        [Fact]
        public void GetListOnAMissingFolderThrows()
        {
            // The random folder name is never created, so GetList is handed a path that does not
            // exist.
            Assert.Throws<ArgumentException>(() => Files.GetList(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())));
        }
    }
}
