/*
 * Label that shows a motor's type, class code and code as one text, such as "A(B-C)" for type A,
 * class B and code C. The three values are kept in fields, exposed read-only, and replaced
 * together through SetMotorInfo. The label is emptied by Clear, and also when all three values are
 * empty.
 */
using System.Windows.Forms;

namespace CalvaVik.SetupSystem.SS02000
{
    // Label表示をクラスサポートしていましたので、今回も出来るようにクラス化しました
    class LabelMotorInfo : Label
    {
        // ﾓｰﾀ情報を表示(FORMAT)
        // ストリング　FORMAT
        private const string MOTOR_SETTING_FORMAT = "{0}({1}-{2})";

        // メンバー
        private string _motortype = string.Empty;
        private string _motorclasscode = string.Empty;
        private string _motorcode = string.Empty;

        // コンストラクタ
        public LabelMotorInfo() {
            // The constructor empties the fields and the text, so the label never shows designer
            // text at start.
            this.Clear();
        }

        // プロパティ
        // MOTOR TYPE 情報
        public string MotorType
        {
            get
            {
                return this._motortype;
            }
        }

        // MOTOR CLASS CODE 情報
        public string MotorClassCode
        {
            get
            {
                return this._motorclasscode;
            }
        }

        // MOTOR CODE 情報
        public string MotorCode
        {
            get
            {
                return this._motorcode;
            }
        }

        // モータ情報設定
        public void SetMotorInfo(string motortype, string motorclasscode, string motorcode)
        {
            this._motortype = motortype;
            this._motorclasscode = motorclasscode;
            this._motorcode = motorcode;
            // The displayed text is rebuilt right after the fields change, so the properties and
            // Text stay in step.
            this.SetText();
        }

        // モータ情報を消去
        public void Clear()
        {
            this._motortype = this._motorclasscode = this._motorcode = string.Empty;
            this.Text = string.Empty;
        }

        // モータ情報更新
        private void SetText()
        {
            // データ無し
            if (this._motortype.Length <= 0 && this._motorclasscode.Length <= 0 && this._motorcode.Length <= 0)
            {
                // When all three parts are empty, the label is blanked instead of showing the bare
                // "()".
                this.Clear();
                return;
            }
            // MOTOR情報更新
            this.Text = string.Format(MOTOR_SETTING_FORMAT, this._motortype, this._motorclasscode, this._motorcode);
        }
    }
}
