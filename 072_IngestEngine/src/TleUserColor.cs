/*
 * Holds one pair of background and foreground colors. Callers either pass both colors or use the
 * parameterless constructor, which sets a gray background and a light gray foreground. Either
 * color can be replaced later through its property.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IngestEngine
{
    /// <summary>
    /// 背景色と前景色の組を保持するクラス
    /// </summary>
    internal class TleUserColor
    {
        #region プロパティ
        /// <summary>
        /// 背景色
        /// </summary>

        private Color m_BackColor;
        /// <summary>
        /// 背景色を取得または設定する
        /// </summary>
        internal Color BackColor
        {
            get
            {
                return m_BackColor;
            }
            // Any Color is stored as given, with no check, including Color.Empty.
            set
            {
                m_BackColor = value;
            }
        }

        /// <summary>
        /// 前景色
        /// </summary>
        private Color m_ForeColor;
        /// <summary>
        /// 前景色を取得または設定する
        /// </summary>
        internal Color ForeColor
        {
            get
            {
                return m_ForeColor;
            }
            // Like BackColor, this setter stores the value unchecked, and the two colors are set
            // independently of each other.
            set
            {
                m_ForeColor = value;
            }
        }

        
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_back">背景色</param>
        /// <param name="_fore">前景色</param>
        internal TleUserColor(Color _back, Color _fore)
        {
            // An exception raised here is logged under this class's log type instead of being
            // passed on to the caller.
            try
            {
                //背景色の取得
                m_BackColor = _back;
                //前景色の取得
                m_ForeColor = _fore;
            }
            catch (Exception _excep)
            {
                //エラー情報をログへ渡す
                Log.CLog.Log.AddException(m_LogType, _excep);
            }
        }
        /// <summary>
        /// 初期値とする時のコンストラクタ
        /// </summary>
        internal TleUserColor()
        {
            // These defaults apply when no colors are given: background Color.Gray, foreground
            // Color.LightGray.
            try
            {
                //背景色の取得
                m_BackColor = Color.Gray;
                //前景色の取得
                m_ForeColor = Color.LightGray;
            }
            catch (Exception _excep)
            {
                //エラー情報をログへ渡す
                Log.CLog.Log.AddException(m_LogType, _excep);
            }
        }
        #endregion

        #region 変数
        /// <summary>
        /// ログに渡すためのタイプ
        /// </summary>
        private static int m_LogType = 17;
        #endregion

    }
}
