/*
 * An attached property that connects an Image to an entry in a shared thumbnail cache by key. When
 * the key changes on an Image, its Source gets a one-way binding to the Image property of the
 * cached entry, so later changes to that entry show up. An empty, null or unknown key clears that
 * binding instead. On any object that is not an Image, the key is stored but has no effect.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
    /// <summary>
    /// Image Extended
    /// </summary>
    public class ImageExt : DependencyObject
    {
        //----------------------------------------------------------------
        private static String m_LogType = "ImageExt";

        //----------------------------------------------------------------
        #region ThumbnailsCacheKey

        //----------------------------------------------------------------
        public static String GetThumbnailsCacheKey(DependencyObject obj) { return (String)obj.GetValue(ThumbnailsCacheKeyProperty); }
        public static void SetThumbnailsCacheKey(DependencyObject obj, String value) { obj.SetValue(ThumbnailsCacheKeyProperty, value); }

        //----------------------------------------------------------------
        public static readonly DependencyProperty ThumbnailsCacheKeyProperty =
            DependencyProperty.RegisterAttached("ThumbnailsCacheKey", typeof(String), typeof(ImageExt),
                                                new FrameworkPropertyMetadata("", ThumbnailsCacheKeyChanged));

        //----------------------------------------------------------------
        private static void ThumbnailsCacheKeyChanged(DependencyObject s, DependencyPropertyChangedEventArgs args)
        {
            try
            {
                var image = s as Image;
                var newValue = args.NewValue as String;

                if (image != null)
                {
                    var dict = ThumbnailsCache.Instance.ThumbnailDictionary;

                    // The cache is checked only when the key changes: an entry added later is not
                    // picked up until the key changes again, and setting the same key again does
                    // not run this callback.
                    if (string.IsNullOrEmpty(newValue) == false && dict.ContainsKey(newValue))
                    {
                        var binding = new Binding("Image");
                        binding.Source = dict[newValue];
                        binding.Mode = BindingMode.OneWay;
                        // SetBinding replaces any earlier binding on Source, so switching from one
                        // key to another needs no clear first.
                        BindingOperations.SetBinding(image, Image.SourceProperty, binding);
                    }
                    else
                    {
                        // Removing the binding also drops the value it supplied, so Source falls
                        // back to any style value or its default.
                        BindingOperations.ClearBinding(image, Image.SourceProperty);
                    }
                }
            }
            catch (Exception _ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
        }
        //----------------------------------------------------------------
        #endregion ThumbnailsCacheKey
    }
}
