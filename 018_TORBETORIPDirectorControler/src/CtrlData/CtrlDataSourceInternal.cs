/*
 * Declares internal faces for data sources, source dictionaries and source items; each pairs a
 * public Ctrl interface with From/To conversion against a Logic type.
 */
using System;
using System.ComponentModel;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Logic.LogicData;

#pragma warning disable 109
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlDataSourceInternal : ICtrlDataSource, INotifyPropertyChanged, ICtrlDataBaseInternal<ICtrlDataSourceInternal,ILogicDataSource>
	{
		int ID { get; set; }
	}

    /// <summary>
    /// Adds a settable clip-grouping parent, ParentCG, to the public source dictionary.
    /// </summary>
    interface ICtrlSourceDictInternal : ICtrlSourceDict
    {
        Controler.CtrlClipManager.ICtrlClipGrouping ParentCG { get; set; }
    }

    interface ICtrlDataSourceItemInternal : ICtrlDataSourceItem, ICtrlCETreeNode, INotifyPropertyChanged, ICloneable,ICtrlDataBaseInternal<ILogicSourceItem>, IEquatable<ILogicSourceItem>
	{
		int ID { get; set; }
        /// <summary>
        /// Produces the ILogicSourceCtrlSourceItem form, apart from To, which returns
        /// ILogicSourceItem.
        /// </summary>
        ILogicSourceCtrlSourceItem ToILogicSourceCtrlSourceItem();
	}
}
#pragma warning restore
