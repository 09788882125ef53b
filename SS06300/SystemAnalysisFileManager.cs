/*
 * Reads and writes a system-analysis record file and builds the temporary CSV that goes into it.
 * The file starts with a FILE_KBN header line. Then come the [FileInfo], [AxisInfo],
 * [WindowSettings] and [MeasureInfo] sections, and last the verbatim contents of two temporary CSV
 * files under [TemporaryFile1] and [TemporaryFile2]. The public ReadFileInfo calls the section
 * readers in a fixed order. Each reader consumes lines up to and including the next section's
 * header, so the next reader starts just past it, and a shared line counter is passed by ref for
 * error messages. Parsed values are kept in instance fields exposed by the properties, and
 * SaveToBase writes those same fields back in the order the readers expect.
 */
using System;
using System.IO;
using System.Text;
using System.Collections;

using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00000;

namespace CalvaVik.SetupSystem.SS06300
{
	public class SystemAnalysisFileManager
	{
		#region 定数
		private const string DELIMITER = ",";
		private const char DELIMITER_CHAR = ',';
		/// <summary>
		/// Written in front of the axis number by SaveToBase and removed again by ReadAxisInfo.
		/// </summary>
		private const string HEX_MARK = "0x";
		private const string SECTION_FILE_INFO = "[FileInfo]";
		private const string KEY_DATE = "Date";
		private const string KEY_SETUP_VER = "SetupVer";
		private const string KEY_DB_VER = "DBVer";
		private const string SECTION_AXIS_INFO = "[AxisInfo]";
		private const string SECTION_WINDOW_SETTINGS = "[WindowSettings]";
		private const string KEY_WINDOW_WIDTH = "WindowWidth";
		private const string KEY_WINDOW_HEIGHT = "WindowHeight";
		private const string KEY_GAIN_ON = "GainOn";
		private const string KEY_GAIN_RANGE = "GainRange";
		private const string KEY_GAIN_OFFSET = "GainOffset";
		private const string KEY_PHASE_ON = "PhaseOn";
		private const string KEY_T_CURSOR_ON = "tCursorOn";
		private const string KEY_T1_POINT = "t1Point";
		private const string KEY_T2_POINT = "t2Point";
		private const string SECTION_MEASURE_INFO = "[MeasureInfo]";
		private const string SECTION_TEMPORARY_FILE1 = "[TemporaryFile1]";
		private const string SECTION_TEMPORARY_FILE2 = "[TemporaryFile2]";
		#endregion

		#region フィールド
		/// <summary>
		/// These three lists are created and filled only by ReadTemporaryFile2, so they are null
		/// until a file has been read.
		/// </summary>
		private ArrayList arlFrequency;
		private ArrayList arlGain;
		private ArrayList arlPhase;
		private string strAxisNo;
		private string strAxisName;
		private string strDate;
		private string strAmpID;
		private string strAmpType;
		private string strMotorType;
		private string strSoftVer;
		private string strModuleVer;
		private string strSetupVer;
		private string strDBVer;
		private byte bVar1Figure;
		private string strVar1Unit;
		private byte bVar2Figure;
		private string strVar2Unit;
		private int iWindowWidth;
		private int iWindowHeight;
		private bool isGainOn;
		/// <summary>
		/// Kept in tenths of the value stored in the file: ReadWindowSettingsInfo divides by 10 and
		/// SaveToBase multiplies by 10.
		/// </summary>
		private GainOffset offset;
		private bool isPhaseOn;
		private bool istCursorOn;
		private int itPoint1;
		private int itPoint2;
		/// <summary>
		/// Count of samples whose bit 0 is set, summed over every data block by
		/// WriteToTemporaryFile1 and reset by CreateTemporaryFile.
		/// </summary>
		private int iTorqueRmtCnt;
		#endregion

		#region プロパティ
		public ArrayList Frequency { get { return arlFrequency; } }
		public ArrayList Gain { get { return arlGain; } }
		public ArrayList Phase { get { return arlPhase; } }

		public string AxisNo { get { return strAxisNo; } set { strAxisNo = value; } }
		public string AxisName { get { return strAxisName; } set { strAxisName = value; } }

