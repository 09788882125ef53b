using System;

namespace CalvaVik.SetupSystem.SS01000
{
    partial class FrmMain
    {
        /// <summary>
        /// ProjectInfo 
        /// </summary>
        /// <remarks>
        /// 프로젝트 버젼 값은 Major 값이 다르면 프로젝트를 호환하지 않는 것으로 한다
        /// Minor 값이 차이가 나면 저작 S/W 버젼을 확인하도록 한다.   
        /// </remarks>
        public class ProjectInfo
        {
            private const string PROJECT_FILE_GUID = "6F376B51-7FE0-488d-BE09-E1048558E358";  // 프로젝트 구분자 

            /// <summary>
            /// 저작 S/W 버젼이다. 
            /// </summary>
            private readonly static Version ProjectVersion = FrmMain.ThisVersion;

            public string FileGUID { get; set; }
            public Version Version { get; set; }

            /// <summary>
            /// New projects are stamped with this program's identifier and version; loading
            /// overwrites both.
            /// </summary>
            public ProjectInfo()
            {
                FileGUID = PROJECT_FILE_GUID;
                Version = ProjectVersion;
            }

            public bool IsProjectFile
            {
                // Ordinal, case-sensitive match, so the same GUID written in lowercase is not
                // recognised as a project file.
                get { return String.Equals(FileGUID, PROJECT_FILE_GUID); }
            }

            public bool IsCompatible
            {
                // Only Major is compared; a project from 1.2 opens in 1.5, but not in 2.0. A null
                // Version throws here.
                get
                {
                    // Major 가 같으면 호환 가능하다. 
                    return Version.Major.Equals(ThisVersion.Major);
                }
            }

            public bool IsCurrentVersion
            {
                // Exact match of all four version parts, unlike the Major-only compatibility
                // check.
                get { return Version.Equals(ProjectVersion); }
            }
        }

    }
}
