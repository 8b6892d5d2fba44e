/*
 * Scans one page and saves it as a JPEG named from Archive.globals.Clistamp, today's date and the
 * CleanMe result of the typed document name, then closes; an empty name or no page from
 * ScannerDevice.Acquire shows a right-to-left error and keeps the form open.
 */
using System;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace archive
{
    public partial class Scanner : Form
    {
        public Scanner()
        {
            InitializeComponent();
        }

        private void ScanPage_Click(object sender, EventArgs e)
        {
            var name = Archive.globals.CleanMe(DocName.Text);
            if (name == "")
            {
                MessageBox.Show("יש להקליד שם למסמך", Archive.globals.Cap, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                return;
            }
            var page = ScannerDevice.Acquire();
            if (page == null)
            {
                MessageBox.Show("לא התקבל דף מהסורק\r\nבדוק שהמסמך מונח בסורק", Archive.globals.Cap, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                return;
            }
            // The yyMMdd stamp is six digits with the year first, so names sort by date.
            var kuvz = Archive.globals.Clistamp + DateTime.Now.ToString("yyMMdd") + "-" + name + ".jpg";
            // Path.GetFullPath resolves the bare file name against the current directory.
            page.Save(Path.GetFullPath(kuvz), ImageFormat.Jpeg);
            page.Dispose();
            Close();
        }
    }
}