		/// <summary>
		/// データ作成日パラメータを取得、設定する。
		/// </summary>
		public string Date { get { return strDate; } set { strDate = value; } }
		public string AmpID { get { return strAmpID; } set { strAmpID = value; } }
		public string AmpType { get { return strAmpType; } set { strAmpType = value; } }
		public string MotorType { get { return strMotorType; } set { strMotorType = value; } }
		public string SoftVersion { get { return strSoftVer; } set { strSoftVer = value; } }
		public string ModuleVersion { get { return strModuleVer; } set { strModuleVer = value; } }
		public string SetupVersion { get { return strSetupVer; } set { strSetupVer = value; } }
		public string DatabaseVersion { get { return strDBVer; } set { strDBVer = value; } }
		public byte VariableDecimal1Point
		{
			get
			{
				try
				{
					return bVar1Figure;
				}
				catch { }
				return 0;
			}
			set { bVar1Figure = value; }
		}
		public string VariableDecimal1Unit { get { return strVar1Unit; } set { strVar1Unit = value; } }
		public byte VariableDecimal2Point
		{
			get
			{
				try
				{
					return bVar2Figure;
				}
				catch { }
				return 0;
			}
			set { bVar2Figure = value; }
		}
		public string VariableDecimal2Unit { get { return strVar2Unit; } set { strVar2Unit = value; } }

		/// <summary>
		/// Backed by the comment field declared further down. It holds the text without its
		/// surrounding double quotes.
		/// </summary>
		public String MeasureComment
		{
			get { return comment; }
			set { comment = value; }
		}

		public DateTime MeasureDate
		{
			get { return date; }
			set { date = value; }
		}

		public int WindowWidth
		{
			get { return iWindowWidth; }
			set { iWindowWidth = value; }
		}
		public int WindowHeight
		{
			get { return iWindowHeight; }
			set { iWindowHeight = value; }
		}
		public bool GainOn
		{
			get { return isGainOn; }
			set { isGainOn = value; }
		}
		public GainRange Range
		{
			get { return range; }
			set { range = value; }
		}
		public GainOffset Offset
		{
			get { return offset; }
			set { offset = value; }
		}
		public bool PhaseOn
		{
			get { return isPhaseOn; }
			set { isPhaseOn = value; }
		}
		public bool T_CursorOn
		{
			get { return istCursorOn; }
			set { istCursorOn = value; }
		}
		public int T1_Point
		{
			get { return itPoint1; }
			set { itPoint1 = value; }
		}
		public int T2_Point
		{
			get { return itPoint2; }
			set { itPoint2 = value; }
		}

		/// <summary>
		/// The arithmetic is integer until the cast, so fractions are lost: 512 gives 512*100/1024
		/// = 50, and 5 gives 500/1024 = 0.
		/// </summary>
		public Double TorqueRate { get { return (Double)(iTorqueRmtCnt * 100 / 1024); } }	// 0～1024の値で,100%を1024
		#endregion

		/// <summary>
		/// 記録ファイル情報クラスのデフォルトコンストラクタです。
		/// </summary>
		public SystemAnalysisFileManager()
		{
		}

		#region 一時ファイル作成
		/// <summary>
		/// The file name uses MeasureCnt - 1, so a later Save(filepath, measure_cnt) must be given
		/// that same index to find this file.
		/// </summary>
		public void CreateTemporaryFile(ClsMeasureInfo minfo)
		{
			iTorqueRmtCnt = 0;

			// 一時ファイル名
			String filepath = PathEx.CombineAll(ApplicationSettingsManager.Instance.DataFolder,
				                  	SS06300ConstVal.DIRECTORY_TEMPORATY_FREQA,
				                    String.Format(SS06300ConstVal.FMT_TEMPORARY_FILE1_NAME_EXTENSION, minfo.MeasureCnt - 1));
			// ストリーム
			using (StreamWriter sw = OpenWriter(filepath, ApplicationSettingsManager.Instance.ApplicationEncoding))
			{
				//測定情報
				WriteToTemporaryFile1(sw, minfo);
			}
		}

