using System;

namespace TORBETOR.IPDirector.Infrastructure
{
    //---------------------------------------------------------------------------
    //クラス名：StaticBase
    //概　　要：各Staticクラスの基底クラス
    //---------------------------------------------------------------------------
    public abstract class StaticBase : IDisposable
    {
        protected FrameworkList m_Framework;
        /// <summary>
        /// Created in the constructor with the same framework and log type as this class. Null only
        /// after an explicit Dispose.
        /// </summary>
        protected InstanceManagement m_InstanceManagement;
        /// <summary>
        /// The constructor always overwrites this, even with null. It is the log category for the
        /// registry and for disposal errors.
        /// </summary>
        protected string m_LogType = string.Empty;

        //---------------------------------------------------------------------------
        //メソッド名：[コンストラクタ]
        //概　　要　：クラスの初期化
        //引　　数：_frameworkType フレームワーク指定
        //　　　　　_logType ログ出力種別
        //返 　 値 ：なし
        //更 新 日 ： 2008.09.02
        //---------------------------------------------------------------------------
        public StaticBase(FrameworkList _frameworkType, string _logType)
        {
            //ログ出力種別を取得
            m_LogType = _logType;

            //フレームワーク種別を格納
            m_Framework = _frameworkType;

            //インスタンス管理を初期化
            m_InstanceManagement = new InstanceManagement(_frameworkType, m_LogType);
        }

        //---------------------------------------------------------------------------
        //メソッド名：[デストラクタ]
        //概　　要　：クラスの破棄
        //引　　数：なし
        //返 　 値 ：なし
        //更 新 日 ： 2008.09.02
        //---------------------------------------------------------------------------
        ~StaticBase()
        {
            //管理対象破棄メソッドの呼び出し
            Dispose(false);
        }

        //---------------------------------------------------------------------------
        //メソッド名：SetUT
        //概　　要　：指定された型と一致するインスタンスをセットする
        //引　　数：T　指定された型　ジェネリック型　クラスである必要有り
        //　　　　　_value　　T型の具象を保有している　インスタンス
        //返 　 値 ：なし
        //更 新 日 ： 2008.09.17
        //---------------------------------------------------------------------------
        public void SetUT<T>(T _value) where T : class
        {
            //対応しているインスタンスをセットする
            m_InstanceManagement.SetStaticInstance<T>(_value);
        }

        #region IDisposable メンバ

        //---------------------------------------------------------------------------
        //メソッド名：Dispose　※IDisposableの実装
        //概　　要　：リソースの解放
        //引　　数：なし
        //返 　 値 ：なし
        //更 新 日 ： 2008.08.20
        //---------------------------------------------------------------------------
        public void Dispose()
        {
            // Dispose(true) runs first, so if it throws, SuppressFinalize is skipped and the
            // finalizer will still call Dispose(false) later. The exception is logged under
            // m_LogType and not rethrown.
            try
            {
                //各クラスの管理対象リソース解放メソッドの呼び出し
                Dispose(true);

                //ファイナライザ呼出し回避
                GC.SuppressFinalize(this);
            }
            catch (Exception ex)
            {
                //エラーログの出力
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        //---------------------------------------------------------------------------
        //メソッド名：Dispose　
        //概　　要　：管理対象リソースの解放
        //引　　数：bool _disposing　Disposeメソッドの呼び出しが明示的か否か
        //返 　 値 ：なし
        //更 新 日 ： 2008.09.05
        //---------------------------------------------------------------------------
        protected virtual void Dispose(bool _disposing)
        {
            //指定されていれば
            if (_disposing)
            {
                // This only drops the reference and does not dispose the registry itself. After
                // this, SetUT would throw NullReferenceException, so it must not be called after
                // Dispose. The finalizer path (_disposing false) leaves the field as it is.
                if (m_InstanceManagement != null)
                {
                    //解放
                    m_InstanceManagement = null;
                }
            }
        }

        #endregion
    }

}
