/*
 * Holds a playlist on the logic side as a set of DataPrimitif fields that mirror an
 * IDAIpdBasedPlaylist from the data-access side, together with logic keyword objects and a
 * metadata profile. Data comes in through the conversion constructor or From, which copy each
 * primitive, rebuild the keywords through the internal logic factory and load the profile by the
 * playlist ID. Clone builds a new instance through the logic factory and copies the same fields.
 * To goes the other way, building a data-access object and writing the ID of each of the first
 * five keywords into KWID1 to KWID5.
 */
using System;

using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Classe créée pour répondre au besoin de traçabilité :
    /// Cette classe déinit un playlist de partage en version logique
    /// </summary>
    class IpdBasedPlaylist: ILogicInternalIpdbasedPlaylist
    {
        #region attributes

        /// <summary>
        /// Backing field for MetadataProf; it stays null until a profile is loaded or assigned, and
        /// because the setter ignores null it cannot be cleared through the property.
        /// </summary>
        private ILogicMetaDataProfile m_MetadataProf;

        #endregion

        #region Attributs & properties

            //Conforme à la DA
            public DataPrimitif<int> ID
            {
                get;
                set;
            }

            public DataPrimitif<string> Name
            {
                get;
                set;
            }

            public DataPrimitif<int> MSListID
            {
                get;
                set;
            }

            /// <summary>
            /// Read-only and fixed, so every instance reports the playlist element type; it is not
            /// copied by Clone or To because it has no setter.
            /// </summary>
            public CIPRemoteConstants.BinElemType BinElemType
            {
                get
                {
                    return CIPRemoteConstants.BinElemType.BET_PlayList;
                }
            }

            public DataPrimitif<Byte> MSListPos
            {
                get;
                set;
            }

            public DataPrimitif<Byte> MSListType
            {
                get;
                set;
            }

            public DataPrimitif<Guid> GangGuid
            {
                get;
                set;
            }

            public DataPrimitif<Int32> FillKeyID
            {
                get;
                set;
            }

            public DataPrimitif<Byte> FillKeyPos
            {
                get;
                set;
            }

            public DataPrimitif<Byte> FillKeyType
            {
                get;
                set;
            }

            public DataPrimitif<Guid> FillKeyGuid
            {
                get;
                set;
            }

            public DataPrimitif<Int32> KWID1
            {
                get;
                set;
            }

            public DataPrimitif<Int32> KWID2
            {
                get;
                set;
            }

            public DataPrimitif<Int32> KWID3
            {
                get;
                set;
            }

            public DataPrimitif<Int32> KWID4
            {
                get;
                set;
            }

            public DataPrimitif<Int32> KWID5
            {
                get;
                set;
            }

            public ILogicKeyword[] Keywords
            {
                get;
                set;
            }

            public DataPrimitif<String> TapeID
            {
                get;
                set;
            }

            public DataPrimitif<Int32> ProfileID
            {
                get;
                set;
            }

            public ILogicMetaDataProfile MetadataProf
            {
                get
                {
                    return m_MetadataProf;
                }

                // A null assignment is silently ignored and the previous profile is kept, so a
                // failed or absent load never wipes an already loaded profile.
                set
                {
                    if(null != value)
                    {
                        m_MetadataProf = value;
                    }
                }
            }

        #endregion

        #region attributes
            /// <summary>
            /// Category name passed to the exception log by every catch block; as a field
            /// initializer it is set before any constructor body runs, so it is available in the
            /// conversion constructor's catch.
            /// </summary>
            protected string m_LogType = "LogicPlaylist";

        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public IpdBasedPlaylist()
        {
            // Every primitive is allocated here so the CopyFrom calls in the other members always
            // have a target; Keywords and the metadata profile are left null.
            this.ID         = new DataPrimitif<int>();
            this.Name       = new DataPrimitif<string>();
            this.MSListID   = new DataPrimitif<int>();
            this.MSListPos  = new DataPrimitif<byte>();
            this.MSListType = new DataPrimitif<byte>();
            this.GangGuid   = new DataPrimitif<Guid>();
            this.FillKeyID   = new DataPrimitif<Int32>();
            this.FillKeyPos  = new DataPrimitif<Byte>();
            this.FillKeyType = new DataPrimitif<Byte>();
            this.FillKeyGuid = new DataPrimitif<Guid>();
            this.KWID1 = new DataPrimitif<Int32>();
            this.KWID2 = new DataPrimitif<Int32>();
            this.KWID3 = new DataPrimitif<Int32>();
            this.KWID4 = new DataPrimitif<Int32>();
            this.KWID5 = new DataPrimitif<Int32>();
            this.TapeID = new DataPrimitif<String>();
            this.ProfileID = new DataPrimitif<Int32>();
        }

        /// <summary>
        /// Constructeur de conversion
        /// Convertit un IDA (DataAccess) en ILO (Logique)
        /// </summary>
        /// <param name="_source"></param>
        public IpdBasedPlaylist(IDAIpdBasedPlaylist _source)
            : this()
        {
            // Any exception is logged and swallowed: copying stops at the failing step, fields
            // copied before it keep their values, the rest stay as the default constructor left
            // them, and the object is still returned to the caller.
            try
            {
                // Les différentes métadonnées sont copiées de la source à la priitive de données de l'objet Logique créé.
                this.ID.CopyFrom(_source.ID);
                this.Name.CopyFrom(_source.Name);
                this.MSListID.CopyFrom(_source.MSListID);
                this.MSListPos.CopyFrom(_source.MSListPos);
                this.MSListType.CopyFrom(_source.MSListType);
                this.GangGuid.CopyFrom(_source.GangGuid);
                this.FillKeyID.CopyFrom(_source.FillKeyID);
                this.FillKeyPos.CopyFrom(_source.FillKeyPos);
                this.FillKeyType.CopyFrom(_source.FillKeyType);
                this.FillKeyGuid.CopyFrom(_source.FillKeyGuid);
                this.KWID1.CopyFrom(_source.KWID1);
                this.KWID2.CopyFrom(_source.KWID2);
                this.KWID3.CopyFrom(_source.KWID3);
                this.KWID4.CopyFrom(_source.KWID4);
                this.KWID5.CopyFrom(_source.KWID5);
                this.TapeID.CopyFrom(_source.TapeID);
                this.ProfileID.CopyFrom(_source.ProfileID);

                // The array is sized to the source keyword count, or made empty when the source
                // has none or a null array, so Keywords is non-null after this constructor reaches
                // this point.
                if (_source.Keywords != null && _source.Keywords.Length > 0)
                {
                    Keywords = new ILogicKeyword[_source.Keywords.Length];
                }
                else
                {
                    Keywords = new ILogicKeyword[0];
                }
                // The null check is repeated in the loop condition so a null source array gives
                // zero iterations instead of an exception.
                for (int i = 0; _source.Keywords != null && i < _source.Keywords.Length; i++ )
                {
                    IDAKeyword value = _source.Keywords[i];
                    // Each data-access keyword is turned into a separate logic keyword object
                    // through the internal factory, keeping the same index as in the source.
                    Keywords[i] = Logic.LogicFactoryInternal.Instance.CreateILogicKeyword("ipdbasedPl", value);
                }

                // The profile is looked up by the source playlist ID, so the ID must already hold
                // a value; the same lookup is done in From.
                ReturnCodeGeneric<ILogicMetaDataProfile> retProf = LogicStatic.Instance.MetaDataStatic
                    .LoadValues(CIPRemoteConstants.ProfileType.PT_BasedPlaylist, _source.ID.Value);
                // The return code is tested as a boolean and only a successful load replaces the
                // profile; on failure MetadataProf stays null here.
                if (retProf)
                {
                    this.MetadataProf = retProf.ReturnValue;
                }
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
#endregion

        #region ICloneable Membres

           /// <summary>
           /// Méthode servant à cloner une playlist partagée 
           /// </summary>
           /// <returns></returns>
           public object Clone()
           {
               // The instance comes from the public factory and is cast with as; if the factory
               // object is not an ILogicInternalIpdbasedPlaylist, res is null, the first copy
               // below throws, the exception is logged and null is returned.
               ILogicInternalIpdbasedPlaylist res =
                   Logic.LogicFactory.Instance.CreateILogicIpdBasedPlaylist("IpdPlaylistItem - Clone") as ILogicInternalIpdbasedPlaylist;
               try
               {
                   // Les métadonnées de la playlist sont copiées
                   res.ID.CopyFrom(this.ID);
                   res.FillKeyGuid.CopyFrom(this.FillKeyGuid);
                   res.FillKeyID.CopyFrom(this.FillKeyID);
                   res.FillKeyPos.CopyFrom(this.FillKeyPos);
                   res.FillKeyType.CopyFrom(this.FillKeyType);
                   res.GangGuid.CopyFrom(this.GangGuid);
                   res.KWID1.CopyFrom(this.KWID1);
                   res.KWID2.CopyFrom(this.KWID2);
                   res.KWID3.CopyFrom(this.KWID3);
                   res.KWID4.CopyFrom(this.KWID4);
                   res.KWID5.CopyFrom(this.KWID5);
                   res.MSListID.CopyFrom(this.MSListID);
                   res.MSListPos.CopyFrom(this.MSListPos);
                   res.MSListType.CopyFrom(this.MSListType);
                   res.Name.CopyFrom(this.Name);
                   res.ProfileID.CopyFrom(this.ProfileID);
                   res.TapeID.CopyFrom(this.TapeID);

                   // Only the array reference is assigned, so the clone and this object share one
                   // Keywords array and the same keyword objects; changing an element through
                   // either is visible in both.
                   res.Keywords = this.Keywords;
                   
                   // The profile is cloned only when one exists; otherwise the clone keeps
                   // whatever profile the factory gave it.
                   if(null != m_MetadataProf)
                   {
                       // The profile must implement ICloneable, otherwise the cast throws and is
                       // caught below, leaving the clone without a profile but with all fields
                       // above already copied.
                       res.MetadataProf = (ILogicMetaDataProfile)((ICloneable)this.m_MetadataProf).Clone();
                   }
               }
               catch (Exception ex)
               {
                   Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
               }
               // Returned even after a logged exception, so callers can receive a partly filled
               // clone.
               return res;
        }
        #endregion

        #region IConvertible<IDAIpdBasedPlaylist> Membres
                //Convertit un objet DA en objet DataSpace
                public void From(IDAIpdBasedPlaylist _obj)
                {
                    // A null argument leaves the object unchanged; unlike the constructor, this
                    // method has no try block, so exceptions from the copies, the factory or the
                    // profile lookup reach the caller.
                    if (null != _obj)
                    {
                        this.ID.CopyFrom(_obj.ID);
                        this.FillKeyGuid.CopyFrom(_obj.FillKeyGuid);
                        this.FillKeyID.CopyFrom(_obj.FillKeyID);
                        this.FillKeyPos.CopyFrom(_obj.FillKeyPos);
                        this.FillKeyType.CopyFrom(_obj.FillKeyType);
                        this.GangGuid.CopyFrom(_obj.GangGuid);
                        this.KWID1.CopyFrom(_obj.KWID1);
                        this.KWID2.CopyFrom(_obj.KWID2);
                        this.KWID3.CopyFrom(_obj.KWID3);
                        this.KWID4.CopyFrom(_obj.KWID4);
                        this.KWID5.CopyFrom(_obj.KWID5);
                        this.MSListID.CopyFrom(_obj.MSListID);
                        this.MSListPos.CopyFrom(_obj.MSListPos);
                        this.MSListType.CopyFrom(_obj.MSListType);
                        this.Name.CopyFrom(_obj.Name);
                        this.ProfileID.CopyFrom(_obj.ProfileID);
                        this.TapeID.CopyFrom(_obj.TapeID);
                        // Keywords is reallocated only when the source has entries; when the
                        // source array is null or empty the existing Keywords array is left as it
                        // was, which differs from the constructor that sets an empty array.
                        if (_obj.Keywords != null && _obj.Keywords.Length > 0)
                        {
                            this.Keywords = new ILogicKeyword[_obj.Keywords.Length];
                        }
                        // When the source has entries, the loop fills the array just allocated
                        // above, one logic keyword per source keyword at the same index.
                        for (int i = 0; _obj.Keywords != null && i < _obj.Keywords.Length; i++)
                        {
                            IDAKeyword value = _obj.Keywords[i];
                            Keywords[i] = Logic.LogicFactoryInternal.Instance.CreateILogicKeyword("ipdbasedPl", value);
                        }

                        // A failed lookup keeps the profile already held, because only a
                        // successful result is assigned and the setter ignores null anyway.
                        ReturnCodeGeneric<ILogicMetaDataProfile> retProf = LogicStatic.Instance.MetaDataStatic
                            .LoadValues(CIPRemoteConstants.ProfileType.PT_BasedPlaylist, _obj.ID.Value);
                        if (retProf)
                        {
                            this.MetadataProf = retProf.ReturnValue;
                        }
                    }
                }

                //Convertit un objet DataSpace en objet DA
                public IDAIpdBasedPlaylist To()
                {
                    // The data-access object comes from the data-access factory; if the factory
                    // returns null, the first copy throws, is logged, and null is returned.
                    IDAIpdBasedPlaylist res = DataAccess.DAFactory.Instance.CreateIDAIpdBasedPlaylist("To");
                    try
                    {
                        // The stored KWID values are copied first so that keyword positions not
                        // covered by the Keywords array below keep them.
                        res.FillKeyID.CopyFrom(this.FillKeyID);
                        res.FillKeyGuid.CopyFrom(this.FillKeyGuid);
                        res.FillKeyPos.CopyFrom(this.FillKeyPos);
                        res.FillKeyType.CopyFrom(this.FillKeyType);
                        res.GangGuid.CopyFrom(this.GangGuid);
                        res.ID.CopyFrom(this.ID);
                        res.KWID1.CopyFrom(this.KWID1);
                        res.KWID2.CopyFrom(this.KWID2);
                        res.KWID3.CopyFrom(this.KWID3);
                        res.KWID4.CopyFrom(this.KWID4);
                        res.KWID5.CopyFrom(this.KWID5);
                        // The Keywords array takes precedence over the copied KWID values for its
                        // first five positions, and entries from index 5 on are ignored. Example:
                        // Keywords holding a keyword with ID 10, then null, then a keyword with ID
                        // 30 gives KWID1 = 10, KWID2 set to null and marked changed, KWID3 = 30,
                        // while KWID4 and KWID5 keep the values copied from this object.
                        if (Keywords != null)
                        {
                            for (int i = 0; i < Keywords.Length; i++)
                            {
                                // The index picks the target field: index 0 maps to KWID1, index 1
                                // to KWID2 and so on up to index 4 for KWID5.
                                if(0 == i)
                                {
                                    if(Keywords[i] != null)
                                    {
                                        // Reads the ID of the keyword object itself, so a keyword
                                        // replaced in the array overrides the KWID value copied
                                        // above.
                                        res.KWID1.Value = Keywords[i].ID.Value;
                                    }
                                    else
                                    {
                                        // A null entry clears the target field and flags it as
                                        // changed so the cleared value is treated as a change on
                                        // the data-access side, not as an untouched field.
                                        res.KWID1.SetToNull();
                                        res.KWID1.WasChanged = true;
                                    }
                                }
                                else if (1 == i)
                                {
                                    if (Keywords[i] != null)
                                    {
                                        res.KWID2.Value = Keywords[i].ID.Value;
                                    }
                                    else
                                    {
                                        res.KWID2.SetToNull();
                                        res.KWID2.WasChanged = true;
                                    }
                                }
                                else if (2 == i)
                                {
                                    if (Keywords[i] != null)
                                    {
                                        res.KWID3.Value = Keywords[i].ID.Value;
                                    }
                                    else
                                    {
                                        res.KWID3.SetToNull();
                                        res.KWID3.WasChanged = true;
                                    }
                                }
                                else if (3 == i)
                                {
                                    if (Keywords[i] != null)
                                    {
                                        res.KWID4.Value = Keywords[i].ID.Value;
                                    }
                                    else
                                    {
                                        res.KWID4.SetToNull();
                                        res.KWID4.WasChanged = true;
                                    }
                                }
                                else if (4 == i)
                                {
                                    if (Keywords[i] != null)
                                    {
                                        res.KWID5.Value = Keywords[i].ID.Value;
                                    }
                                    else
                                    {
                                        res.KWID5.SetToNull();
                                        res.KWID5.WasChanged = true;
                                    }
                                }
                            }
                        }
                        // The remaining fields are plain copies; the metadata profile and the
                        // keyword objects themselves are not passed to the data-access object,
                        // only the keyword IDs set above.
                        res.MSListID.CopyFrom(this.MSListID);
                        res.MSListPos.CopyFrom(this.MSListPos);
                        res.MSListType.CopyFrom(this.MSListType);
                        res.Name.CopyFrom(this.Name);
                        res.ProfileID.CopyFrom(this.ProfileID);
                        res.TapeID.CopyFrom(this.TapeID);
                    }
                    catch (Exception ex)
                    {
                        Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                    }
                    // Returned even when an exception was logged, so the caller may get an object
                    // with only the fields copied before the failure.
                    return res;
                }
        #endregion
    }
}