		/// <summary>
		/// Every line has three comma-separated fields; single values are padded with ",0,0" so
		/// each line splits into the three columns the readers expect.
		/// </summary>
		private void WriteToTemporaryFile1(StreamWriter sw, ClsMeasureInfo minfo)
		{
			sw.WriteLine(minfo.SamplingCycle.ToString("0.##0") + ",0,0");			// サンプリング周期

			sw.WriteLine(minfo.Torque.ToString() + ",0,0");							// 最大トルク値

			// Frequency is held as a hex string and written in decimal, e.g. "1A" becomes 26.
			// ReadTemporaryFile1 turns it back with ToString("X2").
			sw.WriteLine(Convert.ToInt32(minfo.Frequency, 16) + ",0,0");			// 観測周波数
			foreach (Object obj in minfo.OpeLoopParameter)	// 開ループ応答
			{
				sw.WriteLine(obj.ToString() + ",0,0");
			}

			// Needs at least six SW elements, written three per line.
			sw.WriteLine(minfo.SW[0] + "," + minfo.SW[1] + "," + minfo.SW[2]);			// SW0～2
			sw.WriteLine(minfo.SW[3] + "," + minfo.SW[4] + "," + minfo.SW[5]);			// SW3～5
			sw.WriteLine("0,0,0");														// OV,NG,NaN

			// Data
			foreach (ClsMeasureData md in minfo.MeasureData)
			{
				// Each data block is a trigger line, a line with the sample count 1024, then 1024
				// sample lines of index, value and bit.
				sw.WriteLine(md.Trigger + ",0,0");									// TRIGER
				sw.WriteLine(1024 + ",0,0");										// 1024

				StringBuilder sb;

				String t;
				String Mixture;
				// Assumes MeasureData1 and MeasureData2 each hold at least 1024 entries.
				for (int j = 0; j < 1024; j++)
				{
					//Torque Ripple Data → Mixture 2, Bit 0
					t = ConvertUtil.ToBinary(md.MeasureData2[j]);
					// The last character of the binary string is bit 0, so Mixture is "0" or "1"
					// and adds 0 or 1 to the torque count.
					Mixture = t.Substring(t.Length - 1);

					iTorqueRmtCnt += Convert.ToInt32(Mixture);

					sb = new StringBuilder();
					sb.Append(j);
					sb.Append(",");
					// Takes characters 4 to 7 of the entry, so each MeasureData1 string must be at
					// least 8 characters long.
					sb.Append(ConvertUtil.ToNumber(md.MeasureData1[j].Substring(4, 4), 0, true));	// Decimal
					sb.Append(",");
					sb.Append(Mixture);
					sw.WriteLine(sb.ToString());
				}
			}
		}
		#endregion

		#region 記録ファイル読み取り
		/// <summary>
		/// Fills this instance's fields from the section headers and the frequency/gain/phase
		/// lists. It returns a new ClsMeasureInfo built from the [TemporaryFile1] header lines.
		/// </summary>
		public ClsMeasureInfo ReadFileInfo(string filepath)
		{
			int LINE = 0;

			using (StreamReader rSR = OpenReader(filepath, ApplicationSettingsManager.Instance.ApplicationEncoding))
			{
				ReadFileKbn(rSR, ref LINE);
				ReadFileInfo(rSR, ref LINE);
				ReadAxisInfo(rSR, ref LINE);
				ReadWindowSettingsInfo(rSR, ref LINE);
				ReadMeasureInfo(rSR, ref LINE);

				// Only the header values of [TemporaryFile1] are parsed; its SW lines and data
				// blocks are skipped up to [TemporaryFile2].
				ClsMeasureInfo info = ReadTemporaryFile1(rSR, ref LINE);

				ReadTemporaryFile2(rSR, ref LINE);
				return info;
			}
		}

		/// <summary>
		/// ファイル区分を読み取る。
		/// </summary>
		private void ReadFileKbn(StreamReader sr, ref int line)
		{
			string str_line = string.Empty;
			
			while (sr.Peek() != -1)						//ファイルの最後まで読み込む
			{
				str_line = sr.ReadLine().Trim();		//１行読み込む
				line++;

				if (str_line.Length >= 1)	//スペースしかなければ無視する
				{
					// The first non-blank line must match the header exactly. A file that is empty
					// or all blank reaches the throw after the loop.
					if (!str_line.Equals("FILE_KBN:" + SystemConstant.FILE_KBN.SystemAnalysis))
					{
						//データの形式が正しくありません。
						throw new SetupApplicationException(MessageManager.GetMessage("MSG_W701"));
					}
					// セクション終了
					return;
				}
			}

			//データの形式が正しくありません。
			throw new SetupApplicationException(MessageManager.GetMessage("MSG_W701"));
		}

