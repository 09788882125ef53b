/*
 * Wizard page that reboots the axis and advances by itself when the reboot finishes. On entry it
 * discards its children and adds a software-reset or hardware-reset waiting panel, depending on
 * whether the axis supports software reset. Once the page is shown, it gives the panel the axis
 * and starts the reboot; the completion event moves the wizard forward. Back and Next are
 * disabled, and closing asks for confirmation.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using CalvaVik.SetupSystem.SS00020;
using CalvaVik.SetupSystem.SS00051.Services;
using CalvaVik.SetupSystem.SS00090;
using CalvaVik.SetupSystem.SS00001.Extensions;
using FrmSS01061_Navigate = CalvaVik.SetupSystem.SS01061.FrmSS01061_FreqResTuning.Navigate;

namespace CalvaVik.SetupSystem.SS01061.WizardPages
{
    [ToolboxItem(false)]
    public class RebootPage : PageBase
    {
        private SS01060.Reboot.RebootInterface waitingPanel = null;

        private System.ComponentModel.IContainer components = null;

        public RebootPage()
        {
            InitializeComponent();
        }

        public override bool AllowNavigateBack { get { return false; } }
        public override bool AllowNavigateNext { get { return false; } }
        public override bool NeedCloseConfirm { get { return true; } }

        protected override bool OnPageEntering(PageBase prevPage, FrmSS01061_Navigate reason)
        {
            bool useSoftwareReset = RebootManager.IsSupportSoftwareReset(this.AxisNo);

            // The children are copied to an array before Clear so they can still be disposed
            // afterwards, and a re-entered page does not stack panels.
            Control[] ctrl = this.Controls.OfType<Control>().ToArray();
            this.Controls.Clear();
            foreach (Control a in ctrl)
            {
                a.Dispose();
            }

            this.waitingPanel = null;
            
            if (useSoftwareReset == true)
            {
                this.waitingPanel = new SS01060.Reboot.SoftwareResetPanel();
            }
            else
            {
                this.waitingPanel = new Reboot.HardwareResetPanel();
            }

            waitingPanel.Control.Dock = DockStyle.Fill;
            waitingPanel.Control.ResetFontFamilyKnowns();

            this.Controls.Add(waitingPanel.Control);

            return true;
        }

        protected override void OnPageEntered(PageBase prevPage, FrmSS01061_Navigate reason)
        {
            this.waitingPanel.Axis = this.Axis;
            // Next is disabled on this page, so reboot completion is what moves the wizard on.
            this.waitingPanel.RebootCompleted += delegate(object s, EventArgs a)
            {
                this.WizardHost.NavigateNext();
            };
            this.waitingPanel.BeginReboot();
        }

        protected override bool OnPageLeaving(PageBase nextPage, FrmSS01061_Navigate reason)
        {
            if (reason != FrmSS01061_Navigate.Next)
            {
                // Any leave other than Next aborts the reboot on each child control that
                // implements the reboot interface.
                foreach (SS01060.Reboot.RebootInterface a in this.Controls.OfType<SS01060.Reboot.RebootInterface>())
                {
                    a.AbortReboot();
                }
            }
            return true;
        }

        /// <summary>
        /// Returns true for every axis state change and takes no other action.
        /// </summary>
        protected override bool OnAxisStateChanged()
        {
            return true;
        }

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
            this.SuspendLayout();
            // 
            // RebootPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Name = "RebootPage";
            this.ResumeLayout(false);
        }
    }
}
