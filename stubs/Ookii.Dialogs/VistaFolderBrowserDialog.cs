// Stand-in for Ookii.Dialogs' VistaFolderBrowserDialog (not served by the package registry here): the
// folder picker NewProject uses, on the Windows Forms FolderBrowserDialog. Only the members the
// project calls.
using System;
using System.Windows.Forms;

namespace Ookii.Dialogs
{
    public class VistaFolderBrowserDialog : IDisposable
    {
        private readonly FolderBrowserDialog dialog = new FolderBrowserDialog();

        /// <summary>
        /// The folder picked; set before ShowDialog it is the folder shown first.
        /// </summary>
        public string SelectedPath
        {
            get { return dialog.SelectedPath; }
            set { dialog.SelectedPath = value; }
        }

        public DialogResult ShowDialog()
        {
            return dialog.ShowDialog();
        }

        public void Dispose()
        {
            dialog.Dispose();
        }
    }
}