		/// <summary>
		/// [FileInfo]セクションを読み取る。
		/// </summary>
		private void ReadFileInfo(StreamReader sr, ref int line)
		{
			// The first non-blank line must be [FileInfo], or W703 is thrown. The three keys are
			// cleared first so that null can mark a key that has not been seen yet.
			string str_line = string.Empty;	//取得した行
			bool isSectionEntered = false;	//セクションに入ったか
			strDate = null;
			strSetupVer = null;
			strDBVer = null;
			
			while (sr.Peek() != -1)						//ファイルの最後まで読み込む
			{
				str_line = sr.ReadLine().Trim();		//１行読み込む
				line++;

				if (str_line.Length >= 1)	//スペースしかなければ無視する
				{
					if (isSectionEntered)	//セクションに入っていたら、各アイテムを取得する
					{
						if (str_line.Equals(SECTION_AXIS_INFO))	// セクション終了
						{
							break;
						}

						//要素数チェック
						if (str_line.IndexOf(",") < 1)
						{
							//指定行に形式が正しくありません。または指定行にデータがありません。
							throw new SetupApplicationException(MessageManager.GetMessage("MSG_W703", line.ToString()));
						}
						
						// Splits into at most two parts, so a value may itself contain commas.
						string[] strvar = str_line.Split(new char[] { ',' }, 2);
						bool isDuplicated = false;
						switch (strvar[0])
						{
							case KEY_DATE:
								// A second Date line throws W704 even if the first value was
								// empty, because empty is not null.
								if (strDate != null)
								{
									isDuplicated = true;
									break;
								}
								strDate = strvar[1];
								break;

							case KEY_SETUP_VER:
								if (strSetupVer != null)
								{
									isDuplicated = true;
									break;
								}
								strSetupVer = strvar[1];
								break;

							case KEY_DB_VER:
								if (strDBVer != null)
								{
									isDuplicated = true;
									break;
								}
								strDBVer = strvar[1];
								break;

							default:
								//指定行に形式が正しくありません。または指定行にデータがありません。
								throw new SetupApplicationException(MessageManager.GetMessage("MSG_W703", line.ToString()));
						}

						if (isDuplicated)
						{
							//指定行がキーの値が重複しています。
							throw new SetupApplicationException(MessageManager.GetMessage("MSG_W704", line.ToString()));
						}
					}
					else
					{
						if (!str_line.Equals(SECTION_FILE_INFO))
						{
							throw new SetupApplicationException(MessageManager.GetMessage("MSG_W703", line.ToString()));
						}

						isSectionEntered = true;	//セクションに入る

					}
				}
			}

			// Keys that never appeared become empty strings rather than null.
			if (strDate == null)
			{
				strDate = string.Empty;
			}
			if (strSetupVer == null)
			{
				strSetupVer = string.Empty;
			}
			if (strDBVer == null)
			{
				strDBVer = string.Empty;
			}
		}

		/// <summary>
		/// [AxisInfo]セクションを読み取る。
		/// </summary>
		private void ReadAxisInfo(StreamReader sr, ref int line)
		{
			// No header check is made here; each non-blank line before [WindowSettings] is parsed,
			// and a later line overwrites the fields set by an earlier one.
			while (sr.Peek() != -1)						//ファイルの最後まで読み込む
			{
				string str_line = sr.ReadLine().Trim();	//１行読み込む
				line++;

				if (str_line.Length >= 1)	//スペースしかなければ無視する
				{
					if (str_line.Equals(SECTION_WINDOW_SETTINGS))	// セクション終了
					{
						break;
					}

					// The indexing below assumes eleven fields. A shorter line fails with an index
					// exception rather than a message.
					string[] strvar = str_line.Split(new char[] { ',' }, 11);
					if (strvar[0].Length == 0)
					{
						//設定が範囲外です。
						throw new SetupApplicationException(MessageManager.GetMessage("MSG_W506"));
					}

					if (strvar[2].Length == 0)
					{
						//設定が範囲外です。
						throw new SetupApplicationException(MessageManager.GetMessage("MSG_W506"));
					}

					// The amplifier ID must be exactly 8 characters. This length is checked before
					// the trim below.
					if (strvar[2].Length!=8)
					{
						// データの形式が正しくありません。
						throw new SetupApplicationException(MessageManager.GetMessage("MSG_W706"));
					}

					// Removes every "0x" in the field, not only a leading one.
					strvar[0] = strvar[0].Replace(HEX_MARK, string.Empty);

					try
					{
						// Reverses the Uri.EscapeDataString applied in SaveToBase. If unescaping
						// throws, the raw text is kept.
						strvar[1] = Uri.UnescapeDataString(strvar[1]);
					}
					catch { }


					for (int i = 0; i < strvar.Length; i++)
					{
						strvar[i] = strvar[i].Trim();
						// An empty module version (index 6) or first unit (index 8) becomes "0".
						if (i==6 || i==8)
						{
							if (strvar[i].Length== 0)
							{
								strvar[i] = "0";
							}
						}
					}

					strAxisNo = strvar[0];
					strAxisName = strvar[1];
					strAmpID = strvar[2];
					strAmpType = strvar[3];
					strMotorType = strvar[4];
					strSoftVer = strvar[5];
					strModuleVer = strvar[6];
					// Fields 7 and 9 must be plain integers from 0 to 255, or byte.Parse throws.
					bVar1Figure = byte.Parse(strvar[7]);
					strVar1Unit = strvar[8];
					bVar2Figure = byte.Parse(strvar[9]);
					strVar2Unit = strvar[10];
				}
			}
		}

