/*
 * Locates and loads motor parameter files stored under a MotorFiles folder next to the executable.
 * GetAmpMotorFileInfo turns amplifier capabilities from a TBL_500 address table into a subfolder
 * and file extension, preferring G1, then RS3, and falling back to RS2. The select methods search
 * that subfolder depth-first, reading only the MOT-TYP line of each candidate through
 * MotorFileManager.GetMotorInfo. They fully parse the first match by constructing a
 * MotorFileManager and return null when nothing matches.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00080;

namespace CalvaVik.SetupSystem.SS00095
{
    public static class MotorParamUtils
    {
        /// <summary>
        /// Name of the folder under Application.StartupPath that holds the per-family subfolders
        /// named by the BaseDir constants below.
        /// </summary>
        public const string MOTOR_PARAMETER_FOLDER = "MotorFiles";

        #region 定数

        /// <summary>
        /// Each family pairs a subfolder with an extension: RS2 with mt1, RS3 with mt2, G1 with
        /// mg1; GetAmpMotorFileInfo combines each pair into a MotorFileInfo.
        /// </summary>
        private const string MotorFileBase_RS2 = "RS2";
        private const string MotorFileBase_RS3 = "RS3";
        private const string MotorFileBase_G1 = "G1";

        private const string MotorFileExt_RS2 = "mt1";
        private const string MotorFileExt_RS3 = "mt2";
        private const string MotorFileExt_G1 = "mg1";

        #endregion

        /// <summary>
        /// モータパラメータファイルを探します。
        /// </summary>
        public static MotorFileManager SelectMotorFile(string strMotClsCode, string strMotCode, MotorFileInfo motFileInfo)
        {
            // モーターフィルーナー
            string parameterFolderPath = Path.Combine(Application.StartupPath, MOTOR_PARAMETER_FOLDER);

            // For the G1 family the search root becomes StartupPath\MotorFiles\G1 and only *.mg1
            // files are considered.
            parameterFolderPath = Path.Combine(parameterFolderPath, motFileInfo.BaseDir);

            // If that folder does not exist, GetFiles inside FindMotorFile throws
            // DirectoryNotFoundException, which reaches the caller.
            string modelFile = FindMotorFile(new DirectoryInfo(parameterFolderPath), strMotClsCode, strMotCode, motFileInfo.FileExt);

            if (modelFile == null)
            {
                return null;
            }

            // Constructing the manager parses the whole file, so a file whose MOT-TYP line matched
            // can still throw SetupApplicationException for later lines.
            return new MotorFileManager(modelFile);
        }

        /// <summary>
        /// モータパラメータファイルを探します。
        /// </summary>
        public static MotorFileManager SelectMotorFile(string strMotClsCode, string strMotCode)
        {
            // モーターフィルーナー
            MotorFileInfo motFileInfo = GetAmpMotorFileInfo(null);
            // Passing null selects the RS2 folder and extension, since GetAmpMotorFileInfo checks
            // capabilities only for a non-null table.
            return SelectMotorFile(strMotClsCode, strMotCode, motFileInfo);
        }

        /// <summary>
        /// Matches on the motor code alone and ignores the class code, so when two classes share a
        /// code, the first file found wins.
        /// </summary>
        public static MotorFileManager SelectMotorFileFromMotorCode(string strMotCode, MotorFileInfo motFileInfo)
        {
            // モーターフィルーナー
            string parameterFolderPath = Path.Combine(Application.StartupPath, MOTOR_PARAMETER_FOLDER);
            parameterFolderPath = Path.Combine(parameterFolderPath, motFileInfo.BaseDir);
            string modelFile = FindMotorFile(new DirectoryInfo(parameterFolderPath), strMotCode, motFileInfo.FileExt);

            if (modelFile == null)
            {
                return null;
            }
            return new MotorFileManager(modelFile);
        }

        /// <summary>
        /// 指定されたディレクトリから指定されたモータ製番のファイルを検索します
        /// </summary>
        private static string FindMotorFile(DirectoryInfo directory, string strMotClsCode, string strMotCode, string fileExt)
        {
            // Files in the current directory are checked before any subdirectory, and the first
            // match in the order GetFiles returns ends the search.
            FileInfo[] files = directory.GetFiles("*." + fileExt);

            foreach (FileInfo file in files)
            {
                // GetMotorInfo has no catch, so a badly formed or unreadable candidate file throws
                // out of the whole search instead of being skipped.
                string[] motorInfo = MotorFileManager.GetMotorInfo(file.FullName);

                // Arrays of any other length, from a code with no "-" or with two, are skipped.
                if (motorInfo.Length != 2)
                {
                    continue;
                }

                if (motorInfo[0].Equals(strMotClsCode) && motorInfo[1].Equals(strMotCode))
                {
                    return file.FullName;
                }
            }

            // Recursing into each subdirectory in turn makes the search depth-first through every
            // nested folder.
            DirectoryInfo[] dirs = directory.GetDirectories();

            foreach (DirectoryInfo dir in dirs)
            {
                string ret = FindMotorFile(dir, strMotClsCode, strMotCode,fileExt);

                if (ret != null)
                {
                    return ret;
                }
            }

            return null;
        }

        /// <summary>
        /// 指定されたディレクトリから指定されたモータ製番のファイルを検索します
        /// </summary>
        private static string FindMotorFile(DirectoryInfo directory, string strMotCode, string fileExt)
        {
            FileInfo[] files = directory.GetFiles("*." + fileExt);

            foreach (FileInfo file in files)
            {
                string[] motorInfo = MotorFileManager.GetMotorInfo(file.FullName);

                if (motorInfo.Length != 2)
                {
                    continue;
                }

                if (motorInfo[1].Equals(strMotCode))
                {
                    return file.FullName;
                }
            }

            DirectoryInfo[] dirs = directory.GetDirectories();

            foreach (DirectoryInfo dir in dirs)
            {
                string ret = FindMotorFile(dir, strMotCode, fileExt);

                if (ret != null)
                {
                    return ret;
                }
            }

            return null;
        }

        /// <summary>
        /// AMPのチェック情報からモーターファイルルールを生成します
        /// </summary>
        public static MotorFileInfo GetAmpMotorFileInfo(DSAmpInfo.TBL_500_SetupApplicationAddressDataTable appAddrTable)
        {
            // A null table skips both capability checks and yields RS2.
            if (appAddrTable != null)
            {
                // G1 is tested first, so a table supporting both G1 and RS3 selects G1.
                bool supportG1 = appAddrTable.IsSupportG1();
                if (supportG1)
                {
                    MotorFileInfo motFileInfo_G1 = new MotorFileInfo();
                    motFileInfo_G1.BaseDir = MotorFileBase_G1;
                    motFileInfo_G1.FileExt = MotorFileExt_G1;

                    return motFileInfo_G1;
                }

                bool supportRS3 = appAddrTable.IsSupportRS3();
                if(supportRS3)
                {
                    MotorFileInfo motFileInfo_RS3 = new MotorFileInfo();
                    motFileInfo_RS3.BaseDir = MotorFileBase_RS3;
                    motFileInfo_RS3.FileExt = MotorFileExt_RS3;

                    return motFileInfo_RS3;
                }
            }

            MotorFileInfo motFileInfo_RS2 = new MotorFileInfo();
            motFileInfo_RS2.BaseDir = MotorFileBase_RS2;
            motFileInfo_RS2.FileExt = MotorFileExt_RS2;

            return motFileInfo_RS2;
        }

        /// <summary>
        /// Pairs the subfolder under MotorFiles with the file extension, without its dot, used to
        /// filter candidate files.
        /// </summary>
        public class MotorFileInfo
        {
            public string BaseDir { get; set;}
            public string FileExt { get; set; }
        }
    }

}
