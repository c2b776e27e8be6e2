/*
 * Holds a pair of colours, back and fore, for an item in the timeline editor. The default is
 * Silver on DimGray. Clone builds a new instance through the factory and copies both colours, and
 * returns null after logging if that fails.
 */
namespace TORBETOR.IPDirector.Logic.LogicData
{
    using System;
    using System.Drawing;
    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using TORBETOR.IPDirector.Logic;

    internal class TleUserColor : ILogicTleUserColor, ICloneable
    {
        // Fields
        private Color m_BackColor;
        private Color m_ForeColor;
        private string m_LogType = "LogicData";

        // Properties
        public Color BackColor
        {
            get
            {
                return this.m_BackColor;
            }
            set
            {
                this.m_BackColor = value;
            }
        }

        public Color ForeColor
        {
            get
            {
                return this.m_ForeColor;
            }
            set
            {
                this.m_ForeColor = value;
            }
        }

        // Methods
        public TleUserColor(Color _back, Color _fore)
        {
            this.m_BackColor = _back;
            this.m_ForeColor = _fore;
        }

        public TleUserColor()
        {
            this.m_BackColor = Color.Silver;
            this.m_ForeColor = Color.DimGray;
        }

        /// <summary>
        /// Empty: there is nothing to release.
        /// </summary>
        public void Dispose()
        {
        }

        public object Clone()
        {
            try
            {
                // Color is a struct, so assigning it to the clone copies the value and later
                // changes to either object do not affect the other.
                ILogicTleUserColor color = LogicFactory.Instance.CreateILogicTleUserColor("TleUserColor.Clone");
                color.BackColor = this.BackColor;
                color.ForeColor = this.ForeColor;
                return color;
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, exception);
                return null;
            }
        }
    }
}