		/// <summary>
		/// [WindowSettings]セクションを読み取る。
		/// </summary>
		private void ReadWindowSettingsInfo(StreamReader sr, ref int line)
		{
			string str_line = string.Empty;			//取得した行

			while (sr.Peek() != -1)					//ファイルの最後まで読み込む
			{
				str_line = sr.ReadLine().Trim();	//１行読み込む
				line++;

				if (str_line.Length >= 1)	//スペースしかなければ無視する
				{
					// Keys may come in any order and a repeated key overwrites the earlier value.
					// An unknown key throws W703.
					if (str_line.Equals(SECTION_MEASURE_INFO))		// セクション終了
					{
						break;
					}

					string[] strvar = str_line.Split(new char[] { ',' }, 2);

					if (strvar.Length < 2)
					{
						//指定行に形式が正しくありません。または指定行にデータがありません。
						throw new SetupApplicationException(MessageManager.GetMessage("MSG_W703", line.ToString()));
					}

					switch(strvar[0].Trim())
					{
						case KEY_WINDOW_WIDTH:
							iWindowWidth = Convert.ToInt32(strvar[1]);
							break;

						case KEY_WINDOW_HEIGHT:
							iWindowHeight = Convert.ToInt32(strvar[1]);
							break;

						case KEY_GAIN_ON:
							// Flags are stored as integers; any non-zero value reads as true.
							isGainOn = Convert.ToBoolean(Convert.ToInt32(strvar[1]));
							break;

						case KEY_GAIN_RANGE:
							range = (GainRange)Convert.ToByte(strvar[1]);
							break;

						case KEY_GAIN_OFFSET:
							// Divides by 10 with integer truncation: "-30" gives -3, and "25"
							// gives 2, which SaveToBase then writes as 20.
							offset = (GainOffset)(sbyte)(Convert.ToSByte(strvar[1]) / 10);
							break;

						case KEY_PHASE_ON:
							isPhaseOn = Convert.ToBoolean(Convert.ToInt32(strvar[1]));
							break;

						case KEY_T_CURSOR_ON:
							istCursorOn = Convert.ToBoolean(Convert.ToInt32(strvar[1]));
							break;

						case KEY_T1_POINT:
							itPoint1 = Convert.ToInt32(strvar[1]);
							break;

						case KEY_T2_POINT:
							itPoint2 = Convert.ToInt32(strvar[1]);
							break;

						default:
							//指定行に形式が正しくありません。
							throw new SetupApplicationException(MessageManager.GetMessage( "MSG_W703" , line.ToString()));
					}
				}
			}
		}

		private string comment = string.Empty;
		private DateTime date = DateTime.MinValue;
		/// <summary>
		/// Range keeps this default unless [WindowSettings] contains a GainRange line.
		/// </summary>
		private GainRange range = SS06300ConstVal.GainDefaultRange;
		/// <summary>
		/// [MeasureInfo]セクションを読み取る。
		/// </summary>
		private void ReadMeasureInfo(StreamReader sr, ref int line)
		{
			// The first line after the header is taken as the date. Every later line up to
			// [TemporaryFile1] is part of the quoted comment, and blank lines are not skipped
			// here.
			MeasureDate = DateTime.MinValue;
			MeasureComment = string.Empty;

			string str_line = string.Empty;	//取得した行
			// This local hides the comment field; the result reaches the field only through
			// MeasureComment.
			string comment = string.Empty;	//日時コメント用
			bool isDateEntered = false;
			bool isCommentFirstLine = true;

			while (sr.Peek() != -1)						//ファイルの最後まで読み込む
			{
				str_line = sr.ReadLine().Trim();		//１行読み込む
				line++;

				if (str_line.Equals(SECTION_TEMPORARY_FILE1))	//コメント部分だけ特別扱いなので、これだったら無条件終了。
				{
					// The joined comment must begin and end with a double quote, as SaveToBase
					// writes it.
					if (!comment.StartsWith("\"") || !comment.EndsWith("\""))
					{
						//指定行にデータがありません
						throw new SetupApplicationException(MessageManager.GetMessage( "MSG_W707" , line.ToString()));
					}

					// For the lines "abc and def" the joined text is "abc + NewLine + def", and
					// stripping the quotes leaves abc, a line break, then def.
					comment = comment.Remove(0, 1);//取得したdoubleコーテーションを除去
					comment = comment.Remove(comment.Length - 1, 1);
					this.MeasureComment = comment;
					break;
				}

				if (!isDateEntered)
				{
					// Parsed with the current culture, which must match the one SaveToBase used to
					// write MeasureDate.
					MeasureDate = DateTime.Parse(str_line);
					isDateEntered = true;
				}
				else
				{
					if (isCommentFirstLine)
					{
						comment = str_line;
						isCommentFirstLine = false;
					}
					else
					{
						comment = comment + Environment.NewLine + str_line;
					}
				}
			}
		}

