/*
 * Parses and validates a text motor parameter file. Its first three non-blank lines are MOT-TYP,
 * COMMENT and MOT-CNT headers, followed by numbered rows that each hold a four-digit hex value and
 * a symbol. The constructor does the whole parse in one pass. It keeps the type and the two code
 * parts from the MOT-TYP line and adds each numbered row to the TBL_MotorFile table of its
 * DSMotorFile, which callers read afterwards through the properties. Broken rules raise
 * SetupApplicationException with a keyed message, mostly carrying the line number. The static
 * GetMotorInfo reads only the first non-blank line, so a search can match codes without parsing
 * whole files.
 */
using System;
using System.IO;

using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00070;

namespace CalvaVik.SetupSystem.SS00095
{
    public class MotorFileManager
    {
        #region 定数

        /// <summary>
        /// Keys matched against the first comma-separated field of a line; any other first field is
        /// treated as a row number in the default branch.
        /// </summary>
        private const string MOT_TYP = "MOT-TYP";
        private const string COMMENT = "COMMENT";
        private const string MOT_CNT = "MOT-CNT";

        #endregion

        #region フィールド
        /// <summary>
        /// These three stay null until the MOT-TYP line is parsed, and are then filled from it.
        /// </summary>
        string _motortype = null;
        string _motorclasscode = null;
        string _motorcode = null;
        /// <summary>
        /// strComment and strMotCnt double as "already seen" markers: the parse tests them for null
        /// to reject a second COMMENT or MOT-CNT line and, after the loop, to require both.
        /// </summary>
        string strComment = null;
        string strMotCnt = null;
        public string MotorType
        {
            get { return _motortype; }
        }
        public string MotorClassCode
        {
            get { return _motorclasscode; }
        }
        public string MotorCode
        {
            get { return _motorcode; }
        }
        /// <summary>
        /// Receives one TBL_MotorFile row per numbered data line during construction; the
        /// DSMotorFile property returns this same field.
        /// </summary>
        DSMotorFile dsMotorFile = new DSMotorFile();

        public DSMotorFile DSMotorFile
        {
            get { return dsMotorFile; }
        }
        #endregion


