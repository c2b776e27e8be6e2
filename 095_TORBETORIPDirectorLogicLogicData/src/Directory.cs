/*
 * Keeps a logic-layer copy of one directory record as ten wrapped fields (DataPrimitif or
 * DataEnum). The constructors create every wrapper empty, or with only ID set. The IDADirectory
 * constructor and From fill the fields from a data-access object, and To copies them back into a
 * new data-access object. Clone copies the same fields into a fresh object from the internal logic
 * factory, and Equals compares only the ID values. Every method except Equals catches exceptions
 * and logs them under m_LogType instead of throwing, so a failure leaves fields partly filled or
 * returns null.
 */
using System;

using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Objet représentation d'un directory
    /// </summary>
    internal class Directory : ILogicInternalDirectory, 
                                ILogicSendTo, 
                                IConvertible<IDADirectory>
    {
        #region Properties

        /// <summary>
        /// Identificateur du directory
        /// </summary>
        public DataPrimitif<int> ID { get; private set; }
        /// <summary>
        /// Identificateur du storage de rattachement
        /// </summary>
        public DataPrimitif<int> StorageID { get; private set; }
        /// <summary>
        /// Chemin complet du directory (chemin complet + Nom = Chemin complet)
        /// </summary>
        public DataPrimitif<String> FullPath { get; set; }
        /// <summary>
        /// Nom du directory (Nom)
        /// </summary>
        public DataPrimitif<String> Name { get; set; }
        /// <summary>
        /// Un scan est en cours sur ce directory ou ses enfants
        /// </summary>
        public DataPrimitif<Boolean> ScanInProgress { get; set; }
        /// <summary>
        /// Etat canceled d'un scan
        /// </summary>
        public DataPrimitif<Boolean> ScanCancelled { get; set; }
        /// <summary>
        /// Date de la derniere modification du directory
        /// </summary>
        public DataPrimitif<SQLDateTime> DateLastUpdate { get; private set; }
        /// <summary>
        /// Date de creation du directory
        /// </summary>
        public DataPrimitif<SQLDateTime> CreationDate { get; private set; }
        /// <summary>
        /// Informatoin de l'erreur rencontré lors du scan du directory (0 si aucune erreur)
        /// </summary>
        public DataEnum<CIPRemoteConstants.DirectoryError, byte> Error { get; private set; }
        /// <summary>
        /// Droit écriture sur le directory
        /// </summary>
        public DataPrimitif<Boolean> IsWritable { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Constructeur interne
        /// </summary>
        public Directory()
        {
            // Each property gets its own empty wrapper so that the later CopyFrom calls in From,
            // To and Clone have a target to copy into. m_LogType already holds "Directory" here
            // because field initializers run before the constructor body. An exception is only
            // logged, and the properties after the failing line stay null.
            try
            {
                ID = new DataPrimitif<int>();
                StorageID = new DataPrimitif<int>();
                FullPath = new DataPrimitif<String>();
                Name = new DataPrimitif<String>();
                ScanInProgress = new DataPrimitif<Boolean>();
                ScanCancelled = new DataPrimitif<Boolean>();
                DateLastUpdate = new DataPrimitif<SQLDateTime>();
                CreationDate = new DataPrimitif<SQLDateTime>();
                Error = new DataEnum<CIPRemoteConstants.DirectoryError, byte>();
                IsWritable = new DataPrimitif<Boolean>();
            }
            catch (Exception t_Exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, t_Exception);
            }
        }

        /// <summary>
        /// Constructeur interne
        /// </summary>
        /// <param name="_binID">Identificateur du directory</param>
        public Directory(Int32 _binID)
        {
            // Matches the parameterless constructor except that ID starts with _binID. Every other
            // field starts as an empty wrapper, to be filled later by From or by direct
            // assignment.
            try
            {
                ID = new DataPrimitif<int>(_binID);
                StorageID = new DataPrimitif<int>();
                FullPath = new DataPrimitif<String>();
                Name = new DataPrimitif<String>();
                ScanInProgress = new DataPrimitif<Boolean>();
                ScanCancelled = new DataPrimitif<Boolean>();
                DateLastUpdate = new DataPrimitif<SQLDateTime>();
                CreationDate = new DataPrimitif<SQLDateTime>();
                Error = new DataEnum<CIPRemoteConstants.DirectoryError, byte>();
                IsWritable = new DataPrimitif<Boolean>();
            }
            catch (Exception t_Exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, t_Exception);
            }
        }

        /// <summary>
        /// Constructeur interne
        /// </summary>
        /// <param name="_directory">Directory</param>
        public Directory(IDADirectory _directory): this()
        {
            // this() has already created every wrapper, so each line only copies a value into it.
            // This constructor does not check _directory for null, unlike From. A null argument
            // throws on the first access, the exception is caught and logged, and the object keeps
            // all fields empty.
            try
            {
                ID.CopyFrom(_directory.ID);
                StorageID.CopyFrom(_directory.StorageID);
                FullPath.CopyFrom(_directory.FullPath);
                Name.CopyFrom(_directory.Name);
                ScanInProgress.CopyFrom(_directory.ScanInProgress);
                ScanCancelled.CopyFrom(_directory.ScanCancelled);
                DateLastUpdate.CopyFrom(_directory.DateLastUpdate);
                CreationDate.CopyFrom(_directory.CreationDate);
                Error.CopyFrom(_directory.Error);
                IsWritable.CopyFrom(_directory.IsWritable);
            }
            catch (Exception t_Exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, t_Exception);
            }
        }

        #endregion

        #region IDADirectoryConvert

        /// <summary>
        /// Copie les données d'un logic directory
        /// </summary>
        /// <param name="_daObject">Objet dataAccess source</param>
        public void From(IDADirectory _daObject)
        {
            try
            {
                // A null source is skipped without logging, so the object keeps the values it
                // already had.
                if(_daObject != null)
                {
                // Fields are copied in a fixed order. If one CopyFrom throws, the fields before it
                // hold the source's values and the fields after it keep their previous ones.
                ID.CopyFrom(_daObject.ID);
                StorageID.CopyFrom(_daObject.StorageID);
                FullPath.CopyFrom(_daObject.FullPath);
                Name.CopyFrom(_daObject.Name);
                ScanInProgress.CopyFrom(_daObject.ScanInProgress);
                ScanCancelled.CopyFrom(_daObject.ScanCancelled);
                DateLastUpdate.CopyFrom(_daObject.DateLastUpdate);
                CreationDate.CopyFrom(_daObject.CreationDate);
                Error.CopyFrom(_daObject.Error);
                IsWritable.CopyFrom(_daObject.IsWritable);
                }
            }

            catch (Exception t_Exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, t_Exception);
            }
        }

        /// <summary>
        /// Converssion du directory en IDADirectory
        /// </summary>
        /// <returns></returns>
        public IDADirectory To()
        {
            // Stays null if the factory call throws, so callers of To must be ready for a null
            // result.
            IDADirectory t_ResultDirectory = null;
            try
            {
                // The new data-access object is filled through its own wrappers, in the opposite
                // direction to From. The same ten fields are copied, so a field added to this
                // class must be handled in From, To, Clone and the IDADirectory constructor.
                t_ResultDirectory = TORBETOR.IPDirector.DataAccess.DAFactory.Instance.CreateIDADirectory("ToIDADirectory");

                t_ResultDirectory.ID.CopyFrom(ID);
                t_ResultDirectory.StorageID.CopyFrom(StorageID);
                t_ResultDirectory.FullPath.CopyFrom(FullPath);
                t_ResultDirectory.Name.CopyFrom(Name);

                t_ResultDirectory.ScanInProgress.CopyFrom(ScanInProgress);
                t_ResultDirectory.ScanCancelled.CopyFrom(ScanCancelled);
                t_ResultDirectory.DateLastUpdate.CopyFrom(DateLastUpdate);
                t_ResultDirectory.CreationDate.CopyFrom(CreationDate);

                t_ResultDirectory.Error.CopyFrom(Error);
                t_ResultDirectory.IsWritable.CopyFrom(IsWritable);
            }
            catch (Exception t_Exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, t_Exception);
            }
            return t_ResultDirectory;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Clone l'objet
        /// </summary>
        /// <returns>Clone de l'objet</returns>
        public object Clone()
        {
            // Null is returned if creating the copy throws. If a later CopyFrom throws, the partly
            // filled copy is returned instead.
            ILogicInternalDirectory t_result = null;
            try
            {
                // The copy comes from LogicFactoryInternal rather than from new Directory(), so
                // its concrete type is whatever that factory creates. Each field is copied through
                // the ILogicInternalDirectory wrappers, in a different order than in From and To
                // but covering the same ten fields.
                t_result = TORBETOR.IPDirector.Logic.LogicFactoryInternal.Instance.CreateILogicDirectory("Directory - Clone");

                t_result.CreationDate.CopyFrom(CreationDate);
                t_result.DateLastUpdate.CopyFrom(DateLastUpdate);
                t_result.StorageID.CopyFrom(StorageID);
                t_result.Error.CopyFrom(Error);
                t_result.FullPath.CopyFrom(FullPath);
                t_result.ID.CopyFrom(ID);
                t_result.Name.CopyFrom(Name);
                t_result.ScanCancelled.CopyFrom(ScanCancelled);
                t_result.ScanInProgress.CopyFrom(ScanInProgress);
                t_result.IsWritable.CopyFrom(IsWritable);
            }
            catch (Exception t_Exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, t_Exception);
            }
            return t_result;
        }

        #endregion

        #region IEquatable<Directory> Members

        /// <summary>
        /// Identity rests on the ID value alone, so two directories with ID 7 but different names
        /// or paths compare as equal. A directory whose ID was never set compares equal to another
        /// unset one whenever their ID.Value values match. The method has no try/catch, so
        /// exceptions reach the caller.
        /// </summary>
        public bool Equals(ILogicDirectory other)
        {
            // The cast is not checked, so other must also implement ILogicInternalDirectory; null
            // returns false before the cast is reached. For example, other with ID 12 against this
            // ID 12 gives true, and against ID 13 gives false.
            return other != null && ((ILogicInternalDirectory)other).ID.Value == ID.Value;
        }

        #endregion
        /// <summary>
        /// Type de log
        /// </summary>
        protected string m_LogType = "Directory";
    }
}
