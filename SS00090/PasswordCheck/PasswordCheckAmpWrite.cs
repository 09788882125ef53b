/*
 * Checks whether one axis's amplifier accepts parameter writes, and asks for a password only when
 * it does not. CheckParameterEnabled sends one request for the axis, parses the first received
 * service and compares its code field. PasswordCheck calls it first and falls back to the password
 * input dialog.
 */
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00001;
using System;
using System.Windows.Forms;


namespace CalvaVik.SetupSystem.SS00090.PasswordCheck
{
	/// <summary>
	/// PasswordCheckAmpWrite	<br/>
	/// </summary>
	public class PasswordCheckAmpWrite
	{
#region Constant 
		/// <summary>アンプ書き込み可</summary>
		private const string CODE_PARAMETER_WRITE_ENABLED = "01";
		/// <summary>アンプ状態エラー</summary>
		private const string CODE_PARAMETER_STATUS_ERROR = "FF";
#endregion Constant

#region Member valiable
		/// <summary>アンプ管理クラスオブジェクト</summary>
		private AxisManager axisMngr = null;
#endregion Member valiable


#region Constructor
		/// <summary>
		/// アンプアクセスパスワードチェッククラスのコンストラクタです。
		/// </summary>
		/// <param name="axis">軸管理オブジェクト</param>
		public PasswordCheckAmpWrite(AxisManager axis)
		{
			this.axisMngr = axis;
		}
#endregion Constructor

		/// <summary>
		/// 書き込み許可状態確認<br/>
		/// </summary>
		/// <returns>書き込み可:True/書き込み不可:False</returns>
		public bool CheckParameterEnabled()
		{
			// AxisNo is parsed as hexadecimal, so "0A" gives 10; a non-hex value or one above "FF"
			// makes Byte.Parse throw.
			RequestProcess request = new RequestProcess(System.Byte.Parse(axisMngr.AxisNo,System.Globalization.NumberStyles.HexNumber));
            request.SendService.Add(PasswordCheckService.CreateSendServiceString());
			// Result and RecvService are read as soon as this call returns.
			ApplicationSettingsManager.Instance.CommunicationManager.EntryRequestProcess(request);

			// A failed exchange reports not writable instead of throwing.
			if (request.Result != CommunicationResult.Success)
			{
				return false;
			}
			string[] data = PasswordCheckService.ParseRecieveData(request.RecvService[0]);
			string enable = data[(int)PasswordCheckService.DataArrayElement.Code];

			// "FF" throws rather than returning false, so callers of PasswordCheck receive this
			// exception too.
			if (enable.Equals(CODE_PARAMETER_STATUS_ERROR))
			{
                throw new SetupApplicationException("パスワード状態不正");
			}
			// Only "01" means writable; every other code returns false.
			return enable.Equals(CODE_PARAMETER_WRITE_ENABLED);
		}

		
		/// <summary>
		/// アンプアクセスパスワードチェック<br/>
		/// </summary>
		/// <param name="parentForm">親画面</param>
		/// <returns>処理結果 TRUE:成功 FALSE:失敗</returns>
		public bool PasswordCheck(Form parentForm)
		{
			//パラメータ書き込み許可読み込み
			if (CheckParameterEnabled()== true)
			{
				// The amplifier is already writable, so no password dialog is shown.
				return true;
			}

			//パスワード入力画面表示
			return FrmAmpWritePasswordInput.ShowInputPassword(this.axisMngr,parentForm);
		}
	}
}