        /// <summary>
        /// The reader is opened before the try block, so an error while opening the file reaches
        /// the caller unwrapped and unlogged; only errors during reading and checking are logged
        /// and mapped.
        /// </summary>
        public MotorFileManager(string path)
        {
            using (StreamReader fileReader = new StreamReader(
                path,
                ApplicationSettingsManager.Instance.ApplicationEncoding))
            {
                // lineno counts every physical line and goes into messages; dataline counts only
                // non-blank lines and fixes where each header may appear; index is the row number
                // the next data row must carry.
                int dataline = 0;
                int lineno = 0;
                ushort index = 0;

                try
                {
                    // Peek above -1 means at least one more character remains, so ReadLine below
                    // does not return null.
                    while (fileReader.Peek() > -1)
                    {
                        // 前後の半角スペースを削除
                        string line = fileReader.ReadLine().Trim();

                        lineno++;
                        // Blank and whitespace-only lines are skipped but still advance lineno, so
                        // reported line numbers match the file.
                        if (line.Length > 0)
                        {
                            dataline++;
                            // Split always yields at least one element, so parts[0] exists even
                            // for a line without commas.
                            string[] parts = line.Split(',');

                            switch (parts[0])
                            {
                                case MOT_TYP:
                                    // The duplicate check runs before the position check, so a
                                    // second MOT-TYP is reported as W704 rather than W703.
                                    if (_motortype != null)
                                    {
                                        throw new SetupApplicationException(
                                            MessageManager.GetMessage(
                                                "MSG_W704",
                                                lineno.ToString()));
                                    }

                                    if (dataline != 1)
                                    {
                                        throw new SetupApplicationException(
                                            MessageManager.GetMessage(
                                                "MSG_W703",
                                                lineno.ToString()));
                                    }

                                    if (parts.Length != 2)
                                    {
                                        throw new SetupApplicationException(
                                            MessageManager.GetMessage(
                                                "MSG_W707",
                                                lineno.ToString()));
                                    }

                                    if (parts[1].IndexOf('(') < 0)
                                    {
                                        throw new SetupApplicationException(
                                            MessageManager.GetMessage(
                                                "MSG_W707",
                                                lineno.ToString()));

                                    }
                                    // For "MOT-TYP,ABC(123-45678)" the type is "ABC", the nine
                                    // characters after "(" are "123-45678", and splitting on "-"
                                    // gives class code "123" and code "45678".
                                    _motortype = parts[1].Substring(0, parts[1].IndexOf('('));
                                    // Exactly nine characters are taken after "("; if fewer
                                    // remain, Substring throws ArgumentOutOfRangeException, which
                                    // the general catch below turns into W030.
                                    string strMotorCode = parts[1].Substring(parts[1].IndexOf('(') + 1, 9);
                                    string[] strMotorCodes = strMotorCode.Split('-');
                                    // No "-" or more than one "-" within those nine characters
                                    // rejects the line.
                                    if (strMotorCodes.Length != 2)
                                    {
                                        throw new SetupApplicationException(
                                            MessageManager.GetMessage(
                                                "MSG_W707",
                                                lineno.ToString()));

                                    }
                                    _motorclasscode = strMotorCodes[0];
                                    _motorcode = strMotorCodes[1];

                                    break;

                                case COMMENT:
                                    if (strComment != null)
                                    {
                                        throw new SetupApplicationException(
                                            MessageManager.GetMessage(
                                                "MSG_W704",
                                                lineno.ToString()));
                                    }

                                    if (dataline != 2)
                                    {
                                        throw new SetupApplicationException(
                                            MessageManager.GetMessage(
                                                "MSG_W703",
                                                lineno.ToString()));
                                    }

                                    // The COMMENT line must have exactly four comma-separated
                                    // fields.
                                    if (parts.Length != 4)
                                    {
                                        throw new SetupApplicationException(
                                            MessageManager.GetMessage(
                                                "MSG_W707",
                                                lineno.ToString()));
                                    }

                                    // Splitting into at most two pieces and taking the first keeps
                                    // only the text before the first comma, which here is the
                                    // COMMENT key itself. The value is read only as non-null.
                                    strComment = line.Split(new char[] { ',' }, 2)[0];

                                    break;

                                case MOT_CNT:
                                    if (strMotCnt != null)
                                    {
                                        throw new SetupApplicationException(
                                            MessageManager.GetMessage(
                                                "MSG_W704",
                                                lineno.ToString()));
                                    }

                                    if (dataline != 3)
                                    {
                                        throw new SetupApplicationException(
                                            MessageManager.GetMessage(
                                                "MSG_W703",
                                                lineno.ToString()));
                                    }

                                    // IsNumeric accepts any long, but the count is later parsed as
                                    // short. A count outside short's range passes here and then
                                    // fails after the loop with W030.
                                    if (parts.Length != 2 || !IsNumeric(parts[1]))
                                    {
                                        throw new SetupApplicationException(
                                            MessageManager.GetMessage(
                                                "MSG_W707",
                                                lineno.ToString()));
                                    }
                                    strMotCnt = parts[1];

                                    break;

                                default:
                                    // Any line not starting with a header key is a data row of
                                    // number, hex value and symbol, for example "0,0x1A2B,ABC".
                                    if (!IsNumeric(parts[0]))
                                    {
                                        throw new SetupApplicationException(
                                            MessageManager.GetMessage(
                                                "MSG_W707",
                                                lineno.ToString()));
                                    }
                                    // Exactly three fields are allowed, so a symbol containing a
                                    // comma makes the line fail with W707.
                                    if (parts.Length != 3)
                                    {
                                        throw new SetupApplicationException(
                                            MessageManager.GetMessage(
                                                "MSG_W707",
                                                lineno.ToString()));
                                    }
                                    // StartsWith is case-sensitive here, so "0X1A2B" is rejected
                                    // with W711.
                                    if (!parts[1].StartsWith("0x"))
                                    {
                                        throw new SetupApplicationException(
                                            MessageManager.GetMessage(
                                                "MSG_W711",
                                                lineno.ToString()));
                                    }

                                    // "0x" plus four digits makes six characters, so "0x00FF"
                                    // passes but "0xFF" fails.
                                    if (parts[1].Length != 6)
                                    {
                                        throw new SetupApplicationException(
                                            MessageManager.GetMessage(
                                                "MSG_W711",
                                                lineno.ToString()));
                                    }
                                    // Convert.ToInt16 with base 16 accepts the "0x" prefix, so
                                    // this tests that the four characters after it are hex digits.
                                    if (!IsHexNumber(parts[1]))
                                    {
                                        throw new SetupApplicationException(
                                            MessageManager.GetMessage(
                                               "MSG_W711",
                                               lineno.ToString()));
                                    }

                                    // IsNumeric checked against long. A number such as -1 or 70000
                                    // passes it but makes ushort.Parse throw OverflowException,
                                    // which the general catch maps to W030.
                                    ushort id = ushort.Parse(parts[0]);

                                    // 順番が違う
                                    if (id != index)
                                    {
                                        throw new SetupApplicationException(
                                            MessageManager.GetMessage(
                                                "MSG_W707",
                                                lineno.ToString()));
                                    }

                                    // Reaching here means id equals index, so rows must be
                                    // numbered 0, 1, 2 and so on in file order with no gaps; a
                                    // file starting at 1 fails its first row with W707.
                                    DSMotorFile.TBL_MotorFileRow row = dsMotorFile.TBL_MotorFile.NewTBL_MotorFileRow();
                                    row[dsMotorFile.TBL_MotorFile.IDColumn] = id;
                                    // The value is stored without its "0x" prefix, so "0x1A2B"
                                    // becomes "1A2B".
                                    row[dsMotorFile.TBL_MotorFile.ValueColumn] = parts[1].Substring(2);
                                    row[dsMotorFile.TBL_MotorFile.SymbolColumn] = parts[2];

                                    dsMotorFile.TBL_MotorFile.AddTBL_MotorFileRow(row);
                                    index++;

                                    break;
                            }
                        }
                    }

                    // A file missing any header, including an empty file, fails here with W701.
                    if (_motortype == null || strComment == null || strMotCnt == null)
                    {
                        throw new SetupApplicationException(
                            MessageManager.GetMessage("MSG_W701"));
                    }

                    // データ数
                    if (DSMotorFile.TBL_MotorFile.Count != short.Parse(strMotCnt))
                    {
                        // The row count must equal MOT-CNT: MOT-CNT,3 followed by rows 0 and 1
                        // only fails here with W701.
                        throw new SetupApplicationException(
                                MessageManager.GetMessage("MSG_W701"));
                    }

                    // Only reached when the count matched, so a file declaring MOT-CNT,0 with no
                    // rows passes the check above and is rejected here with W200.
                    if (DSMotorFile.TBL_MotorFile.Count == 0)
                    {
                        throw new SetupApplicationException(
                            MessageManager.GetMessage("MSG_W200"));
                    }
                }
                catch (SetupApplicationException ex)
                {
                    // 新規に例外を作らずに処理している分を記録
                    LogManager.WriteDebugLog(ex);
                    throw;

                }
                catch (Exception ex)
                {
                    // Any other failure is logged as an error and replaced by the generic W030
                    // message. Examples are an I/O error, an overflow from short.Parse or
                    // ushort.Parse, or a too-short Substring.
                    LogManager.WriteErrorLog(ex);

                    throw new SetupApplicationException(
                        MessageManager.GetMessage("MSG_W030"));
                }
            }

        }

