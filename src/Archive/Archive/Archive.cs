/*
 * Runs a per-client document archive window over a folder tree whose root path and client number
 * come from the registry; only entries whose names start with the six-digit client number are
 * listed. ReadFiles fills the grid for one folder and records it in MyDir.Text, which the add,
 * drop, paste, scan, rename and navigation handlers all treat as the current folder. New documents
 * are stored as client number + today's yyMMdd + "-" + original name, then get a row whose name
 * cell is opened for editing, and Lv_CellEndEdit renames the file or folder on disk when that edit
 * ends. Each row's Tag holds a file's full path or a folder's root-relative path, and the static
 * globals class holds the settings these handlers share.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Win32;

// ReSharper disable RedundantNameQualifier

namespace archive
{
    public partial class Archive : Form
    {
        // ReSharper disable once InconsistentNaming
        public List<FileData> Flist { get; set; }
        /// <summary>
        /// Name cell text captured before a rename; Lv_CellEndEdit uses it to locate a folder on
        /// disk and as the fallback when the edited name comes out empty.
        /// </summary>
        public string OldCell;
       
        /// <summary>
        /// Client details read from the registry in the constructor; CliName appears in the status
        /// bar text set by Archive_Load.
        /// </summary>
        public string CliName;
        public string CliPhone1;
        public string CliPhone2;
        public string CliFax;
        public string CliMail;
        public Archive()
        {
            Flist = new List<FileData>();
            InitializeComponent();
            // Settings come from the current user's 32-bit registry view; CreateSubKey opens the
            // key or creates it when absent, so a first run reaches the reads below with an empty
            // key.
            var regkey = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Registry32);
            try
            {
                regkey = regkey.CreateSubKey(@"Software\Norvarix\Kalut-Kfula\ArchiveParams\");
                // The reads run in order inside one try: the first missing value makes ToString
                // throw on null, and every value after it keeps its default, e.g. with no ArcPath,
                // DataPath stays null and Archive_Load shows nothing.
                globals.DataPath = regkey.GetValue("ArcPath").ToString();
                globals.CliNo = Convert.ToInt32(regkey.GetValue("CliNo").ToString());
                // Clistamp is CliNo zero-padded to six digits, e.g. 42 becomes 000042; it is the
                // prefix every listed folder and file must carry.
                globals.Clistamp = globals.CliNo.ToString("000000");
                CliName = regkey.GetValue("CliName").ToString();
                CliMail = regkey.GetValue("Mail").ToString();
                CliPhone1 = regkey.GetValue("Phone1").ToString();
                CliPhone2 = regkey.GetValue("Phone2").ToString();
                CliFax = regkey.GetValue("Fax").ToString();
                RectangleConverter convtor = new RectangleConverter();
                // Rectangles are stored as RectangleConverter strings and written back in the same
                // form by Archive_FormClosing.
                globals.mslice = (Rectangle)convtor.ConvertFromString(regkey.GetValue("Slice").ToString());
                globals.Smallwin = (Rectangle)convtor.ConvertFromString(regkey.GetValue("SmallWin").ToString());
                globals.LastPath = regkey.GetValue("LastPath").ToString();
            }
            catch
            {
                // ignored
            }
            // Reached on both the success path and the swallowed-failure path, so the key is
            // closed either way.
            regkey.Close();
            // The wheel handler is attached in code; Lv_MouseWheel turns each wheel event into a
            // one-row selection move.
            Lv.MouseWheel += Lv_MouseWheel;
        }

        private void Archive_Load(object sender, EventArgs e)
        {
            // The comparer must be attached before ReadFiles sorts, so the date columns compare as
            // dates instead of as text.
            Lv.SortCompare += Lv_SortCompare;
            if (globals.DataPath == null)
                return;
            // The working directory matters for relative paths: Lv_DragDrop writes multi-file
            // virtual drops by bare file name into it before copying them into the archive.
            Directory.SetCurrentDirectory(globals.DataPath);
            ReadFiles(globals.DataPath);
            Mystat.Text = "ארכיון מסמכים ללקוח : " + globals.CliNo + "-" + CliName;
        }

        /// <summary>
        /// Rebuilds the grid for one folder. Subfolders and files are matched by the Clistamp
        /// prefix and each is inserted at the top, so only the descending sort on column 1 sets the
        /// final order; folder rows have an empty date, which Lv_SortCompare reads as a far-future
        /// date, putting them above every file.
        /// </summary>
        private void ReadFiles(string path)
        {
            MyDir.Text = path;
            Lv.Rows.Clear();
            foreach (var s in Directory.GetDirectories(path, globals.Clistamp + "*"))
            {
                    addDir(s);              
            }
            foreach (var fl in Directory.GetFiles(path, globals.Clistamp + "*.*"))
            {
                    addline(fl);
            }
            var sortColumn = Lv.Columns[1];
            if (Lv.Rows.Count > 0)
            {
                // Row 0 is selected after sorting because the handlers all read SelectedRows[0];
                // with no rows the sort and selection are skipped.
                Lv.Sort(sortColumn, ListSortDirection.Descending);
                Lv.Rows[0].Selected = true;
            }
            Lv.Focus();
        }

        /// <summary>
        /// Builds a folder row. The shown name is the lowercased folder name with the client prefix
        /// removed, e.g. 000042misc shows as misc; the Tag drops the root path, leaving a relative
        /// path such as \000042misc that View_Click and Lv_DragDrop append back onto
        /// globals.DataPath.
        /// </summary>
        private void addDir(string fl)
        {
            DataGridViewRow row = (DataGridViewRow)Lv.RowTemplate.Clone();
            row.CreateCells(Lv);
            string target = Path.GetFileNameWithoutExtension(fl).ToLower();
            target = target.Replace(globals.Clistamp, " ").Trim();
            row.Tag = fl.Replace(globals.DataPath, " ").Trim();
            row.Cells[1].Value = "";
            row.Cells[2].Value = "";
            row.Cells[3].Value = target;
            row.Cells[4].Value = "";
            // This column 5 label is the marker Lv_CellEndEdit, View_Click, Deletefile_Click and
            // Lv_DragDrop compare against to tell folders from files; the text must stay identical
            // in all of them.
            row.Cells[5].Value = "ספריה";
            Image img = Properties.Resources.folder;
            // Scaled to a 16x16 thumbnail for the image column.
            img = img.GetThumbnailImage(16, 16, null, IntPtr.Zero);
            row.Cells[0].Value = img;
            Lv.Rows.Insert(0, row);
        }

        /// <summary>
        /// Builds a file row from the stored name layout: six client digits, yyMMdd, a dash, then
        /// the user's name. For 000042YYMMDD-report.pdf, column 1 becomes DD-MM-20YY from
        /// characters 6 to 11, column 3 becomes report (everything after the 13-character stamp)
        /// and column 4 becomes .pdf; Substring(13) needs the name part to be at least 13
        /// characters long.
        /// </summary>
        private void addline(string fl)
        {
            var fname = Path.GetFileNameWithoutExtension(fl).ToLower();
            var tarike = fname.Substring(10, 2) + "-" + fname.Substring(8, 2) + "-20" + fname.Substring(6, 2);
            DataGridViewRow row = (DataGridViewRow)Lv.RowTemplate.Clone();
            row.CreateCells(Lv);
            row.Tag = fl;
            row.Cells[1].Value = tarike;
            // Column 2 is the file system's last write time, kept separate from the storage date
            // encoded in the name.
            row.Cells[2].Value = File.GetLastWriteTime(fl).ToString("dd-MM-yyyy");
            row.Cells[3].Value = fname.Substring(13);
            row.Cells[4].Value = Path.GetExtension(fl).ToLower();
            Image img;
            // The extension picks the type label and icon; tarike is reused to hold the column 5
            // label, and any extension not listed gets the default label and note icon.
            switch ((string)row.Cells[4].Value)
            {
                case ".pdf":
                    tarike = "PDF";
                    img = Properties.Resources.pdf;
                    break;
                case ".doc":
                case ".docx":
                    tarike = "קובץ וורד";
                    img = Properties.Resources.word;
                    break;
                case ".xls":
                case ".xlsx":
                case ".csv":
                    tarike = "קובץ אקסל";
                    img = Properties.Resources.excel;
                    break;
                case ".txt":
                    tarike = "קובץ טקסט";
                    img = Properties.Resources.text;
                    break;
                case ".jpg":
                case ".bmp":
                case ".gif":
                case ".png":
                    tarike = "קובץ תמונה";
                    img = Properties.Resources.image;
                    break;
                default:
                    tarike = "לא מוגדר";
                    img = Properties.Resources.note;
                    break;
            }
            img = img.GetThumbnailImage(16, 16, null, IntPtr.Zero);
            row.Cells[5].Value = tarike;
            row.Cells[0].Value = img;
            // Inserting at index 0 lets callers open the new row's name for editing through
            // Lv.Rows[0].Cells[3] right after this returns.
            Lv.Rows.Insert(0, row);
        }

        /// <summary>
        /// Each wheel event moves the selection by exactly one row whatever the Delta size: down
        /// for a negative Delta, up otherwise, clamped to the first and last rows.
        /// </summary>
        private void Lv_MouseWheel(object sender, MouseEventArgs e)
        {
           if (Lv.RowCount == 0)
                return;

            var line = Lv.SelectedRows[0].Index;
            if (line < 0)
                return;
            if (line > Lv.Rows.Count - 1)
                return;

            if (e.Delta < 0)
                line++;
            else
                line--;
            if (line < 0)
                line = 0;
            if (line > Lv.Rows.Count - 1)
                line = Lv.Rows.Count - 1;

            Lv.Rows[line].Selected = true;
           
        }

        /// <summary>
        /// Only header cells (RowIndex -1) get the gradient; data cells return early and paint
        /// normally.
        /// </summary>
        private void Lv_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex != -1)
                return;
            //Create a Linear gradient brush to do the custom painting
            System.Drawing.Drawing2D.LinearGradientBrush gBrush =
            new System.Drawing.Drawing2D.LinearGradientBrush(new Point(0, 0), new Point(0, e.CellBounds.Height), Color.Red,
                      Color.Yellow);

            // Create a ColorBlend object for the LinearGradientBrush.
            System.Drawing.Drawing2D.ColorBlend cBlend = new System.Drawing.Drawing2D.ColorBlend(3);
            // The blend uses the same colour at both edges and a second colour at the midpoint,
            // replacing the brush's two constructor colours.
            cBlend.Colors = new Color[] {Color.FromArgb(255, 31, 28, 44), Color.FromArgb(255, 75, 108, 183),
                 Color.FromArgb(255, 31, 28, 44) 
               };

            cBlend.Positions = new[] { 0.0f, 0.5f, 1.0f };
            gBrush.InterpolationColors = cBlend;
            // Draw the Background using the gradient created above
            e.Graphics.FillRectangle(gBrush, e.CellBounds);

            // Draw rest of styles.
            e.Paint(e.ClipBounds, DataGridViewPaintParts.Border
                           | DataGridViewPaintParts.ContentBackground
                           | DataGridViewPaintParts.ContentForeground
                           | DataGridViewPaintParts.ErrorIcon
                           | DataGridViewPaintParts.Focus
                           | DataGridViewPaintParts.SelectionBackground);
            // Since all the painting is done, do not paint the cell.
            e.Handled = true;
        }

        /// <summary>
        /// Copies a picked file into the current folder under client number + today's yyMMdd + "-"
        /// + original name. If that name already exists, the old copy is deleted and its existing
        /// row kept, so adding the same file twice on one day replaces it without a second row;
        /// otherwise a row is added and its name cell opened for editing before the copy runs, and
        /// the rename in Lv_CellEndEdit only happens after this handler has returned.
        /// </summary>
        private void AddFile_Click(object sender, EventArgs e)
        {
            var loadPicture = new OpenFileDialog
            {
                CheckFileExists = true,
                Filter = "כל הקבצים|*.*",
                InitialDirectory = globals.LastPath.Length < 1 ? Environment.CurrentDirectory : globals.LastPath,
                FilterIndex = 0,
                RestoreDirectory = true
            };
            if (loadPicture.ShowDialog() != DialogResult.OK)
                return;
            var today = DateTime.Now.ToString("yyMMdd");
            var kuvz = globals.CliNo.ToString("000000") + today + "-" + Path.GetFileName(loadPicture.FileName);
            // Remembered for the next dialog and saved to the registry by Archive_FormClosing.
            globals.LastPath= Path.GetDirectoryName(loadPicture.FileName);
            try
            {
                if (File.Exists(Path.Combine(MyDir.Text, kuvz)))
                    File.Delete(Path.Combine(MyDir.Text, kuvz));
                else
                {
                    addline(Path.Combine(MyDir.Text, kuvz));
                    // Switches to the Hebrew keyboard layout for typing the name; Lv_CellEndEdit
                    // switches back to English.
                    ChangeInputLanguage("HE");
                    Lv.CurrentCell = Lv.Rows[0].Cells[3];
                    Lv.BeginEdit(true);
                }
                File.Copy(loadPicture.FileName, Path.Combine(MyDir.Text, kuvz));
            }
            catch
            {
                MessageBox.Show("לא ניתן להעתיק את הקובץ המבוקש\r\nבדוק שאינו בשימוש על ידי תוכנה כשלשהיא", globals.Cap, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }

        /// <summary>
        /// Selects the first installed input language whose culture name, uppercased, starts with
        /// the given prefix, e.g. HE matches he-IL; with no match the current layout stays as it
        /// is.
        /// </summary>
        public static void ChangeInputLanguage(string language)
        {
            foreach (InputLanguage lang in InputLanguage.InstalledInputLanguages)
            {
                if (!lang.Culture.Name.ToUpper().StartsWith(language)) continue;
                InputLanguage.CurrentInputLanguage = lang;
                break;
            }
        }

        /// <summary>
        /// Only opens the selected row's name cell for editing; the rename on disk is done by
        /// Lv_CellEndEdit once the edit ends.
        /// </summary>
        private void Rename_Click(object sender, EventArgs e)
        {
            if (Lv.Rows.Count == 0)
                return;
            if (Lv.SelectedRows[0].Index < 0)
                return;
            if (Lv.SelectedRows[0].Index > Lv.Rows.Count - 1)
                return;
            Lv.CurrentCell = Lv.Rows[Lv.SelectedRows[0].Index].Cells[3]; 
            // שם הקובץ 
            ChangeInputLanguage("HE");

            // Captured before BeginEdit, so it still holds the name as it was before the user
            // types.
            OldCell = Lv.SelectedRows[0].Cells[3].Value.ToString();
            Lv.BeginEdit(true); 
        }

        /// <summary>
        /// Applies an edited name to disk. The text goes through CleanMe and falls back to OldCell
        /// if nothing is left. Folders are moved from Clistamp+OldCell to Clistamp+new name inside
        /// the current folder; files keep their 13-character stamp and extension, so
        /// 000042YYMMDD-report.pdf edited to summary becomes 000042YYMMDD-summary.pdf in the same
        /// directory.
        /// </summary>
        private void Lv_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // A cleared cell comes back as null; putting OldCell back, or the default new-file
            // text when none was recorded, keeps the ToString below from failing.
            if (Lv.SelectedRows[0].Cells[3].Value == null)
            {
                if(OldCell==null)
                    OldCell = "קובץ חדש";
                Lv.SelectedRows[0].Cells[3].Value = OldCell;
            }
            string nName = globals.CleanMe(Lv.SelectedRows[0].Cells[3].Value.ToString());           
            if (nName == "")
                nName = OldCell;
            Lv.SelectedRows[0].Cells[3].Value = nName;
            ChangeInputLanguage("EN"); // לתוכנה אנגלית 
            if (Lv.SelectedRows[0].Cells[5].Value.ToString() == "ספריה")
            {
                var oldPath = Path.Combine(MyDir.Text, globals.Clistamp + OldCell);
                var newPath = Path.Combine(MyDir.Text, globals.Clistamp + Lv.SelectedRows[0].Cells[3].Value);
                try
                {
                    Directory.Move(oldPath, newPath);
                    // The Tag is rebuilt root-relative, the same form addDir produces, so
                    // View_Click can still append it to globals.DataPath.
                    Lv.SelectedRows[0].Tag = newPath.Replace(globals.DataPath, " ").Trim();
                }
                catch
                {
                    // On failure the cell shows the row's Tag text, the folder's relative path, in
                    // place of the rejected name.
                    Lv.SelectedRows[0].Cells[3].Value = Lv.SelectedRows[0].Tag.ToString();
                }
                return;
            }
            var orgfile = Lv.SelectedRows[0].Tag.ToString();
            var stamp = Path.GetFileNameWithoutExtension(orgfile);
            // The first 13 characters are the six client digits, yyMMdd and the dash.
            stamp = stamp.Substring(0, 13);
            nName = Path.Combine(Path.GetDirectoryName(orgfile), stamp + Lv.SelectedRows[0].Cells[3].Value + Path.GetExtension(orgfile));
            // An unchanged resulting path means nothing to rename, so no move is attempted.
            if (nName == orgfile)
                return;
            try
            {
                File.Move(orgfile, nName);
                // The Tag must follow the file so later view, delete and rename calls use the new
                // path.
                Lv.SelectedRows[0].Tag = nName;
            }
            catch
            {
                MessageBox.Show("לא ניתן לשנות את שם הקובץ המבוקש\r\nבדוק שאינו בשימוש על ידי תוכנה כשלשהיא", globals.Cap, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
        }

        /// <summary>
        /// Deletes the selected file after a confirmation whose default button is No; folder rows
        /// are ignored. The row is removed only after File.Delete succeeds, so a failed delete
        /// leaves the grid matching the disk.
        /// </summary>
        private void Deletefile_Click(object sender, EventArgs e)
        {
            if (Lv.Rows.Count == 0)
                return;
            if (Lv.SelectedRows[0].Index < 0)
                return;
            if (Lv.SelectedRows[0].Index > Lv.Rows.Count - 1)
                return;
            if ((string)Lv.SelectedRows[0].Cells[5].Value == "ספריה")
                return;

            if (MessageBox.Show("האם למחוק את הקובץ : " + Lv.Rows[Lv.SelectedRows[0].Index].Cells[3].Value, globals.Cap, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading) != DialogResult.Yes)
                return;
            var orgfile = Lv.SelectedRows[0].Tag.ToString();
            try
            {
                File.Delete(orgfile);
            }
            catch
            {
                MessageBox.Show("לא ניתן למחוק את הקובץ המבוקש\r\nבדוק שאינו בשימוש על ידי תוכנה כשלשהיא", globals.Cap, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                return;
            }
            Lv.Rows.Remove(Lv.SelectedRows[0]);
        }

        /// <summary>
        /// For a folder row, enters it: the working directory and the grid both move to
        /// globals.DataPath + the row's relative Tag. For a file row, the file is opened through
        /// the shell with its associated program, and a Tag that no longer exists on disk does
        /// nothing.
        /// </summary>
        private void View_Click(object sender, EventArgs e)
        {
            if (Lv.Rows.Count == 0)
                return;
            if (Lv.SelectedRows[0].Index < 0)
                return;
            if (Lv.SelectedRows[0].Index > Lv.Rows.Count - 1)
                return;
            if ((string)Lv.SelectedRows[0].Cells[5].Value == "ספריה")
            {
                try
                {
                    Directory.SetCurrentDirectory(globals.DataPath + Lv.SelectedRows[0].Tag.ToString());
                    ReadFiles(globals.DataPath + Lv.SelectedRows[0].Tag.ToString());
                }
                catch
                {
                    // ignored
                }
                return;
            }
            var orgfile = Lv.SelectedRows[0].Tag.ToString();
            if (!File.Exists(orgfile))
                return;
            var prstart = new System.Diagnostics.Process
            {
                StartInfo =
                {
                    FileName = orgfile,
                    Verb = "Open",
                    WorkingDirectory = MyDir.Text,
                    UseShellExecute = true
                }
            };
            prstart.Start();
        }

        /// <summary>
        /// Double-click opens a file or enters a folder, exactly as the View button does.
        /// </summary>
        private void Lv_DoubleClick(object sender, EventArgs e)
        {
            View_Click(sender, e);
        }
        /// <summary>
        /// The scanner dialog is modal, so the reload runs after it closes and lists any new files
        /// in the current folder.
        /// </summary>
        private void Scan_Click(object sender, EventArgs e)
        {
            var sc = new Scanner();
            sc.ShowDialog();
            ReadFiles(MyDir.Text);
        }

        /// <summary>
        /// Writes back Slice, SmallWin and LastPath; the archive path and client details read by
        /// the constructor are not written here.
        /// </summary>
        private void Archive_FormClosing(object sender, FormClosingEventArgs e)
        {
            var regkey = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Registry32);
            regkey = regkey.OpenSubKey(@"Software\Norvarix\Kalut-Kfula\ArchiveParams\", true);
            RectangleConverter convtor = new RectangleConverter();
            regkey.SetValue("Slice", convtor.ConvertToString(globals.mslice));
            regkey.SetValue("SmallWin", convtor.ConvertToString(globals.Smallwin));
            regkey.SetValue("LastPath", globals.LastPath);
        }

        private void Tb_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        /// <summary>
        /// Static state shared by every handler: the archive root, the client number and its
        /// six-digit prefix, the last browse folder, the message caption and two persisted
        /// rectangles. The constructor fills them from the registry, and the initialisers below are
        /// what the fields that have them keep when a registry read fails.
        /// </summary>
        public static class globals
        {
            /// <summary>
            /// Root of the archive; null until the constructor reads it, and Archive_Load shows
            /// nothing while it is null.
            /// </summary>
            public static string DataPath;
            public static int CliNo;
            /// <summary>
            /// Six-digit form of CliNo, used both as the listing filter and as the start of every
            /// new name.
            /// </summary>
            public static string Clistamp;

            public static string Atom;
            public static string TmpBmp;
            public static string ParmStr;
            /// <summary>
            /// Builds a code from text holding "1203" and "1204" keys. The three characters one
            /// past the 7-character "1203": key pick a letter, Q for 300, 305, 310, 320 or 340 and
            /// J for 330; then the text after "1204": up to the next quote is appended. Trace: in
            /// {"1203":"330","1204":"ABC"} the key starts at 1, so index 9 holds 330, giving J, and
            /// the result is JABC. The key must not sit at index 0, and an unlisted code yields the
            /// value with no letter.
            /// </summary>
            public static string XlateLong(string bc)
            {
                string rslt = "";
                int pp = bc.IndexOf("\"1203\":");
                if (pp > 0)
                {
                    string stp = bc.Substring(pp + 8, 3);
                    switch (stp)
                    {
                        case "300":
                        case "305":
                        case "310":
                        case "320":
                        case "340":
                            rslt = "Q";
                            break;
                        case "330":
                            rslt = "J";
                            break;
                        default:
                            break;
                    }
                    int start = bc.IndexOf("\"1204\":");
                    string bufr = bc.Substring(start + 8);
                    int bp = bufr.IndexOf("\"");
                    rslt = rslt + bufr.Substring(0, bp);
                }
                return rslt;
            }

            /// <summary>
            /// Turns a letter-prefixed code into a readable label: the first character picks a
            /// Hebrew document-type name and the remainder follows after " : ", e.g. J123 gives the
            /// J label, then " : 123". An unlisted first letter leaves the label empty, so the
            /// result starts with " : "; the Q and J letters match those XlateLong produces.
            /// </summary>
            public static string xlate(string bc)
            {
                var rslt = "";
                switch (bc.Substring(0, 1))
                {
                    case "I":
                        rslt = "חשבונית מס";
                        break;
                    case "A":
                        rslt = "חשבונית מס/קבלה";
                        break;
                    case "J":
                        rslt = "הודעת זיכוי";
                        break;
                    case "D":
                        rslt = "תעודת משלוח";
                        break;
                    case "O":
                        rslt = "הזמנת לקוח";
                        break;
                    case "L":
                        rslt = "הצעת מחיר";
                        break;
                    case "Z":
                        rslt = "חשבון עיסקה";
                        break;
                    case "H":
                        rslt = "תעודת החזרה";
                        break;
                    case "K":
                        rslt = "קבלה";
                        break;
                    case "Q":
                        rslt = "חשבונית ספק";
                        break;
                    case "R":
                        rslt = "ת. משלוח ספק";
                        break;
                    case "N":
                        rslt = "הזמנת ספק";
                        break;
                    case "S":
                        rslt = "חיוב ספק";
                        break;
                    case "":
                        rslt = "";
                        break;
                }
                return rslt + " : " + bc.Substring(1);
            }

         
            /// <summary>
            /// Removes characters not allowed in Windows file names, plus dots and single quotes,
            /// e.g. a.b/c becomes abc. With dots removed an edited name cannot carry its own
            /// extension, and Lv_CellEndEdit always reattaches the original one.
            /// </summary>
            public static string CleanMe(string NewFile)
            {
                NewFile = NewFile.Replace(@"\", "");
                NewFile = NewFile.Replace("/", "");
                NewFile = NewFile.Replace("?", "");
                NewFile = NewFile.Replace(".", "");
                NewFile = NewFile.Replace(@"*", "");
                NewFile = NewFile.Replace(@":", "");
                NewFile = NewFile.Replace("<", "");
                NewFile = NewFile.Replace(">", "");
                NewFile = NewFile.Replace("|", "");
                NewFile = NewFile.Replace("'", "");
                NewFile = NewFile.Replace("\"", "");
                return NewFile;
            }

            /// <summary>
            /// Caption for every error and confirmation box in this form.
            /// </summary>
            public static string Cap = "שגיאת מערכת";
            public static string LastPath = "";
            /// <summary>
            /// mslice and Smallwin are loaded from and saved to the registry by this form; these
            /// initialisers apply when loading them fails.
            /// </summary>
            public static Rectangle mslice = new Rectangle(0, 0, 1000, 600);
            public static Rectangle Smallwin = new Rectangle(0, 0, 0, 0);
        }

        // ReSharper disable once InconsistentNaming
        public class FileDrop
        {
            /// <summary>
            /// Returns the dropped file paths, or an empty collection when the data has no
            /// file-drop list. An empty list can come from a source that delivers files
            /// asynchronously; ProcessFileDropAsync then drives that transfer and the list is read
            /// again.
            /// </summary>
            public static async Task<StringCollection> GetFileDrop(DataObject dataobject)
            {
                if (dataobject.ContainsFileDropList())
                {
                    StringCollection files = dataobject.GetFileDropList();
                    if (files.Count == 0)
                    {
                        if (await ProcessFileDropAsync(dataobject))
                        {
                            files = dataobject.GetFileDropList();
                        }
                    }
                    return files;
                }
                return new StringCollection();
            }
            /// <summary>
            /// Reaches the underlying COM data object through the private innerData fields of
            /// DataObject and its OleConverter wrapper, located by reflection, so it depends on
            /// those framework internals keeping their names. If that object supports asynchronous
            /// extraction and reports async mode, a FileDrop read is bracketed by StartOperation
            /// and EndOperation on a worker thread and true is returned; every other case returns
            /// false.
            /// </summary>
            private static async Task<bool> ProcessFileDropAsync(DataObject dataobject)
            {
                var innerdata = (System.Windows.Forms.IDataObject)dataobject.GetType().GetField("innerData", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(dataobject);
                var innerdatatype = innerdata.GetType();
                if (innerdatatype.Name == "OleConverter")
                {
                    var olecvrt = innerdatatype.GetField("innerData", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(innerdata);
                    var asyncitem = olecvrt as IDataObjectAsyncCapability;
                    if (asyncitem != null)
                    {
                        var isasync = 0;
                        asyncitem.GetAsyncMode(out isasync);
                        if (isasync != 0)
                        {
                            await Task.Run(() =>
                            {
                                asyncitem.StartOperation(null);
                                dataobject.GetData("FileDrop");
                                // EndOperation reports success (HRESULT 0) and a copy effect (1)
                                // back to the source.
                                asyncitem.EndOperation(0, null, 0x1);
                            });
                            return true;
                        }
                    }
                }
                return false;
            }
            /// <summary>
            /// COM interface bound by its GUID; the methods must stay in this order because COM
            /// calls go by slot position, not by name.
            /// </summary>
            [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown), System.Runtime.InteropServices.Guid("3D8B0590-F691-11d2-8EA9-006097DF5BD4")]
            public interface IDataObjectAsyncCapability
            {
                void SetAsyncMode([System.Runtime.InteropServices.In]int fDoOpAsync);
                void GetAsyncMode(out int pfIsOpAsync);
                void StartOperation([System.Runtime.InteropServices.In]IBindCtx pbcReserved);
                void InOperation(out int pfInAsyncOp);
                void EndOperation([System.Runtime.InteropServices.In]int hResult, [System.Runtime.InteropServices.In]IBindCtx pbcReserved, [System.Runtime.InteropServices.In]uint dwEffects);
            }
        }

        // ReSharper disable once InconsistentNaming
        public struct FileData
        {
            public string OrgFile;
            public DateTime Olddate;
            public DateTime newdate;
            public string name;
            public string ext;
            public string type;
        }

        /// <summary>
        /// Handles three kinds of drop. Virtual files, announced by FileGroupDescriptor, are saved
        /// from their FileContents streams and copied in under stamped names; ordinary file lists
        /// go through FileDrop.GetFileDrop and are copied the same way. Afterwards a text drop
        /// holding one archive path, as Lv_MouseMove produces, moves that file into the folder row
        /// under the cursor. Every copy follows the AddFile_Click rule: an existing stamped name is
        /// replaced without a new row, otherwise a row is added and its name opened for editing.
        /// </summary>
        private async void Lv_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent("FileGroupDescriptor"))
            {
                #region dropped
                Stream theStream = (Stream)e.Data.GetData("FileGroupDescriptor");

                byte[] fileGroupDescriptor = new byte[512];
                // Only the first 512 bytes are read; the name is taken from offset 76 up to the
                // first zero byte and decoded with the system default code page.
                theStream.Read(fileGroupDescriptor, 0, 512);
                // used to build the filename from the FileGroupDescriptor block
                byte[] fileNameBytes = new byte[512];
                // this trick gets the filename of the passed attached file
                for (int i = 76; fileGroupDescriptor[i] != 0; i++)
                {
                    fileNameBytes[i - 76] = fileGroupDescriptor[i];
                }
                string fileName = Encoding.Default.GetString(fileNameBytes).TrimEnd('\0');
                theStream.Close();

                string path = System.IO.Path.GetTempPath();
                // The single-file path stages the content in the temp folder under the
                // descriptor's file name.
                string theFile = path + Path.GetFileName(fileName);

                // A null FileContents here is treated as a multi-item drop, handled through a
                // wrapper that returns every name and stream.
                MemoryStream theFileData = (MemoryStream)e.Data.GetData("FileContents", true);

                if (theFileData == null)
                {

                    // handle multiple files
                    iwantedue.Windows.Forms.OutlookDataObject dataObject = new iwantedue.Windows.Forms.OutlookDataObject(e.Data);

                    // Get the names and data streams of the files dumped
                    string[] filenames = (string[])dataObject.GetData("FileGroupDescriptorW");
                    // filenames and filestreams are parallel arrays, matched by index.
                    MemoryStream[] filestreams = (MemoryStream[])dataObject.GetData("FileContents");

                    for (int fileInd = 0; fileInd < filenames.Length; fileInd++)
                    {
                        string filename = Path.GetFileName(filenames[fileInd]);

                        MemoryStream filestream = filestreams[fileInd];

                        // Write the file to current directory
                       var f = File.Create(filename);
                        // The file was created by bare name, so it lands in the process working
                        // directory before being copied into the archive and deleted.
                        filestream.WriteTo(f);
                        f.Close();
                        var today = DateTime.Now.ToString("yyMMdd");
                        var kuvz = globals.CliNo.ToString("000000") + today + "-" + Path.GetFileName(filename);
                        if (File.Exists(Path.Combine(MyDir.Text, kuvz)))
                            File.Delete(Path.Combine(MyDir.Text, kuvz));
                        else
                        {
                            addline(Path.Combine(MyDir.Text, kuvz));
                            ChangeInputLanguage("HE");
                            Lv.CurrentCell = Lv.Rows[0].Cells[3];
                            Lv.BeginEdit(true);
                        }
                        // Copy then delete moves the staged file into the current folder under its
                        // stamped name.
                        File.Copy(filename, Path.Combine(MyDir.Text, kuvz));
                        File.Delete(filename);
                    }
                }
                else // one explorer or outlook files
                {
                    var bytes = new byte[theFileData.Length];
                    theFileData.Position = 0;
                    // Position is reset so the read starts at the first byte; the int cast limits
                    // this path to streams under 2 GB.
                    theFileData.Read(bytes, 0,  (int) theFileData.Length);
                    var fstrm = new FileStream(theFile, FileMode.Create);
                    fstrm.Write(bytes, 0, bytes.Length);
                    fstrm.Close();
                    var fi = new FileInfo(theFile);
                    if ( fi.Exists)
                    {
                        var today = DateTime.Now.ToString("yyMMdd");
                        var kuvz = globals.CliNo.ToString("000000") + today + "-" + Path.GetFileName(fileName);
                        if (File.Exists(Path.Combine(MyDir.Text, kuvz)))
                            File.Delete(Path.Combine(MyDir.Text, kuvz));
                        else
                        {
                            addline(Path.Combine(MyDir.Text, kuvz)); 
                            ChangeInputLanguage("HE");
                            Lv.CurrentCell = Lv.Rows[0].Cells[3];
                            Lv.BeginEdit(true);
                        }
                        File.Copy(theFile, Path.Combine(MyDir.Text, kuvz));
                        // The temp staging file is removed once copied.
                        fi.Delete();

                    }
                }
                #endregion
                // copy from outlook
            }
            else
            {
                #region file or dir from internal drop
                // For the internal drag from Lv_MouseMove the data holds only text, so this
                // returns an empty collection and the loop does nothing.
                var files = await FileDrop.GetFileDrop(e.Data as DataObject);
                foreach (var fName in files)
                {
                    var today = System.DateTime.Now.ToString("yyMMdd");
                    var kuvz = globals.CliNo.ToString("000000") + today + "-" + Path.GetFileName(fName);
                    try
                    {
                        if (File.Exists(Path.Combine(MyDir.Text, kuvz)))
                            File.Delete(Path.Combine(MyDir.Text, kuvz));
                        else
                        {
                            addline(Path.Combine(MyDir.Text, kuvz));
                            ChangeInputLanguage("HE");
                            Lv.CurrentCell = Lv.Rows[0].Cells[3];
                            Lv.BeginEdit(true);
                        }
                        // A failed copy for one file is skipped silently and the loop goes on with
                        // the rest.
                        File.Copy(fName, Path.Combine(MyDir.Text, kuvz));
                    }
                    catch
                    {
                        // ignored
                    }
                }
                #endregion
            }
            // אם לספרייה
            if (e.Data.GetDataPresent(DataFormats.UnicodeText))
            {
                // The payload is the one-element path array Lv_MouseMove puts in its DataObject;
                // only the first entry is used and it must exist on disk.
                var names = e.Data.GetData(DataFormats.UnicodeText) as string[];
                if (names == null || !File.Exists(names[0]))
                    return;
                var dropPoint = Lv.PointToClient(new Point(e.X, e.Y));
                // The drop point is converted from screen to grid coordinates to find the row
                // under the cursor; a drop outside any row returns.
                var hiLine = Lv.HitTest(dropPoint.X, dropPoint.Y).RowIndex;
                if (hiLine < 0 || hiLine > Lv.Rows.Count - 1)
                    return;
                if (Lv.Rows[hiLine].Cells[5].Value.ToString() != "ספריה")
                {
                    // Dropping onto a file row only beeps.
                    System.Media.SystemSounds.Beep.Play();
                    return;
                }
                // Target is the folder's relative Tag appended to the root, plus the dragged
                // file's own name, which keeps its stamp.
                var target = Path.Combine(globals.DataPath + Lv.Rows[hiLine].Tag, Path.GetFileName(names[0]));
                try
                {
                    // Copy then delete moves the file, and ReadFiles drops it from the current
                    // listing; an existing target makes Copy throw and nothing changes.
                    File.Copy(names[0], target);
                    File.Delete(names[0]);
                    ReadFiles(MyDir.Text);
                }
                catch
                {
                    // ignored
                }
            }
           
        }

        private void Lv_DragEnter(object sender, DragEventArgs e)
        {

            // Copy is offered for the same three formats Lv_DragDrop handles: file lists, text
            // paths from internal drags and virtual-file descriptors.
            if (e.Data.GetDataPresent(DataFormats.FileDrop) || e.Data.GetDataPresent(DataFormats.UnicodeText) || e.Data.GetDataPresent("FileGroupDescriptor"))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Ctrl+V and Shift+Insert paste into the current folder. A clipboard bitmap is saved as a
        /// JPEG named by CheckKaful and opened for renaming; a clipboard file list is copied in
        /// under stamped names and listed. The clipboard is cleared after use, so repeating the
        /// keystroke finds nothing to paste.
        /// </summary>
        private void Lv_KeyDown(object sender, KeyEventArgs e)
        {
            {
                if ((e.Control && e.KeyCode == Keys.V) || (e.Shift && e.KeyCode == Keys.Insert))
                {
                    if (Clipboard.GetDataObject() != null)
                    {
                        var data = Clipboard.GetDataObject();
                        if (data.GetDataPresent(DataFormats.Bitmap))
                        {
                            var pic = (Image)data.GetData(DataFormats.Bitmap, true);

                            var today = DateTime.Now.ToString("yyMMdd");
                            var kuvz = globals.CliNo.ToString("000000") + today + "-" + CheckKaful() + ".jpg";

                            // The bitmap is written as JPEG whatever its source format, and the
                            // row is added only after the file exists.
                            pic.Save(Path.Combine(MyDir.Text, kuvz), System.Drawing.Imaging.ImageFormat.Jpeg);
                            addline(Path.Combine(MyDir.Text, kuvz));
                            ChangeInputLanguage("HE");
                            Lv.CurrentCell = Lv.Rows[0].Cells[3];
                            Lv.BeginEdit(true);
                            Clipboard.Clear();
                        }
                        var files = (string[])data.GetData(DataFormats.FileDrop);
                        if (files == null)
                            return;
                        foreach (var fName in files)
                        {
                            var today = DateTime.Now.ToString("yyMMdd");
                            var kuvz = globals.CliNo.ToString("000000") + today + "-" + Path.GetFileName(fName);
                            try
                            {
                                // Here the copy runs before addline and an existing target is not
                                // deleted, so a name clash throws and that file is skipped with no
                                // row added.
                                File.Copy(fName, Path.Combine(MyDir.Text, kuvz));
                                addline(Path.Combine(MyDir.Text, kuvz));
                                Lv.CurrentCell = Lv.Rows[0].Cells[3];
                            }
                            catch
                            {
                                // ignored
                            }
                            // The clipboard is cleared inside the loop after the first file; the
                            // files array was already read, so the loop still sees every entry.
                            Clipboard.Clear();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Picks a free display name for a pasted image. It counts rows whose name contains the
        /// base text and, if any do, tries " (count)" and raises the count until no row has that
        /// exact name. Trace: rows named base and base (1) give a count of 2, no row is named base
        /// (2), so base (2) is returned; with no matching row the base text is returned alone.
        /// </summary>
        private string CheckKaful()
        {
            string myText = "תמונה זמנית";
            int howMany = 0;
            for (int i = 0; i < Lv.RowCount; i++)
            {
                if (Lv.Rows[i].Cells[3].Value.ToString().Contains(myText))
                    howMany++;
            }
            while (howMany > 0 && Lv.Rows.Cast<DataGridViewRow>().Any(r => r.Cells[3].Value.ToString() == myText + " (" + howMany + ")"))
                howMany++;
            if (howMany > 0)
                myText += " (" + howMany + ")";
            return myText;
        }

        private void MnuAdd_Click(object sender, EventArgs e)
        {
            AddFile_Click(sender, e);
        }

        private void MnuScan_Click(object sender, EventArgs e)
        {
            Scan_Click(sender, e);
        }

        private void MnuRen_Click(object sender, EventArgs e)
        {
            Rename_Click(sender, e);
        }

        private void MnuDel_Click(object sender, EventArgs e)
        {
            Deletefile_Click(sender, e);
        }

        private void MnuShow_Click(object sender, EventArgs e)
        {
            View_Click(sender, e);
        }

        /// <summary>
        /// Sends Ctrl+V as keystrokes so the paste runs through the focused control's key handler,
        /// Lv_KeyDown when the grid has focus.
        /// </summary>
        private void MnuPaste_Click(object sender, EventArgs e)
        {
           System.Windows.Forms.SendKeys.Send("^V");
        }

        /// <summary>
        /// Puts the selected row's Tag on the clipboard as text: the full path for files, the
        /// root-relative path for folders.
        /// </summary>
        private void MnuCopy_Click(object sender, EventArgs e)
        {
            if (Lv.Rows.Count == 0)
                return;
            if (Lv.SelectedRows[0].Index < 0)
                return;
            if (Lv.SelectedRows[0].Index > Lv.Rows.Count - 1)
                return;
            Clipboard.SetText(Lv.SelectedRows[0].Tag.ToString());
        }

        /// <summary>
        /// Compares columns up to index 2 as dates and leaves the others to default comparison.
        /// Empty cells, as on folder rows, are read as 31/12/2100, so a descending sort puts
        /// folders above every file; both the dd-MM-yyyy cell text and that placeholder go through
        /// DateTime.Parse under the current culture.
        /// </summary>
        private void Lv_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            if (e.Column.Index > 2)
                return;
            var str1 = e.CellValue1.ToString();
            var str2 = e.CellValue2.ToString();
            if (str1 == "")
                str1 = "31/12/2100";
            if (str2 == "")
                str2 = "31/12/2100";
            e.SortResult = System.DateTime.Compare(DateTime.Parse(str1), DateTime.Parse(str2));
            e.Handled = true;
        }

        /// <summary>
        /// Goes up one level unless already at the root; GetFullPath resolves the .., so
        /// &lt;root&gt;\000042misc becomes &lt;root&gt;, and the next equality check against
        /// globals.DataPath stops at the root.
        /// </summary>
        private void DirBack_Click(object sender, EventArgs e)
        {
            var mdir = MyDir.Text;
            if (mdir == globals.DataPath)
                return;
            var newPath = Path.GetFullPath(Path.Combine(mdir, ".."));
            Directory.SetCurrentDirectory(newPath);
            ReadFiles(newPath);
        }

        /// <summary>
        /// The dialog receives the current folder; after it closes the listing is rebuilt to show
        /// any new subfolder.
        /// </summary>
        private void NewDir_Click(object sender, EventArgs e)
        {
            var ndir = new NewDir {curdir = MyDir.Text};
            ndir.ShowDialog();
            ReadFiles(MyDir.Text);
        }

        /// <summary>
        /// Any mouse move with the left button held starts a drag of the selected row's Tag as a
        /// one-element text array, which Lv_DragDrop reads back to move a file into a folder row;
        /// the same path also goes on the clipboard as text.
        /// </summary>
        private void Lv_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (Lv.Rows.Count == 0 || Lv.SelectedRows[0].Index < 0 || Lv.SelectedRows[0].Index > Lv.Rows.Count - 1)
                    return;
                // this one is for internal drop or paste
                Clipboard.SetText(Lv.SelectedRows[0].Tag.ToString());
                // for outside drop
                var files = new string [1] { Lv.SelectedRows[0].Tag.ToString() };
                var data = new DataObject(DataFormats.UnicodeText, files);
                // DoDragDrop does not return until the drop completes or is cancelled.
                DoDragDrop(data, DragDropEffects.Copy);
            }
        }

        /// <summary>
        /// KeyPreview is set on the form, so F2 reaches here from any focused control and triggers
        /// the rename button.
        /// </summary>
        private void Archive_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2)
                Rename.PerformClick();
        }

        private void Lv_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }
    }
}
