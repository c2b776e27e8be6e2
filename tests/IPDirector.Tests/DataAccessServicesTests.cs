using System.Collections.Generic;
using System.Threading;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess.DARessourceStringManagement;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using Xunit;

namespace IPDirector.Tests
{
    // J92, 025 services: the nested-set trees in memory and in byte form, the recorder status
    // of the IPDP frames, and the floating licence refusing without a database.
    public class DataAccessServicesTests
    {
        // A keyword tree row as the database hands it: Left/Right/Level are the stored numbers.
        private static IDAKeywordTreeElem Elem(int _id, int _parentID, int _left, int _right, byte _level)
        {
            IDAKeywordTreeElem elem = DAFactory.Instance.CreateIDAKeywordTreeElem("test");
            elem.ID.Value = _id;
            elem.NParentID.Value = _parentID;
            elem.Left.Value = _left;
            elem.Right.Value = _right;
            elem.Level.Value = _level;
            return elem;
        }

        // root(0) > 1 > (2, 3), root > 4; rows ordered by NParentID as the SQL query gives them.
        private static IDAKeywordTreeElemTree Tree()
        {
            IDAKeywordTreeElemTree tree = DAFactory.Instance.CreateIDAKeywordTreeElemTree("test", 5);
            Assert.True(tree.InitTree(new List<IDAKeywordTreeElem> { Elem(1, 0, 1, 6, 1), Elem(4, 0, 7, 8, 1), Elem(2, 1, 2, 3, 2), Elem(3, 1, 4, 5, 2) }));
            return tree;
        }

        [Fact]
        public void InitTreeLinksTheFlatRowsUnderTheirParents()
        {
            IDAKeywordTreeElemTree tree = Tree();

            Assert.Equal(5, tree.Count);
            Assert.False(tree.Error);
            Assert.Equal(new[] { 1, 4 }, tree.Root.Children.ConvertAll(x => x.ID.Value));
            Assert.Equal(new[] { 2, 3 }, tree.Find(1).Children.ConvertAll(x => x.ID.Value));
            Assert.Same(tree.Find(1), tree.Find(3).Parent);
            Assert.Equal(9, tree.Root.Right.Value);   // 5 nodes, root included: 0..2n-1

            // An initialised tree is rebuilt only when forced.
            Assert.False(tree.InitTree(new List<IDAKeywordTreeElem>()));
            Assert.True(tree.InitTree(new List<IDAKeywordTreeElem>(), true));
            Assert.Equal(1, tree.Count);
        }

        [Fact]
        public void RowWithAnUnknownParentFlagsTheTreeAndStaysOut()
        {
            IDAKeywordTreeElemTree tree = DAFactory.Instance.CreateIDAKeywordTreeElemTree("test", 5);
            tree.InitTree(new List<IDAKeywordTreeElem> { Elem(1, 0, 1, 2, 1), Elem(7, 99, 3, 4, 1) });

            Assert.True(tree.Error);
            Assert.Equal(2, tree.Count);
            Assert.Null(tree.Find(7));
        }

        [Fact]
        public void MoveAndRemoveInMemoryRenumberTheNestedSet()
        {
            IDAKeywordTreeElemTree tree = Tree();

            // 4 goes under 1 after 2: depth-first numbering from the children lists.
            tree.MoveInMemory(tree.Find(4), tree.Find(1), tree.Find(2));
            Assert.Equal(new[] { 2, 4, 3 }, tree.Find(1).Children.ConvertAll(x => x.ID.Value));
            Assert.Equal(new[] { 1, 8 }, new[] { tree.Find(1).Left.Value, tree.Find(1).Right.Value });
            Assert.Equal(new[] { 4, 5 }, new[] { tree.Find(4).Left.Value, tree.Find(4).Right.Value });
            Assert.Equal(2, tree.Find(4).Level.Value);
            Assert.Equal(1, tree.Find(4).NParentID.Value);
            Assert.Equal(9, tree.Root.Right.Value);

            // Removing 1 with its sons closes the gap of its whole block (1..8).
            tree.RemoveRecursivInMemory(1);
            Assert.Equal(1, tree.Count);
            Assert.Equal(1, tree.Root.Right.Value);
            Assert.Empty(tree.Root.Children);
        }

        [Fact]
        public void ByteFormRebuildsTheSameTree()
        {
            IDAKeywordTreeElemTree source = Tree();
            byte[] bytes = source.ToByte();

            IDAKeywordTreeElemTree copy = DAFactory.Instance.CreateIDAKeywordTreeElemTree("test", 5);
            Assert.Equal(bytes.Length, copy.FromByte(bytes));

            Assert.Equal(5, copy.Count);
            Assert.Equal(new[] { 2, 3 }, copy.Find(1).Children.ConvertAll(x => x.ID.Value));
            Assert.Equal(new[] { 7, 8 }, new[] { copy.Find(4).Left.Value, copy.Find(4).Right.Value });
            Assert.Same(copy.Find(1), copy.Find(2).Parent);
        }

