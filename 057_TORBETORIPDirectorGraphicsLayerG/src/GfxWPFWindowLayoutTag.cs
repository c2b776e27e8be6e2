using System;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
    /// <summary>
    /// This is a tag, which is used to save persistent layout information inside the <see cref="GfxWPFWindowLayout"/>
    /// </summary>
    [Serializable]
    public sealed class GfxWPFWindowLayoutTag
    {
        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        /// <value>
        /// The type.
        /// </value>
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        public string Value { get; set; }


        /// <summary>
        /// Initializes a new instance of the <see cref="GfxWPFWindowLayoutTag"/> class.
        /// </summary>
        /// <param name="_type">The type.</param>
        /// <param name="_value">The value.</param>
        public GfxWPFWindowLayoutTag(string _type, string _value)
        {
            // Both values are stored as given; null and duplicates are not rejected.
            Type = _type;
            Value = _value;
        }
    }
}
