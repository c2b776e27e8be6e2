using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure;
using System.Collections;
using System.Windows.Data;
using System.Reflection;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
    /// <summary>
    /// Encapsulation d'un objet de base DragEventArgs; cette classe permet d'aller au delà dans la gestion d'un drag&drop
    /// Avec par exemple le mode d'insertion : dans le cas d'un TreeView on peut avoir en mode d'insertion : before/after/onitem
    /// </summary>
    public class ExtendedDragEventArgs
    {
        /// <summary>
        /// Enumération de constantes indiquant un mode d'insertion d'item drag and drop
        /// </summary>
        public enum InsertModeType
        {
            /// <summary>
            /// On souhaite insérer avant/au-dessus de l'item visé
            /// </summary>
            Before,
            /// <summary>
            /// On souhaite insérer apres/en-dessous de l'item visé
            /// </summary>
            After,
            /// <summary>
            /// On souhaite insérer en dessous de l'item visé avec la possibilité de le replacer via le treeView
            /// </summary>
            OnItem,
            /// <summary>
            /// Mode non supporté (rien n'a été survolé lors du drop, ou le mode d'insertion n'est pas géré dans la doItemDragEvent)
            /// </summary>
            Unknown
        }

        private static string s_LogType      = "DragDrop";

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="sender">Le control source du drag&drop</param>
        /// <param name="e">Les arguments de base du drag&drop</param>
        public ExtendedDragEventArgs(object sender, DragEventArgs e)
        {
            try
            {
                if(sender is FrameworkElement)
                    this.HighLightTrackerMode   = DragDrop.GetShowHighLightTracker(sender as FrameworkElement);

                Sender                          = sender;
                DragEventArgs                   = e;
                InsertMode                      = InsertModeType.Unknown;
                VisualTarget                    = sender as UIElement;

                ItemsControl itemsControl = sender as ItemsControl;
                if (itemsControl == null)
                {
                    DependencyObject originalSource = e.OriginalSource as DependencyObject;
                    if (originalSource != null)
                    {
                        itemsControl = VisualTreeExtensions.GetVisualAncestor<ItemsControl>(originalSource);
                    }
                }

                if (itemsControl != null)
                {
                    Point mPos = e.GetPosition(VisualTarget);
                    UIElement targetVisual = itemsControl.GetItemContainerAt(mPos);

                    VisualTargetOrientation = itemsControl.GetItemsPanelOrientation();

                    if (targetVisual != null)
                    {
                        ItemsControl owner = ItemsControl.ItemsControlFromItemContainer(targetVisual);
                        if (owner != null)
                        {
                            InsertIndex = owner.ItemContainerGenerator.IndexFromContainer(targetVisual);
                            TargetCollection = owner.ItemsSource ?? owner.Items;
                            TargetItem = owner.ItemContainerGenerator.ItemFromContainer(targetVisual);
                            IsColapsed = DragDrop.GetIsColapsed(targetVisual);
                            VisualTargetItem = targetVisual;

                            UIElement targetItemVisual;
                            if (targetVisual is HeaderedItemsControl)
                            {
                                targetItemVisual = ((HeaderedItemsControl)targetVisual).Template.FindName("PART_Content", targetVisual as FrameworkElement) as FrameworkElement;
                            }
                            else
                            {
                                targetItemVisual = targetVisual;
                            }

                            if (VisualTargetOrientation == Orientation.Vertical)
                            {
                                if (HighLightTrackerMode.HasFlag(HighLightTrackerMode.OnItem)
                                    && (HighLightTrackerMode.HasFlag(HighLightTrackerMode.BeforeAndAfter) == false
                                        || (e.GetPosition(targetItemVisual).Y > targetItemVisual.RenderSize.Height * 0.25
                                            && e.GetPosition(targetItemVisual).Y < targetItemVisual.RenderSize.Height * 0.75)))
                                {
                                    InsertMode = InsertModeType.OnItem;
                                }
                                else if (HighLightTrackerMode.HasFlag(HighLightTrackerMode.BeforeAndAfter))
                                {
                                    double lastColumnCellActualHeight = targetItemVisual.RenderSize.Height;
                                    var lastColumnCell = VisualTreeExtensions.GetVisualDescendent<DataGridCellsPresenter>(targetItemVisual);
                                    if (lastColumnCell != null)
                                    {
                                        lastColumnCellActualHeight = lastColumnCell.ActualHeight;
                                    }

                                    if (e.GetPosition(targetItemVisual).Y > lastColumnCellActualHeight * 0.5)
                                    {
                                        if (VisualTargetItem is TreeViewItem && ((TreeViewItem)VisualTargetItem).IsExpanded)
                                        {
                                            InsertMode = InsertModeType.OnItem;
                                        }
                                        else
                                        {
                                            InsertMode = InsertModeType.After;
                                            InsertIndex += 1;
                                        }
                                    }
                                    else
                                    {
                                        InsertMode = InsertModeType.Before;
                                    }
                                }
                            }
                            else
                            {
                                if (HighLightTrackerMode.HasFlag(HighLightTrackerMode.OnItem)
                                    && (HighLightTrackerMode.HasFlag(HighLightTrackerMode.BeforeAndAfter) == false
                                        || (e.GetPosition(targetItemVisual).X < targetItemVisual.RenderSize.Width * 0.75
                                            && e.GetPosition(targetItemVisual).X > targetItemVisual.RenderSize.Width * 0.25)))
                                {
                                    InsertMode = InsertModeType.OnItem;
                                }
                                else if (HighLightTrackerMode.HasFlag(HighLightTrackerMode.BeforeAndAfter))
                                {
                                    if (e.GetPosition(targetItemVisual).X > targetItemVisual.RenderSize.Width * 0.5)
                                    {
                                        if (VisualTargetItem is TreeViewItem && ((TreeViewItem)VisualTargetItem).IsExpanded)
                                        {
                                            InsertMode = InsertModeType.OnItem;
                                        }
                                        else
                                        {
                                            InsertMode = InsertModeType.After;
                                            InsertIndex += 1;
                                        }
                                    }
                                    else
                                    {
                                        InsertMode = InsertModeType.Before;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        bool bHandle = false;
                        DataGrid dataGrid = itemsControl as DataGrid;
                        TargetCollection = itemsControl.ItemsSource ?? itemsControl.Items;

                        // On a atterrit sur le header d'un DataGrid
                        if (dataGrid != null)
                        {
                            double headerHeigt = dataGrid.ColumnHeaderHeight;
                            if (headerHeigt.Equals(Double.NaN) && dataGrid.ColumnHeaderStyle != null)
                            {
                                // On récupère la hauteur à partir du style du header ...
                                foreach (Setter setter in dataGrid.ColumnHeaderStyle.Setters)
                                {
                                    if (setter.Property.Name == "Height")
                                    {
                                        if (setter.Value is double)
                                        {
                                            headerHeigt = (double)setter.Value;
                                            break;
                                        }
                                        else
                                        {
                                            Binding bin = setter.Value as Binding;
                                            if (bin != null)
                                            {
                                                UserControl uControl = VisualTreeExtensions.GetVisualAncestor<UserControl>(dataGrid);
                                                if (uControl != null)
                                                {
                                                    Type bindingClassType = uControl.GetType();
                                                    PropertyInfo prop = bindingClassType.GetProperty(bin.Path.Path);
                                                    if (prop != null)
                                                    {
                                                        object valueHeader = prop.GetValue(uControl, null);
                                                        if (valueHeader != null && valueHeader is double)
                                                        {
                                                            headerHeigt = (double)valueHeader;
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // Si on atterrit un peu plus bas que le header aussi ...
                            if (e.GetPosition(dataGrid).Y <= (headerHeigt + 2))
                            {
                                InsertIndex = 0;
                                bHandle = true;
                                InsertMode = InsertModeType.Before;
                                IsOnHeader = true;

                                if (dataGrid.Items.Count > 0)
                                {
                                    TargetItem = dataGrid.Items[0];
                                    VisualTargetItem = dataGrid.GetItemContainerAt(new Point(mPos.X, (headerHeigt + 2)));
                                }
                            }
                        }
                        if (bHandle == false)
                            InsertIndex = itemsControl.Items.Count;
                    }
                }


            }
            catch (Exception exp)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, exp);
            }
        }

        /// <summary>
        /// Attribut encapsulé DragDropArgs : cette classe est le coeur du drag and drop, cet objet contient les données droppé au drop
        /// </summary>
        public DragEventArgs DragEventArgs { get; private set; }

        /// <summary>
        /// Récupère la source du drag&drop (par exemple le datagrid ou treeView ou ...)
        /// </summary>
        public object Sender { get; private set; }
        /// <summary>
        /// La cible du drop : la/les colonnes de la listView, ou ligne du treeView 
        /// </summary>
        public object TargetItem { get; private set; }
        /// <summary>
        /// Savoir si un parent est colapsed ou pas
        /// </summary>
        public bool IsColapsed { get; private set; }
        /// <summary>
        /// Si l'item a été déposé sur un header
        /// </summary>
        public bool IsOnHeader { get; private set; }

        /// <summary>
        /// Mode de highlight du tracker
        /// </summary>
        public HighLightTrackerMode HighLightTrackerMode { get; set; }
        /// <summary>
        /// Attribut permettant de spécifier le mode d'insertion :
        /// - before : on inserre avant l'item targeté
        /// - after  : on insère apès l'item targeté (uniquement en treeview)
        /// - onItem : on observe le n ODE targeté (uniquement en treeview)
        /// </summary>
        public InsertModeType InsertMode { get; private set; }

        /// <summary>
        /// Element graphique visuel de référence (pour effectuer le calcul de la position dans le cas d'un drag dans un treeView)
        /// </summary>
        internal UIElement VisualTarget { get; private set; }
        /// <summary>
        /// Item graphique visuel cible
        /// </summary>
        internal UIElement VisualTargetItem { get; private set; }
        /// <summary>
        /// L'index de l'item du groupe cible pour insérer le nouvel item
        /// </summary>
        public int InsertIndex { get; private set; }
        /// <summary>
        /// L'orientation de la liste qui recoit l'item drag/drop
        /// </summary>
        internal Orientation VisualTargetOrientation { get; private set; }

        /// <summary>
        /// La collection d'item à laquelle on observe la ListView l'item drag/dropped
        /// </summary>
        internal IEnumerable TargetCollection { get; private set; }
    }
}
