using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace LorviDor
{
    /// <summary>
    /// Masked box of a duration in hours, minutes and seconds (mask such as "00h00m00s"). When it is
    /// not Nullable, the digits left blank read as 0 once the box loses the focus.
    /// </summary>
    public class IpdHMSTextBox : MaskedTextBox
    {
        [DefaultValue(true)]
        public bool Nullable { get; set; } = true;

        protected override void OnLeave(EventArgs e)
        {
            if (!Nullable && !MaskCompleted)
            {
                MaskedTextProvider provider = MaskedTextProvider;
                for (int i = 0; i < provider.Length; i++)
                {
                    if (provider.IsAvailablePosition(i))
                    {
                        provider.Replace('0', i);
                    }
                }
                Text = provider.ToString(false, true);
            }
            base.OnLeave(e);
        }
    }
}
