/*
 * Static helpers for the auto tuning settings screen: they send an AP1 parameter file to an
 * amplifier, read every parameter back from an amplifier into a file, build a parameter DataSet
 * from an amplifier info row, and manage a marker file for frequency response analysis. On the
 * amplifier-to-file path, TransferAmpToAp1 opens the file and then calls reloadAllParameter. That
 * method groups table rows into block reads, passes each request to send, which submits it and
 * logs failures, and uses setDataRowReadValue to store the returned values. A single progress bar
 * moves through these stages: file open, reading, then saving.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.Globalization;
using System.IO;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00030;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00081;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00140;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00051.Services;


namespace CalvaVik.SetupSystem.SS01061.Util
{
	/// <summary>
	/// 「[SS01060]自動調整設定」で使用する静的メソッドを公開するクラスです。
	/// </summary>
	public static class ATuningUtility
	{
		/// <summary>
		/// AP1（パラメータファイル）ファイルをアンプへ送信を行います。
		/// </summary>
		/// <param name="path">AP1ファイルへのパス</param>
		/// <param name="axis">送信先アンプ情報</param>
		/// <param name="owner">オーナー</param>
		/// <returns>AP1ファイルの送信結果</returns>
		/// <remarks>true:成功 false:失敗：停止ビット異常を検出　など</remarks>
		public static bool TransferAP1ToAmp(string path, AxisManager axis, Form owner)
		{
			// Defaults to non-UTF-8 file handling.
			return TransferAP1ToAmp( path, axis, owner, false );
		}

		/// <summary>
		/// AP1（パラメータファイル）ファイルをアンプへ送信を行います。
		/// </summary>
		/// <param name="path">AP1ファイルへのパス</param>
		/// <param name="axis">送信先アンプ情報</param>
		/// <param name="owner">オーナー</param>
		/// <param name="isUTF8">
		/// AP1ファイルがUTF-8の場合は<c>true</c>
		/// </param>
		/// <returns>AP1ファイルの送信結果</returns>
		/// <remarks>true:成功 false:失敗：停止ビット異常を検出　など</remarks>
		public static bool TransferAP1ToAmp(string path, AxisManager axis, Form owner, bool isUTF8)
		{
			//処理結果
			bool ret = true;

			// The result is copied into ret inside the using block, so the transfer object is
			// disposed before the method returns.
			using (ATuningTransferToAmp transferTo = new ATuningTransferToAmp())
			{
				//アンプ情報設定
				transferTo.Axis = axis;
				// All of these properties are set before TransferAP1ToAmp is called, because that
				// call reads them from the object.
				transferTo.FilePath = path;
				//送信方向を送信モードに変更
				transferTo.TransferMode = FrmSS00140.TypeTransferMode.ToAmp;

				transferTo.Text = Properties.Resources.TitleTransferAp1ToAmp;
				transferTo.Owner = owner;

				// Passes the caller's encoding choice to the transfer object unchanged.
				transferTo.IsUTF8 = isUTF8;

				//AP1のアンプへの送信
				ret = transferTo.TransferAP1ToAmp();
			}

			//終了
			return ret;
		}

		/// <summary>
		/// アンプよりパラメータ値を取得し、DataSetにセットして返します。
		/// </summary>
		/// <returns></returns>
		public static DSParameter GetParameterDataSet(ParameterFileManager mng, DSAmpInfo dsAmp)
		{
			//--パターンコード
			string patternCode = "";

			//--EEPROM領域情報
			//　EEPROM読取開始アドレス
			int eepromFromAddr = 0;
			//　EEPROM読取終了アドレス
			int eepromToAddr = 0;

			//パターンコードとEEPROM読出・書込領域情報取得

			DSAmpInfo.TBL_010_AmpRow dsAmpR = dsAmp.TBL_010_Amp[0];
			//--パターンコード
			patternCode = (string)dsAmpR[dsAmp.TBL_010_Amp.PatternCodeColumn];
			//　EEPROM読取開始アドレス
			eepromFromAddr = Int32.Parse(((string)dsAmpR[dsAmp.TBL_010_Amp.EEPROMFromColumn]), System.Globalization.NumberStyles.HexNumber);
			//　EEPROM読取終了アドレス
			eepromToAddr = Int32.Parse(((string)dsAmpR[dsAmp.TBL_010_Amp.EEPROMToColumn]), System.Globalization.NumberStyles.HexNumber);

			//パラメータテーブルクラスのインスタンスを生成
			ParameterTable table = new ParameterTable(patternCode, mng.AmpID, eepromFromAddr, eepromToAddr, ApplicationSettingsManager.Instance.DbLanguageCode, mng.VariableDecimal1Point, mng.VariableDecimal1Unit, mng.VariableDecimal2Point, mng.VariableDecimal2Unit);
			//パラメータ一覧情報を取得し、フィールドに格納
			table.Load();
			//パラメータ情報取得
			table.LoadAddressAux();

			//取得したパラメータ情報を返します。
			return table.DSParameter;
		}

		/// <summary>
		/// アンプよりAP1（パラメータ値）ファイルへ送信を行います。
		/// </summary>
		/// <param name="path">AP1ファイルへのパス</param>
		/// <param name="axis">送信元アンプ情報</param>
		/// <param name="owner">オーナー</param>
		/// <returns>AP1ファイルの送信結果</returns>
		/// <remarks>true:成功 false:失敗：停止ビット異常を検出　など</remarks>
		static public bool TransferAmpToAp1( string path, AxisManager axis, Form owner )
		{
			// Defaults to non-UTF-8, so the file is opened with Open rather than OpenUTF8.
			return TransferAmpToAp1(path, axis, owner, false );
		}

		/// <summary>
		/// アンプよりAP1（パラメータ値）ファイルへ送信を行います。
		/// </summary>
		/// <param name="path">AP1ファイルへのパス</param>
		/// <param name="axis">送信元アンプ情報</param>
		/// <param name="owner">オーナー</param>
		/// <param name="isUTF8">
		/// AP1ファイルをUTF-8にて作成する場合は<c>true</c>
		/// </param>
		/// <returns>AP1ファイルの送信結果</returns>
		/// <remarks>true:成功 false:失敗：停止ビット異常を検出　など</remarks>
		static public bool TransferAmpToAp1( string path, AxisManager axis, Form owner, bool isUTF8 )
		{
			// Remains null until the reload stage creates a copy of the axis's parameter table;
			// values read from the amplifier go into that copy, not into the axis's own table.
			DSParameter ds_Param = null;

			//プログレスバーを表示します。
			//--アンプ→AP1を実行する場合、処理前のプログレスバー
			using ( FrmProcessBar frmProcessBar = new FrmProcessBar() )
			{
				// Both objects are disposed on every return path, including the early false
				// returns.
				using ( ParameterFileManager mng = new ParameterFileManager() )
				{
					// The bar runs from 0 to 100: 10 after the file opens, 95 after
					// reloadAllParameter, and the remaining range goes to Save, which receives the
					// bar and MaxValue.
					frmProcessBar.MaxValue = 100;
					frmProcessBar.Show( owner );
					//--プログレスバー値
					frmProcessBar.Value = 0;


					#region パラメータファイル開く

					//保存するパラメータファイルの情報設定
					//--ファイル名
					mng.Name						= axis.AxisName;
					//--日付
					mng.Date						= DateTime.Now;
					//--アンプＩＤ
					mng.AmpID						= axis.AmpId;
					//--アンプ機種
					mng.AmpType						= axis.AmpModel;
					//--モータ機種
					mng.MotorType					= axis.MotorModel;
					//--ソフトウェアバージョン
					mng.SoftVersion					= axis.SoftwareVertion;
					//--モジュールバージョン
					mng.ModuleVersion				= axis.ModuleVersion;
					//--SetUpバージョン
					mng.SetupVersion				= ApplicationSettingsManager.Instance.ApplicationVersion;
					//--データベースバージョン
					mng.DatabaseVersion				= ApplicationSettingsManager.Instance.DatabaseVersion;
					//--可変単位1の小数点位置数
					mng.VariableDecimal1Point		= axis.VariableDecimalPlace1;
					//--可変単位1の単位
					mng.VariableDecimal1Unit		= axis.VariableUnit1;
					//--可変単位2の小数点位置数
					mng.VariableDecimal2Point		= axis.VariableDecimalPlace2;
					//--可変単位2の単位
					mng.VariableDecimal2Unit		= axis.VariableUnit2;

					// If opening fails, the method stops here, so no amplifier traffic happens
					// without a destination file.
					try
					{
						// Picks the open method that matches the requested file encoding.
						if ( isUTF8 == true )
						{
							//パラメータファイルを開く
							mng.OpenUTF8( path, false );
						}
						else
						{
							mng.Open( path, false );
						}
						//プログレスバーの更新
						//--アンプ→AP1を実行する場合、１０％動かす
						frmProcessBar.Value = 10;
					}
					catch( Exception ex )
					{
						// The exception is logged, a message is shown under the owner's title, and
						// false is returned.
						LogManager.WriteErrorLog( ex );

						//パラメータファイルの保存に失敗しました。
						MessageManager.Show( "MSG_W031", owner.Text, new string[] {} );

						return false;
					}

					#endregion


					#region 全パラメータをリロード

					// Exceptions from copying the table or from reading parameters are caught
					// together and reported as a communication error (MSG_W700).
					try
					{
						//パラメータファイルにアクセスするのに使用するDataSet
						ds_Param = (DSParameter)(axis.ParameterTable.DSParameter.Copy());

						//全パラメータ更新
						//--プログレスバー値
						if ( !reloadAllParameter( axis, ds_Param, frmProcessBar, 95 ) )
						{
							// A failed read returns false without a message box here; send has
							// already written the communication error log.
							return false;
						}
					}
					catch( Exception ex )
					{
						LogManager.WriteErrorLog( ex );

						//パラメータの取得に失敗した場合は通信エラーにします
						MessageManager.Show( "MSG_W700", owner.Text , new string[] {} );
						return false;
					}


					//ファイルに保存
					try
					{
						// Writes the copied table, whose NowValue column now holds the values read
						// from the amplifier, for this axis number.
						mng.Save( frmProcessBar, frmProcessBar.MaxValue, ds_Param, axis.AxisNo );
					}
					catch( Exception ex )
					{
						LogManager.WriteErrorLog( ex );

						//パラメータファイルの保存に失敗しました。
						MessageManager.Show( "MSG_W031", owner.Text, new string[] {} );
						return false;
					}

					#endregion
				}
			}

			// Reached only after the open, the reload and the save have all succeeded.
			return true;
		}

		/// <summary>
		/// 周波数応答解析の実行中ファイルパスを返します。
		/// なければnullを返します。
		/// </summary>
		/// <returns></returns>
		public static string PathFreqInterruptionFile()
		{
			//テンポラリーフォルダがあるか確認
			string pathTemporary = System.IO.Path.Combine( ApplicationSettingsManager.Instance.DataFolder, Properties.Resources.Name_Directory_Temporary );
			//周波数応答解析の実行中ファイルがあるか確認
			string pathFreqInterruptionFile = System.IO.Path.Combine( pathTemporary, Properties.Resources.Name_File_FreqInterruption );

			// Returns the path only when both the folder and the file exist.
			if ( Directory.Exists( pathTemporary ) &&
				 System.IO.File.Exists( pathFreqInterruptionFile ) )
			{
				return pathFreqInterruptionFile;
			}
			// Callers can test the result for null to see whether the marker file exists.
			return null;

		}

		/// <summary>
		/// 周波数応答解析の実行中ファイルを作成します。
		/// </summary>
		/// <returns></returns>
		public static bool CreateFreqInterruptionFile( string errTitle )
		{
			//テンポラリーフォルダがあるか確認。なければ作成
			string pathTemporary = System.IO.Path.Combine( ApplicationSettingsManager.Instance.DataFolder, Properties.Resources.Name_Directory_Temporary );
			// The folder is created outside the try block.
			if ( !Directory.Exists( pathTemporary ) )
			{
				Directory.CreateDirectory( pathTemporary );
			}

			//周波数応答解析の実行中ファイルがあるか確認。あれば終了
			string pathFreqInterruption = PathFreqInterruptionFile();
			// If the marker file already exists, the method returns true, so repeated calls have
			// the same result.
			if ( !string.IsNullOrEmpty( pathFreqInterruption ) )
			{
				return true;
			}

			string name_File_FreqInterruption = Properties.Resources.Name_File_FreqInterruption;
			try
			{
				string path = System.IO.Path.Combine( pathTemporary, name_File_FreqInterruption );
				// The stream is closed at once, leaving an empty file that is not held open.
				FileStream fs = System.IO.File.Create( path );
				fs.Close();
			}
			catch
			{
				// Any failure to create the file shows MSG_W031 with the file name as its argument
				// and returns false.
				MessageManager.Show( "MSG_W031", errTitle, new string[] { name_File_FreqInterruption } );

				return false;
			}

			return true;
		}

		#region Private

		/// 全パラメータをリロード
		/// <summary>全パラメータをリロードを行います。</summary>
		private static bool reloadAllParameter( AxisManager axis, DSParameter ds, FrmProcessBar bar, int maxvalue )
		{
			// The axis number is parsed as a hex byte, for example "0A" gives 10.
			RequestProcess req = new RequestProcess( byte.Parse( axis.AxisNo, NumberStyles.HexNumber ) );

			//バーの表示
			int overValue = maxvalue - bar.Value;

			// barAdvance is the number of rows per one-step bar advance. Example: bar at 10,
			// maxvalue 95 gives overValue 85; with 200 table rows, 200/85 = 2 remainder 30,
			// rounded up to 3. If overValue is 0 or less, int.MaxValue keeps the bar from moving
			// inside the loop.
			int barAdvance = int.MaxValue;
			if ( 0 < overValue )
			{
				barAdvance = ds.TBL_ParameterInfo.Rows.Count / overValue;
				if ( 0 != ( ds.TBL_ParameterInfo.Rows.Count % overValue ) )
				{
					barAdvance++;
				}
			}


			// length, startAddress and saverow describe the block being collected: its first
			// address as six hex digits, its element length, and its rows.
			byte length = 0;
			string startAddress = "";
			int barCheck = 0;
			//--アドレス分割範囲外対策用
			ArrayList saverow = new ArrayList();

			//アンプへのデータ要求
			DataRow[] rows = ds.TBL_ParameterInfo.Select(
				ds.TBL_ParameterInfo.AreaKbnColumn.ColumnName + "=1 Or (" +
				ds.TBL_ParameterInfo.GroupIDColumn + " not is null)" +
				"Or (" + ds.TBL_ParameterInfo.AreaKbnColumn.ColumnName + " In (2,3) And " +
				ds.TBL_ParameterInfo.DummyAddressColumn.ColumnName + " IS NOT NULL)", ds.TBL_ParameterInfo.AddressColumn.ColumnName );

			// beforAddress skips repeated addresses. beforeAddr is the next contiguous address
			// expected, and -1 means no row has been taken yet.
			string beforAddress = "";
			int beforeAddr = -1;
			foreach( DataRow dr in rows )
			{
				DSParameter.TBL_ParameterInfoRow row = (DSParameter.TBL_ParameterInfoRow)dr;

				// Rows that share an address with the previous row are skipped completely, so each
				// address is read once and only the first row at that address receives a value.
				if ( !beforAddress.Equals( row.Address.ToString( "X6" ) ) )
				{
					beforAddress = row.Address.ToString( "X6" );

					// The first accepted row starts the first block.
					if ( startAddress.Length < 1 )
					{
						startAddress = row.Address.ToString( "X6" );
						length = byte.Parse( row.DataLen );
					}

					// The current block is sent when the element length changes, when it already
					// holds 15 rows, or when the address is not contiguous. Example: length-2 rows
					// at 0x100 and 0x102 stay together; a row at 0x106 does not match the expected
					// 0x104, so the two-row block starting at "000100" is read.
					if ( !length.Equals( byte.Parse( row.DataLen ) ) || 
						 15 <= saverow.Count ||
						 0 <= beforeAddr && row.Address != beforeAddr )
					{
						req = new RequestProcess( byte.Parse( axis.AxisNo, NumberStyles.HexNumber ) );
						// A single read request gives the start address, the element length and
						// the row count.
						req.SendService.Add( AddressParameterReadService.CreateSendServiceString( startAddress, length, (byte)saverow.Count ) );

						//ＰＤＣデータ送信
						send( req );

						// The first failed block stops the whole reload; blocks read before it
						// keep their values.
						if ( req.Result != CommunicationResult.Success )
						{
							return false;
						}

						//応答を取り込む
						setDataRowReadValue( saverow, req, length );

						// The current row starts the next block.
						startAddress = row.Address.ToString( "X6" );
						length = byte.Parse( row.DataLen );
						saverow.Clear();
					}

					// The next contiguous address is this address plus the element length, for
					// example 0x100 + 2 = 0x102.
					beforeAddr = row.Address + length;
					saverow.Add( row );


					// barCheck counts only accepted rows, while barAdvance was computed from all
					// table rows.
					barCheck++;

					if ( barAdvance <= barCheck )
					{
						bar.Value += 1;
						barCheck = 0;
					}
				}
			}


			// Sends the last block, which the loop never flushes.
			if ( 0 < saverow.Count )
			{
				req = new RequestProcess( byte.Parse( axis.AxisNo, NumberStyles.HexNumber ) );
				req.SendService.Add( AddressParameterReadService.CreateSendServiceString( startAddress, length, (byte)saverow.Count ) );
	
				//ＰＤＣデータ送信
				send( req );

				if ( req.Result != CommunicationResult.Success )
				{
					return false;
				}

				//応答を取り込む
				setDataRowReadValue( saverow, req, length );
			}

			// Sets the bar to exactly maxvalue so this stage always ends at the same point.
			if( bar.Value != maxvalue )
			{
				bar.Value = maxvalue;
			}

			return true;
		}

		/// ＰＤＣデータ送信処理
		/// <summary>RequestProcessをＰＤＣに投げ、失敗した場合は通信エラーログを出力するメソッドです。</summary>
		/// <param name="req">送信する要求</param>
		private static void send( RequestProcess req )
		{
			// The result is checked right after this call, which is expected to fill req.Result.
			ApplicationSettingsManager.Instance.CommunicationManager.EntryRequestProcess( req );
			if ( req.Result != CommunicationResult.Success )
			{
				// The log text holds the result name in brackets, then the last command and the
				// error packet, each as hex bytes followed by their characters in parentheses.
				StringBuilder strBuf = new StringBuilder();

				strBuf.Append( "[" );
				strBuf.Append( req.Result.ToString() );
				strBuf.Append( "]" );
				strBuf.AppendLine();

				if ( req.LastSendCommand != null )
				{
					StringBuilder ch = new StringBuilder();
					foreach ( char c in req.LastSendCommand.ToCharArray() )
					{
						// Each char is cast to byte, keeping only its low 8 bits; for example 'A'
						// gives "41".
						strBuf.Append( ( (byte)c ).ToString( "X2" ) );
						strBuf.Append( " " );
						ch.Append( c );
						ch.Append( " " );
					}
					strBuf.Append( "(" );
					strBuf.Append( ch.ToString() );
					strBuf.Append( ")" );
					strBuf.AppendLine();
				}

				if ( req.ErrorPacket != null )
				{
					StringBuilder ch = new StringBuilder();
					foreach ( byte b in req.ErrorPacket )
					{
						strBuf.Append( ( b ).ToString( "X2" ) );
						strBuf.Append( " " );
						// Unlike the command line above, the packet characters are written without
						// spaces between them.
						ch.Append( (Char)b );
					}
					strBuf.Append( "(" );
					strBuf.Append( ch.ToString() );
					strBuf.Append( ")" );
				}

				LogManager.WriteComErrorLog( strBuf.ToString() );
			}
		}

		private static void setDataRowReadValue( ArrayList saverow, RequestProcess req, byte datalen )
		{
			// Element 0 of the parsed array is the service code, so values for the block's rows
			// start at index 1, in row order.
			string[] value = AddressParameterReadService.ParseRecieveData( datalen, req.RecvService[0] );

			// 先頭にサービスコードが有るので省くために+1
			for ( int i = 0; i < saverow.Count; i++ )
			{
				DataRow dr = (DataRow)saverow[i];
				// For example, a three-row block takes value[1], value[2] and value[3].
				dr["NowValue"] = value[i + 1];
			}
		}

		#endregion
	}
}
