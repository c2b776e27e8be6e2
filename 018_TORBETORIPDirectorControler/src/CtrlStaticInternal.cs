/*
 * Serves as the controller layer's internal locator. One eagerly created singleton exposes
 * properties that each resolve a conversion helper, factory static or SL/SF controller by
 * interface type through m_InstanceManagement, which is inherited from StaticBase. Nothing is
 * cached here: every get asks again, so the result follows whatever m_InstanceManagement returns
 * at that moment. Some properties narrow the result to an internal interface, either with a hard
 * cast that throws on mismatch or with as, which yields null. The children Ctrl properties skip
 * m_InstanceManagement and instead narrow the public CtrlStatic.Instance counterparts with as.
 */
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Controler.CtrlData;

using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlLogicSFRegistrator;
using TORBETOR.IPDirector.Controler.CtrlLogicDragDropManagementSL;
using TORBETOR.IPDirector.Controler.CtrlLogicAutoCompleteSL;
using TORBETOR.IPDirector.Controler.CtrlLogicChannelManagerSL;
using TORBETOR.IPDirector.Controler.CtrlLogicConfigurationSL;
using TORBETOR.IPDirector.Controler.CtrlLogicKeywordSL;
using TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF;
using TORBETOR.IPDirector.Controler.CtrlLogicCheckDBSL;

#pragma warning disable 109
namespace TORBETOR.IPDirector.Controler
{
    /// <summary>
    /// Sealed, with a private constructor, so code outside this class cannot create another
    /// instance or a subclass.
    /// </summary>
    sealed class CtrlStaticInternal : StaticBase
    {
        #region Instance
        /// <summary>
        /// Created by the static field initializer when the type is first initialized. new hides
        /// any same-named StaticBase member, so CtrlStaticInternal.s_Instance names this field.
        /// </summary>
        static new CtrlStaticInternal s_Instance = new CtrlStaticInternal();
        /// <summary>
        /// Returns the singleton typed as CtrlStaticInternal. Code that reaches Instance through
        /// StaticBase instead gets the base member, not this one.
        /// </summary>
        public static new CtrlStaticInternal Instance
        {
            get
            {
                return s_Instance;
            }
        }
        #endregion Instance
        #region Interface Ctrl Factory

