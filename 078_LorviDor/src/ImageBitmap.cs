namespace LorviDor
{
    /// <summary>Older names of images of IpdImages.ipdImage's lists.</summary>
    public class ImageBitmap
    {
        /// <summary>Indexes into ImageList16x16.</summary>
        public enum CST16x16
        {
            RightLeft_HeadLeft = IpdImages.Image16x16Index.LeftArrow,
            RightLeft_HeadRight = IpdImages.Image16x16Index.RightArrow,
        }
    }
}
