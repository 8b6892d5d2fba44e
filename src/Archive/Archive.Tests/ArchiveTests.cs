using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace archive.Tests
{
    // Each test starts the Archive window as Program does, for client 123 and a fresh archive folder,
    // and drives it through its own handlers; dialogs are answered by a timer that finds the open form.
    public class ArchiveTests : IDisposable
    {
        /// <summary>
        /// Every test rewrites this one HKCU key and the working directory, which is why the
        /// assembly turns off parallel runs.
        /// </summary>
        private const string ParamsKey = @"Software\Norvarix\Kalut-Kfula\ArchiveParams\";
        /// <summary>
        /// Date stamp the app puts on files added today, e.g. 2 Dec 2026 gives 261202; read once
        /// when the class loads.
        /// </summary>
        private static readonly string Today = DateTime.Now.ToString("yyMMdd");
        /// <summary>
        /// xUnit builds a new instance per test, so each test gets its own empty archive folder.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "archive-" + Guid.NewGuid().ToString("N"));
        private Archive form;
        private DataGridView lv;

        public ArchiveTests()
        {
            Directory.CreateDirectory(dir);
            // false means no throw when the key is absent; dropping the whole tree also clears
            // values a previous run wrote back, such as LastPath and SmallWin.
            Registry.CurrentUser.DeleteSubKeyTree(ParamsKey, false);
            using (var key = Registry.CurrentUser.CreateSubKey(ParamsKey))
            {
                key.SetValue("ArcPath", dir);
                key.SetValue("CliNo", "123");
                key.SetValue("CliName", "ישראל ישראלי");
                foreach (var name in new[] { "Mail", "Phone1", "Phone2", "Fax" })
                    key.SetValue(name, "");
            }
        }

        public void Dispose()
        {
            form?.Dispose();
            // The View test makes a subfolder the current directory, and Windows won't delete a
            // folder in use as one.
            Directory.SetCurrentDirectory(Path.GetTempPath());
            Directory.Delete(dir, true);
        }

        private string Put(string name, string text = "x")
        {
            var path = Path.Combine(dir, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// Load runs on Show; DoEvents lets the messages queued by showing run before the grid is
        /// read.
        /// </summary>
        private void Start()
        {
            form = new Archive();
            form.Show();
            Application.DoEvents();
            lv = Field<DataGridView>("Lv");
        }

        /// <summary>
        /// Reads a private field by its exact designer name; a wrong name gives null from GetField
        /// and a NullReferenceException here.
        /// </summary>
        private T Field<T>(string name) =>
            (T)typeof(Archive).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// Handlers get a null sender, and anything they throw arrives wrapped in
        /// TargetInvocationException.
        /// </summary>
        private void Call(string handler, EventArgs e = null) =>
            typeof(Archive).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, e ?? EventArgs.Empty });

        // Lv_DragDrop is async void: a fault in it goes to the current context, which here keeps it for the test.
        private void Drop(DataObject data, Point at = default(Point))
        {
            var faults = new Faults();
            System.Threading.SynchronizationContext.SetSynchronizationContext(faults);
            Call("Lv_DragDrop", new DragEventArgs(data, 0, at.X, at.Y, DragDropEffects.Copy, DragDropEffects.Copy));
            Assert.Null(faults.Fault);
        }

        private class Faults : System.Threading.SynchronizationContext
        {
            public Exception Fault;

            /// <summary>
            /// Runs the posted callback inline, so the rethrown fault is stored instead of ending
            /// the process.
            /// </summary>
            public override void Post(System.Threading.SendOrPostCallback d, object state)
            {
                try { d(state); }
                catch (Exception e) { Fault = e; }
            }
        }

        // Runs answer on the first open form of that type once it shows; false until then.
        private Func<bool> Answer(string formType, Action<Form> answer)
        {
            var done = false;
            // A Forms timer ticks on this thread only while a message loop runs, here the modal
            // loop of the dialog the handler under test opens.
            var timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                var open = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == formType);
                if (open == null)
                    return;
                // Stopped before answering, since answer may open another modal loop in which this
                // timer would tick again.
                timer.Stop();
                done = true;
                answer(open);
            };
            timer.Start();
            // Polling also stops the timer, so a dialog that never showed can't be answered during
            // a later step.
            return () => { timer.Stop(); return done; };
        }

        private static void Fill(Form dialog, string box, string text, string button)
        {
            dialog.Controls[box].Text = text;
            ((Button)dialog.Controls[button]).PerformClick();
        }

        /// <summary>
        /// Cell 3 holds the shown name, without client prefix, stamp or extension; SingleOrDefault
        /// throws on two rows with that name and gives null on none.
        /// </summary>
        private DataGridViewRow Row(string name) =>
            lv.Rows.Cast<DataGridViewRow>().SingleOrDefault(r => (string)r.Cells[3].Value == name);

        private void Edit(string name, string text)
        {
            // Rename_Click must leave the grid editing; EndEdit commits the text, and the rename
            // happens then.
            Row(name).Selected = true;
            Call("Rename_Click");
            lv.EditingControl.Text = text;
            lv.EndEdit();
        }

        [Fact]
        public void Start_ListsTheClientsFilesAndFolders()
        {
            // A name is the six-digit client number, a yyMMdd stamp, a dash and the name: this one
            // is client 123, 1 Dec 2026, shown as "invoice".
            Put("000123261201-Invoice.pdf");
            Put("000123261105-letter.docx");
            Put("000123251010-sheet.csv");
            Put("000123250101-notes.txt");
            Put("000123240101-photo.png");
            Put("000123230303-misc.zip");
            Put("000124261202-other.pdf");
            // Folders carry the client prefix only, with no stamp or dash.
            Directory.CreateDirectory(Path.Combine(dir, "000123contracts"));
            Directory.CreateDirectory(Path.Combine(dir, "000124theirs"));
            Start();

            // Mono's DataGridView sorts by text and raises no SortCompare: the rows are compared as a set,
            // and the day-first comparer that orders them newest first on Windows is called as the grid would.
            var shown = lv.Rows.Cast<DataGridViewRow>()
                .Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Skip(1).Where(c => c.ColumnIndex != 2).Select(c => c.Value)));
            Assert.Equal(new[]
            {
                "|contracts||ספריה",
                "01-12-2026|invoice|.pdf|PDF",
                "05-11-2026|letter|.docx|קובץ וורד",
                "10-10-2025|sheet|.csv|קובץ אקסל",
                "01-01-2025|notes|.txt|קובץ טקסט",
                "01-01-2024|photo|.png|קובץ תמונה",
                "03-03-2023|misc|.zip|לא מוגדר",
            }.OrderBy(x => x), shown.OrderBy(x => x));
            Assert.True(Compare("01-12-2026", "05-11-2026") > 0);
            // A folder's empty date ranks above any date, so folders sort with the newest.
            Assert.True(Compare("", "01-12-2026") > 0);
            // Cell 2 shows the file's write time, not its name stamp, so a file written now shows
            // today.
            Assert.Equal(DateTime.Now.ToString("dd-MM-yyyy"), Row("misc").Cells[2].Value);
            Assert.Equal("ארכיון מסמכים ללקוח : 123-ישראל ישראלי", Field<ToolStripStatusLabel>("Mystat").Text);
            Assert.Equal(dir, Field<ToolStripStatusLabel>("MyDir").Text);

            // A first run, before the parameters are written: the window opens empty and closes.
            form.Dispose();
            Registry.CurrentUser.DeleteSubKeyTree(ParamsKey);
            // Archive.globals outlives the form, so the earlier DataPath is cleared before this
            // Start.
            Archive.globals.DataPath = null;
            Start();
            Assert.True(form.Visible);
            Assert.Equal(0, lv.RowCount);
            form.Close();
        }

        private int Compare(string date1, string date2)
        {
            var e = new DataGridViewSortCompareEventArgs(lv.Columns[1], date1, date2, 0, 1);
            Call("Lv_SortCompare", e);
            return e.SortResult;
        }

        [Fact]
        public void NewDir_CreatesTheStampedFolder_AndRefusesAnEmptyName()
        {
            Start();
            Answer("NewDir", d => Fill(d, "DirName", "חוזים", "Create"));
            Call("NewDir_Click");
            // A new folder gets the client prefix straight before the typed name.
            Assert.True(Directory.Exists(Path.Combine(dir, "000123חוזים")));
            Assert.Equal("ספריה", Row("חוזים").Cells[5].Value);

            var stayedOpen = false;
            Func<bool> asked = null;
            Answer("NewDir", d =>
            {
                // Registered before the click, because clicking Create runs the refusal message
                // box's modal loop before Fill returns.
                asked = Answer("MessageBoxForm", m => m.DialogResult = DialogResult.OK);
                Fill(d, "DirName", "?.", "Create");
                // A refused name must leave the dialog open; it is closed here so NewDir_Click
                // returns.
                stayedOpen = d.Visible;
                d.Close();
            });
            Call("NewDir_Click");
            Assert.True(asked() && stayedOpen);
            Assert.Single(Directory.GetDirectories(dir));
        }

        [Fact]
        public void Scan_SavesThePageAsJpeg_AndNothingWithoutAPage()
        {
            // Kept out of the archive folder so the page never lists as a client file.
            var page = Path.Combine(Path.GetTempPath(), "page-" + Guid.NewGuid().ToString("N") + ".png");
            using (var bmp = new Bitmap(40, 30))
                bmp.Save(page);
            Start();
            try
            {
                // ScannerDevice.Acquire loads the file this variable names; unsetting it below
                // makes the second scan get no page.
                Environment.SetEnvironmentVariable("ARCHIVE_SCANNER_PAGE", page);
                Answer("Scanner", d => Fill(d, "DocName", "חשבון: 7", "ScanPage"));
                Call("Scan_Click");
            }
            finally
            {
                Environment.SetEnvironmentVariable("ARCHIVE_SCANNER_PAGE", null);
                File.Delete(page);
            }
            // The colon is dropped from the typed name: "חשבון: 7" is saved as "חשבון 7.jpg",
            // whatever the page's own format.
            var saved = Path.Combine(dir, "000123" + Today + "-חשבון 7.jpg");
            // Image.FromFile holds the file open until disposed, which would block deleting the
            // folder in Dispose.
            using (var image = Image.FromFile(saved))
                Assert.Equal(new Size(40, 30), image.Size);
            Assert.Equal(".jpg", Row("חשבון 7").Cells[4].Value);

            var asked = Answer("MessageBoxForm", m => m.DialogResult = DialogResult.OK);
            Answer("Scanner", d =>
            {
                Fill(d, "DocName", "ריק", "ScanPage");
                d.Close();
            });
            Call("Scan_Click");
            Assert.True(asked());
            Assert.Single(Directory.GetFiles(dir));
        }

        /// <summary>
        /// A 4-byte count, then one size-byte record per name, the name nameAt bytes in and zeros
        /// after it; two 592-byte records give 4 + 1184 = 1188 bytes, the second name at 4 + 592 +
        /// 72 = 668.
        /// </summary>
        private static MemoryStream Descriptor(Encoding encoding, int size, int nameAt, params string[] names)
        {
            var bytes = new byte[4 + size * names.Length];
            BitConverter.GetBytes((uint)names.Length).CopyTo(bytes, 0);
            for (var i = 0; i < names.Length; i++)
                encoding.GetBytes(names[i]).CopyTo(bytes, 4 + size * i + nameAt);
            return new MemoryStream(bytes);
        }

        [Fact]
        public void OutlookDrop_LandsEachAttachmentStamped()
        {
            Start();
            var data = new DataObject();
            data.SetData("FileGroupDescriptor", Descriptor(Encoding.ASCII, 512, 72, "a.txt"));
            // The ANSI list has one name and the Unicode list two; both files landing shows the
            // Unicode list is read when present.
            data.SetData("FileGroupDescriptorW", Descriptor(Encoding.Unicode, 592, 72, "a.txt", "מכתב.doc"));
            data.SetData("FileContents0", new MemoryStream(Encoding.UTF8.GetBytes("first")));
            data.SetData("FileContents1", new MemoryStream(Encoding.UTF8.GetBytes("second")));
            Drop(data);
            Assert.Equal("first", File.ReadAllText(Path.Combine(dir, "000123" + Today + "-a.txt")));
            Assert.Equal("second", File.ReadAllText(Path.Combine(dir, "000123" + Today + "-מכתב.doc")));
            Assert.Equal(2, Directory.GetFiles(dir).Length);

            data = new DataObject();
            data.SetData("FileGroupDescriptor", Descriptor(Encoding.ASCII, 512, 72, "one.pdf"));
            // With a single attachment the bytes come under plain FileContents, not FileContents0.
            data.SetData("FileContents", new MemoryStream(Encoding.UTF8.GetBytes("only")));
            Drop(data);
            Assert.Equal("only", File.ReadAllText(Path.Combine(dir, "000123" + Today + "-one.pdf")));
        }

        [Fact]
        public void AddFile_CopiesTheChosenFileStamped_AndEditsItsName()
        {
            var source = Path.Combine(Path.GetTempPath(), "report-" + Guid.NewGuid().ToString("N") + ".pdf");
            File.WriteAllText(source, "pdf");
            Start();
            try
            {
                Answer("DialogForm", d =>
                {
                    // The type check skips ComboBox subclasses; the last plain one takes the full
                    // path.
                    d.Controls.OfType<ComboBox>().Last(c => c.GetType() == typeof(ComboBox)).Text = source;
                    d.Controls.OfType<Button>().Single(b => b.Text == "Open").PerformClick();
                });
                Call("AddFile_Click");
            }
            finally
            {
                // Deleted at once, so the copy has to be done when AddFile_Click returns.
                File.Delete(source);
            }
            var copy = Path.Combine(dir, "000123" + Today + "-" + Path.GetFileName(source));
            Assert.Equal("pdf", File.ReadAllText(copy));
            // After adding, the new row is left open for editing its name, with its full path as
            // Tag.
            Assert.True(lv.IsCurrentCellInEditMode);
            Assert.Equal(copy, lv.CurrentRow.Tag);
        }

        [Fact]
        public void Rename_RenamesFileAndFolder_AndAnEmptyNameKeepsTheOld()
        {
            Put("000123261201-old.pdf");
            // Row casts every cell 3 value to string, so the grid must keep this digit-only name
            // as text.
            Put("000123261201-12.pdf");
            Directory.CreateDirectory(Path.Combine(dir, "000123box"));
            Start();
            Edit("12", "חשבון");
            Assert.True(File.Exists(Path.Combine(dir, "000123261201-חשבון.pdf")));
            Edit("old", "new");
            Assert.True(File.Exists(Path.Combine(dir, "000123261201-new.pdf")));
            Edit("box", "crate");
            Assert.True(Directory.Exists(Path.Combine(dir, "000123crate")));
            Edit("new", "");
            Assert.Equal("new", Row("new").Cells[3].Value);
            Assert.True(File.Exists(Path.Combine(dir, "000123261201-new.pdf")));
            Assert.False(Directory.Exists(Path.Combine(dir, "000123box")));
        }

        [Fact]
        public void Delete_RemovesTheFileOnYes_AndRefusesAFolder()
        {
            var file = Put("000123261201-gone.pdf");
            Directory.CreateDirectory(Path.Combine(dir, "000123box"));
            Start();
            Row("gone").Selected = true;
            Answer("MessageBoxForm", m => m.DialogResult = DialogResult.Yes);
            Call("Deletefile_Click");
            Assert.False(File.Exists(file));
            Assert.Null(Row("gone"));

            Row("box").Selected = true;
            var asked = Answer("MessageBoxForm", m => m.DialogResult = DialogResult.Yes);
            Call("Deletefile_Click");
            // A folder is refused without any confirmation, so the Yes answer is never used.
            Assert.False(asked());
            Assert.True(Directory.Exists(Path.Combine(dir, "000123box")));
        }

        [Fact]
        public void View_EntersAFolder_AndBackReturnsOnlyUpToTheArchive()
        {
            var inner = Path.Combine(dir, "000123box");
            Put("000123box/000123261201-inside.pdf");
            Start();
            Row("box").Selected = true;
            Call("View_Click");
            Assert.Equal(inner, Field<ToolStripStatusLabel>("MyDir").Text);
            Assert.Equal(inner, Environment.CurrentDirectory);
            Assert.NotNull(Row("inside"));

            Call("DirBack_Click");
            Assert.Equal(dir, Field<ToolStripStatusLabel>("MyDir").Text);
            Assert.Equal(dir, Environment.CurrentDirectory);
            Call("DirBack_Click");
            Assert.Equal(dir, Field<ToolStripStatusLabel>("MyDir").Text);
        }

        [Fact]
        public void PasteAndCopy_GoThroughTheClipboard()
        {
            var source = Put("outside/pasted.txt", "pasted");
            // With the plain name and (1) taken, the next free name is (2).
            Put("000123261201-תמונה זמנית.jpg");
            Put("000123261201-תמונה זמנית (1).jpg");
            Start();
            // Mono's X11 clipboard carries no images: a pasted bitmap's name is checked through CheckKaful alone.
            var kaful = typeof(Archive).GetMethod("CheckKaful", BindingFlags.NonPublic | BindingFlags.Instance);
            Assert.Equal("תמונה זמנית (2)", kaful.Invoke(form, null));
            lv.CurrentCell = Row("תמונה זמנית").Cells[3];
            Answer("MessageBoxForm", m => m.DialogResult = DialogResult.Yes);
            Call("Deletefile_Click");
            // Still (2) after the plain name is freed: numbering goes past the highest number
            // instead of reusing a freed name.
            Assert.Equal("תמונה זמנית (2)", kaful.Invoke(form, null));
            Clipboard.SetDataObject(new DataObject(DataFormats.FileDrop, new[] { source }));
            Call("Lv_KeyDown", new KeyEventArgs(Keys.Control | Keys.V));
            var copy = Path.Combine(dir, "000123" + Today + "-pasted.txt");
            Assert.Equal("pasted", File.ReadAllText(copy));

            Row("pasted").Selected = true;
            Call("MnuCopy_Click");
            Assert.Equal(copy, Clipboard.GetText());
        }

        [Fact]
        public void Drop_CopiesDroppedFiles_AndMovesARowOnlyOntoAFolder()
        {
            var source = Put("outside/dropped.txt", "dropped");
            var file = Put("000123261201-move.pdf");
            Put("000123261105-stay.pdf");
            Directory.CreateDirectory(Path.Combine(dir, "000123box"));
            Start();
            var files = new DataObject();
            files.SetFileDropList(new System.Collections.Specialized.StringCollection { source });
            Drop(files);
            // Text that is not a path must be ignored and must not fault.
            Drop(new DataObject(DataFormats.UnicodeText, "plain text"));
            Assert.Equal("dropped", File.ReadAllText(Path.Combine(dir, "000123" + Today + "-dropped.txt")));

            Point On(string name)
            {
                var r = lv.GetRowDisplayRectangle(Row(name).Index, false);
                // DragEventArgs takes screen coordinates, so the row's center is converted from
                // client coordinates.
                return lv.PointToScreen(new Point(r.X + r.Width / 2, r.Y + r.Height / 2));
            }
            // A path let go on a file row moves nothing; only a folder row takes it.
            Drop(new DataObject(DataFormats.UnicodeText, new[] { file }), On("stay"));
            Assert.True(File.Exists(file));
            Drop(new DataObject(DataFormats.UnicodeText, new[] { file }), On("box"));
            Assert.False(File.Exists(file));
            // Moved into the folder under its unchanged name.
            Assert.True(File.Exists(Path.Combine(dir, "000123box", "000123261201-move.pdf")));
        }

        [Fact]
        public void MouseWheel_MovesTheSelectionWithinTheList()
        {
            Put("000123261201-first.pdf");
            Put("000123261105-second.pdf");
            Start();
            var top = lv.SelectedRows[0].Index;
            // One wheel notch is 120; scrolling up on the top row keeps the selection there.
            Call("Lv_MouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));
            Assert.Equal(top, lv.SelectedRows[0].Index);
            Call("Lv_MouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120));
            Assert.Equal(top + 1, lv.SelectedRows[0].Index);
        }

        [Fact]
        public void Closing_WritesTheWindowAndLastPathBack()
        {
            Start();
            Archive.globals.LastPath = dir;
            Archive.globals.Smallwin = new Rectangle(1, 2, 3, 4);
            form.Close();
            using (var key = Registry.CurrentUser.OpenSubKey(ParamsKey))
            {
                Assert.NotNull(key.GetValue("Slice"));
                // Written as X, Y, Width, Height joined by ", ", not as Rectangle.ToString() gives
                // it.
                Assert.Equal("1, 2, 3, 4", key.GetValue("SmallWin"));
                Assert.Equal(dir, key.GetValue("LastPath"));
            }
        }
    }
}