        [Fact]
        public void RecorderStatusCrossesTheIpdpByteForm()
        {
            IDACydaRiaRecStatus status = DAFactory.Instance.CreateIDACydaRiaRecStatus("test");
            Assert.Equal(long.MinValue, status.RecProgress.Value);   // no progress yet
            status.SourceItemID.Value = 12;
            status.StorageID.Value = 3;
            status.JobStatus.Value = CIPRemoteConstants.CydaRiaRecorderJobStatus.Recording;
            status.RecProgress.Value = 0;

            byte[] bytes = status.ToByte();
            byte[] framed = new byte[bytes.Length + 1];
            bytes.CopyTo(framed, 1);
            IDACydaRiaRecStatus decoded = DAFactory.Instance.CreateIDACydaRiaRecStatus("Decode");
            Assert.Equal(framed.Length, decoded.FromByte(1, framed));

            Assert.Equal(12, decoded.SourceItemID.Value);
            Assert.Equal(3, decoded.StorageID.Value);
            Assert.Equal(CIPRemoteConstants.CydaRiaRecorderJobStatus.Recording, decoded.JobStatus.Value);
            Assert.Equal(0L, decoded.RecProgress.Value);
        }

        // J92/J106 LicenceStatic: the licence server (the database's IsUseKey2OK, which the stand-in's licence
        // procedures answer with a refusal) grants no floating seat, though the database itself is valid. (Without
        // a database at all the answer depended on what the tests before had connected.)
        // Needs the SQL Server stand-in.
        [Fact]
        public void FloatingLicenceIsRefusedByTheLicenceServer()
        {
            WithLayeredDatabase(() =>
            {
                IDALicenceStatic licence = DAStatic.Instance.LicenceStatic;

                ReturnCodeGeneric<uint> seats = licence.GetMaxFloatingLicence(30, 90, 0);
                Assert.True(seats.ReturnCode == ReturnCode.OK);   // the server answered
                Assert.Equal(0u, seats.ReturnValue);             // and granted nothing
                Assert.True(licence.IsIPEngineValid());
            });
        }

        /// <summary>
        /// Runs _Job with the layered database open (the DataAccess's RemoteDB, connected as the Initializer's
        /// DatabaseConfig (099) connects it, licence check included; the version asks for no check) and leaves the
        /// process without one, as the other tests expect. Needs the SQL Server stand-in on 127.0.0.1.
        /// </summary>
        internal static void WithLayeredDatabase(System.Action _Job)
        {
            DAStatic.Instance.RemoteDB.ReinitGestConnectDb();
            DAStatic.Instance.RemoteDB.Connect("DataAccessServicesTests", "127.0.0.1", "IPDirector", "sa", "", 5, "IpRemoteDB 00.00.00", 2500, string.Empty, true, TORBETOR.IPDirector.Infrastructure.InfraLibrary.ConfigurationSection.DatabaseType.SQLSERVER);
            try
            {
                Assert.True(SpinWait.SpinUntil(() => DAStatic.Instance.RemoteDB.Status == DAConnectionStatus.CONNECTED, 20000));
                _Job();
            }
            finally
            {
                DAStatic.Instance.RemoteDB.ReinitGestConnectDb();
            }
        }

        // J94, 030 RessourceStringManagement as the Initializer installs it (AddMultiLingueConfig): with the database
        // connected it loads the strings of every language of Ressources; GetString gives the English text with its
        // %n placeholders filled, and the key itself for a key the database lacks. Needs the SQL Server stand-in.
        [Fact]
        public void ResourceStringsComeFromTheDatabaseWithTheirArguments()
        {
            string key = "DATAACCESSSERVICESTESTS_" + System.Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
            Sql("INSERT INTO RessourcesStrings ([Key], English, French) VALUES (@1, 'Clip %1 saved in %2', 'Clip %1 enregistré')", key);
            try
            {
                WithLayeredDatabase(() =>
                {
                    IDARessourceStringManagement strings = DAFactory.Instance.CreateIDARessourceStringManagement("DataAccessServicesTests");
                    strings.Initialize();
                    TORBETOR.IPDirector.Infrastructure.InfraRessourceStringManagement.IInfraRessourceStringManagement infra = (TORBETOR.IPDirector.Infrastructure.InfraRessourceStringManagement.IInfraRessourceStringManagement)strings;

                    Assert.Equal("Clip A saved in B", infra.GetString(key, "A", "B"));
                    Assert.Equal(key + "_MISSING", infra.GetString(key + "_MISSING"));
                });
            }
            finally
            {
                Sql("DELETE FROM RessourcesStrings WHERE [Key] = @1", key);
            }
        }

        // J97, 024 DatabaseManagement as its factory (027 DAFactory.CreateIDADatabaseManagement, which nothing in the
        // program calls) opens it on a server that answers its ping: its statements run with positional parameters.
        // Needs the SQL Server stand-in.
        [Fact]
        public void StandAloneDatabaseRunsItsStatementsOnTheServer()
        {
            TORBETOR.IPDirector.DataAccess.DADatabaseManagement.IDADatabaseManagement database = DAFactory.Instance.CreateIDADatabaseManagement("DataAccessServicesTests", "127.0.0.1", "IPDirector", "sa", "");
            try
            {
                object port = null;
                Assert.True(database.Scalar(ref port, "SELECT ParameterValue FROM Parameter WHERE ParameterKey = @1", "Net_IpdCommPort"));
                Assert.Equal(Sql("SELECT ParameterValue FROM Parameter WHERE ParameterKey = @1", "Net_IpdCommPort"), port);
            }
            finally
            {
                database.Close();
            }
        }

        internal static object Sql(string _Sql, params object[] _Values)
        {
            using (System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection("Data Source=127.0.0.1;Initial Catalog=IPDirector;User ID=sa;Password="))
            {
                connection.Open();
                System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(_Sql, connection);
                for (int i = 0; i < _Values.Length; i++) command.Parameters.AddWithValue("@" + (i + 1), _Values[i]);
                return command.ExecuteScalar();
            }
        }
    }
}
