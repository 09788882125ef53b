/*
 * Asks the user for the amplifier write password of one axis and checks it with the drive over
 * communication. ShowInputPassword opens the dialog modally over a parent form and passes it the
 * axis number. It closes the dialog if the axis disconnects, and returns true only when the dialog
 * ends with OK. CheckPassword overrides the base form's check: it normalizes the typed text to a
 * four-digit hex value and accepts it only when the reply's third field is "01".
 */
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00050;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00031;
using CalvaVik.SetupSystem.SS00070;

namespace CalvaVik.SetupSystem.SS00090.PasswordCheck
{
    public partial class FrmAmpWritePasswordInput : FrmPasswordInput
    {
        /// <summary>
        /// Value in the third reply field that CheckPassword treats as an accepted password.
        /// </summary>
        private const string CODE_PASSWARD_OK = "01";

        /// <summary>
        /// Axis number as hex text, parsed to a byte when the request is built, so it must be set
        /// before CheckPassword runs.
        /// </summary>
        private string strAxis;

        internal string Axis
        {
            set
            {
                strAxis = value;
            }
        }

        public static bool ShowInputPassword( AxisManager axisMngr, System.Windows.Forms.Form parentForm )
        {
            using ( var inputForm = new FrmAmpWritePasswordInput() )
            {
                // Closing is posted through BeginInvoke instead of being called directly, so it
                // runs on the form's UI thread.
                System.EventHandler disableAction = ( s, a ) =>
                {
                    if ( !axisMngr.IsConnected )
                    {
                        inputForm.BeginInvoke( new System.Windows.Forms.MethodInvoker( () => { inputForm.Close(); } ) );
                    }
                };

                try
                {
                    axisMngr.ConnectStateChanged += disableAction;
                    inputForm.Axis = axisMngr.AxisNo;
                    inputForm.Owner = parentForm;
                    inputForm.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                    System.Windows.Forms.DialogResult result = inputForm.ShowDialog();

                    return (result == System.Windows.Forms.DialogResult.OK);
                }
                finally
                {
                    // Unsubscribing in finally keeps the axis manager from holding the disposed
                    // form, even if ShowDialog throws.
                    axisMngr.ConnectStateChanged -= disableAction;
                }
            }
        }

        public FrmAmpWritePasswordInput()
        {
            InitializeComponent();
        }

        protected override bool CheckPassword()
        {
            string pwd = null;

            try
            {
                // Example: "abc" becomes "0ABC"; empty text, non-hex text or values above FFFF
                // throw and are rejected.
                pwd = System.UInt16.Parse( txtPassword.Text, System.Globalization.NumberStyles.HexNumber ).ToString( "X4" );
            }
            catch
            {
                return false;
            }

            RequestProcess req = new RequestProcess( System.Byte.Parse( strAxis, System.Globalization.NumberStyles.HexNumber ) );
            req.SendService.Add( PasswordCheckService.CreateSendServiceString( pwd ) );
            ApplicationSettingsManager.Instance.CommunicationManager.EntryRequestProcess( req );

            // The reply is parsed only when communication succeeded, thanks to the short-circuit.
            if ( (req.Result == CommunicationResult.Success)
                && (PasswordCheckService.ParseRecieveData( req.RecvService[0] )[2].Equals( CODE_PASSWARD_OK )) )
            {
                pwd = txtPassword.Text;
            }
            else
            {
                return false;
            }

            return true;
        }
    }
}
