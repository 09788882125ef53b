using System.IO;
using System.Text.RegularExpressions;

namespace CalvaVik.SetupSystem.SS00001
{
    public class PathEx
    {
        /// <summary>
        /// 여러 경로 문자열을 한개로 합쳐 주는 함수
        /// </summary>
        /// <param name="strPaths"></param>
        /// <returns></returns>
        public static string CombineAll(params string[] strPaths)
        {
            string strReturn = string.Empty;
            foreach (string path in strPaths)
            {
                // Path.Combine discards the earlier parts when a later part is rooted, so an
                // absolute path in the middle restarts the result.
                strReturn = Path.Combine(strReturn, path);
            }
            return strReturn;
        }

        /// <summary>
        /// 파일 이름에 사용할 수 없는 문자(\\|/|:[콜론]|*|?|\"|<|>|[파이프 기호]]) 사용 여부를 알려 주는 함수
        /// </summary>
        /// <param name="strFileName">파일이름</param>
        /// <returns>파일 이름 적용 적합성 여부</returns>
        public static bool FileNameValidityCheck(string strFileName)
        {
            // The '|' characters inside the brackets are literals, so the class matches \ / : * ?
            // " < > and the pipe. An empty name passes the check.
            return !Regex.IsMatch(strFileName, @"[\\|/|:|*|?|""|<|>|\|]+");
        }
    }
}
