/*
 * Holds one CSV profile as an ID and a name for use as a combo box item. ToString returns only the
 * name, which is what the combo box displays.
 */
namespace LoggingManager
{
	//-----------------------------------------
	public class CSVProfileItem
	{
		private string m_ProfileName;
		private int m_ProfileID;

		//-----------------------------------------
		public string Name
		{
			get
			{
				return m_ProfileName;
			}
			set 
			{
				m_ProfileName = value;
			}
		}
		//-----------------------------------------
		public int ID
		{
			get
			{
				return m_ProfileID;
			}
			set 
			{
				m_ProfileID = value;
			}
		}	

		//Methods of CSVProfileItem
		//-----------------------------------------
		//-----------------------------------------
		public CSVProfileItem():
			this(-1, "")
		{
		}
		//-----------------------------------------
		public CSVProfileItem(int _ID, string _Name)
		{
			m_ProfileID = _ID;
			m_ProfileName = _Name;
		}
		//-----------------------------------------
		public override string ToString()
		{
			return m_ProfileName;
		}
		//-----------------------------------------
	}
}
