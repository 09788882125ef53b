/*
 * Lets the user set a new amplifier write password for one axis and sends it to the drive.
 * ShowInputPassword shows the dialog modally over a parent and passes it the axis number. It
 * closes the dialog if the axis disconnects, and returns true for any result except Cancel.
 * InputCheck overrides the base check: it first requires a hex value that fits in 16 bits and
 * isn't FFFF, then runs the base form's checks, and only then sends the setting request. It
 * succeeds when communication succeeds.
 */
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00070;
using CalvaVik.SetupSystem.SS00031;

namespace CalvaVik.SetupSystem.SS00090.PasswordCheck
{
    public partial class FrmAmpWritePasswordSetting : FrmPasswordSetting
    {
        /// <summary>
        /// パスワード未設定時の設定値
        /// </summary>
        private const string DISABLE_PASSWORD = "FFFF";

        /// <summary>
        /// Axis number as hex text, parsed into the request's byte address in InputCheck.
        /// </summary>
        private string strAxis;

        public FrmAmpWritePasswordSetting()
        {
            InitializeComponent();
        }

        internal string Axis
        {
            set
            {
                strAxis = value;
            }
        }

        public static bool ShowInputPassword( AxisManager axisMngr, System.Windows.Forms.Form parentForm )
        {
            using ( var settingForm = new FrmAmpWritePasswordSetting() )
            {
                System.EventHandler disableAction = ( s, a ) =>
                {
                    if ( !axisMngr.IsConnected )
                    {
                        settingForm.BeginInvoke( new System.Windows.Forms.MethodInvoker( () => { settingForm.Close(); } ) );
                    }
                };

                try
                {
                    axisMngr.ConnectStateChanged += disableAction;
                    settingForm.Axis = axisMngr.AxisNo;
                    settingForm.Owner = parentForm;
                    settingForm.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                    System.Windows.Forms.DialogResult result = settingForm.ShowDialog();
                    // A modal form closed by the disconnect handler ends with Cancel in WinForms,
                    // so that case also yields false.
                    return !(result == System.Windows.Forms.DialogResult.Cancel);
                }
                finally
                {
                    axisMngr.ConnectStateChanged -= disableAction;
                }

            }
        }
        protected override bool InputCheck()
        {
            string pwd = null;

            try
            {
                // "ffff" normalizes to "FFFF", the value meaning no password; throwing into the
                // catch gives it the same MSG_W601 warning as malformed input.
                pwd = System.UInt16.Parse( txtPassword.Text, System.Globalization.NumberStyles.HexNumber ).ToString( "X4" );
                if ( pwd.Equals( DISABLE_PASSWORD ) ) { throw new System.Exception(); }
            }
            catch
            {
                MessageManager.Show( "MSG_W601", this.Text );
                return false;
            }

            // Base checks run only after the hex check passes, so a malformed entry shows just one
            // warning.
            if ( !base.InputCheck() ) { return false; }

            RequestProcess req = new RequestProcess( System.Byte.Parse( strAxis, System.Globalization.NumberStyles.HexNumber ) );
            req.SendService.Add( PasswordCheckService.CreateSendServiceStringSetting( pwd ) );
            ApplicationSettingsManager.Instance.CommunicationManager.EntryRequestProcess( req );

            // Only the communication result decides success; the reply content is not inspected.
            if ( req.Result == CommunicationResult.Success )
            {
                return true;
            }

            return false;
        }
    }
}
