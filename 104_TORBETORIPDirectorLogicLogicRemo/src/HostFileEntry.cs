/*
 * Represents one hosts-file mapping of an IP address to a host name, plus a DoneWithoutSuccess
 * flag, and defines when two entries count as the same. CompareTo is a match test, not an
 * ordering: it returns 0 for a match and -1 otherwise, and Equals relies on it.
 */
using System;

using TORBETOR.IPDirector.Logic;

namespace TORBETOR.IPDirector.Logic.LogicRemoteProtocol
{
    internal class HostFileEntry : ILogicHostFileEntry, IComparable
    {
        public string IPAddress { get; set; }
       
        public string HostName { get; set; }
        
        public bool DoneWithoutSuccess { get; set; }

        public HostFileEntry()
        {
            this.IPAddress = "";
            this.HostName = "";
            this.DoneWithoutSuccess = false;
        }

        public HostFileEntry(string _IPAddress, string _HostName)
        {
            this.IPAddress = _IPAddress;
            this.HostName = _HostName;
            this.DoneWithoutSuccess = false;
        }

        public override string ToString()
        {
            string res = "";
            
            if (this.HostName == "")
                res = "Unkwown Name";
            else
                res = this.HostName;
            
            res += " --- ";
            
            if (this.IPAddress == "")
                res += "Unkwown IP";
            else
                res += this.IPAddress;
            
            return res;
        }

        /// <summary>
        /// A string matches on exact IP or case-insensitive name. Another entry matches on IP or
        /// case-insensitive name, with this entry's empty fields ignored. Any other type gives -1.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is string)
            {
                if (this.IPAddress == (string)obj || this.HostName.ToLower() == ((string)obj).ToLower())
                    return 0;
            }
            else
                if (obj is HostFileEntry)
                {
                    if ((this.IPAddress != "" && this.IPAddress == ((HostFileEntry)obj).IPAddress) ||
                        (this.HostName != "" && this.HostName.ToLower() == ((HostFileEntry)obj).HostName.ToLower()))
                        return 0;
                }
            return -1;
        }

        public override bool Equals(object obj)
        {
            return (this.CompareTo(obj) == 0);
        }
    }
}