        /// <summary>
        /// Reads only up to the first non-blank line and returns the "-"-split of the nine
        /// characters after "(", without the constructor's other checks; callers must check the
        /// array length. There is no catch here, so exceptions reach the caller unlogged.
        /// </summary>
        public static string[] GetMotorInfo(string path)
        {
            using (StreamReader fileReader = new StreamReader(
                   path,
                   ApplicationSettingsManager.Instance.ApplicationEncoding))
            {

                int lineno = 0;

                while (fileReader.Peek() > -1)
                {
                    // 前後の半角スペースを削除
                    string line = fileReader.ReadLine().Trim();
                    lineno++;

                    if (line.Length > 0)
                    {
                        string[] parts = line.Split(',');

                        // A first non-blank line other than MOT-TYP gives W703; a file with no
                        // non-blank line falls out of the loop to W701.
                        if (!parts[0].Equals(MOT_TYP))
                        {
                            throw new SetupApplicationException(
                                MessageManager.GetMessage(
                                    "MSG_W703",
                                    lineno.ToString()));
                        }

                        if (parts.Length != 2)
                        {
                            throw new SetupApplicationException(
                                MessageManager.GetMessage(
                                    "MSG_W707",
                                    lineno.ToString()));
                        }

                        // With no "(" IndexOf gives -1, so the nine characters start at index 0.
                        // Fewer than nine available characters throws ArgumentOutOfRangeException.
                        // "123-45678" yields two elements, while "12345678X" yields one.
                        string strMotorCode = parts[1].Substring(parts[1].IndexOf('(') + 1, 9);
                        string[] strMotorCodes = strMotorCode.Split('-');
                        // Returns on the first non-blank line, so the rest of the file is never
                        // read.
                        return strMotorCodes;
                    }
                }

            }

            throw new SetupApplicationException(
                MessageManager.GetMessage("MSG_W701"));
        }

        /// <summary>
        /// 文字列が数値かどうか調べます
        /// </summary>
        private bool IsNumeric(string value)
        {
            try
            {
                // long.Parse with its default style also accepts surrounding whitespace and a
                // leading sign, so " -5" counts as numeric; null throws and gives false.
                long.Parse(value);
            }
            catch
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// 文字列が16進数かどうか調べます
        /// </summary>
        private bool IsHexNumber(string value)
        {
            try
            {
                // Bad digits or a value out of Int16 range throw here and are caught below, giving
                // false.
                System.Convert.ToInt16(value, 16);
            }
            catch
            {
                return false;
            }

            return true;
        }
    }
}
