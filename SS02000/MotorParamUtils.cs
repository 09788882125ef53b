/*
 * Finds the motor parameter file for a given motor class code and motor code under the
 * application's MotorFiles folder and wraps it in a MotorFileManager. GetAmpMotorFileInfo picks
 * the subfolder and extension: RS3 with mt2 when the address table has a row for "101","000",
 * otherwise RS2 with mt1. SelectMotorFile passes that choice to a recursive search of the folder
 * tree and returns null when no file matches.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00095;

namespace CalvaVik.SetupSystem.SS02000
{
    class MotorParamUtils
    {
        internal const string MOTOR_PARAMETER_FOLDER = "MotorFiles";
        private const string MotorFileBase_RS2 = "RS2";
        private const string MotorFileBase_RS3 = "RS3";
        private const string MotorFileExt_RS2 = "mt1";
        private const string MotorFileExt_RS3 = "mt2";

        public static MotorFileManager SelectMotorFile(string strMotClsCode, string strMotCode,
                                                        MotorParamUtils.MotorFileInfo motFileInfo)
        {
            string baseDir = Path.Combine(Application.StartupPath, MOTOR_PARAMETER_FOLDER);          // .\MotorFiles
            baseDir = Path.Combine(baseDir, motFileInfo.BaseDir);                                     // .\MotorFiles\RS2
            string strFileName = FindMotorFile(new DirectoryInfo(baseDir), strMotClsCode, strMotCode, motFileInfo.FileExt);
            // When nothing matches, the caller gets null rather than an exception.
            if (strFileName == null) return null;
            return new MotorFileManager(strFileName);
        }

        public static MotorFileManager SelectMotorFile(string strMotClsCode, string strMotCode)
        {
            // Passing null skips the table lookup, so this overload always searches the RS2 folder
            // for mt1 files.
            MotorParamUtils.MotorFileInfo motFileInfo = GetAmpMotorFileInfo(null);                        // RS2
            return SelectMotorFile(strMotClsCode, strMotCode, motFileInfo);
        }

        private static string FindMotorFile(DirectoryInfo directory, string strMotClsCode, string strMotCode, string fileExt)
        {
            // Files in the current folder are checked before any subfolder, so a shallower match
            // wins. Within one folder, the first match in GetFiles order is returned.
            FileInfo[] files = directory.GetFiles("*." + fileExt);
            foreach (FileInfo file in files)
            {
                string[] motorInfo = MotorFileManager.GetMotorInfo(file.FullName);
                // Files whose info does not have exactly two entries are skipped, and both codes
                // must match exactly, case-sensitively.
                if (motorInfo.Length == 2)
                {
                    if (motorInfo[0].Equals(strMotClsCode) && motorInfo[1].Equals(strMotCode))
                    {
                        return file.FullName;
                    }
                }
            }

            // The search is depth-first: each subfolder is searched fully before the next, and the
            // first non-null path ends the search.
            DirectoryInfo[] unitFolders = directory.GetDirectories();
            foreach (DirectoryInfo unitFolder in unitFolders)
            {
                string foundPath = FindMotorFile(unitFolder, strMotClsCode, strMotCode, fileExt);
                if (foundPath != null) return foundPath;
            }
            return null;
        }

        public static MotorFileInfo GetAmpMotorFileInfo(DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appAddrTable)
        {
            if (appAddrTable != null)
            {
                // Only whether this row exists matters; its contents are not read.
                DSAmpInfo.TBL_500_SetupApplicationAddressRow applicationAddress = appAddrTable.SelectRow("101", "000");
                if (applicationAddress != null)
                {
                    return new MotorFileInfo { BaseDir = MotorFileBase_RS3, FileExt = MotorFileExt_RS3 };   // RS3
                }
            }
            return new MotorFileInfo { BaseDir = MotorFileBase_RS2, FileExt = MotorFileExt_RS2 };        // RS2
        }

        /// <summary>
        /// Pairs the subfolder under MotorFiles with the file extension searched there.
        /// </summary>
        public class MotorFileInfo
        {
            public string BaseDir     { get; set; }   // MotorDir
            public string FileExt     { get; set; }   // extension
        }
    }
}
