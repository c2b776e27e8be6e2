/*
 * Subclasses PictureBox and overrides AllowDrop to pass both get and set directly through to the
 * base property.
 */
using System.Windows.Forms;


namespace VideoPanel
{
    public class MyPictureBox : PictureBox
    {
        public MyPictureBox() : base() { }

        public override bool AllowDrop
        {
            set
            {
                base.AllowDrop = value;
            }
            get
            {
                return base.AllowDrop;
            }
        }

    }
}
