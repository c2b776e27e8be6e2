/*
 * Read-only licence option entry with a numeric code, description and status text, raising change
 * notifications so bound views can refresh.
 */
using System.ComponentModel;

namespace TORBETOR.IPDirector.Controler.CtrlLicenceManagement
{
	internal interface ICtrlLicenceOption : INotifyPropertyChanged
	{
		int Code
		{
			get;
		}

		string Description
		{
			get;
		}

        string Status
        {
            get;
        }
	}
}