		/// <summary>
		/// Temporary1 セクションを読み取る。
		/// </summary>
		private ClsMeasureInfo ReadTemporaryFile1(StreamReader sr, ref int line)
		{
			// The first lines of the section are read at fixed positions without skipping blanks,
			// in the order WriteToTemporaryFile1 wrote them.
			ClsMeasureInfo info = new ClsMeasureInfo(-1);
			string[] str_vals = sr.ReadLine().Trim().Split(new char[] { ',' }, 3);
			line++;
			info.SamplingCycle = Convert.ToDouble(str_vals[0]);

			str_vals = sr.ReadLine().Trim().Split(new char[] { ',' }, 3);
			line++;
			info.Torque = Convert.ToDecimal(str_vals[0]);

			str_vals = sr.ReadLine().Trim().Split(new char[] { ',' }, 3);
			line++;
			// Turns the decimal value back into two-digit uppercase hex, e.g. 26 becomes "1A".
			info.Frequency = Convert.ToInt32(str_vals[0]).ToString("X2");

			int i = 0;
			// Reads one line for each element of the OpeLoopParameter array the constructor
			// created, so that length must match the writer's count.
			for (; i < info.OpeLoopParameter.Length; i++)
			{
				str_vals = sr.ReadLine().Trim().Split(new char[] { ',' }, 3);
				line++;
				info.OpeLoopParameter[i] = Convert.ToDecimal(str_vals[0]);
			}

			string str_line;
			// Skips the SW lines and all data blocks until the [TemporaryFile2] header. If the
			// header is never found, the stream ends and the same info is returned.
			while (sr.Peek() != -1)						//ファイルの最後まで読み込む
			{
				str_line = sr.ReadLine().Trim();		//１行読み込む
				line++;

				if (str_line.Length >= 1 && str_line.Equals(SECTION_TEMPORARY_FILE2))	// セクション終了
				{
					return info;
				}
			}
			return info;
		}

		private void ReadTemporaryFile2(StreamReader sr, ref int line)
		{
			string str_line = string.Empty;		//取得した行
			int i = 0;							//配列
			// The first line of the section is read without skipping blanks.
			str_line = sr.ReadLine().Trim();	//１行読み込む
			line++;
			string[] str_val = Spliter(str_line);
			// The result is not kept. The call only makes a non-integer first field fail with an
			// exception.
			Convert.ToInt32(str_val[0]);

			// New lists replace those from any earlier read, so the properties show only the
			// latest file.
			arlFrequency = new ArrayList();//周波数
			arlGain = new ArrayList();//ゲイン
			arlPhase = new ArrayList();//位相

			while (sr.Peek() != -1)				//ファイルの最後まで読み込む
			{
				str_line = sr.ReadLine().Trim();//１行読み込む
				line++;

				if (str_line.Length >= 1)	//スペースしかなければ無視する
				{
					// Each non-blank line must hold at least frequency, gain and phase, all
					// parsable as Double.
					str_val = Spliter(str_line);
					arlFrequency.Add(Convert.ToDouble(str_val[0]));
					arlGain.Add(Convert.ToDouble(str_val[1]));
					arlPhase.Add(Convert.ToDouble(str_val[2]));
					i++;
				}
			}
		}

		private string[] Spliter(string str)
		{
			// Limits the split to three parts, so any extra commas stay in the third part and then
			// fail the Double conversion.
			return str.Split(new char[] { ',' }, 3);
		}
		#endregion

		#region ファイル出力
		/// <summary>
		/// Writes the header sections from the current fields, then copies both temporary files
		/// unchanged under their section headers. No method of this class writes the second
		/// temporary file.
		/// </summary>
		public void Save(string filepath, int measure_cnt)
		{
			// ストリーム
			using (StreamWriter sw = OpenWriter(filepath, ApplicationSettingsManager.Instance.ApplicationEncoding))
			{
				SaveToBase(sw);

				// Temporary1
				sw.WriteLine(SECTION_TEMPORARY_FILE1);

				string temporary1Path = PathEx.CombineAll(ApplicationSettingsManager.Instance.DataFolder,
												SS06300ConstVal.DIRECTORY_TEMPORATY_FREQA,
												String.Format(SS06300ConstVal.FMT_TEMPORARY_FILE1_NAME_EXTENSION, measure_cnt));

				using (StreamReader sr = OpenReader(temporary1Path, ApplicationSettingsManager.Instance.ApplicationEncoding))
				{
					// Write rather than WriteLine is used, so the next header starts on its own
					// line only if the copied text ends with a line break; WriteToTemporaryFile1
					// ends every line with one.
					sw.Write(sr.ReadToEnd());
				}

				// Temporary 2
				sw.WriteLine(SECTION_TEMPORARY_FILE2);
				string temporary2Path = PathEx.CombineAll(ApplicationSettingsManager.Instance.DataFolder,
												SS06300ConstVal.DIRECTORY_TEMPORATY_FREQA,
												String.Format(SS06300ConstVal.FMT_TEMPORARY_FILE2_NAME_EXTENSION, measure_cnt));

				using (StreamReader sr = OpenReader(temporary2Path, ApplicationSettingsManager.Instance.ApplicationEncoding))
				{
					sw.Write(sr.ReadToEnd());
				}

				// 閉じる
			}
		}

