using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
    public class ControlExtension : DependencyObject
    {
            /// <summary>
            /// Permet d'ajouter la gestion de la touche Entrée à un Control
            /// Permet d'éviter que le fait de cliquer sur Entrée appelle le clic par défaut d'une fenêtre
            /// </summary>
            public static readonly DependencyProperty DontCloseWindowOnEnterProperty =
                DependencyProperty.RegisterAttached("DontCloseWindowOnEnter", typeof(bool), typeof(Control), new PropertyMetadata(false));

            /// <summary>
            /// Permet d'ajouter la gestion de la touche Échap à un Control
            /// Permet d'éviter que le fait de cliquer sur Échap ferme la fenêtre
            /// </summary>
            public static readonly DependencyProperty DontCloseWindowOnEscapeProperty =
                DependencyProperty.RegisterAttached("DontCloseWindowOnEscape", typeof(bool), typeof(Control), new PropertyMetadata(false));

            /// <summary>
            /// Expression de la source dynamique pour un champ texte messageParamétré "<%=applicationPath%>\images\design.png"
            /// </summary>
            public static readonly DependencyProperty DynamicBindingProperty = DependencyProperty.RegisterAttached(
                "DynamicBinding",
                typeof(string),
                typeof(ControlExtension),
                new FrameworkPropertyMetadata(string.Empty, new PropertyChangedCallback(DynamicBindingChanged)));

            public static void SetDontCloseWindowOnEnter(DependencyObject dp, bool value)
            {
                dp.SetValue(DontCloseWindowOnEnterProperty, value);
            }
            public static bool GetDontCloseWindowOnEnter(DependencyObject dp)
            {
                return (bool)dp.GetValue(DontCloseWindowOnEnterProperty);
            }

            public static void SetDontCloseWindowOnEscape(DependencyObject dp, bool value)
            {
                dp.SetValue(DontCloseWindowOnEscapeProperty, value);
            }
            public static bool GetDontCloseWindowOnEscape(DependencyObject dp)
            {
                return (bool)dp.GetValue(DontCloseWindowOnEscapeProperty);
            }


            public static void SetDynamicBinding(DependencyObject dp, string value)
            {
                dp.SetValue(DynamicBindingProperty, value);
            }
            public static string GetDynamicBinding(DependencyObject dp)
            {
                return (string)dp.GetValue(DynamicBindingProperty);
            }

            private static void DynamicBindingChanged(DependencyObject s, DependencyPropertyChangedEventArgs args)
            {
                try
                {
                    if (((string)args.NewValue) != "")
                    {
                        TextBlock textBlockElem = s as TextBlock;
                        if (textBlockElem != null)
                        {
                            Binding bin = new Binding((string)args.NewValue);
                            BindingOperations.SetBinding(textBlockElem, TextBlock.TextProperty, bin);
                        }
                    }
                }

                catch (Exception exp)
                {
                    InfraStaticPublic.Instance.Log.AddException("GfxWPFControls", exp);
                }
            }
    }
}
