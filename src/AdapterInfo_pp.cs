/*
 * Holds adapter settings in static fields that the forms share. The paper settings control writes
 * the chosen slide size, direction and type into PpInfo. The main form loads the saved display
 * margins into MarginInfo and reads them again for each cursor move. Values are kept as invariant
 * strings, and readers parse them with Functions.ParseFloat.
 */
namespace calrivex.PowerPointAdapter
{
    /// <summary>
    /// アダプタの設定情報です。文字列の数値は InvariantCulture です。
    /// </summary>
    public static class AdapterInfo_pp
    {
        /// <summary>
        /// スライドのサイズと向き
        /// </summary>
        public class SlideInfo
        {
            /// <summary>
            /// The defaults match the first wide-screen entry of the paper settings list: 960 × 540
            /// points, landscape, type 7.
            /// </summary>
            public string PPWidth = "960";
            public string PPHeight = "540";
            public string PpSize = "ワイド画面 (16:9)";
            public string PpDirection = "横";
            public string PpType = "7";
        }

        /// <summary>
        /// 上下左右の余白
        /// </summary>
        public class SpaceInfo
        {
            public string SpaceTop = "0";
            public string SpaceLeft = "0";
            public string SpaceRight = "0";
            public string SpaceBottom = "0";
        }

        /// <summary>
        /// 用紙設定（スライド）
        /// </summary>
        public static SlideInfo PpInfo = new SlideInfo();

        /// <summary>
        /// 用紙上のペン操作範囲の余白
        /// </summary>
        public static SpaceInfo PaperInfo = new SpaceInfo();

        /// <summary>
        /// ディスプレイ上のカーソル移動範囲の余白
        /// </summary>
        public static SpaceInfo MarginInfo = new SpaceInfo();

        /// <summary>
        /// ディスプレイ設定を適用したか
        /// </summary>
        public static bool IsSetPaper;
    }
}
