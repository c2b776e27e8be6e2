/*
 * Creates LogicData objects through one shared factory instance and hands them back typed by their
 * private or return-value interfaces. Each Create method gives a concrete class and any
 * constructor arguments to the inherited generic CreateInstance, then returns the result as the
 * interface named in its type argument. The base class is built with the "LogicData" string.
 */
namespace TORBETOR.IPDirector.Logic.LogicData
{
    using System.Collections.Generic;

    using TORBETOR.IPDirector.DataAccess.DADataObject;
    using TORBETOR.IPDirector.Infrastructure;

    internal class FactoryPrivate : FactoryPrivateBase
    {
        #region // Singleton code

        public static FactoryPrivate Instance
        {
            get
            {
                return s_Instance;
            }
        }

        /// <summary>
        /// Set once by the static initializer when the class is first used. Instance only returns
        /// this field, so every caller of Instance gets this same object.
        /// </summary>
        private static FactoryPrivate s_Instance = new FactoryPrivate();

        #endregion

        public FactoryPrivate()
            : base("LogicData")
        {
        }

        // Createing new Shared object
        public ILogicKeywordGridElemDragDropPrivate CreateKeywordGridElemDragDrop()
        {
            // The concrete class is named only here. Callers see just the interface, so the
            // implementation can be swapped without touching them.
            return CreateInstance<ILogicKeywordGridElemDragDropPrivate>(typeof(KeywordGridElemDragDrop));
        }

        // Createing new Shared object
        public ILogicKeywordGridElemsDragDropPrivate CreateKeywordGridElemsDragDrop()
        {
            return CreateInstance<ILogicKeywordGridElemsDragDropPrivate>(typeof(KeywordGridElemsDragDrop));
        }

        // Createing new Shared object
        public ILogicAssetItemStaticSaveIntoDBReturnValue CreateAssetItemStaticSaveIntoDBReturnValue(
            int _assetID,
            int _assetItemId,
            List<IDAAssetItem> _linkedAssetItems,
            bool _modifyTcIn,
            bool _tcRestripped,
            bool _varIDChanged,
            bool _clipRetrimmed,
            bool _fillAndKeyTypeChanged,
            bool _LimitInChanged,
            bool _IPClipNameChanged,
            bool _ClipLouthIDChanged)
        {
            // The arguments go on in the same order as this method's parameters. Reordering either
            // list changes which value lands in which constructor position, and nothing here
            // checks that.
            return CreateInstance<ILogicAssetItemStaticSaveIntoDBReturnValue>(
                typeof(AssetItemSaveIntoDBReturnValue),
                _assetID,
                _assetItemId,
                _linkedAssetItems,
                _modifyTcIn,
                _tcRestripped,
                _varIDChanged,
                _clipRetrimmed,
                _fillAndKeyTypeChanged,
                _LimitInChanged,
                _IPClipNameChanged,
                _ClipLouthIDChanged);
        }
    }
}