        /// <summary>
        /// The class has no access modifier and is therefore internal, so public here still limits
        /// these properties to this assembly. Each get calls GetStaticInstance again.
        /// </summary>
        public ICtrlFilterEnumConversionStatic FilterEnumConversion
        {
            get
            {
                return m_InstanceManagement.GetStaticInstance<ICtrlFilterEnumConversionStatic>();
            }
        }
        public ICtrlDirectorsCutEnumConversionStatic DirectorsCutEnumConversion
        {
            get
            {
                return m_InstanceManagement.GetStaticInstance<ICtrlDirectorsCutEnumConversionStatic>();
            }
        }
        public ICtrlRecorderEnumConversionInternalStatic RecorderEnumConversion
        {
            get
            {
                return m_InstanceManagement.GetStaticInstance<ICtrlRecorderEnumConversionInternalStatic>();
            }
        }
        public ICtrlChannelManagerEnumConversionInternalStatic ChannelManagerEnumConversion
        {
            get
            {
                return m_InstanceManagement.GetStaticInstance<ICtrlChannelManagerEnumConversionInternalStatic>();
            }
        }
        public ICtrlErrorManagerEnumConversionInternalStatic ErrorManagerEnumConversion
        {
            get
            {
                return m_InstanceManagement.GetStaticInstance<ICtrlErrorManagerEnumConversionInternalStatic>();
            }
        }
        public ICtrlCheckDBConversionInternalStatic CheckDBEnumConversion
        {
            get
            {
                return m_InstanceManagement.GetStaticInstance<ICtrlCheckDBConversionInternalStatic>();
            }
        }
        public ICtrlPlayerEnumConversionInternalStatic PlayerEnumConversion
        {
            get
            {
                return m_InstanceManagement.GetStaticInstance<ICtrlPlayerEnumConversionInternalStatic>();
            }
        }
        public ICtrlSmallConfigWarningEnumConversionInternalStatic SmallConfigWarningEnumConversion
        {
            get
            {
                return m_InstanceManagement.GetStaticInstance<ICtrlSmallConfigWarningEnumConversionInternalStatic>();
            }
        }
        public ICtrlRemoteEnumConversionInternalStatic RemoteEnumConversionInternalStatic
        {
            get
            {
                return m_InstanceManagement.GetStaticInstance<ICtrlRemoteEnumConversionInternalStatic>();
            }
        }
        public ICtrlEdlEnumConversionInternalStatic EdlEnumConversionInternalStatic
        {
            get
            {
                return m_InstanceManagement.GetStaticInstance<ICtrlEdlEnumConversionInternalStatic>();
            }
        }
        public ICtrlAutoCompleteSLConversionInternalStatic AutoCompleteSLConversionInternalStatic
        {
            get
            {
                return m_InstanceManagement.GetStaticInstance<ICtrlAutoCompleteSLConversionInternalStatic>();
            }
        }
        public ICtrlWaitingFormEnumConversionInternalStatic WaitingFormEnumConversionInternalStatic
        {
            get
            {
                return m_InstanceManagement.GetStaticInstance<ICtrlWaitingFormEnumConversionInternalStatic>();
            }
        }
        public ICtrlShortcutApplicationTargetEnumConversionInternalStatic ShortcutApplicationTargetEnumConversionInternalStatic
        {
            get
            {
                return m_InstanceManagement.GetStaticInstance<ICtrlShortcutApplicationTargetEnumConversionInternalStatic>();
            }
        }
        public ICtrlShortcutCommandEnumConversionInternalStatic ShortcutCommandEnumConversionInternalStatic
        {
            get
            {
                return m_InstanceManagement.GetStaticInstance<ICtrlShortcutCommandEnumConversionInternalStatic>();
            }
        }
        public ICtrlFileWrappingFormatConversionInternalStatic FileWrappingFormatConversionInternalStatic
        {
            get
            {
                return m_InstanceManagement.GetStaticInstance<ICtrlFileWrappingFormatConversionInternalStatic>();
            }
        }
        

        /// <summary>
        /// Resolves the public ICtrlLogicCheckDBSL and narrows it with a hard cast.
        /// </summary>
        internal CtrlLogicCheckDBSL.ICtrlLogicCheckDBSLInternal CtrlLogicCheckDBSL
        {
            get
            {
                // The explicit cast throws InvalidCastException if the resolved object is non-null
                // but not ICtrlLogicCheckDBSLInternal; a null result passes through as null.
                return ((CtrlLogicCheckDBSL.ICtrlLogicCheckDBSLInternal)m_InstanceManagement.GetStaticInstance<CtrlLogicCheckDBSL.ICtrlLogicCheckDBSL>());
            }
        }

        /// <summary>
        /// Resolves the public ICtrlCSVTreeItemStatic and hard-casts it to
        /// ICtrlCSVTreeItemInternalStatic, which derives from it and adds CSVColumnFactory and
        /// CSVTreeItemFactory. A resolved object without those factories throws rather than
        /// returning null.
        /// </summary>
        internal CtrlData.ICtrlCSVTreeItemInternalStatic CSVTreeItemStatic
        {
            get
            {
                return ((CtrlData.ICtrlCSVTreeItemInternalStatic)m_InstanceManagement.GetStaticInstance<CtrlData.ICtrlCSVTreeItemStatic>());
            }
        }
        /// <summary>
        /// Returns the public drag-drop SL interface as resolved, with no narrowing.
        /// </summary>
        internal TORBETOR.IPDirector.Controler.CtrlLogicDragDropManagementSL.ICtrlLogicDragDropManagementSL LogicDragDropManagementSL
        {
            get
            {
                return m_InstanceManagement.GetStaticInstance<CtrlLogicDragDropManagementSL.ICtrlLogicDragDropManagementSL>();
            }
        }

