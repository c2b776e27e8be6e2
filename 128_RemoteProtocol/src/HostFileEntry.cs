/*
 * Holds one hosts-file mapping of an IP address to a host name, with a display form and a loose
 * match that also serves as equality. Two entries, or an entry and a string, count as equal when
 * either the IP address matches exactly or the host name matches ignoring case, so both fields
 * never need to agree.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Data.SqlClient;
using Log.CLog;

namespace RemoteProtocol
{
    public class HostFileEntry : IComparable
    {
        #region members

        public bool DoneWithoutSuccess = false;

        public string IPAddress = "";
        public string HostName = "";

        #endregion

        #region constructor

        public HostFileEntry()
        {

        }

        public HostFileEntry(string _IPAddress, string _HostName)
        {
            IPAddress = _IPAddress;
            HostName = _HostName;
        }

        #endregion

        #region overrides

        public override string ToString()
        {
            string displayText = "";
            // An empty field is shown as placeholder text, so an empty entry displays as both
            // placeholders joined by " --- ".
            if(HostName == "")
                displayText = "Unkwown Name";
            else
                displayText = HostName;
            displayText += " --- ";
            if(IPAddress == "")
                displayText += "Unkwown IP";
            else
                displayText += IPAddress;
            return displayText;
        }
	
        // permet de comparer sur les parties valides
        public int CompareTo(Object obj)
        {
            if (obj is string)
            {
                // A string is tried against both fields with no empty check, so an empty string
                // matches an entry whose IP address or host name is empty.
                if ((IPAddress == (string)obj) || (HostName.ToLower() == ((string)obj).ToLower()))
                    return 0;
            }
            else if (obj is HostFileEntry)
            {
                // An empty field on this entry never counts as a match, so two entries that both
                // lack an IP address are compared only by host name.
                if ((IPAddress != "" && IPAddress == ((HostFileEntry)obj).IPAddress) || (HostName != "" && HostName.ToLower() == ((HostFileEntry)obj).HostName.ToLower()))
                    return 0;
            }
            // Every non-match returns -1, including null and objects of other types; no positive
            // result is ever produced.
            return -1;
        }

        public override bool Equals(object obj)
        {
            return (CompareTo(obj) == 0);
        }
	
        #endregion
    }
}
