using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Printing;
using CalvaVik.SetupSystem.SS06300.Common;
using CalvaVik.SetupSystem.SS06300.LoopMonitor;

namespace CalvaVik.SetupSystem.SS06300.PrintManager
{
    /// <summary>
    /// 印刷レイアウトを表示するUtilityクラス
    /// </summary>
    public static class PrintImageUtility
    {
        /// <summary>
        /// 詳細測定パラメータ表示数の限界
        /// </summary>
        public const int MAX_NUM_LOOPPARAM = 50;
        /// <summary>
        /// 20個表示した段階で倍率を変更
        /// </summary>
        public const int NUM_LOOPPARAM_TOZOOMOUT = 20;

        /// <summary>
        /// パラメータ配列の最大行数
        /// </summary>
        public const int MAX_ROW_LOOPPARAM = 25;

        /// <summary>
        /// ①メイン部の幅（変化しない）
        /// </summary>
        public const int WIDTH_MAINPANEL = 1131;
        /// <summary>
        /// ①メイン部の高さ（変化しない）
        /// </summary>
        public const int HEIGHT_MAINPANEL = 800;

        /// <summary>
        /// ②アプリケーション設定部の幅（通常）
        /// </summary>
        public const int WIDTH_SETTINGS_NORMAL = 320;
        /// <summary>
        /// ②アプリケーション設定部の幅（50個表示）
        /// </summary>
        public const int WIDTH_SETTINGS_50ITEMS = 450;

        /// <summary>
        /// ②アプリケーション設定部の高さ（通常）
        /// </summary>
        public const int HEIGHT_SETTINGS_NORMAL = 30;
        /// <summary>
        /// ②アプリケーション設定部の高さ（50個表示）
        /// </summary>
        public const int HEIGHT_SETTINGS_50ITEMS = 32;


        /// <summary>
        /// ③詳細測定パラメータ部の幅（通常）
        /// </summary>
        public const int WIDTH_LOOPPARAM_NORMAL = 320;
        /// <summary>
        /// ③詳細測定パラメータ部の幅（50個表示）
        /// </summary>
        public const int WIDTH_LOOPPARAM_50ITEMS = 250;

        /// <summary>
        /// ③詳細測定パラメータ部の高さ（通常）
        /// </summary>
        public const int HEIGHT_LOOPPARAM_NORMAL = 24;
        /// <summary>
        /// ③詳細測定パラメータ部の高さ（50個表示）
        /// </summary>
        public const int HEIGHT_LOOPPARAM_50ITEMS = 24;
        /// <summary>
        /// グループボックスの高さ補正
        /// </summary>
        public const int HEIGHT_OFFSET_GROUPBOX = 30;

        /// <summary>
        /// 最大表示部の高さ
        /// </summary>
        public const int MAX_HEIGHT_SIDE_IMAGE = 693;
        /// <summary>
        /// 最大表示部の高さに対する②の高さ係数
        /// </summary>
        public const int HEIGHT_SIDE_SETTINGS_50ITEMS_FACTOR = 28;
        /// <summary>
        /// サイド表示部の幅（50個表示）
        /// </summary>
        public const int WIDTH_SIDE_AREA_50ITEMS = 380;

        /// <summary>
        /// 測定・制御グラフのマージン幅
        /// </summary>
        public const int WIDTH_CTRLMEASUREMARGIN = 300;
        /// <summary>
        /// 測定・制御グラフのマージン高さ
        /// </summary>
        public const int HEIGHT_CTRLMEASUREMARGIN = 47;

        /// <summary>
        /// 詳細測定モードの表示パラメータ数を取得する
        /// </summary>
        /// <param name="infoCtrlLoopParams">制御ループパラメータ情報</param>
        /// <returns>表示パラメータ数</returns>
        public static int GetViewLoopParameterCount(List<ExtLoopParamInfo> infoCtrlLoopParams)
        {
            // Counts only items with IsView set, and caps the result at MAX_NUM_LOOPPARAM. An
            // empty list gives 0.
            int num = 0;
            foreach (ExtLoopParamInfo p in infoCtrlLoopParams)
            {
                if (p.IsView)
                {
                    num++;
                }

                // The check runs after the increment, so the loop stops as soon as the 51st
                // visible item is found. For example, 60 visible items return 50 without scanning
                // the rest.
                if (num > MAX_NUM_LOOPPARAM)
                {
                    return MAX_NUM_LOOPPARAM;
                }
            }

            return num;
        }

    }
}
