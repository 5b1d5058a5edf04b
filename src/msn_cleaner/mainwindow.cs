/*
 * Builds a window with three stacked buttons: two forward clicks to one shared InterTemp instance,
 * and the third calls Shell32's SHEmptyRecycleBin directly.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Msn_Cleaner
{
    class mainwindow : Form
    {
        [DllImport("Shell32.dll")]
        static extern int SHEmptyRecycleBin(IntPtr hwnd, string pszRootPath, RecycleFlags dwFlags);

        public mainwindow()
        {
            Text = "Msn virus Cleaner";
            InterTemp temp = new InterTemp();
            AddButton("Temporary Internet Files", 10, delegate { temp.DeleteCache(); });
            AddButton("IE8 Temporary Internet Files", 50, delegate { temp.DeleteIE8Cache(); });
            // A null root path asks SHEmptyRecycleBin to empty the bin on every drive, and the
            // flags suppress its confirmation prompt, progress dialog and sound.
            AddButton("Recycle Bin", 90, delegate { SHEmptyRecycleBin(Handle, null, RecycleFlags.SHERB_NOCONFIRMATION | RecycleFlags.SHERB_NOPROGRESSUI | RecycleFlags.SHERB_NOSOUND); });
        }

        private void AddButton(string text, int top, EventHandler click)
        {
            Button button = new Button();
            button.Text = text;
            button.SetBounds(10, top, 260, 30);
            button.Click += click;
            Controls.Add(button);
        }
    }
}
