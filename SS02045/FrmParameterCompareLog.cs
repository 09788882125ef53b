/*
 * Shows a saved parameter-comparison result in a fill-docked ParameterDiffView. When built with a
 * null log, PrepareLoad opens the file named by FilePath, loads it with a progress bar and keeps
 * it only if loading succeeds. PrepareLoad then copies the label, amplifier model and motor model
 * for entries 0 and 1 into the left and right target info. OnShown hands the differing parameters
 * to the view, so it relies on PrepareLoad having returned true.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00002;
using CalvaVik.SetupSystem.SS00025;
using CalvaVik.SetupSystem.SS00030;
using CalvaVik.SetupSystem.SS00081;
using CalvaVik.SetupSystem.SS00100;
using CalvaVik.SetupSystem.SS02040.Properties;

namespace CalvaVik.SetupSystem.SS02045
{
    /// <summary>
    /// パラメータ比較結果の表示画面（SS02045）。保存した比較結果ファイル（ParameterCompareLogFileManager の形式）を読み、
    /// 比較画面と同じ左右の差異表示で見せる。
    /// </summary>
    public class FrmParameterCompareLog : FrmSS00101
    {
        private ParameterCompareLogFileManager mLog;
        private ParameterDiffView dDiffView;

        /// <param name="log">読込済みの比較結果。null なら FilePath のファイルを読む。</param>
        public FrmParameterCompareLog(ParameterCompareLogFileManager log)
        {
            mLog = log;
            dDiffView = new ParameterDiffView { Dock = DockStyle.Fill };
            Controls.Add(dDiffView);
            // Bringing the fill-docked view to the front makes it dock last, so it takes only the
            // space left by any other docked controls.
            dDiffView.BringToFront();
            ClientSize = new Size(900, 520);
            Text = SS00000.SystemConstant.GetModuleName(SS00000.SystemConstant.Module_Type.PARAMETER_COMPARE_RESULT);
        }

        /// <summary>表示中の比較結果</summary>
        public ParameterCompareLogFileManager CompareLog { get { return mLog; } }

        /// <summary>比較結果を読む。読めなければメッセージを出して開かない。</summary>
        public override bool PrepareLoad()
        {
            if (mLog == null)
            {
                // The file is loaded into a local object, so a failed load leaves mLog null.
                var log = new ParameterCompareLogFileManager();
                try
                {
                    // 区分行の確認は loadParameterCpmpareLog が先頭で行う
                    log.Open(FilePath, true);
                    using (var bar = new FrmProcessBar())
                    {
                        bar.MaxValue = 100;
                        log.loadParameterCpmpareLog(bar);
                    }
                }
                catch (SetupApplicationException ex)
                {
                    // A SetupApplicationException's own message is shown to the user; any other
                    // exception is logged and reported with the generic message code.
                    MessageManager.Show(this, ex.Message, Text, MessageManager.MessageType.Error);
                    return false;
                }
                catch (Exception ex)
                {
                    LogManager.WriteErrorLog(ex);
                    MessageManager.Show(this, "MSG_W030", Text);
                    return false;
                }
                finally
                {
                    // Runs on success and on both early returns, so the file is closed in every
                    // case.
                    log.Close();
                }
                mLog = log;
            }

            // Index 0 fills the left side and index 1 the right, so each CompareInfo array must
            // hold at least two entries.
            for (int i = 0; i < 2; i++)
            {
                ParameterDiffView.ITargetInfo info = (i == 0) ? dDiffView.LeftTargetInfo : dDiffView.RightTargetInfo;
                info.TargetInfoGroup = (i == 0) ? Resources.Compare_LeftTargetInfoGroupName : Resources.Compare_RightTargetInfoGroupName;
                info.TargetLabel = mLog.CompareInfo_TargetLabel[i];
                info.AmpModel = mLog.CompareInfo_AmpModel[i];
                info.MotorModel = mLog.CompareInfo_MotorModel[i];
            }
            return true;
        }

        /// <summary>結果の列は ParameterDiffView の Load で決まるので、結果は表示してから渡す</summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            dDiffView.DifferentParameters = mLog.DetailData_DiffParams;
        }
    }
}
