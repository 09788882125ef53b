using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00095;
using CalvaVik.SetupSystem.SS00100;

namespace CalvaVik.SetupSystem.SS02000
{
    /// <summary>
    /// パラメータ編集画面（一覧編集・機能別編集）が、編集コントロール・機能パネルに提供する機能。
    /// </summary>
    public interface IParameterEditHost
    {
        /// <summary>指定された機能を起動可能な状態かを返します（排他中でなければ true）。</summary>
        bool IsFunctionExecutable(string axisNo, FrmSS00101.FORM_TYPE funcType);

        /// <summary>指定の機能を起動する。</summary>
        void LauchOtherFunction(FrmSS00101 funcForm);

        /// <summary>要求を通信スレッドへ送る。</summary>
        void SendCommand(RequestProcess req);

        /// <summary>モータパラメータをアンプへ書き込む。</summary>
        bool WriteMotorParameter(MotorFileManager motorFile, ref bool isWrite);

        /// <summary>モータパラメータを読み直す。</summary>
        void ReloadMotorParameter(MotorFileManager motorFile);

        /// <summary>排他メッセージを表示します。</summary>
        void ShowExclusiveMessage();
    }
}
