/*
 * Attached Enum and Except properties that fill a ComboBox with the values of an enum type named
 * in markup, minus the excluded names. A change to either property with a non-null value calls
 * RefreshValues. RefreshValues reads both properties, resolves the type, sets ItemsSource and
 * applies the EnumComboItemTemplate resource when it is found. So the two properties can be set in
 * either order, and the second refresh sees both. Failures inside RefreshValues are logged, not
 * thrown.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
    public class EnumComboBox : DependencyObject
    {
        /// <summary>
        /// Définit la liste d'enum à afficher sous la forme assembly=monassembly;NamespaceLibre(comme 'object')
        /// </summary>
        public static readonly DependencyProperty EnumProperty = DependencyProperty.RegisterAttached(
            "Enum",
            typeof(string),
            typeof(EnumComboBox),
            new FrameworkPropertyMetadata()
            {
                PropertyChangedCallback = EnumChanged,
                BindsTwoWayByDefault = false
            });
        public static string GetEnum(DependencyObject obj)
        {
            return (string)obj.GetValue(EnumProperty);
        }
        public static void SetEnum(DependencyObject obj, string value)
        {
            obj.SetValue(EnumProperty, value);
        }
        private static void EnumChanged(DependencyObject s, DependencyPropertyChangedEventArgs args)
        {
            // Only ComboBox targets are handled; this cast is outside the try, so another target
            // type throws InvalidCastException from the callback. A null new value returns without
            // clearing the items.
            ComboBox b                  = (ComboBox)s;
            bool     bIsOldValueSet     = args.OldValue != null;
            bool     bIsNewValueSet     = args.NewValue != null;

            if (bIsNewValueSet == true)
            {
                RefreshValues(b);
            }
        }

        private static void RefreshValues(ComboBox comboBox)
        {
            try
            {


                string assemblyName = "";
                object bindingPath              = comboBox.GetValue(EnumProperty);
                object exceptPath               = comboBox.GetValue(ExceptProperty);

                string bindingPathString        = string.Empty;
                string exceptPathString         = string.Empty;
                if (bindingPath                != null)
                    bindingPathString           = bindingPath.ToString();
                if (exceptPath                 != null)
                    exceptPathString            = exceptPath.ToString();
                if (string.IsNullOrEmpty(bindingPathString) == false)
                {
                    // Parses a value such as "assembly=MyAsm;My.Ns.Colors": the part holding '='
                    // with key assembly (any case) gives the assembly name, and the last part
                    // without '=' becomes the type name. A part with more than one '=' is ignored.
                    if (bindingPathString.Contains(";"))
                    {
                        string[] codes = bindingPathString.Split(';');
                        if (codes.Length > 1)
                        {
                            foreach (string code in codes)
                            {
                                if (code.Contains('='))
                                {
                                    string[] values = code.Split('=');
                                    if (values.Length == 2)
                                    {
                                        if (values[0].ToLower() == "assembly")
                                            assemblyName = values[1];
                                    }
                                }
                                else
                                    bindingPathString = code;
                            }
                        }
                        else
                            bindingPathString = codes[0];
                    }
                    // Without an explicit assembly, the type name needs more than three
                    // dot-separated parts, and its fourth part is taken as the assembly:
                    // "A.B.C.D.Kind" is looked up in assembly "D". Names with three parts or fewer
                    // leave the ComboBox unchanged.
                    string[] arrays = bindingPathString.Split('.');
                    if (arrays.Length > 3 || assemblyName != "")
                    {
                        if (assemblyName == "")
                            assemblyName = arrays[3];
                        // CreateQualifiedName yields "My.Ns.Colors, MyAsm". When Type.GetType
                        // cannot resolve it, it returns null, Enum.GetValues throws and the
                        // exception is logged.
                        Type   type = Type.GetType(System.Reflection.Assembly.CreateQualifiedName(assemblyName, bindingPathString));
                        Array enumValues = Enum.GetValues(type);
                        if (string.IsNullOrEmpty(exceptPathString) == false)
                        {
                            // Except is split on ';' and each value's name is compared with
                            // case-sensitive, ordinal equality: "Red;Blue" drops those two and
                            // keeps the rest in the order Enum.GetValues returns them.
                            string[] exceptPathStringTable = exceptPathString.Split(';');
                            ArrayList valuesfiltered = new ArrayList();
                            foreach (object value in enumValues)
                            {
                                if (exceptPathStringTable.Contains(value.ToString()) == false)
                                {
                                    valuesfiltered.Add(value);
                                }
                            }
                            comboBox.ItemsSource = valuesfiltered;
                        }
                        else
                        {
                            // With no exclusions, the array from Enum.GetValues is bound as it is.
                            comboBox.ItemsSource = enumValues;
                        }
                        // TryFindResource searches from this ComboBox upward, and the item
                        // template is replaced only when the resource is found.
                        object resItemTemplate = comboBox.TryFindResource("EnumComboItemTemplate");
                        if (resItemTemplate != null)
                            comboBox.ItemTemplate = (DataTemplate)resItemTemplate;
                    }
                }
            }
            catch (Exception exp)
            {
                InfraStaticPublic.Instance.Log.AddException("EnumComboBox", exp);
            }
        }

        /// <summary>
        /// Définit la liste d'enum à ne pas afficher sous la forme val1;val2
        /// </summary>
        public static readonly DependencyProperty ExceptProperty = DependencyProperty.RegisterAttached(
            "Except",
            typeof(string),
            typeof(EnumComboBox),
            new FrameworkPropertyMetadata()
            {
                PropertyChangedCallback = ExceptChanged,
                BindsTwoWayByDefault = false
            });

        public static string GetExcept(DependencyObject obj)
        {
            return (string)obj.GetValue(ExceptProperty);
        }
        public static void SetExcept(DependencyObject obj, string value)
        {
            obj.SetValue(ExceptProperty, value);
        }
        /// <summary>
        /// Mirrors EnumChanged. Setting Except to null does not trigger a refresh, so names
        /// excluded earlier stay filtered out until Enum changes.
        /// </summary>
        private static void ExceptChanged(DependencyObject s, DependencyPropertyChangedEventArgs args)
        {
            ComboBox b = (ComboBox)s;
            bool bIsOldValueSet = args.OldValue != null;
            bool bIsNewValueSet = args.NewValue != null;

            if (bIsNewValueSet == true)
            {
                RefreshValues(b);
            }
        }

    }
}
