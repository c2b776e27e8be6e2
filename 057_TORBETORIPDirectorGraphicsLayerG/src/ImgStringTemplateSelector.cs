/*
 * Chooses an item template by content type: ImageSource items get ImageTemplate, and anything
 * else, null included, gets StringTemplate.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
    /// <summary>
    /// Img String Template Selector
    /// </summary>
    public class ImgStringTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// Image Template
        /// </summary>
        public DataTemplate ImageTemplate
        {
            get;
            set;
        }

        /// <summary>
        /// String Template
        /// </summary>
        public DataTemplate StringTemplate
        {
            get;
            set;
        }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // A template left unset returns null, and the content is then shown with its default
            // presentation.
            if (item is ImageSource)
            {
                return ImageTemplate;
            }
            else
            {
                return StringTemplate;
            }
        }
    }
}
