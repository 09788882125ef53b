using System;
using System.Linq;
using System.IO;

namespace CalvaVik.SetupSystem.SS00001
{
    /// <summary>
    /// Recursive folder copy and cleanup helpers. All of them throw on the first I/O error, which
    /// can leave the work half done.
    /// </summary>
    public class DirectoryEx
    {
        /// <summary>
        /// 지정된 경로에 있는 모든 데이터를 다른 경로로 복사한다.(덮어 쓰지 않음)
        /// </summary>
        /// <param name="strSourceDirectoryName"></param>
        /// <param name="strDestDirectoryName"></param>
        public static void CopyTo(string strSourceDirectoryName, string strDestDirectoryName)
        {
            CopyTo(strSourceDirectoryName, strDestDirectoryName, false);
        }

        /// <summary>
        /// 지정된 경로에 있는 모든 데이터를 다른 경로로 복사한다.
        /// </summary>
        /// <param name="strSourceDirectoryName"></param>
        /// <param name="strDestDirectoryName"></param>
        /// <param name="isoverride">덮어쓰기 여부</param>
        public static void CopyTo(string strSourceDirectoryName, string strDestDirectoryName, bool isoverride)
        {
            if (Directory.Exists(strDestDirectoryName) == false)
                Directory.CreateDirectory(strDestDirectoryName);   //대상 폴더가 존재하지 않으면 생성 한다.

            string[] strFiles = Directory.GetFiles(strSourceDirectoryName);  // 소스 폴더의 파일 정보를 가져온다.

            foreach (string strFileName in strFiles)                 // 각 파일들을 복사 한다.
            {
                FileInfo finfo = new FileInfo(strFileName);
                File.Copy(strFileName, Path.Combine(strDestDirectoryName, finfo.Name), isoverride);
            }

            // 소스 폴더에서 하위 폴더 순환
            string[] strDirectories = Directory.GetDirectories(strSourceDirectoryName);
            foreach (string strDir in strDirectories)
            {
                DirectoryInfo dinfo = new DirectoryInfo(strDir);
                CopyTo(strDir, Path.Combine(strDestDirectoryName, dinfo.Name), isoverride);
            }
        }

        /// <summary>
        /// 주어진 경로에 있는 모든 파일 및 하위 폴더 삭제
        /// </summary>
        /// <param name="strDirectoryName"></param>
        public static void DeleteChildDirectory(string strDirectoryName)
        {
            string[] arrFileName = Directory.GetFiles(strDirectoryName);
            foreach (string strFileName in arrFileName)
            {
                File.Delete(strFileName);
            }

            string[] arrDirName = Directory.GetDirectories(strDirectoryName);
            foreach (string strDir in arrDirName)
            {
                Directory.Delete(strDir, true);
            }
        }

        /// <summary>
        /// 주어진 경로에 있는 비어있는 디렉토리 삭제
        /// </summary>
        /// <param name="strDirectoryName"></param>
        /// <param name="isDeep"></param>
        public static void DeleteEmptyDirectory(string strDirectoryName, bool isDeep)
        {
            if (isDeep)
            {
                var dirs = Directory.GetDirectories(strDirectoryName);
                foreach (var dir in dirs)
                {
                    DeleteEmptyDirectory(dir, isDeep);
                }
            }

            if (Directory.GetFiles(strDirectoryName).Length <= 0 && Directory.GetDirectories(strDirectoryName).Length <= 0)
            {
                Directory.Delete(strDirectoryName);
            }
        }

        /// <summary>
        /// 주어진 경로에 있는 모든 파일 및 디렉토리 삭제, 단 지정된 하위 폴더는 삭제 하지 않음
        /// </summary>
        /// <param name="strDirectoryName"></param>
        public static void DeleteChildDirectory(string strDirectoryName, params string[] excludedDirectoryNames)
        {
            string[] arrFileName = Directory.GetFiles(strDirectoryName);
            foreach (string strFileName in arrFileName)
            {
                File.Delete(strFileName);
            }

            string[] arrDirName = Directory.GetDirectories(strDirectoryName);
            foreach (string strDir in arrDirName)
            {
                string tmpDirName = Path.GetFileName(strDir);
                if (!excludedDirectoryNames.Contains(tmpDirName))
                {
                    Directory.Delete(strDir, true);
                }
            }
        }
    }
}
