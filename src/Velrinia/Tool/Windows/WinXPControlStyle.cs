/*
 * Walks a tree of Windows Forms controls and sets buttons and group boxes to the system flat
 * style, so that they draw with the operating system's visual style. The public entry point,
 * apply, does this only when two checks pass: the OS major version is above 4 with a nonzero minor
 * version, and a ".manifest" file sits next to the running executable.
 */
using System;
using System.Windows.Forms;
using System.IO;


namespace Velrinia.Tool.Windows
{
    /// <summary>
    /// XP Control Style Class
    /// </summary>
    public class WinXPControlStyle
    {
        protected static void applySystemFlatStyle(Control control)
        {
            // The base type must be exactly ButtonBase, so Button, CheckBox and RadioButton match,
            // but a class derived from one of them is skipped. A GroupBox also has to match its
            // type exactly.
            if (control.GetType().BaseType == typeof(ButtonBase))
            {
                ((ButtonBase)control).FlatStyle = FlatStyle.System;
            }
            else if (control.GetType() == typeof(GroupBox))
            {
                ((GroupBox)control).FlatStyle = FlatStyle.System;
            }
        }

        /// <summary>
        /// Styles the control first and then its children, depth first, so every descendant is
        /// reached however deeply it is nested.
        /// </summary>
        protected static void RecursivelyFormatForWinXP(Control control)
        {

            applySystemFlatStyle(control);

            for (int i = 0; i < control.Controls.Count; i++)
            {
                RecursivelyFormatForWinXP(control.Controls[i]);
            }
        }

        public static void apply(Control.ControlCollection controls)
        {
            if (controls != null)
            {
                // For example, version 5.1 passes because 5 > 4 and 1 > 0, while 6.0 fails because
                // its minor version is 0.
                if (System.Environment.OSVersion.Version.Major > 4 // XP
                    && System.Environment.OSVersion.Version.Minor > 0
                    && System.IO.File.Exists(System.Windows.Forms.Application.ExecutablePath + ".manifest"))
                {
                    for (int i = 0; i < controls.Count; i++)
                    {
                        RecursivelyFormatForWinXP(controls[i]);
                    }
                }
            }
        }
    }
}