        /// <summary>
        /// Resolves the conversion helper directly by its internal interface type, so no cast is
        /// needed.
        /// </summary>
        internal CtrlData.ICtrlDragDropManagementSLConversionInternalStatic DragDropManagementSLEnumConversion
        {
            get
            {
                return m_InstanceManagement.GetStaticInstance<CtrlData.ICtrlDragDropManagementSLConversionInternalStatic>();
            }
        }
        internal TORBETOR.IPDirector.Controler.CtrlData.ICtrlLogicUserManagerSFEnumConversionInternalStatic LogicUserManagerSFEnumConversion
        {
            get
            {
                return m_InstanceManagement.GetStaticInstance<CtrlData.ICtrlLogicUserManagerSFEnumConversionInternalStatic>();
            }
        }
        /// <summary>
        /// Exposed under the name CtrlLogicActionBase, but it resolves and returns
        /// ICtrlLogicActionExecute.
        /// </summary>
        internal TORBETOR.IPDirector.Controler.CtrlLogicAction.ICtrlLogicActionExecute CtrlLogicActionBase
        {
            get
            {
                return m_InstanceManagement.GetStaticInstance<CtrlLogicAction.ICtrlLogicActionExecute>();
            }
        }
        internal TORBETOR.IPDirector.Controler.CtrlLogicSFRegistrator.ICtrlLogicSFRegistrator CtrlLogicSFRegistrator
        {
            get
            {
                return m_InstanceManagement.GetStaticInstance<TORBETOR.IPDirector.Controler.CtrlLogicSFRegistrator.ICtrlLogicSFRegistrator>();
            }
        }

        /// <summary>
        /// Uses as rather than a cast: if the resolved user manager does not implement
        /// ICtrlLogicUserManagerSFInternal, callers get null instead of an exception, and must
        /// check for it.
        /// </summary>
        internal CtrlLogicUserManagerSF.ICtrlLogicUserManagerSFInternal CtrlLogicUserManagerSF
        {
            get
            {
                return m_InstanceManagement.GetStaticInstance<CtrlLogicUserManagerSF.ICtrlLogicUserManagerSF>() as CtrlLogicUserManagerSF.ICtrlLogicUserManagerSFInternal;
            }
        }

        #endregion Interface Ctrl Factory

        #region children Ctrl
        /// <summary>
        /// These children come from CtrlStatic.Instance rather than m_InstanceManagement and are
        /// narrowed with as. The result is null when CtrlStatic returns null or an object that
        /// lacks the internal interface.
        /// </summary>
        internal TORBETOR.IPDirector.Controler.CtrlLogicKeywordSL.ICtrlLogicKeywordSLInternal CtrlLogicKeywordSL
        {
            get
            {
                return (CtrlStatic.Instance.CtrlLogicKeywordSL as TORBETOR.IPDirector.Controler.CtrlLogicKeywordSL.ICtrlLogicKeywordSLInternal);
            }
        }
        internal TORBETOR.IPDirector.Controler.CtrlLogicConfigurationSL.ICtrlLogicConfigurationSLInternal CtrlLogicConfigurationSL
        {
            get
            {
                return (CtrlStatic.Instance.CtrlLogicConfigurationSL as CtrlLogicConfigurationSL.ICtrlLogicConfigurationSLInternal);
            }
        }
        /// <summary>
        /// Same pattern for the IPBrowse configuration; its internal interface sits in the
        /// CtrlLogicConfigurationSL namespace next to the plain configuration one.
        /// </summary>
        internal TORBETOR.IPDirector.Controler.CtrlLogicConfigurationSL.ICtrlLogicIPBrowseConfigurationSLInternal CtrlLogicIPBrowseConfigurationSL
        {
            get
            {
                return (CtrlStatic.Instance.CtrlLogicIPBrowseConfigurationSL as CtrlLogicConfigurationSL.ICtrlLogicIPBrowseConfigurationSLInternal);
            }
        }
        #endregion children Ctrl

        #region Constructeur
        /// <summary>
        /// Passes FrameworkList.IPDirector and the name "CtrlStaticInternal" to StaticBase; being
        /// private, it is called only by the s_Instance initializer.
        /// </summary>
        private CtrlStaticInternal()
            : base(FrameworkList.IPDirector, "CtrlStaticInternal")
        {
        }
        #endregion Constructeur
    }
}
#pragma warning restore