		/// <summary>
		/// Rebuilds a record file from the current fields and the data part of an existing one. All
		/// text after the base file's [TemporaryFile1] header is carried over, including its
		/// [TemporaryFile2] section.
		/// </summary>
		public void Save(String file_Path, String base_file_path)
		{

			string temporary1 = string.Empty;
			// ストリーム

			using(StreamReader sr = OpenReader(base_file_path, ApplicationSettingsManager.Instance.ApplicationEncoding))
			{
				// The base file is read completely and closed before the writer opens, so
				// file_Path may name the same file as base_file_path.
				while (sr.Peek() != -1)						//ファイルの最後まで読み込む
				{
					string str_line = sr.ReadLine().Trim();	//１行読み込む

					// If the base file has no [TemporaryFile1] line, temporary1 stays empty and
					// the output ends after that header.
					if (str_line.Equals(SECTION_TEMPORARY_FILE1))
					{
						temporary1 = sr.ReadToEnd();
						break;
					}
				}
			}

			using (StreamWriter sw = OpenWriter(file_Path, ApplicationSettingsManager.Instance.ApplicationEncoding))
			{
				SaveToBase(sw);

				// Temporary1
				sw.WriteLine(SECTION_TEMPORARY_FILE1);
				sw.Write(temporary1);

				// 閉じる
			}
		}

		/// <summary>
		/// Writes the sections in the order ReadFileInfo reads them, and ends with the quoted
		/// comment so that the [TemporaryFile1] header can follow.
		/// </summary>
		public void SaveToBase(StreamWriter sw)
		{
			// FILE_KBN
			sw.WriteLine("FILE_KBN:" + SystemConstant.FILE_KBN.SystemAnalysis);

			#region
			// ファイル情報

			sw.WriteLine(SECTION_FILE_INFO);
			sw.WriteLine(KEY_DATE + "," + strDate);
			sw.WriteLine(KEY_SETUP_VER + "," + strSetupVer);
			sw.WriteLine(KEY_DB_VER + "," + strDBVer);

			//軸情報を書き込む
			sw.WriteLine(SECTION_AXIS_INFO);
			StringBuilder sb = new StringBuilder();
			sb.Append(HEX_MARK + strAxisNo);
			sb.Append(",");
			// Only the axis name is escaped, so commas in it cannot shift the eleven fields. A
			// null name is written as empty, while the other strings are written as they are.
			sb.Append(Uri.EscapeDataString(strAxisName??string.Empty));
			sb.Append(",");
			sb.Append(strAmpID);
			sb.Append(",");
			sb.Append(strAmpType);
			sb.Append(",");
			sb.Append(strMotorType);
			sb.Append(",");
			sb.Append(strSoftVer);
			sb.Append(",");
			sb.Append(strModuleVer);
			sb.Append(",");
			sb.Append(bVar1Figure);
			sb.Append(",");
			sb.Append(strVar1Unit);
			sb.Append(",");
			sb.Append(bVar2Figure);
			sb.Append(",");
			sb.Append(strVar2Unit);
			sw.WriteLine(sb.ToString());
			#endregion

			// ウィンドウ情報
			sw.WriteLine(SECTION_WINDOW_SETTINGS);
			sw.WriteLine(KEY_WINDOW_WIDTH + "," + iWindowWidth);
			sw.WriteLine(KEY_WINDOW_HEIGHT + "," + iWindowHeight);
			sw.WriteLine(KEY_GAIN_ON + "," + Convert.ToByte(isGainOn));
			sw.WriteLine(KEY_GAIN_RANGE + "," + (byte)range);
			// Stores the offset times ten, the inverse of the division in ReadWindowSettingsInfo.
			sw.WriteLine(KEY_GAIN_OFFSET + "," + ((sbyte)offset * 10));
			sw.WriteLine(KEY_PHASE_ON + "," + Convert.ToByte(isPhaseOn));
			sw.WriteLine(KEY_T_CURSOR_ON + "," + Convert.ToByte(istCursorOn));
			sw.WriteLine(KEY_T1_POINT + "," + itPoint1);
			sw.WriteLine(KEY_T2_POINT + "," + itPoint2);

			//Measure情報
			sw.WriteLine(SECTION_MEASURE_INFO);
			sw.WriteLine(MeasureDate);
			// A comment containing line breaks spans several lines; ReadMeasureInfo joins them
			// back together between the quotes.
			sw.WriteLine("\"" + MeasureComment + "\"");
		}
		#endregion

