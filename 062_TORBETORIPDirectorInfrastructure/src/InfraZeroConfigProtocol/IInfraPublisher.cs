/*
 * Announces one service on the network with a domain, type, name and port, optionally with a
 * Hashtable of TXT entries, and raises eDidPublished with itself. The TXT methods add, change,
 * remove, test or read single key-value entries of that published record.
 */
#region using

using System;
using System.Collections;
using ZeroconfService;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

#endregion // using

namespace TORBETOR.IPDirector.Infrastructure.InfraZeroConfigProtocol
{
    internal interface IInfraPublisher : IDisposable
    {
        string Name { get; }
        bool Published { get; }
        NetService PublishedService { get; }
        event IPEvent<IInfraPublisher, IInfraPublisher>.IPEventEventHandler eDidPublished;
        void Publish(string _domain, string _type, string _name, int _port, Hashtable _dict);
        void Publish(string _domain, string _type, string _name, int _port);
        void Unpublish();
        bool UpdateTXT(string _key, string _value);
        bool RemoveTXT(string _key);
        bool TXTContainKey(string _key);
        string TXTGetValue(string _key);
    }
}
