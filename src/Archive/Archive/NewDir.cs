/*
 * Creates a subdirectory of curdir named Archive.globals.Clistamp plus the CleanMe result of the
 * typed text, then closes the form; an empty result shows a right-to-left error and keeps the form
 * open.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace archive
{
    public partial class NewDir : Form
    {
        /// <summary>
        /// Parent folder for the new directory; set it before Create is clicked.
        /// </summary>
        public string curdir;

        public NewDir()
        {
            InitializeComponent();
        }

        private void Create_Click(object sender, EventArgs e)
        {
            var name = Archive.globals.CleanMe(DirName.Text);
            if (name == "")
            {
                MessageBox.Show("יש להקליד שם לספריה", Archive.globals.Cap, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
                return;
            }
            Directory.CreateDirectory(Path.Combine(curdir, Archive.globals.Clistamp + name));
            Close();
        }
    }
}