		#region StreamReader/Writerの抽象化
		/// <summary>
		/// テキスト出力用ストリームを開く
		/// </summary>
		/// <param name="path">出力先ファイルのパス</param>
		/// <param name="enc">文字エンコーディング</param>
		/// <returns>テキスト出力用ストリーム</returns>
		public StreamWriter OpenWriter(string path, Encoding enc)
		{
			// Passing false replaces any existing file instead of appending to it.
			return new StreamWriter(path, false, enc);
		}

		/// <summary>
		/// テキスト入力用ストリームを開く
		/// </summary>
		/// <param name="path">入力元パス</param>
		/// <param name="enc">文字エンコーディング</param>
		/// <returns>テキスト入力用ストリーム</returns>
		public StreamReader OpenReader(string path, Encoding enc)
		{
			return new StreamReader(path, enc);
		}
		#endregion
	}

	#region 定数
	/// <summary>
	/// Holds the shared formats, file names and limits for the system-analysis screens and files.
	/// </summary>
	public class SS06300ConstVal
	{
		#region 単位符号周り
		public const string FMT_UNIT = "[{0}]";		//[単位]で使用
		public const string FMT_SYSMBOL = "({0})";	//(単位)で使用
		public const string FMT_RANGE_UNIT = "[{0}/Div]";	//[単位/Div]で使用
		#endregion

		public const GainRange GainDefaultRange = GainRange.dB10;
		public const byte PhaseRange = 60;	//位相計算のRangeは０度から下に60ﾟ おおよそ１周期です

		#region TemporaryFile3つ目アリ
		/// <summary>
		/// Equals the 1024 samples per block that WriteToTemporaryFile1 writes.
		/// </summary>
		public const int BufferingPointLenght = 1024;			// TemporaryFile2に触る対象の配列の長さです。
		#endregion

		#region 変換インターフェイス系(外部EXE)
		public const string DIRECTORY_TEMPORATY_FREQA = "freqA";			//周波数作成でのバイナリダウンロード一時作成フォルダ 
		public const string FMT_TEMPORARY_FILE1_NAME = "_sysan{0}1";						//一時作成ファイル
		/// <summary>
		/// {0} is filled with the measurement index, e.g. index 2 gives "_sysan21.csv" and, for the
		/// second file, "_sysan22.csv".
		/// </summary>
		public const string FMT_TEMPORARY_FILE1_NAME_EXTENSION = "_sysan{0}1.csv";						//一時作成ファイル
		public const string FMT_TEMPORARY_FILE2_NAME_EXTENSION = "_sysan{0}2.csv";
		public const string EXE_CONVERSION_TOOL_NAME = "freqA.exe";				//ﾊﾞｲﾅﾘを変換するツールの名前
		public const string FMT_FINAL_FILE_NAME = "SystemAnalysis{0}.csv";				//変換したファイルの名前
		#endregion

		#region Margin
		public const string MARGIN_VALUE_NOT_DETECTED = "-";			// ゲイン余裕 or 位相余裕 が検出できなかったときの値
		public const double GAIN_MARGIN_CONDITION_FREQ_THRESHOLD = -90;	// ゲイン余裕検出条件 -90deg
		public const int MARGIN_MARKER_SIZE = 5;						// 余裕値マーカーのﾏｰｶｻｲｽﾞ
		#endregion

		/// <summary>
		/// The search covers gains from 10 Hz to 80 Hz.
		/// </summary>
		public const double DUMPING_FREQ_MIN = 10;						// 制振周波数サーチ有効域下限 Hz
		public const double DUMPING_FREQ_MAX = 80;						// 制振周波数サーチ有効域上限 Hz
		public const int DUMPING_FREQ_MOVING_AVERAGE_COUNT = 3;			// 制振周波数サーチで使用するゲイン移動平均値を何件計算するか
		public const double DUMPING_FREQ_DIFF_THRESHOLD = 2;			// 制振周波数と区間平均値との差の最大値 dB

		/// <summary>
		/// Filled with the lower and upper bounds, giving text such as "(a - b)".
		/// </summary>
		public const string NOTCH_FILTER_RANGE_FORMAT = @"({0} - {1})";// Filter 範囲（＋- 幅） 

	}
	#endregion
}
