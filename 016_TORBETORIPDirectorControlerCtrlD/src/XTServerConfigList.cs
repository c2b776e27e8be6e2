namespace TORBETOR.IPDirector.Controler.CtrlData
{
    using System;
    using System.Collections.Generic;

    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using TORBETOR.IPDirector.Logic.LogicData;

    /// <summary>
    /// List of XT server configuration
    /// </summary>
    internal class XTServerConfigList : ICtrlXTServerConfigList
    {
        /// <summary>
        /// Active configuration
        /// </summary>
        private ICtrlXTServerConfigInfo m_ActiveConfig;

        /// <summary>
        /// List of names of configurations
        /// </summary>
        public Dictionary<int, string> Names { get; set; }

        /// <summary>
        /// List of colors of configurations
        /// </summary>
        public Dictionary<int, string> Colors { get; set; }

        /// <summary>
        /// Get or set the active configuration. NOTE if null, the selected config as to be ignored in the columns !!!
        /// </summary>
        public ICtrlXTServerConfigInfo ActiveConfig { get { return this.m_ActiveConfig; } set { this.m_ActiveConfig = value; } }

        /// <summary>
        /// List of XT server configurations
        /// </summary>
        public ObservableDictionary<int, ICtrlXTServerConfigInfo> Configs { get; private set; }

        protected string m_LogType = "XTServerConfigList";

        /// <summary>
        ///  Constructor. Create a default configuration list
        /// </summary>
        public XTServerConfigList()
        {
            try
            {
                this.Names = new Dictionary<int, string>();
                this.Colors = new Dictionary<int, string>();

                this.Configs = new ObservableDictionary<int, ICtrlXTServerConfigInfo>();
                // There are always 16 slots with keys 0 to 15. Every slot starts with no
                // configuration, a two-digit name such as "07" and a gray color; slot 0 gets a
                // distinct color.
                for (Int32 i = 0; i < 16; i++)
                {
                    this.Configs.Add(i, null);
                    this.Names.Add(i, i.ToString("00"));
                    this.Colors.Add(i, "LightGray");
                }

                this.Colors[0] = "LightBlue";
            }
            catch (Exception oException)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, oException);
            }
        }

        /// <summary>
        /// Constructor. Create a config list up to the size of the list from XT
        /// </summary>
        public XTServerConfigList(ILogicXTServerConfigList _source)
            : this()
        {
            try
            {
                foreach (ILogicXTServerConfigInfo Config in _source.XTServerConfigInfoList)
                {
                    // ConfigId is used directly as the key. An ID outside 0 to 15 adds a new key
                    // to the dictionaries, and one that is already present overwrites the slot.
                    this.Configs[(Int32)Config.ConfigId.Value] = CtrlFactoryInternal.Instance.CreateICtrlXTServerConfigInfo(this.m_LogType, Config);
                    this.Names[(Int32)Config.ConfigId.Value] = Config.ConfigId.Value.ToString("00") + " " + Config.ConfigName.Value;
                }
                // The active configuration is slot 0. It stays null when the source has no config
                // with ID 0; the ActiveConfig note says how a null value must be handled.
                this.ActiveConfig = this.Configs[0];
            }
            catch (Exception oException)
            {
                InfraStaticPublic.Instance.Log.AddException(this.m_LogType, oException);
            }
        }
    }
}
