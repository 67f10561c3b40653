/*
 * Creates a RichTextBox whose native window comes from msftedit.dll's RICHEDIT50W class, with one
 * more extended style bit, whenever that library loads.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing.Drawing2D;

namespace GarviLin
{
    public class AplhaTextBox : RichTextBox
    {
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // If LoadLibrary returns zero, the base parameters pass through unchanged.
                if (AplhaTextBox.LoadLibrary("msftedit.dll") != IntPtr.Zero)
                {
                    createParams.ExStyle |= 32;
                    createParams.ClassName = "RICHEDIT50W";
                }
                return createParams;
            }
        }
        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr LoadLibrary(string lpFileName);
    }
}
