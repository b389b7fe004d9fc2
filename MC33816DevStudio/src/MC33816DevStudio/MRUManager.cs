using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace MC33816DevStudio
{
    /// <summary>
    /// Keeps the list of recently opened projects as the items of a menu (File > Recent Projects).
    /// The list is kept between runs in a text file, one path per line, in the user's application
    /// data folder; the newest project comes first.
    /// </summary>
    public class MRUManager
    {
        private const int cMaxRecentFiles = 8;

        private ToolStripMenuItem recentFilesMenuItem;
        private EventHandler onRecentFileClick;
        private string strStoreFile;
        private List<string> recentFiles = new List<string>();

        public MRUManager(ToolStripMenuItem recentFilesMenuItem, EventHandler onRecentFileClick)
        {
            this.recentFilesMenuItem = recentFilesMenuItem;
            this.onRecentFileClick = onRecentFileClick;
            strStoreFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                "MC33816DevStudio", "RecentProjects.txt");

            try
            {
                if (File.Exists(strStoreFile))
                    recentFiles.AddRange(File.ReadAllLines(strStoreFile));
                recentFiles.RemoveAll(s => s.Trim().Length == 0);
            }
            catch (Exception)
            {
                // An unreadable list starts empty.
            }

            RefreshMenu();
        }

        public void AddRecentFile(string strFileName)
        {
            recentFiles.Remove(strFileName);
            recentFiles.Insert(0, strFileName);

            if (recentFiles.Count > cMaxRecentFiles)
                recentFiles.RemoveRange(cMaxRecentFiles, recentFiles.Count - cMaxRecentFiles);

            Save();
            RefreshMenu();
        }

        public void RemoveRecentFile(string strFileName)
        {
            recentFiles.Remove(strFileName);
            Save();
            RefreshMenu();
        }

        private void Save()
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(strStoreFile));
                File.WriteAllLines(strStoreFile, recentFiles.ToArray());
            }
            catch (Exception)
            {
                // The list then lasts for this run only.
            }
        }

        private void RefreshMenu()
        {
            recentFilesMenuItem.DropDownItems.Clear();

            foreach (string strFileName in recentFiles)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(strFileName);
                item.Click += onRecentFileClick;
                recentFilesMenuItem.DropDownItems.Add(item);
            }

            recentFilesMenuItem.Enabled = recentFiles.Count > 0;
        }
    }
}
