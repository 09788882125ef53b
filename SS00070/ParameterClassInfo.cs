/*
 * Describes one parameter class: its number, its code, its display name and eight category flags.
 * The constructor turns each category byte into a bool, and getter-only properties expose the
 * values, so none of them change after construction. ParameterClassCollection reads No,
 * ParameterClassCode and the flags when it searches.
 */
namespace CalvaVik.SetupSystem.SS00070
{
    public class ParameterClassInfo
    {
        /// <summary>
        /// パラメータクラス番号
        /// </summary>
        private byte bytNo;
        /// <summary>
        /// パラメータクラスコード
        /// </summary>
        private string strParameterClassCode = string.Empty;
        /// <summary>
        /// パラメータクラス名
        /// </summary>
        private string strParameterClassName = string.Empty;
        /// <summary>
        /// 一般パラメータ
        /// </summary>
        private bool boolGeneralParameter;
        /// <summary>
        /// システムパラメータ
        /// </summary>
        private bool boolSystemParameter;
        /// <summary>
        /// モータパラメータ
        /// </summary>
        private bool boolMotorParameter;
        /// <summary>
        /// ダイレクトモード調整1
        /// </summary>
        private bool boolDirectMode1;
        /// <summary>
        /// ダイレクトモード調整2
        /// </summary>
        private bool boolDirectMode2;
        /// <summary>
        /// ダイレクトモード調整3
        /// </summary>
        private bool boolDirectMode3;
        /// <summary>
        /// 保守情報
        /// </summary>
        private bool boolMaintenanceFlag;
        /// <summary>
        /// パラメータ比較フラグ
        /// </summary>
        private bool boolParamCompare;

        /// <summary>
        /// コンストラクタ(Byte値で入力)
        /// </summary>
        /// <param name="no">パラメータクラス番号  </param>
        /// <param name="parameterclasscode">パラメータクラスコード      </param>
        /// <param name="parameterclassname">パラメータクラス名        </param>
        /// <param name="generalparameter">一般パラメータ        </param>
        /// <param name="sysmteparameter">システムパラメータ        </param>
        /// <param name="motorparameter">モータパラメータ      </param>
        /// <param name="directmode1">ダイレクトモード１    </param>
        /// <param name="directmode2">ダイレクトモード２    </param>
        /// <param name="directmode3">ダイレクトモード３    </param>
        /// <param name="maintenanceflag">保守情報    </param>
        /// <param name="paramcompare">パラメータ比較フラグ    </param>
        public ParameterClassInfo(byte no, string parameterclasscode, string parameterclassname, byte generalparameter,
            byte sysmteparameter, byte motorparameter, byte directmode1, byte directmode2,
            byte directmode3, byte maintenanceflag, byte paramcompare)
        {
            this.bytNo = no;
            // Stored as given, so a null argument replaces the string.Empty initializer and
            // ParameterClassCode can then be null.
            this.strParameterClassCode = parameterclasscode;
            this.strParameterClassName = parameterclassname;
            // Only the exact byte 1 means set; 0, 2, 255 or any other value gives false. Example:
            // generalparameter = 1 gives true, and generalparameter = 2 gives false.
            this.boolGeneralParameter = generalparameter == (byte)1;
            this.boolSystemParameter = sysmteparameter == (byte)1;
            this.boolMotorParameter = motorparameter == (byte)1;
            this.boolDirectMode1 = directmode1 == (byte)1;
            this.boolDirectMode2 = directmode2 == (byte)1;
            this.boolDirectMode3 = directmode3 == (byte)1;
            this.boolMaintenanceFlag = maintenanceflag == (byte)1;
            // The last flag follows the same rule, and it is the value that bit 128 of the
            // collection's search mask checks.
            this.boolParamCompare = paramcompare == (byte)1;
        }

        /// <summary>
        /// Used by the collection's numeric lookups. Uniqueness is not enforced.
        /// </summary>
        public byte No
        {
            get
            {
                return this.bytNo;
            }
        }

        /// <summary>
        /// Key for the collection's string lookup, which uses ordinal equality.
        /// </summary>
        public string ParameterClassCode
        {
            get
            {
                return this.strParameterClassCode;
            }
        }

        /// <summary>
        /// Display text only. None of the collection's lookups compare it.
        /// </summary>
        public string ParameterClassName
        {
            get
            {
                return this.strParameterClassName;
            }
        }

        /// <summary>
        /// Each flag property maps to one bit of the collection's search mask: General 1, System 2,
        /// Motor 4, DirectMode1 8, DirectMode2 16, DirectMode3 32, Maintenance 64, ParamCompare
        /// 128.
        /// </summary>
        public bool GeneralParameter
        {
            get
            {
                return this.boolGeneralParameter;
            }
        }

        public bool SystemParameter
        {
            get
            {
                return this.boolSystemParameter;
            }
        }

        public bool MotorParameter
        {
            get
            {
                return this.boolMotorParameter;
            }
        }

        public bool DirectMode1
        {
            get
            {
                return this.boolDirectMode1;
            }
        }

        public bool DirectMode2
        {
            get
            {
                return this.boolDirectMode2;
            }
        }

        public bool DirectMode3
        {
            get
            {
                return this.boolDirectMode3;
            }
        }

        public bool MaintenanceFlag
        {
            get
            {
                return this.boolMaintenanceFlag;
            }
        }

        public bool ParamCompare
        {
            get
            {
                return this.boolParamCompare;
            }
        }
    }
}
