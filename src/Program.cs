/*
 * Converts an ODOL model to MLOD and saves it, choosing paths by argument count: none opens a file
 * dialog, one gives the input, two give input and output, and other counts do nothing.
 */
using System;
using BIS;
using System.Windows.Forms;

namespace P3DDebinarizer
{
    class Program
    {
        /// <summary>
        /// The file dialog needs a single-threaded apartment.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length == 0)
            {
                OpenFileDialog opd = new OpenFileDialog();
                opd.Filter = "ArmA(2) P3d (ODOL)|*.p3d";
                if (opd.ShowDialog() == DialogResult.OK)
                {
                    // The input is opened by its full path; the output goes to the working folder.
                    ODOL odol = new ODOL(opd.FileName);
                    MLOD mlod = new MLOD(odol);
                    mlod.writeToFile(System.IO.Path.GetFileNameWithoutExtension(opd.SafeFileName) + "_p3dm.p3d");
                }
            }

            if (args.Length == 1)
            {
                ODOL odol = new ODOL(args[0]);
                MLOD mlod = new MLOD(odol);
                // For C:\m\tank.p3d this writes tank_p3dm.p3d in the working folder.
                mlod.writeToFile(System.IO.Path.GetFileNameWithoutExtension(args[0]) + "_p3dm.p3d");
            }

            if (args.Length == 2)
            {
                ODOL odol = new ODOL(args[0]);
                MLOD mlod = new MLOD(odol);
                // The second argument is used as the output path unchanged.
                mlod.writeToFile(args[1]);
            }
        }
    }
}
