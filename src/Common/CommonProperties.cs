/*
 * Shared constants and settings: a startup key, a data folder name, a success return code, a menu
 * button color and two file locations. The Base.pad path beside the executable is fixed once, when
 * the class is first used, while the data folder is worked out again on every read.
 */
using System;
using System.Drawing;
using System.IO;

namespace calrivex.OpenSTAGE.Common
{
    /// <summary>
    /// 共通の定数です。
    /// </summary>
    public static class CommonProperties
    {
        /// <summary>
        /// ランチャーが第1引数に渡す起動キー
        /// </summary>
        public const string STARTUPKEY = "PPADAPTER_STARTUP";

        /// <summary>
        /// データフォルダ名（ApplicationData 配下）
        /// </summary>
        public const string COMPANYNAME = "calrivex";

        /// <summary>
        /// ペンデータサービスへの戻り値（成功）
        /// </summary>
        public const int REMOTING_RET_SUCCESS = 0;

        /// <summary>
        /// 選択中のメニューボタンの背景色
        /// </summary>
        public static readonly Color btnBGColorSelect = Color.DarkOrange;

        /// <summary>
        /// 実行ファイルと同じフォルダにある基本PADファイル
        /// </summary>
        public static readonly string Path_BasePADFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Base.pad");

        /// <summary>
        /// プログラムのデータフォルダ（ApplicationData\COMPANYNAME）
        /// </summary>
        public static string DataFolder
        {
            // Joins the current user's ApplicationData folder with COMPANYNAME, giving
            // ApplicationData\calrivex; the folder is not created here.
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), COMPANYNAME); }
        }
    }
}
