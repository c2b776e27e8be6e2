/*
 * Value converters for the setup configurator's bindings: each Convert filters, looks up or
 * combines controller objects and returns a collection, flag, string or parameter object. Every
 * Convert wraps its work in a try block that logs any exception under a converter name and then
 * returns whatever default or partial result was built so far, so a bad input yields an empty
 * list, false, null or an empty string rather than an error. Multi-value converters identify their
 * inputs by position, and most check the array length first. Most ConvertBack methods throw
 * NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Controler;

namespace TORBETOR.IPDirector.View.ViewSmallSetupConfigurator
{
    #region Converters
    /// <summary>
    /// Supplies the units that can be offered as backup devices; the array must hold exactly two
    /// values, with the unit collection in value[0], or else an empty collection is returned.
    /// </summary>
    public class BackupDeviceConverter : IMultiValueConverter
    {
        #region IMultiValueConverter Members

        public object Convert(object[] value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            ObservableCollection<ICtrlXMLUnit> returnUnits = new ObservableCollection<ICtrlXMLUnit>();
            try
            {
                if (value != null && value.Length == 2)
                {
                    ICtrlObservableCollection<ICtrlXMLUnit> collection = value[0] as ICtrlObservableCollection<ICtrlXMLUnit>;
                    // If value[0] is not a unit collection, the cast gives null and the loop
                    // throws; the exception is logged and the still-empty collection is returned.
                    foreach (ICtrlXMLUnit unit in collection)
                    {
                        // Units with a positive ID are kept only when their backup path is valid;
                        // units with a negative ID are always kept; ID 0 is dropped. A null unit
                        // is skipped.
                        if (unit != null && ((unit.ID != 0 && unit.ID > 0 && unit.IsXMLUnitBackupPathValid()) || unit.ID < 0)) { returnUnits.Add(unit); }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException("BackupDeviceConverter", ex);
            }
            return returnUnits;
        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            object[] sourceObjects = null;
            return sourceObjects;
        }
        #endregion
    }

    /// <summary>
    /// Removes root folders from a layout folder list so that only child folders are shown.
    /// </summary>
    public class ChildLayoutFolderValueConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            System.Collections.ObjectModel.ObservableCollection<ICtrlLayoutFolder> layoutFolders;
            List<ICtrlLayoutFolder> childlayoutFolders;
            try
            {
                // Only a System.Collections.ObjectModel.ObservableCollection of folders is
                // filtered. Example: folders [Root, A, B] with only Root marked RootFolder give
                // [A, B].
                layoutFolders = value as System.Collections.ObjectModel.ObservableCollection<ICtrlLayoutFolder>;

                if (layoutFolders != null)
                {
                    childlayoutFolders = new List<ICtrlLayoutFolder>();
                    foreach (ICtrlLayoutFolder layoutFolder in layoutFolders)
                    {
                        if (!layoutFolder.RootFolder)
                        {
                            childlayoutFolders.Add(layoutFolder);
                        }
                    }
                    // The result is a new List built at conversion time, so later changes to the
                    // source collection show up only when the binding converts again.
                    return childlayoutFolders;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException("ChildLayoutFolderValueConverter", ex);
            }
            // Reached when the input is not a folder collection (including null) or the filtering
            // threw; the original value passes through unchanged.
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
        #endregion
    }

    /// <summary>
    /// Maps a machine name to the matching remote client object, or to null when there is none.
    /// </summary>
    internal class ComputerSelectedFromRemoteClientPortsConverter : IMultiValueConverter
    {
        #region IMultiValueConverter Members

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            ICtrlRemoteClient selectedClient = null;
            try
            {
                if (values.Length == 2)
                {
                    // values[0] is the client collection and values[1] the machine name; the first
                    // client whose MachineName equals the name under ordinal, case-sensitive
                    // string equality wins.
                    ICtrlObservableCollection<ICtrlRemoteClient> remoteClients = values[0] as ICtrlObservableCollection<ICtrlRemoteClient>;
                    string machineName = values[1] as string;
                    if ((machineName != null) && (remoteClients != null))
                    {
                        foreach (ICtrlRemoteClient remoteClient in remoteClients)
                        {
                            if (remoteClient.MachineName == machineName)
                            {
                                selectedClient = remoteClient;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException("ComputerSelectedFromRemoteClientPortsConverter", ex);
            }
            return selectedClient;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }

    /// <summary>
    /// Answers whether a given drive letter is in a remote client's excluded list.
    /// </summary>
    public class IsDriveExcludedValueConverter : IMultiValueConverter
    {
        #region IMultiValueConverter Members

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            bool blResult = false;
            try
            {
                if (values.Length == 2)
                {
                    ICtrlRemoteClient remoteClient = values[0] as ICtrlRemoteClient;
                    // The drive must be a one-character string and is compared as a char against
                    // ExcludedDrives, so "C" can match an excluded 'C' but "C:" fails the length
                    // check and gives false.
                    string driveletter = (string)values[1] as String;

                    if ((remoteClient != null) && (remoteClient.IPDriveConfig != null) && (remoteClient.IPDriveConfig.ExcludedDrives != null)
                        && (driveletter != null) && (driveletter.Length == 1)&& (remoteClient.IPDriveConfig.ExcludedDrives.Contains(driveletter[0])))
                        {blResult = true;}
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException("IsDriveExcludedValueConverter", ex);
            }
            return blResult;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
        #endregion
    }

    /// <summary>
    /// Decides whether a layout is already linked to a user, by comparing it with each entry in
    /// user.UserLayouts.
    /// </summary>
    public class IsLayoutLinkToUserValueConverter : IMultiValueConverter
    {
        #region IMultiValueConverter Members

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            bool blResult = false;
            try
            {
                if (values.Length == 2)
                {
                    ICtrlLayout layout = values[0] as ICtrlLayout;
                    ICtrlUser user = values[1] as ICtrlUser;
                    if (user != null && layout != null)
                    {
                        // Saved entries (ID above 0) match by ID and entries with ID 0 match by
                        // Name; an entry with a negative ID never matches. Example: user layouts
                        // {ID 5, ID 0 named 'Ops'} link the layout with ID 5 and any layout named
                        // 'Ops'.
                        foreach (ICtrlLayout userLayout in user.UserLayouts)
                        {
                            if (userLayout.ID > 0 && (userLayout.ID == layout.ID))
                            {
                                blResult = true;break;
                            }
                            if (userLayout.ID == 0 && (userLayout.Name == layout.Name))
                            {
                                blResult = true;break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException("IsLayoutLinkToUserValueConverter", ex);
            }
            return blResult;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }

    /// <summary>
    /// Lists the layout files shown for a folder, sorted by file name.
    /// </summary>
    internal class FileInFolderValueConverter : IMultiValueConverter
    {
        #region IMultiValueConverter Members

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            ObservableCollection<ICtrlLayout> layouts = new ObservableCollection<ICtrlLayout>();
            try
            {
                // Exactly three values are expected: values[0] is the folder to show and values[1]
                // the full folder collection.
                if (values.Length == 3)
                {
                    ObservableCollection<ICtrlLayoutFolder> folders = values[1] as ObservableCollection<ICtrlLayoutFolder>;
                    ICtrlLayoutFolder folderTest = values[0] as ICtrlLayoutFolder;
                    if ((folderTest != null) && (folderTest.FolderFiles != null))
                    {
                        // retrieve the Files contained in the Folder
                        if (folderTest.RootFolder)
                        {
                            // A root folder stands for every folder, so files are gathered from
                            // each non-null folder in values[1] that has files; if values[1] is
                            // not a folder collection, the loop throws and the empty result is
                            // logged and returned.
                            foreach (ICtrlLayoutFolder folder in folders)
                            {
                                if ((folder != null) && (folder.FolderFiles != null) && (folder.FolderFiles.Count > 0))
                                {
                                    foreach (ICtrlLayout lay in folder.FolderFiles)
                                    {
                                        layouts.Add(lay);
                                    }
                                }
                            }
                        }
                        else
                        {
                            foreach (ICtrlLayout lay in folderTest.FolderFiles)
                            {
                                layouts.Add(lay);
                            }
                        }
                    }
                    // order by name
                    if ((layouts != null) && (layouts.Count > 1))
                    {
                        ObservableCollection<ICtrlLayout> tmplayouts = new ObservableCollection<ICtrlLayout>();
                        // Ordered by FileName with the default string comparer, then copied back
                        // into the same instance, so the object returned is the one created at the
                        // start. Example: 'b.xml', 'a.xml' come back as 'a.xml', 'b.xml'.
                        tmplayouts.AddRange((from layout in layouts orderby layout.FileName select layout).ToList<ICtrlLayout>());
                        layouts.Clear();
                        layouts.AddRange(tmplayouts);
                    }
                } 
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException("FileInFolderValueConverter", ex);
            }
            return layouts;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }

    /// <summary>
    /// Builds the full layout list for user assignment from a small configuration: its existing
    /// layouts plus folder files marked for import.
    /// </summary>
    internal class LayoutForUserConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            ObservableCollection<ICtrlLayout> layouts = new ObservableCollection<ICtrlLayout>();
            try
            {
                if ((value != null) && (value is ICtrlSmallConfig))
                {
                    ICtrlSmallConfig smallConfig = (ICtrlSmallConfig)value;
                    // Existing layouts are added first, so imported files are renamed around their
                    // names rather than the other way round.
                    foreach (ICtrlLayout lay in smallConfig.Layouts)
                    {
                        layouts.Add(lay);
                    }
                    foreach (ICtrlLayoutFolder folder in smallConfig.LayoutFolders)
                    {
                        foreach (ICtrlLayout lay in folder.FolderFiles)
                        {
                            if (lay.ToImport)
                            {
                                // The new name is written onto the layout object itself, not only
                                // into the returned list; because it is assigned before Add, later
                                // imports are checked against it as well.
                                lay.Name = GetNewLayoutName(lay.FileName, layouts);
                                layouts.Add(lay);
                            }
                        }
                    }
                    // sort the layouts
                    if ((layouts != null) && (layouts.Count > 1))
                    {
                        ObservableCollection<ICtrlLayout> tmplayouts = new ObservableCollection<ICtrlLayout>();
                        // Ordered by the layout objects themselves, so the sort relies on how
                        // ICtrlLayout compares by default; if that comparison throws, it happens
                        // before Clear, and the unsorted list is returned after logging.
                        tmplayouts.AddRange((from userLayout in layouts orderby userLayout select userLayout).ToList<ICtrlLayout>());
                        layouts.Clear();
                        layouts.AddRange(tmplayouts);
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException("FileInFolderValueConverter", ex);
            }
            return layouts;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
        #endregion

        #region Private Methods (1)
        /// <summary>
        /// Returns the name unchanged if no gathered layout has it, otherwise the first free "name
        /// (n)" with n counting up from 1. Example: with 'Lay' and 'Lay (1)' taken, index 0 tests
        /// 'Lay', index 1 tests 'Lay (1)' and index 2 tests 'Lay (2)', which is free and returned.
        /// </summary>
        private string GetNewLayoutName(string _layoutName, ObservableCollection<ICtrlLayout> _layouts)
        {
            string finalName = _layoutName;
            string testName = _layoutName;
            bool nameEqual = true;
            int index = 0;
            try
            {
                while (nameEqual)
                {
                    nameEqual = false;
                    if (index > 0)
                    {
                        testName = _layoutName + " (" + index.ToString() + ")";
                    }
                    // The whole list is always scanned, and a single match is enough to force
                    // another round with the next index.
                    foreach (ICtrlLayout layout in _layouts)
                    {
                        if (layout.Name == testName)
                        {
                            nameEqual = true;
                        }
                    }
                    index++;
                    // finalName always holds the last name tested, which is the free one once the
                    // loop ends.
                    finalName = testName;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException("FileInFolderValueConverter", ex);
            }
            return finalName;
        } 
        #endregion Private Methods
    }

    /// <summary>
    /// Turns a flag into text: only a boxed true gives "1"; false, null or any non-bool value gives
    /// "0".
    /// </summary>
    internal class OtherXmlUnitsConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string returnValue = "0";
            try
            {
                if ((value != null) && (value is bool) && (((bool)value) == true))
                {
                    returnValue = "1";
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException("OtherXmlUnitsConverter", ex);
            }
            return returnValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            object sourceObjects = null;
            return sourceObjects;
        }
        #endregion
    }

    /// <summary>
    /// Returns the wanted port value when the port offers it, otherwise an empty string.
    /// </summary>
    internal class PortSelectedFromRemoteClientPortsConverter : IMultiValueConverter
    {
        #region IMultiValueConverter Members

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // find the value from the host ports
            string port = "";
            try
            {
                if (values.Length == 2)
                {
                    // values[0] is the port and values[1] the wanted value; an empty or missing
                    // value skips the search and leaves the empty string.
                    ICtrlRemoteClientPort remoteClientPort = values[0] as ICtrlRemoteClientPort;
                    string PortValue = values[1] as string;
                    if ((remoteClientPort != null) && (PortValue != null) && (PortValue.Length > 0))
                    {
                        foreach (string pValue in remoteClientPort.PortTypeValues)
                        {
                            if (PortValue == pValue)
                            {
                                port = pValue;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException("PortSelectedFromRemoteClientPortsConverter", ex);
            }
            return port;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }

    /// <summary>
    /// Lists the port values that a remote client port can choose from, taken from the client it
    /// belongs to.
    /// </summary>
    public class RemoteClientPortAvailablePortsConverter : IMultiValueConverter
    {
        #region IMultiValueConverter Members

        public object Convert(object[] value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            List<string> returnValue = new List<string>();
            try
            {
                // Four values are required: value[0] is the port being edited, value[1] the client
                // collection and value[2] a second port, compared with the first by reference.
                if (value.Length == 4)
                {
                    bool excludeCurrent = false;
                    ICtrlRemoteClientPort currentPort = value[0] as ICtrlRemoteClientPort;
                    ICtrlObservableCollection<ICtrlRemoteClient> RemoteClients = value[1] as ICtrlObservableCollection<ICtrlRemoteClient>;
                    ICtrlRemoteClientPort secondPort = value[2] as ICtrlRemoteClientPort;

                    // When the edited port is the same object as value[2], the list comes from
                    // GetFreePorts(currentPort.Port); otherwise it comes from GetUsedPorts. A null
                    // current port also sets the flag, but the loop then matches no client and the
                    // list stays empty.
                    if ((currentPort == null) || (currentPort == secondPort))
                    {
                        excludeCurrent = true;
                    }

                    foreach (ICtrlRemoteClient remoteClient in RemoteClients)
                    {
                        // Only clients in RemoteClient mode with the same MachineName and NumUser
                        // as the port contribute; if several match, their ports are appended one
                        // after another.
                        if (remoteClient != null&& remoteClient.ClientMode == CtrlClientModes.RemoteClient && currentPort != null 
                            && remoteClient.MachineName == currentPort.MachineName && remoteClient.NumUser == currentPort.NumUser )
                        {
                            if (!excludeCurrent)
                            {
                                returnValue.AddRange(remoteClient.GetUsedPorts().ToArray());
                            }
                            else
                            {
                                returnValue.AddRange(remoteClient.GetFreePorts(currentPort.Port).ToArray());
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException("RemoteClientPortAvailablePortsConverter", ex);
            }
            return returnValue;
        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
        #endregion
    }

    /// <summary>
    /// Packs the bound user and layout into one parameter object for a command.
    /// </summary>
    public class SetUserLayoutConverter : IMultiValueConverter
    {
        #region IMultiValueConverter Members

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The factory creates a fresh parameter object on every conversion, so each binding
            // update produces a new object.
            ICtrlUserLayoutParameter userLayoutParameter = TORBETOR.IPDirector.Controler.CtrlFactory.Instance.CreateICtrlUserLayoutParameter("SetUserLayoutConverter");
            try
            {
                // Values may arrive in any order and are recognised by type, and anything else is
                // ignored; if two values share a type, the later one wins, and a missing user or
                // layout is simply not assigned here.
                foreach (object value in values)
                {
                    if (value is ICtrlUser)
                    {
                        userLayoutParameter.User = value as ICtrlUser;
                    }
                    if (value is ICtrlLayout)
                    {
                        userLayoutParameter.Layout = value as ICtrlLayout;
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException("SetUserLayoutConverter", ex);
            }
            return userLayoutParameter;
        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            object[] sourceObjects = null;
            return sourceObjects;
        }
        #endregion
    }
    #endregion Converters
}
