/*
 * Attached AutoCommitEdit flag for a ComboBox inside a DataGrid: when true, closing the drop-down
 * commits the grid's pending edit. Turning the flag on subscribes to DropDownClosed and registers
 * a callback that unsubscribes when the parent window closes, and turning it off unsubscribes.
 * Exceptions in every step are logged under one category instead of being thrown.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
    public class DataGridComboBox : DependencyObject
    {
        private static string m_LogType = "DataGridCombobox";

        /// <summary>
        /// Permet la gestion du CommitEdit d'une combobox
        /// </summary>
        public static readonly DependencyProperty AutoCommitEditProperty = DependencyProperty.RegisterAttached(
            "AutoCommitEdit",
            typeof(bool),
            typeof(DataGridComboBox),
            new FrameworkPropertyMetadata(false)
            {
                PropertyChangedCallback = AutoCommitEditChanged,
                BindsTwoWayByDefault = true
            });
    

        public static bool GetAutoCommitEdit(DependencyObject obj)
        {
            return (bool)obj.GetValue(AutoCommitEditProperty);
        }
        public static void SetAutoCommitEdit(DependencyObject obj, bool value)
        {
            obj.SetValue(AutoCommitEditProperty, value);
        }
        /// <summary>
        /// WPF calls this only when the value actually changes, so assigning true twice does not
        /// add the handler twice. A target that is not a ComboBox fails the cast, and the exception
        /// is logged.
        /// </summary>
        private static void AutoCommitEditChanged(DependencyObject s, DependencyPropertyChangedEventArgs args)
        {
            try
            {
                ComboBox comboBoxElem = (ComboBox)s;
                bool autoCommitEdit = (bool)args.NewValue;
                if (autoCommitEdit == false)
                {
                    // Removing a handler that was never added does nothing, so false as the first
                    // value is harmless.
                    comboBoxElem.DropDownClosed -= DropDownClosed;
                }
                else
                {
                    comboBoxElem.DropDownClosed += DropDownClosed;

                    // Nettoyage du lien vers les évènements
                    GfxWPFLib.UICloseManager.CallOnParentWindowClose(comboBoxElem, Unloaded);
                }
            }
            catch (Exception exp)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
            }
        }

        private static void DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                ComboBox comboBoxElem = (ComboBox)sender;
                DependencyObject owner = comboBoxElem;
                // Walks up the visual tree from the ComboBox until it reaches a DataGrid or runs
                // out of parents at the root.
                while (owner != null
                    && owner is DataGrid == false)
                {
                    owner = VisualTreeHelper.GetParent(owner);
                }
                // With no DataGrid ancestor the close has no effect; otherwise CommitEdit commits
                // the grid's current edit.
                if (owner is DataGrid)
                    ((DataGrid)owner).CommitEdit();

            }
            catch (Exception exp)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
            }
        }

        private static void Unloaded(FrameworkElement sender)
        {
            try
            {
                ComboBox comboBoxElem = sender as ComboBox;
                if (comboBoxElem != null)
                {
                    comboBoxElem.DropDownClosed -= DropDownClosed;
                }
            }
            catch (Exception exp)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
            }
        }
    }
}
