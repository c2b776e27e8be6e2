/*
 * Converts a browse column configuration between its controller form and its logic form, and
 * copies one controller configuration into another. From keeps a reference to the logic object as
 * Source and builds new controller columns from its two column lists and its three MadLine
 * entries. To writes the controller columns back into that same Source, creating one from
 * LogicFactory when none is kept, and returns it. Each method logs exceptions instead of throwing
 * them.
 */
#region Using Directives

using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Infrastructure;

using TORBETOR.IPDirector.Controler;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;

#endregion

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal partial class IPBrowseColumnConfig
    {
        #region internal methods

        /// <summary>
        /// SetInternal method:
        /// Used to copy ICtrlIPBrowseColumnConfigInternal class data into ICtrlIPBrowseColumnConfig
        /// </summary>
        /// <param name="_obj">_obj of  type ICtrlIPBrowseColumnConfigInternal</param>
        public override void SetInternal(ICtrlIPBrowseColumnConfigInternal _obj)
        {
            try
            {
                // New lists holding the same column objects as _obj, so the lists change
                // independently but edits to a column are shared.
                Columns = new List<ICtrlColumn>(_obj.Columns);
                SearchFields = new List<ICtrlColumn>(_obj.SearchFields);

                ((ICtrlDataBaseInternal<ICtrlColumnInternal, ILogicColumn>)(MadLine1 as ICtrlColumnInternal)).Set((_obj.MadLine1 as ICtrlColumnInternal));
                ((ICtrlDataBaseInternal<ICtrlColumnInternal, ILogicColumn>)(MadLine2 as ICtrlColumnInternal)).Set((_obj.MadLine2 as ICtrlColumnInternal));
                ((ICtrlDataBaseInternal<ICtrlColumnInternal, ILogicColumn>)(MadLine3 as ICtrlColumnInternal)).Set((_obj.MadLine3 as ICtrlColumnInternal));
            }
            catch (Exception e)
            {
                // Also reached when a MadLine of this object is still null, since the Set calls
                // above fill the existing MadLine objects in place; Columns and SearchFields have
                // already been replaced by then.
                InfraStaticPublic.Instance.Log.AddException(GetLogFormat(), e);
            }
        }

        /// <summary>
        /// Fill this configuration from the logic configuration
        /// </summary>
        /// <param name="_obj">the logic configuration</param>
        public override void From(ILogicIPBrowseColumnConfig _obj)
        {
            try
            {
                // Kept by reference, not copied, so a later To writes into the caller's logic
                // object; with a null _obj, Columns is emptied and reading Source.Columns then
                // throws, leaving Source null.
                Source = _obj;

                // Existing lists are cleared and reused rather than replaced, so any holder of the
                // list sees the new contents.
                if (Columns == null)
                    Columns = new List<ICtrlColumn>();
                else
                    Columns.Clear();

                for (int i = 0; i < Source.Columns.Count; i++)
                {
                    ILogicColumn logicColumn = Source.Columns[i];
                    // Each logic column gets a new controller column filled by its own From; with
                    // 3 logic columns, Columns ends with 3 new entries in the same order.
                    ICtrlColumnInternal column = CtrlFactoryInternal.Instance.CreateICtrlColumn("From");
                    ((ICtrlDataBaseInternal<ILogicColumn>)column).From(logicColumn);
                    Columns.Add((ICtrlColumn)column);
                }

                if (SearchFields == null)
                    SearchFields = new List<ICtrlColumn>();
                else
                    SearchFields.Clear();

                for (int i = 0; i < Source.SearchFields.Count; i++)
                {
                    ILogicColumn logicField = Source.SearchFields[i];
                    ICtrlColumnInternal field = CtrlFactoryInternal.Instance.CreateICtrlColumn("From");
                    ((ICtrlDataBaseInternal<ILogicColumn>)field).From(logicField);
                    SearchFields.Add((ICtrlColumn)field);
                }

                // The three lines are rebuilt as new objects each time, unlike SetInternal, which
                // fills the existing ones.
                ICtrlColumnInternal line = CtrlFactoryInternal.Instance.CreateICtrlColumn("From");
                ((ICtrlDataBaseInternal<ILogicColumn>)line).From(Source.MadLine1);
                MadLine1 = line;

                line = CtrlFactoryInternal.Instance.CreateICtrlColumn("From");
                ((ICtrlDataBaseInternal<ILogicColumn>)line).From(Source.MadLine2);
                MadLine2 = line;

                line = CtrlFactoryInternal.Instance.CreateICtrlColumn("From");
                ((ICtrlDataBaseInternal<ILogicColumn>)line).From(Source.MadLine3);
                MadLine3 = line;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(GetLogFormat(), e);
            }
        }

        /// <summary>
        /// Build the logic configuration from this configuration
        /// </summary>
        /// <returns>the logic configuration, null on error</returns>
        public override ILogicIPBrowseColumnConfig To()
        {
            ILogicIPBrowseColumnConfig result;
            try
            {
                // Without a kept Source (no From yet, or From failed on null) a new logic
                // configuration is created.
                if (Source == null)
                    Source = LogicFactory.Instance.CreateILogicIPBrowseColumnConfig("To");

                // The lists on Source are refilled in place, so the object handed to From receives
                // the current columns.
                if (Source.Columns == null)
                    Source.Columns = new List<ILogicColumn>();
                else
                    Source.Columns.Clear();

                // Columns and SearchFields must be non-null here; a null list throws, and the
                // catch makes the method return null.
                for (int i = 0; i < Columns.Count; i++)
                {
                    ICtrlColumnInternal column = Columns[i] as ICtrlColumnInternal;
                    Source.Columns.Add(((ICtrlDataBaseInternal<ILogicColumn>)column).To());
                }

                if (Source.SearchFields == null)
                    Source.SearchFields = new List<ILogicColumn>();
                else
                    Source.SearchFields.Clear();

                for (int i = 0; i < SearchFields.Count; i++)
                {
                    ICtrlColumnInternal field = SearchFields[i] as ICtrlColumnInternal;
                    Source.SearchFields.Add(((ICtrlDataBaseInternal<ILogicColumn>)field).To());
                }

                Source.MadLine1 = ((ICtrlDataBaseInternal<ILogicColumn>)(MadLine1 as ICtrlColumnInternal)).To();
                Source.MadLine2 = ((ICtrlDataBaseInternal<ILogicColumn>)(MadLine2 as ICtrlColumnInternal)).To();
                Source.MadLine3 = ((ICtrlDataBaseInternal<ILogicColumn>)(MadLine3 as ICtrlColumnInternal)).To();

                // The result is Source itself, so repeated To calls return the same instance.
                result = Source;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(GetLogFormat(), e);
                result = null;
            }

            return result;
        }

        #endregion

    }
}
