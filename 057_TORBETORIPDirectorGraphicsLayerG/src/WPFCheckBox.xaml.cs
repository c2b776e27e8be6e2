using System.Windows.Controls;
using System.Windows;
using System.Windows.Media.Animation;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
    /// <summary>
    /// Interaction logic for WPFCheckBox.xaml
    /// </summary>
    public partial class WPFCheckBox : CheckBox
    {
        private static string m_LogType = "CheckBox";
        public WPFCheckBox()
        {
            InitializeComponent();

            try
            {
                if (IPDebug.IsDesignMode() == false)
                {
                    object res = this.TryFindResource("CheckBoxStyleAutoCheck");
                    if (res != null)
                        this.Style = (Style)res;
                }
            }
            catch { }
        }

        /// <summary>
        /// Redéfinition de la méthode OnToggle pour faire en sorte que lorsqu'une CheckBox ne change pas automatiquement de valeur au checked
        /// la méthode OnToggle ne soit pas appelé. (Cela évite de rendre celle-ci non disponible pour des CheckBox oui change automatiquement de valeurs)
        /// </summary>
        protected override void OnToggle()
        {
            if (this.IsAutoCheck)
                base.OnToggle();
        }

        public static DependencyProperty IsAutoCheckProperty = DependencyProperty.RegisterAttached(
            "IsAutoCheck",
            typeof(bool),
            typeof(CheckBox),
            new FrameworkPropertyMetadata(true)
                {
                    BindsTwoWayByDefault    = false
                });
        public bool IsAutoCheck
        {
            get { return (bool)GetValue(IsAutoCheckProperty); }
            set { SetValue(IsAutoCheckProperty, value); }
        }
    }
}
