using System;
using System.IO;
using System.Linq;
using MonitoringManager;
using RenlaNix;
using Xunit;

namespace IPDirector.Tests
{
    // 112: components register with MonitorManager (CPing does so itself); the monitor object that the
    // debug window and the remoting clients use reads their state and their messages by component id.
    public class LegacyMonitoringTests
    {
        [Fact]
        public void MonitorCollectsTheStateOfARegisteredComponent()
        {
            string folder = Path.Combine(Path.GetTempPath(), "ipd-monitoring-" + Guid.NewGuid());
            Directory.CreateDirectory(folder);
            try
            {
                CPing ping = CPing.Ping;
                Assert.True(ping.CanWriteInDirectory(folder));

                IMonitoringRemoteObject monitor = MonitorManager.Instance.GetLocalObject(ping);
                int id = MonitorManager.Instance.GetID(ping);
                Assert.Contains(monitor.GetComponentList(), component => component.ID == id && component.Name == "Ping");

                IGrid grid = new Grid();
                ILists lists = new Lists();
                monitor.GetData(id, MonitoringType.Client, ref grid, ref lists);

                IList written = lists.List.Single(list => list.Name == "Write In Directory History");
                Assert.Contains(written.ListValue, row => row.ListValue[0].Value == folder && row.ListValue[2].Value == "True");
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void MessagesReachEachOpenSessionOnce()
        {
            IMonitoringRemoteObject monitor = MonitorManager.Instance.GetLocalObject(CPing.Ping);
            int session = monitor.GetIDSession();
            try
            {
                MonitorManager.Instance.SendMessage(CPing.Ping, "share not reachable");

                Assert.True(monitor.IsMessageWaiting(session));
                IMessage message = monitor.GetMessageWaiting(session).Single();
                Assert.Equal("share not reachable", message.Value);
                Assert.Equal(MonitorManager.Instance.GetID(CPing.Ping), message.IDComponent);
                Assert.False(monitor.IsMessageWaiting(session));
            }
            finally
            {
                monitor.FreeIDSession(session);
            }
            Assert.Null(monitor.GetMessageWaiting(session));
        }
    }
}
