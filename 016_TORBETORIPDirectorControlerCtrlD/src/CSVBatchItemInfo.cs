/*
 * Mirrors a logic-layer CSV batch item (BIField, Header, PK) as a bindable tree item. From first
 * copies the shared tree-item data through the base class and then the three batch values. To
 * writes the three values onto the object that the base To returns. The Equals overloads either
 * compare field by field against another control column or call To and compare the result against
 * a logic object. Setters notify only on real changes.
 */
using System;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal class CSVBatchItemInfo : CSVTreeItem, ICtrlCSVBatchItemInfoInternal
    {
        private int m_BIField;
        private string m_Header;
        private int m_PK;

        #region ICtrlCSVBatchItemInfo Members
        public int BIField
        {
            get { return m_BIField; }
            set
            {
                if (m_BIField != value)
                {
                    m_BIField = value;
                    OnPropertyChanged("BIField");
                }
            }
        }

        public string Header
        {
            get { return m_Header; }
            set
            {
                if (m_Header != value)
                {
                    m_Header = value;
                    OnPropertyChanged("Header");
                }
            }
        }

        public int PK
        {
            get { return m_PK; }
            set
            {
                if (m_PK != value)
                {
                    m_PK = value;
                    OnPropertyChanged("PK");
                }
            }
        }
        #endregion

        #region ICtrlCSVColumn Members
        public bool Equals(ICtrlCSVColumn _other)
        {
            ICtrlCSVBatchItemInfo o = _other as ICtrlCSVBatchItemInfo;
            // A null column, or one that is not a batch item, never matches; otherwise all three
            // values must be equal.
            return !ReferenceEquals(null, o)
                && BIField == o.BIField
                && Header == o.Header
                && PK == o.PK;
        }
        #endregion
        #region ICtrlDataBaseInternal<ILogicCSVColumn> Members

        public bool Equals(ILogicCSVColumn _other)
        {
            // A logic column that is not a batch item becomes null here and is passed on to the
            // logic-side comparison.
            return Equals(_other as ILogicCSVBatchItemInfo);
        }

        public bool Equals(ILogicCSVBatchItemInfo other)
        {
            // Calls To first, which writes this item's current values into the logic object
            // returned by the base To, and then compares that object with other.
            return To().Equals(other);
        }
        public override void From(ILogicCSVTreeItem _obj)
        {
            From(_obj as ILogicCSVBatchItemInfo);
        }

        public void From(ILogicCSVColumn _obj)
        {
            From(_obj as ILogicCSVBatchItemInfo);
        }
        private void From(ILogicCSVBatchItemInfo _obj)
        {
            // The base copy runs before the batch-specific values, and the logic BIField and PK
            // are converted explicitly to int.
            base.From(_obj);

            BIField = (int)_obj.BIField;
            Header = _obj.Header;
            PK = (int)_obj.PK;
        }

        public ILogicCSVColumn To()
        {
            // This initial value only survives if the base To throws. If the base To returns
            // something that is not a batch item, log becomes null, the next assignment throws,
            // the exception is logged and null is returned.
            ILogicCSVBatchItemInfo log = m_SourceCSVTreeItem as ILogicCSVBatchItemInfo;
            try
            {
                log = base.To() as ILogicCSVBatchItemInfo;
                log.BIField.Value = BIField;
                log.PK.Value = PK;
                log.Header = Header;
            }
            catch (Exception e)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return log;
        }
        #endregion
    }
}
