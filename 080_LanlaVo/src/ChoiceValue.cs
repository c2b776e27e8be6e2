using System.Drawing;

namespace LanlaVo {
	/// These are the display modes used for ChoiceValue instances.

	/// <summary>
	/// This object holds the text and image for an instance of
	/// a IAssetProp implementing class. Use these objects to
	/// supply values for an IAssetProp defined property.
	/// </summary>
	public class ChoiceValue {
		/// <summary>
		/// Holds one choice for a choice-list column: an id, a text, an optional filter text, an
		/// image and how to display them.
		/// </summary>
		private int		 m_Id;
		private string	m_DisplayValue;
        private string  m_DisplayValueFilter = string.Empty;
		private Image	m_Image;
		private ChoiceValueDisplay m_ChoiceValueDisplay;
        /// <summary>
        /// Constructors without _Param leave this at 0.
        /// </summary>
        public int m_Param;

		/// <summary>
		/// This field holds an empty ChoiceValue instance.
		/// </summary>
		public static readonly ChoiceValue Empty =
			new ChoiceValue("None", null, ChoiceValueDisplay.Icon);

		/// <summary>
		/// This constructor is here for deserialization
		/// </summary>
		public ChoiceValue() {
			// int.MinValue marks a value that has no id. The constructors without _Id also use it.
			m_Id				= int.MinValue;
			m_DisplayValue		= "";
			m_Image				= null;
			m_ChoiceValueDisplay = ChoiceValueDisplay.Text;
		}

		/// <summary>
		/// Construct an instance with an initial text value
		/// and image.
		/// </summary>
		/// <param name="_DisplayValue">Text to display.</param>
		/// <param name="_Image">Image to display.</param>
		/// <param name="_ChoiceValueDisplay">Current display mode.</param>
		public ChoiceValue(string _DisplayValue) : this(_DisplayValue, null, ChoiceValueDisplay.Text) {
		}

		public ChoiceValue(int _Id, string _DisplayValue) : this(_Id, _DisplayValue, null, ChoiceValueDisplay.Text) {
		}

		public ChoiceValue(string _DisplayValue, Image _Image, ChoiceValueDisplay _ChoiceValueDisplay) {
			m_Id				  = int.MinValue;
			m_DisplayValue		  = _DisplayValue;
			m_Image				  = _Image;
			m_ChoiceValueDisplay  = _ChoiceValueDisplay;
		}

		/// <summary>
		/// Construct an instance with an initial text value
		/// and image.
		/// </summary>
		/// <param name="_Id">The DB Id.</param>
		/// <param name="_DisplayValue">Text to display.</param>
		/// <param name="_Image">Image to display.</param>
		/// <param name="_ChoiceValueDisplay">Current display mode.</param>
		public ChoiceValue(int _Id, string _DisplayValue, Image _Image, ChoiceValueDisplay _ChoiceValueDisplay) {
			m_Id				  = _Id;
			m_DisplayValue		  = _DisplayValue;
			m_Image				  = _Image;
			m_ChoiceValueDisplay  = _ChoiceValueDisplay;
		}

        public ChoiceValue(int _Id, string _DisplayValue, Image _Image, ChoiceValueDisplay _ChoiceValueDisplay, int _Param)
        {
            m_Id = _Id;
            m_DisplayValue = _DisplayValue;
            m_Image = _Image;
            m_ChoiceValueDisplay = _ChoiceValueDisplay;
            m_Param = _Param;
        }

        public ChoiceValue(int _Id, string _DisplayValue, string _DisplayValueFilter, Image _Image, ChoiceValueDisplay _ChoiceValueDisplay, int _Param)
        {
            m_Id = _Id;
            m_DisplayValue = _DisplayValue;
            m_DisplayValueFilter = _DisplayValueFilter;
            m_Image = _Image;
            m_ChoiceValueDisplay = _ChoiceValueDisplay;
            m_Param = _Param;
        }

		public int Id
		{
			get { return m_Id; }
			set { m_Id = value; }
		}

		/// <value>Inspect and change the DisplayValue.</value>
		public string DisplayValue {
			get { return m_DisplayValue;  }
			set { m_DisplayValue = value; }
		}

        /// <value>Inspect and change the DisplayValueFilter.</value>
        public string DisplayValueFilter
        {
            // An empty filter text falls back to DisplayValue. For example, filter "" and display
            // "Done" return "Done". A null filter text is not empty, so it is returned as null.
            get { return (m_DisplayValueFilter != string.Empty) ? m_DisplayValueFilter : m_DisplayValue; }
            set { m_DisplayValueFilter = value; }
        }

		/// <value>Inspect and change the Image.</value>
		public Image Image {
			get { return m_Image;  }
			set { m_Image = value; }
		}

		/// <value>Inspect and change the mode.</value>
		public ChoiceValueDisplay ChoiceValueDisplay {
			get { return m_ChoiceValueDisplay;  }
			set { m_ChoiceValueDisplay = value; }
		}

        public int Param {
            get { return m_Param; }
            set { m_Param = value; }
        }
    }
}
