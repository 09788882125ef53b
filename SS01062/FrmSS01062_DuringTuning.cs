/*
 * Hosts a tuning page control as a dialog and forwards its lifecycle to that page. Load, shown,
 * closing and closed events call the page's PageEntering, PageEntered, PageLeaving and PageLeaved
 * hooks in that order, each passing the current PageNavigate value. PrepareLoad lets the page
 * prepare with this form before it is shown, turning failures into messages. NavigateNext records
 * forward navigation and closes the dialog, and ResultInfo exposes the page's tuning result
 * afterwards.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00000;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS01061;
using CalvaVik.SetupSystem.SS01062.Data;
using CalvaVik.SetupSystem.SS01062.Properties;
using CalvaVik.SetupSystem.SS01062.WizardPages;
using CalvaVik.SetupSystem.SS06000.Data;
using static CalvaVik.SetupSystem.SS01062.Data.TuningCommonInfo;

#endregion

namespace CalvaVik.SetupSystem.SS01062
{
    public class FrmSS01062_DuringTuning : FrmSS01062_Base
    {
        #region NonpublicFields

        #region Components

        /// <summary>
        /// Designer container, disposed in Dispose only when disposing is true and it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The hosted page; every lifecycle override, ResultInfo and axis-state handling delegate
        /// to it.
        /// </summary>
        private DuringTuningPage ctrlDuringTuning;

        #endregion

        #endregion

        #region Constructors

        #region Public

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <remarks>コンストラクタです。</remarks>
        public FrmSS01062_DuringTuning()
        {
            InitializeComponent();
        }

        #endregion

        #endregion

        #region Properties

        #region Public

        /// <summary>
        /// Read live from the page on each call, so it returns whatever result the page holds at
        /// that moment, such as after the dialog has closed.
        /// </summary>
        public TuningResultInfo ResultInfo
        {
            get
            {
                return ctrlDuringTuning.ResultDuringTuning;
            }
        }

        #endregion

        #endregion

        #region Methods

        #region Public

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            Icon = CommonImages.ApplicationIcon;

            // The axis label comes from a resource string formatted with Axis.AxisNo and is
            // appended in parentheses to the dialog title.
            string axisLabel = ApplicationResourceManager.GetString("SS00000_001", Axis.AxisNo);
            Text = Properties.Resources.Title_PositionTuningDialog + "(" + axisLabel + ")";
            try
            {
                // If the page refuses entry, NavigateBack runs and the rest of loading is skipped.
                if (!ctrlDuringTuning.PageEntering(null, PageNavigate))
                {
                    NavigateBack();
                    return;
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            try
            {
                // Runs after the form is visible, so the page's post-entry work happens with the
                // dialog on screen.
                ctrlDuringTuning.PageEntered(null, PageNavigate);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            // If closing was already cancelled, the page is not asked whether it may leave.
            if (e.Cancel)
                return;

            try
            {
                // The page can veto closing by returning false; the form then stays open and
                // PageLeaved is not reached.
                if (!ctrlDuringTuning.PageLeaving(null, PageNavigate))
                {
                    e.Cancel = true;
                    return;
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            try
            {
                // Called before base.OnClosed, so page cleanup precedes Closed handlers;
                // PageNavigate is Next when closing came from NavigateNext.
                ctrlDuringTuning.PageLeaved(null, PageNavigate);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

            base.OnClosed(e);
        }

        /// <summary>
        /// Returns true only if page preparation finishes without an exception; otherwise a message
        /// is shown and false is returned.
        /// </summary>
        public override bool PrepareLoad()
        {
            string axisLabel = ApplicationResourceManager.GetString("SS00000_001", Axis.AxisNo);
            string strTitle = Properties.Resources.Title_PositionTuningDialog + "(" + axisLabel + ")";
            bool success = false;
            try
            {
                ctrlDuringTuning.PrepareLoad(this);
                success = true;
            }
            catch (SetupApplicationException re)
            {
                // A warning-level SetupApplicationException is shown as a warning, any other level
                // as an error.
                MessageManager.MessageType mt = (re.ErrorType == SetupApplicationException.ErrorLevel.Warning) ?
                            MessageManager.MessageType.Warning : MessageManager.MessageType.Error;
                MessageManager.Show(re.Message, strTitle, mt);
            }
            catch (System.Exception ex)
            {
                // Other exceptions are logged, then a generic cannot-execute message is shown.
                LogManager.WriteErrorLog(ex);
                MessageManager.Show(MsgID_WarningCantExec, strTitle,
                                        Properties.Resources.Title_PositionTuningDialog);
            }
            return success;
        }

        protected override void OnAxisStateChanged()
        {
            // The page gets the first chance; base handling runs only when the page reports it did
            // not handle the change.
            bool handled = ctrlDuringTuning.NotifyAxisStateChanged();
            if (handled)
                return;
            base.OnAxisStateChanged();
        }

        #endregion

        #region Protected

        public override bool NavigateNext()
        {
            // Off the UI thread, re-runs itself synchronously on the UI thread so Close happens
            // there, then returns true.
            if (this.InvokeRequired)
            {
                MethodInvoker mi = delegate
                {
                    NavigateNext();
                };
                this.Invoke(mi);
                return true;
            }
            // Set before Close so the closing and closed hooks receive Next.
            PageNavigate = Navigate.Next;
            DialogResult = DialogResult.Yes;
            Close();
            return true;
        }

        public override void NavigateError()
        {
            base.NavigateError();
        }

        public override void NavigateExit()
        {
            base.NavigateExit();
        }

        #endregion

        #region Private

        /// <summary>
        /// オブジェクトの後始末をします。
        /// </summary>
        /// <remarks>オブジェクトの後始末をします。</remarks>
        /// <param name="disposing">disposing</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSS01062_DuringTuning));
            this.ctrlDuringTuning = new CalvaVik.SetupSystem.SS01062.WizardPages.DuringTuningPage();
            this.SuspendLayout();
            // 
            // ctrlDuringTuning
            // 
            this.ctrlDuringTuning.AccessibleDescription = null;
            this.ctrlDuringTuning.AccessibleName = null;
            resources.ApplyResources(this.ctrlDuringTuning, "ctrlDuringTuning");
            this.ctrlDuringTuning.BackgroundImage = null;
            this.ctrlDuringTuning.Font = null;
            this.ctrlDuringTuning.Name = "ctrlDuringTuning";
            // 
            // FrmSS01062_DuringTuning
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.ctrlDuringTuning);
            this.Font = null;
            this.Icon = null;
            this.Name = "FrmSS01062_DuringTuning";
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
