/*
 * Holds operation levels and chooses among them. OperationLevelInfo turns raw byte, string and
 * object values into flags and a list of parameter numbers. OperationLevelCollection stores these
 * levels, looks one up by name ignoring case, and filters them by authority. It also resolves a
 * default level, which is worked out on first read and then cached, so levels added after that
 * read do not change it.
 */
using System.Collections;
using System;

namespace CalvaVik.SetupSystem.SS00070
{
	public class OperationLevelCollection : System.Collections.CollectionBase
    {
        /// <summary>
        /// Cached result of DefualtOperationLevel; it stays null until the getter first runs on a
        /// non-empty list.
        /// </summary>
        private OperationLevelInfo defualtLevel;

		public OperationLevelCollection()
        {
			
		}

        public OperationLevelInfo DefualtOperationLevel
        {
            get
            {
                if (defualtLevel == null)
                {
                    if (List.Count > 0)
                    {
                        // The choice is made in this order: the first level flagged as default,
                        // then the first displayed level, then the first item. For example, with
                        // no default flag and display flags false, true, true, the second level is
                        // chosen.
                        foreach (OperationLevelInfo level in List)
                        {
                            if (level.Defualt)
                            {
                                defualtLevel = level;
                                break;
                            }
                        }

                        if (defualtLevel == null)
                        {
                            foreach (OperationLevelInfo level in List)
                            {
                                if (level.DisplayFlag)
                                {
                                    defualtLevel = level;
                                    break;
                                }
                            }
                        }

                        if (defualtLevel == null)
                        {
                            defualtLevel = (OperationLevelInfo)List[0];
                        }
                    }
                    else
                    {
                        // An empty list returns null without caching, so a later read after Add
                        // can still find a default.
                        return null;
                    }
                }
                return defualtLevel;
            }
        }

		public void Add(OperationLevelInfo value)
        {
            List.Add(value);
		}

		public OperationLevelInfo[] GetAllOperationLevel()
        {
            return (OperationLevelInfo[])InnerList.ToArray(typeof(OperationLevelInfo));
        }

		public OperationLevelInfo GetOperationLevelFromName(string operationname)
        {
            foreach (OperationLevelInfo level in List)
            {
                // Matching uses ToUpper on both sides, so "admin" finds "Admin"; operationname
                // must not be null.
                if (level.OperationName.ToUpper().Equals(operationname.ToUpper()))
                {
                    return level;
                }
            }
            return null;
        }

        public OperationLevelInfo[] GetDisplayOperationLevel(byte auth)
        {
            System.Collections.ArrayList al = new ArrayList();

            foreach (OperationLevelInfo level in List)
            {
                // Keeps every level whose authority is at or below auth; for example, auth 2 keeps
                // levels 0, 1 and 2 and drops 3.
                if (level.Authority <= auth)
                    al.Add(level);
            }

            return (OperationLevelInfo[])al.ToArray(typeof(OperationLevelInfo));
        }
	}

	public class OperationLevelInfo
    {
        private string strOperatinCode = string.Empty;

        private string strOperationName = string.Empty;

        private byte bAuthority;

        private bool isDisplayFlag;

        private bool isEngineer;

        private bool isMaintenance;

        private byte[] bytParameterNo;

        private bool isDefualt;

        public OperationLevelInfo(string OperatinCodeValue, string OperationNameValue,
            byte Authority, byte DisplayFlagValue, byte EngineerValue, byte MaintenanceValue, string ParameterNoValue,
            object DefualtValue)
        {
            strOperatinCode = OperatinCodeValue;
            strOperationName = OperationNameValue;
            bAuthority = Authority;
            // Display is true for any nonzero byte, but Engineer and Maintenance are true only for
            // exactly 1, so a value of 2 sets display but not the other two.
            isDisplayFlag = DisplayFlagValue != 0;
            isEngineer = EngineerValue == 1;
            isMaintenance = MaintenanceValue == 1;

            ArrayList arrList = new ArrayList();
            // Each '1' at index i adds parameter number i+1, so "1011" gives {1, 3, 4}; positions
            // past 255 wrap when cast to byte.
            for (int i = 0; i < ParameterNoValue.Length; i++)
            {
                if (ParameterNoValue[i] == '1')
                {
                    arrList.Add((byte)(i + 1));
                }
            }

            bytParameterNo = (byte[])arrList.ToArray(typeof(byte));
            // Any value other than DBNull.Value, including null, marks the level as default.
            isDefualt = DefualtValue != DBNull.Value;
        }

        public string OperationCode
        {
            get { return strOperatinCode; }
        }

        public string OperationName
        {
            get { return strOperationName; }
        }

        public byte Authority
        {
            get { return bAuthority; }
        }

        public bool DisplayFlag
        {
            get { return isDisplayFlag; }
        }

        public bool Engineer
        {
            get { return isEngineer; }
        }

        public bool Maintenance
        {
            get { return isMaintenance; }
        }

        public byte[] ParameterNo
        {
            get { return bytParameterNo; }
        }

        public bool Defualt
        {
            get { return isDefualt; }
        }

        /// <summary>
        /// Equality depends only on the operation code, compared case-sensitively; name, authority
        /// and flags are ignored.
        /// </summary>
        public override bool Equals(object obj)
        {
            OperationLevelInfo compareobj = obj as OperationLevelInfo;

            if (compareobj == null)
            {
                return false;
            }

            if (!compareobj.strOperatinCode.Equals(this.strOperatinCode))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Hashes the same code that Equals compares, so equal levels get equal hashes; a null code
        /// gives 0.
        /// </summary>
        public override int GetHashCode()
        {
            if (strOperatinCode != null)
            {
                return strOperatinCode.GetHashCode();
            }
            return 0;
        }
    }
}
