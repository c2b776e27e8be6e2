using System;
using System.Collections.Generic;
using System.Threading;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess.DARessourceStringManagement;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using Xunit;

namespace IPDirector.Tests
{
    // 025 services: the nested-set trees in memory and in byte form, the recorder status
    // of the IPDP frames, and the floating licence refusing without a database.
    public class DataAccessServicesTests
    {
        // A keyword tree row as the database hands it: Left/Right/Level are the stored numbers.
        private static IDAKeywordTreeElem Elem(int _id, int _parentID, int _left, int _right, byte _level)
        {
            // The "test" name is only what the factory is handed; the row is filled field by field
            // below, the way a database read would fill it.
            IDAKeywordTreeElem elem = DAFactory.Instance.CreateIDAKeywordTreeElem("test");
            // The ID is the key that Find looks up and that child rows name in NParentID;
            // NParentID 0 puts the row directly under the root.
            elem.ID.Value = _id;
            elem.NParentID.Value = _parentID;
            // Left, Right and Level are stored as given, so a test can tell numbers kept from the
            // rows apart from numbers the tree works out itself.
            elem.Left.Value = _left;
            elem.Right.Value = _right;
            elem.Level.Value = _level;
            return elem;
        }

        // root(0) > 1 > (2, 3), root > 4; rows ordered by NParentID as the SQL query gives them.
        private static IDAKeywordTreeElemTree Tree()
        {
            // The tree starts empty; InitTree fills it, and until then no Find or Children call
            // has rows to see.
            IDAKeywordTreeElemTree tree = DAFactory.Instance.CreateIDAKeywordTreeElemTree("test", 5);
            // The rows are ordered by parent, so nodes 1 and 4 come before their children 2 and 3.
            // Their Left/Right numbers already form a valid nesting: 1 spans 1..6 around 2 (2..3)
            // and 3 (4..5), and 4 spans 7..8.
            Assert.True(tree.InitTree(new List<IDAKeywordTreeElem> { Elem(1, 0, 1, 6, 1), Elem(4, 0, 7, 8, 1), Elem(2, 1, 2, 3, 2), Elem(3, 1, 4, 5, 2) }));
            return tree;
        }

        [Fact]
        public void InitTreeLinksTheFlatRowsUnderTheirParents()
        {
            // Each test builds its own tree, so a move or removal in one test cannot change what
            // another sees.
            IDAKeywordTreeElemTree tree = Tree();

            // Four rows plus the root that the tree adds itself make five nodes.
            Assert.Equal(5, tree.Count);
            Assert.False(tree.Error);
            // The root's children come in input order, 1 then 4. ConvertAll maps them to their IDs
            // for the comparison.
            Assert.Equal(new[] { 1, 4 }, tree.Root.Children.ConvertAll(x => x.ID.Value));
            // Find returns the node with that ID; its Children list holds 2 and 3 because both
            // rows named 1 as their parent.
            Assert.Equal(new[] { 2, 3 }, tree.Find(1).Children.ConvertAll(x => x.ID.Value));
            // Assert.Same checks object identity: the Parent link of node 3 is the very object
            // that Find(1) returns, not a copy.
            Assert.Same(tree.Find(1), tree.Find(3).Parent);
            // Worked: the root opens at 0, node 1 spans 1..6 with 2 (2..3) and 3 (4..5), node 4
            // spans 7..8, and the root closes at 9 = 2×5−1.
            Assert.Equal(9, tree.Root.Right.Value);   // 5 nodes, root included: 0..2n-1

            // An initialised tree is rebuilt only when forced.
            Assert.False(tree.InitTree(new List<IDAKeywordTreeElem>()));
            // With the force flag true the empty list replaces the built tree, so only the root is
            // left and Count falls to 1.
            Assert.True(tree.InitTree(new List<IDAKeywordTreeElem>(), true));
            Assert.Equal(1, tree.Count);
        }

        [Fact]
        public void RowWithAnUnknownParentFlagsTheTreeAndStaysOut()
        {
            // A fresh tree, so the error flag cannot come from rows of another test.
            IDAKeywordTreeElemTree tree = DAFactory.Instance.CreateIDAKeywordTreeElemTree("test", 5);
            // Row 7 names parent 99, which no row provides. The return value is left unchecked so
            // that the state left behind can be inspected.
            tree.InitTree(new List<IDAKeywordTreeElem> { Elem(1, 0, 1, 2, 1), Elem(7, 99, 3, 4, 1) });

            // Error records that a row could not be placed; InitTree still places the rows it can.
            Assert.True(tree.Error);
            // Root plus row 1 make two. Row 7 is not counted, so Count only covers nodes linked
            // into the tree.
            Assert.Equal(2, tree.Count);
            // Find gives null for an ID that never got into the tree, the same as for an ID that
            // was never seen.
            Assert.Null(tree.Find(7));
        }

        [Fact]
        public void MoveAndRemoveInMemoryRenumberTheNestedSet()
        {
            // A fresh copy of the four-row tree, so the move and removal below start from the
            // numbering checked above.
            IDAKeywordTreeElemTree tree = Tree();

            // 4 goes under 1 after 2: depth-first numbering from the children lists.
            tree.MoveInMemory(tree.Find(4), tree.Find(1), tree.Find(2));
            // The third argument is the sibling after which the moved node goes, so 4 lands
            // between 2 and 3 in node 1's children.
            Assert.Equal(new[] { 2, 4, 3 }, tree.Find(1).Children.ConvertAll(x => x.ID.Value));
            // Worked renumbering, depth first: root 0, node 1 opens at 1, 2 gets 2..3, 4 gets
            // 4..5, 3 gets 6..7, node 1 closes at 8.
            Assert.Equal(new[] { 1, 8 }, new[] { tree.Find(1).Left.Value, tree.Find(1).Right.Value });
            // Node 4's old 7..8 is replaced by its new place in the walk.
            Assert.Equal(new[] { 4, 5 }, new[] { tree.Find(4).Left.Value, tree.Find(4).Right.Value });
            // The level follows the new parent: one below node 1, which is at level 1.
            Assert.Equal(2, tree.Find(4).Level.Value);
            // NParentID is rewritten to the new parent's ID, so a later save would store the move.
            Assert.Equal(1, tree.Find(4).NParentID.Value);
            // The move neither adds nor removes nodes, so the root still closes at 2×5−1 = 9.
            Assert.Equal(9, tree.Root.Right.Value);

            // Removing 1 with its sons closes the gap of its whole block (1..8).
            tree.RemoveRecursivInMemory(1);
            // Removing node 1 takes 2, 4 and 3 with it (4 now sits under 1), so only the root is
            // left.
            Assert.Equal(1, tree.Count);
            // A lone root spans 0..1, so Right becomes 1 once the whole 1..8 block is gone.
            Assert.Equal(1, tree.Root.Right.Value);
            // The root's children list is emptied as well, not only the count and numbers.
            Assert.Empty(tree.Root.Children);
        }

        // 025 NestedSetTree.RemoveInMemory: the node leaves the tree with its sons, as the delete procedure removes
        // the whole subtree; root(0) > 1 > (2, 3), root > 4.
        [Fact]
        public void RemoveInMemoryTakesTheSonsOfTheNodeToo()
        {
            // Built here from the same four rows as Tree(), so node 4 still sits under the root
            // when node 1 is removed.
            IDAKeywordTreeElemTree tree = DAFactory.Instance.CreateIDAKeywordTreeElemTree("test", 5);
            Assert.True(tree.InitTree(new List<IDAKeywordTreeElem> { Elem(1, 0, 1, 6, 1), Elem(4, 0, 7, 8, 1), Elem(2, 1, 2, 3, 2), Elem(3, 1, 4, 5, 2) }));

            // RemoveInMemory takes only the ID, like RemoveRecursivInMemory; the asserts below
            // show that the subtree goes too.
            tree.RemoveInMemory(1);

            // Root and node 4 remain; the three nodes of 1's block are gone.
            Assert.Equal(2, tree.Count);
            // The sons are no longer findable, so their IDs have left the lookup as well as the
            // children lists.
            Assert.Null(tree.Find(2));
            Assert.Null(tree.Find(3));
            // Worked: the closed block 1..6 holds six numbers, so node 4 moves from 7..8 down by
            // six to 1..2.
            Assert.Equal(new[] { 1, 2 }, new[] { tree.Find(4).Left.Value, tree.Find(4).Right.Value });
            // With two nodes the root spans 0..3, that is 2×2−1.
            Assert.Equal(3, tree.Root.Right.Value);
        }

        [Fact]
        public void ByteFormRebuildsTheSameTree()
        {
            // Source tree with the numbering checked in InitTreeLinksTheFlatRowsUnderTheirParents.
            IDAKeywordTreeElemTree source = Tree();
            // ToByte writes the whole tree. The copy below must get its nodes, links and numbers
            // from these bytes alone.
            byte[] bytes = source.ToByte();

            // A new empty tree, so every node below comes from the bytes.
            IDAKeywordTreeElemTree copy = DAFactory.Instance.CreateIDAKeywordTreeElemTree("test", 5);
            // FromByte returns the index after the last byte it read. Equality with the length
            // shows that nothing was left unread.
            Assert.Equal(bytes.Length, copy.FromByte(bytes));

            // Five nodes: the four rows and the root.
            Assert.Equal(5, copy.Count);
            // Children lists are rebuilt in the same order, 2 before 3.
            Assert.Equal(new[] { 2, 3 }, copy.Find(1).Children.ConvertAll(x => x.ID.Value));
            // Node 4's stored 7..8 comes back unchanged.
            Assert.Equal(new[] { 7, 8 }, new[] { copy.Find(4).Left.Value, copy.Find(4).Right.Value });
            // Parent links are rebuilt as object references inside the copy, not just as stored
            // parent IDs.
            Assert.Same(copy.Find(1), copy.Find(2).Parent);
        }

        // Bins of the same type (BIN) are listed by name in the bin tree (095 NestedSetTreeNodeInternal.From).
        [Fact]
        public void BinsOfTheSameTypeAreSortedByName()
        {
            // The root bin only holds the children list here; none of its own fields are set.
            IDABin root = DAFactory.Instance.CreateIDABin("test");
            // Two names, added in this order.
            foreach (string name in new[] { "Alpha", "Beta" })
            {
                IDABin child = DAFactory.Instance.CreateIDABin("test");
                child.Name.Value = name;
                // Both children get the same type, so their order in ChildrenSorted comes down to
                // the name comparison.
                child.Type.Value = CIPRemoteConstants.BinType.BIN;
                // Children is the unsorted list; ChildrenSorted is read separately below.
                root.Children.Add(child);
            }

            // ChildrenSorted is a list, so ConvertAll maps it to names in its order: Alpha before
            // Beta.
            Assert.Equal(new[] { "Alpha", "Beta" }, root.ChildrenSorted.ConvertAll(x => x.Name.Value));
        }

        [Fact]
        public void RecorderStatusCrossesTheIpdpByteForm()
        {
            // A new recorder status from the factory, not yet filled.
            IDACydaRiaRecStatus status = DAFactory.Instance.CreateIDACydaRiaRecStatus("test");
            // A fresh status holds long.MinValue, which the test reads as no progress. Setting a
            // real 0 below checks that zero is written and read as zero, not confused with that
            // value.
            Assert.Equal(long.MinValue, status.RecProgress.Value);   // no progress yet
            status.SourceItemID.Value = 12;
            status.StorageID.Value = 3;
            // The job status is an enum and must cross the byte form as the same member.
            status.JobStatus.Value = CIPRemoteConstants.CydaRiaRecorderJobStatus.Recording;
            status.RecProgress.Value = 0;

            // ToByte gives the record alone, with no surrounding frame.
            byte[] bytes = status.ToByte();
            // One extra byte in front, so the record starts at index 1, as it would after a
            // leading byte in a frame.
            byte[] framed = new byte[bytes.Length + 1];
            bytes.CopyTo(framed, 1);
            IDACydaRiaRecStatus decoded = DAFactory.Instance.CreateIDACydaRiaRecStatus("Decode");
            // FromByte with an offset starts reading there and returns offset plus record length,
            // here 1 + bytes.Length = framed.Length.
            Assert.Equal(framed.Length, decoded.FromByte(1, framed));

            // Each field comes back where it was written, so the offset was respected for every
            // field, not just the first.
            Assert.Equal(12, decoded.SourceItemID.Value);
            Assert.Equal(3, decoded.StorageID.Value);
            Assert.Equal(CIPRemoteConstants.CydaRiaRecorderJobStatus.Recording, decoded.JobStatus.Value);
            // 0L checks the zero progress, not the long.MinValue of a fresh status.
            Assert.Equal(0L, decoded.RecProgress.Value);
        }

        // 025 InfoTimeLine: the timeline status of an IPDP frame (100's encoder writes ToByte, its decoder reads
        // FromByte) keeps its genlock and analog LTC flags and its length.
        [Fact]
        public void TimelineStatusCrossesTheIpdpByteForm()
        {
            // Timeline status filled through the factory.
            IDAInfoTimeLine status = DAFactory.Instance.CreateIDAInfoTimeLine("test");
            // CommitIrq is unsigned, hence the 123456u in the check below.
            status.CommitIrq.Value = 123456;
            status.GenLockOK.Value = 1;
            status.AnalogLtc.Value = 1;

            // The written form; the decoded object must get everything from these bytes.
            byte[] bytes = status.ToByte();
            IDAInfoTimeLine decoded = DAFactory.Instance.CreateIDAInfoTimeLine("Decode");
            // The returned index equals the length, so the reader used exactly the bytes the
            // writer produced.
            Assert.Equal(bytes.Length, decoded.FromByte(bytes));

            // The flags after CommitIrq come back too, so its width matches on both sides.
            Assert.Equal(123456u, decoded.CommitIrq.Value);
            Assert.Equal(1, decoded.GenLockOK.Value);
            Assert.Equal(1, decoded.AnalogLtc.Value);
        }

        // LicenceStatic: the licence server (the database's IsUseKey2OK, which the stand-in's licence
        // procedures answer with a refusal) grants no floating seat, though the database itself is valid. (Without
        // a database at all the answer depended on what the tests before had connected.)
        // Needs the SQL Server stand-in.
        [Fact]
        public void FloatingLicenceIsRefusedByTheLicenceServer()
        {
            // Runs with the layered connection open, because the licence query goes through
            // DAStatic's shared connection.
            WithLayeredDatabase(() =>
            {
                // LicenceStatic is reached through the DAStatic singleton, so it works on the
                // connection that WithLayeredDatabase opened.
                IDALicenceStatic licence = DAStatic.Instance.LicenceStatic;

                // The arguments are passed as the test has them; only the answer is checked.
                ReturnCodeGeneric<uint> seats = licence.GetMaxFloatingLicence(30, 90, 0);
                // OK shows that the query ran; the seat count is then checked separately.
                Assert.True(seats.ReturnCode == ReturnCode.OK);   // the server answered
                Assert.Equal(0u, seats.ReturnValue);             // and granted nothing
                // The engine check passes on the same connection that refused the seats.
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
            // DAStatic.Instance is shared by the whole process. The reset clears any connection an
            // earlier test left before this one connects.
            DAStatic.Instance.RemoteDB.ReinitGestConnectDb();
            // The call is made with fixed local settings and an empty password. Whether the link
            // is up is not taken from this call but polled below.
            DAStatic.Instance.RemoteDB.Connect("DataAccessServicesTests", "127.0.0.1", "IPDirector", "sa", "", 5, "IpRemoteDB 00.00.00", 2500, string.Empty, true, TORBETOR.IPDirector.Infrastructure.InfraLibrary.ConfigurationSection.DatabaseType.SQLSERVER);
            // The try starts right after Connect, so the reset in finally runs even when the
            // connection never comes up.
            try
            {
                // SpinUntil polls the status for up to 20000 ms and returns false on timeout. A
                // database that never connects then fails here instead of inside the job.
                Assert.True(SpinWait.SpinUntil(() => DAStatic.Instance.RemoteDB.Status == DAConnectionStatus.CONNECTED, 20000));
                // The job runs on the calling thread; its assertion failures pass through the
                // finally and fail the test.
                _Job();
            }
            finally
            {
                // The reset also runs when the job throws, so the next test starts without a
                // layered connection.
                DAStatic.Instance.RemoteDB.ReinitGestConnectDb();
            }
        }

        // 030 RessourceStringManagement as the Initializer installs it (AddMultiLingueConfig): with the database
        // connected it loads the strings of every language of Ressources; GetString gives the English text with its
        // %n placeholders filled, and the key itself for a key the database lacks. Needs the SQL Server stand-in.
        [Fact]
        public void ResourceStringsComeFromTheDatabaseWithTheirArguments()
        {
            // The key is the prefix plus eight upper-case hex digits from a new GUID, so each run
            // adds its own row and a row left by a failed run cannot clash.
            string key = "DATAACCESSSERVICESTESTS_" + System.Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
            // Seeded through the test's own connection before the layered connection opens. The
            // English text has %1 and %2; the French text only %1.
            Sql("INSERT INTO RessourcesStrings ([Key], English, French) VALUES (@1, 'Clip %1 saved in %2', 'Clip %1 enregistré')", key);
            // Everything after the insert sits in try, so the delete in finally removes the row
            // whatever the assertions do.
            try
            {
                WithLayeredDatabase(() =>
                {
                    // The manager is created after the connection is up and then loaded by
                    // Initialize, which is where the database strings are read.
                    IDARessourceStringManagement strings = DAFactory.Instance.CreateIDARessourceStringManagement("DataAccessServicesTests");
                    strings.Initialize();
                    // GetString is reached through the infrastructure interface. The direct cast
                    // throws InvalidCastException if the object did not implement it.
                    TORBETOR.IPDirector.Infrastructure.InfraRessourceStringManagement.IInfraRessourceStringManagement infra = (TORBETOR.IPDirector.Infrastructure.InfraRessourceStringManagement.IInfraRessourceStringManagement)strings;

                    // Worked: %1 takes "A" and %2 takes "B", giving "Clip A saved in B" from the
                    // English text.
                    Assert.Equal("Clip A saved in B", infra.GetString(key, "A", "B"));
                    // A key with no row comes back as the key text itself, not as null or empty.
                    Assert.Equal(key + "_MISSING", infra.GetString(key + "_MISSING"));
                });
            }
            finally
            {
                // Deletes by the unique key, so only this run's row is touched.
                Sql("DELETE FROM RessourcesStrings WHERE [Key] = @1", key);
            }
        }

        // 024 DatabaseManagement as its factory (027 DAFactory.CreateIDADatabaseManagement, which nothing in the
        // program calls) opens it on a server that answers its ping: its statements run with positional parameters.
        // Needs the SQL Server stand-in.
        [Fact]
        public void StandAloneDatabaseRunsItsStatementsOnTheServer()
        {
            // The factory opens this connection itself, apart from RemoteDB, so no
            // WithLayeredDatabase is needed.
            TORBETOR.IPDirector.DataAccess.DADatabaseManagement.IDADatabaseManagement database = DAFactory.Instance.CreateIDADatabaseManagement("DataAccessServicesTests", "127.0.0.1", "IPDirector", "sa", "");
            try
            {
                // Scalar writes its result into the ref argument, so it starts as null and a value
                // there shows a read happened.
                object port = null;
                // The statement uses the positional name @1, bound to the one trailing argument.
                Assert.True(database.Scalar(ref port, "SELECT ParameterValue FROM Parameter WHERE ParameterKey = @1", "Net_IpdCommPort"));
                // The expected value comes from the same query on the test's own connection, so
                // the check holds whatever the parameter's stored value is.
                Assert.Equal(Sql("SELECT ParameterValue FROM Parameter WHERE ParameterKey = @1", "Net_IpdCommPort"), port);
            }
            finally
            {
                // Closed in finally so a failed assertion does not leave the connection open.
                database.Close();
            }
        }

        // The stand-alone database disposed as a using block does closes its connection.
        [Fact]
        public void DisposedStandAloneDatabaseClosesItsConnection()
        {
            // Created the same way as in StandAloneDatabaseRunsItsStatementsOnTheServer, and open
            // as soon as the factory returns.
            TORBETOR.IPDirector.DataAccess.DADatabaseManagement.IDADatabaseManagement database = DAFactory.Instance.CreateIDADatabaseManagement("DataAccessServicesTests", "127.0.0.1", "IPDirector", "sa", "");
            try
            {
                // Open straight after creation, with no explicit open call.
                Assert.Equal(System.Data.ConnectionState.Open, database.State);

                ((IDisposable)database).Dispose();

                // State goes to Closed after Dispose, which is what a using block would call on
                // leaving.
                Assert.Equal(System.Data.ConnectionState.Closed, database.State);
            }
            finally
            {
                // Close also runs if an assertion fails before Dispose.
                database.Close();
            }
        }

        // 025 KeywordGridElemStatic.Move: a keyword moved from tab 1 to tab 2 of its grid lands on tab 2.
        [Fact]
        public void KeywordMovedToAnotherTabOfItsGridLandsThere()
        {
            // A unique name ties the grid and the keyword to this run.
            string name = Name("M79HGRID");
            // Insert and select run as one batch. The insert yields no result set, so the scalar
            // returned is the SELECT's MAX(ID) for this unique name.
            int grid = Convert.ToInt32(Sql("INSERT INTO KeywordGrid(Name) VALUES (@1); SELECT MAX(ID) FROM KeywordGrid WHERE Name = @1", name));
            // Tab number 1 of the new grid; its ID is the TabID the element starts on.
            int tab1 = Convert.ToInt32(Sql("INSERT INTO KeywordGridTab(KWGridID, Number, Name) VALUES (@1, 1, 'one'); SELECT MAX(ID) FROM KeywordGridTab WHERE KWGridID = @1", grid));
            // The select adds Number = 2 so it cannot return tab 1's ID.
            int tab2 = Convert.ToInt32(Sql("INSERT INTO KeywordGridTab(KWGridID, Number, Name) VALUES (@1, 2, 'two'); SELECT MAX(ID) FROM KeywordGridTab WHERE KWGridID = @1 AND Number = 2", grid));
            int keyword = Convert.ToInt32(Sql("INSERT INTO KeyWord(Value, Type) VALUES (@1, 0); SELECT MAX(ID) FROM KeyWord WHERE Value = @1", name));
            // The element starts on tab 1, at position number 3.
            Sql("INSERT INTO KeywordGridElem(TabID, Num, KWID, PositionX, PositionY) VALUES (@1, 3, @2, 0, 0)", tab1, keyword);
            try
            {
                WithLayeredDatabase(() =>
                {
                    // The arguments are passed as shown; the outcome is checked from the table,
                    // not from Move's own report.
                    Assert.True(DAStatic.Instance.KeywordGridElemStatic.Move(keyword, grid, 1, 2, 5, 1, 1) == ReturnCode.OK);
                    // TabID is read directly from KeywordGridElem, so the assertion sees what Move
                    // stored.
                    Assert.Equal(tab2, Convert.ToInt32(Sql("SELECT TabID FROM KeywordGridElem WHERE KWID = @1", keyword)));
                });
            }
            finally
            {
                // The batch deletes grid elements, then tabs, then the grid, then the keyword, so
                // no row is left pointing at a deleted one.
                Sql("DELETE FROM KeywordGridElem WHERE KWID = @1; DELETE FROM KeywordGridTab WHERE KWGridID = @2; DELETE FROM KeywordGrid WHERE ID = @2; DELETE FROM KeyWord WHERE ID = @1", keyword, grid);
            }
        }

        // 025 KeywordStatic.DeleteUnusedKeywords(list): a keyword an asset still holds (AssetKeyword) is kept.
        [Fact]
        public void UnusedKeywordsCleanupKeepsAKeywordOfAnAsset()
        {
            // A unique keyword value, so the keyword's ID can be read back by value.
            string name = Name("M79HKW");
            int keyword = Convert.ToInt32(Sql("INSERT INTO KeyWord(Value, Type) VALUES (@1, 0); SELECT MAX(ID) FROM KeyWord WHERE Value = @1", name));
            // The AssetKeyword row is what makes the keyword used. AssetID 0 only fills the
            // column; no asset row is added.
            Sql("INSERT INTO AssetKeyword(AssetID, KeywordID, Position) VALUES (0, @1, 0)", keyword);
            try
            {
                WithLayeredDatabase(() =>
                {
                    // The cleanup gets this keyword's ID explicitly and still reports OK when it
                    // deletes nothing.
                    Assert.True(DAStatic.Instance.KeywordStatic.DeleteUnusedKeywords(new List<int> { keyword }) == ReturnCode.OK);
                    // A count of 1 shows that the keyword row survived the cleanup.
                    Assert.Equal(1, Convert.ToInt32(Sql("SELECT COUNT(*) FROM KeyWord WHERE ID = @1", keyword)));
                });
            }
            finally
            {
                // The link row goes before the keyword it points to.
                Sql("DELETE FROM AssetKeyword WHERE KeywordID = @1; DELETE FROM KeyWord WHERE ID = @1", keyword);
            }
        }

        // 025 KeywordTreeStatic.UnlockTree in the caller's transaction: the transaction still commits, and the lock is gone.
        [Fact]
        public void DictionaryUnlockedInATransactionCommitsWithIt()
        {
            // A unique tree name for reading the ID back.
            string name = Name("M79HTREE");
            // The tree starts locked by 4242, the same locker the unlock below names.
            int tree = Convert.ToInt32(Sql("INSERT INTO KeywordTree(Name, LockedBy) VALUES (@1, 4242); SELECT MAX(ID) FROM KeywordTree WHERE Name = @1", name));
            try
            {
                WithLayeredDatabase(() =>
                {
                    // A transaction object that the unlock runs in instead of opening its own.
                    IDADBTransaction transaction = DAFactory.Instance.CreateIDADBTransaction("DataAccessServicesTests");
                    try
                    {
                        // The transaction is begun before the unlock, so the unlock's statement
                        // belongs to it.
                        Assert.True(transaction.BeginTransaction(System.Data.IsolationLevel.ReadCommitted) == ReturnCode.OK);
                        // Unlocking with the same locker 4242 that the row holds.
                        Assert.True(DAStatic.Instance.KeywordTreeStatic.UnlockTree(transaction, tree, 4242) == ReturnCode.OK);
                        // The commit must still succeed after the unlock, so the unlock did not
                        // end or roll back the caller's transaction.
                        Assert.True(transaction.CommitTransaction() == ReturnCode.OK);
                    }
                    finally
                    {
                        // Disposed after the commit, and on failure as well.
                        transaction.Dispose();
                    }
                    // Read on the test's own connection after the commit, so DBNull shows a
                    // committed cleared lock, not one visible only inside the transaction.
                    Assert.Equal(DBNull.Value, Sql("SELECT LockedBy FROM KeywordTree WHERE ID = @1", tree));
                });
            }
            finally
            {
                // The tree row is removed whether or not the asserts passed.
                Sql("DELETE FROM KeywordTree WHERE ID = @1", tree);
            }
        }

        // 025 KeywordGridStatic.UnlockGrid in the caller's transaction: the transaction still commits, and the lock is gone.
        [Fact]
        public void GridUnlockedInATransactionCommitsWithIt()
        {
            // The name is built inline, in the same form that Name would give.
            string name = "M81BGRID" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The grid starts locked by 4242.
            int grid = Convert.ToInt32(DataAccessServicesTests.Sql("INSERT INTO KeywordGrid(Name, LockedBy) VALUES (@1, 4242); SELECT MAX(ID) FROM KeywordGrid WHERE Name = @1", name));
            try
            {
                DataAccessServicesTests.WithLayeredDatabase(() =>
                {
                    // The transaction's own name is only the label handed to the factory.
                    IDADBTransaction transaction = DAFactory.Instance.CreateIDADBTransaction("Mends81BTests");
                    try
                    {
                        // Begun before the unlock so that the unlock runs inside it.
                        Assert.True(transaction.BeginTransaction(System.Data.IsolationLevel.ReadCommitted) == ReturnCode.OK);
                        // The same locker as the seeded row.
                        Assert.True(DAStatic.Instance.KeywordGridStatic.UnlockGrid(transaction, grid, 4242) == ReturnCode.OK);
                        // A commit that still succeeds shows that UnlockGrid left the caller's
                        // transaction open.
                        Assert.True(transaction.CommitTransaction() == ReturnCode.OK);
                    }
                    finally
                    {
                        // Disposed whether or not the commit ran.
                        transaction.Dispose();
                    }
                    // DBNull read outside the transaction confirms that the committed row has no
                    // locker.
                    Assert.Equal(DBNull.Value, DataAccessServicesTests.Sql("SELECT LockedBy FROM KeywordGrid WHERE ID = @1", grid));
                });
            }
            finally
            {
                // Removes the grid row of this run.
                DataAccessServicesTests.Sql("DELETE FROM KeywordGrid WHERE ID = @1", grid);
            }
        }

        // 025 Edit.LoadKeywords: an edit loaded a second time lists its keyword once.
        [Fact]
        public void EditLoadedTwiceListsItsKeywordOnce()
        {
            // The same unique name serves as the edit's name and the keyword's value.
            string name = Name("M79FEDIT");
            // A new GUID fills the Guid column. The edit's ID comes back by its unique name.
            int edit = Convert.ToInt32(Sql("INSERT INTO Edit(Guid, Name) VALUES (@1, @2); SELECT MAX(ID) FROM Edit WHERE Name = @2", Guid.NewGuid(), name));
            int keyword = Convert.ToInt32(Sql("INSERT INTO KeyWord(Value, Type) VALUES (@1, 0); SELECT MAX(ID) FROM KeyWord WHERE Value = @1", name));
            // One link at position 0 between the edit and the keyword.
            Sql("INSERT INTO EditKeyword(EditID, KeywordID, Position) VALUES (@1, @2, 0)", edit, keyword);
            try
            {
                WithLayeredDatabase(() =>
                {
                    IDAEdit loaded = DAFactory.Instance.CreateIDAEdit("DataAccessServicesTests");
                    // Only the key is set; LoadFromDB fills the rest from the database.
                    loaded.ID.Value = edit;
                    // The first load fills Keywords with the one linked keyword.
                    Assert.True(loaded.LoadFromDB(false) == ReturnCode.OK);
                    // A second load on the same object must replace the list, not add to it.
                    Assert.True(loaded.LoadFromDB(false) == ReturnCode.OK);

                    // Exactly one keyword ID, so the second load did not append a duplicate.
                    Assert.Equal(new[] { keyword }, loaded.Keywords.ConvertAll(k => k.ID.Value));
                });
            }
            finally
            {
                // The link row goes first, then the edit and the keyword.
                Sql("DELETE FROM EditKeyword WHERE EditID = @1; DELETE FROM Edit WHERE ID = @1; DELETE FROM KeyWord WHERE ID = @2", edit, keyword);
            }
        }

        // 025 LogStatic.GetLogIDFromThumbnail: a log still without thumbnail, last queried an hour ago, is asked again.
        [Fact]
        public void LogQueriedAnHourAgoIsAskedForItsThumbnailAgain()
        {
            // A unique description, so the log's ID comes back by description.
            string name = "M81ATHUMB" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The log asks for a thumbnail, and its last query is set 60 minutes before the
            // server's own clock, so the age does not depend on the test machine's time.
            int log = Convert.ToInt32(DataAccessServicesTests.Sql("INSERT INTO Log(Description, AskForThumbnail, ThumbnailLastQuery) VALUES (@1, 1, DATEADD(minute, -60, GETDATE())); SELECT MAX(ID) FROM Log WHERE Description = @1", name));
            try
            {
                DataAccessServicesTests.WithLayeredDatabase(() =>
                {
                    // The argument is passed as the test has it; only the presence of this log in
                    // the result is checked.
                    ReturnCodeGeneric<List<int>> ids = DAStatic.Instance.LogStatic.GetLogIDFromThumbnail(1000000);

                    // An OK return code is checked before the list is read.
                    Assert.True(ids.ReturnCode == ReturnCode.OK);
                    // Contains, because other logs in the database may also qualify.
                    Assert.Contains(log, ids.ReturnValue);
                });
            }
            finally
            {
                // The log row is deleted in finally.
                DataAccessServicesTests.Sql("DELETE FROM Log WHERE ID = @1", log);
            }
        }

        // 025 LogStatic.GetLogsProfileId: the profile of the logs asked comes back with OK.
        [Fact]
        public void ProfileIdsOfLogsComeBackWithOk()
        {
            // A unique description for reading the log's ID back.
            string name = "M81APROF" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The log carries profile 8101.
            int log = Convert.ToInt32(DataAccessServicesTests.Sql("INSERT INTO Log(Description, ProfileID) VALUES (@1, 8101); SELECT MAX(ID) FROM Log WHERE Description = @1", name));
            try
            {
                DataAccessServicesTests.WithLayeredDatabase(() =>
                {
                    // The log IDs are passed as text, here one ID in its decimal form.
                    ReturnCodeGeneric<List<int>> profiles = DAStatic.Instance.LogStatic.GetLogsProfileId(log.ToString());

                    Assert.True(profiles.ReturnCode == ReturnCode.OK);
                    // Exactly one profile comes back for one log: the 8101 stored above.
                    Assert.Equal(new[] { 8101 }, profiles.ReturnValue);
                });
            }
            finally
            {
                // The log row is deleted in finally.
                DataAccessServicesTests.Sql("DELETE FROM Log WHERE ID = @1", log);
            }
        }

        // 025 LogsheetStatic.GetIdByThirdPartyId: an id with an underscore finds only the logsheet of that very id.
        [Fact]
        public void LogsheetThirdPartyIdWithAnUnderscoreMatchesOnlyItself()
        {
            // A unique prefix; the third-party ID is this prefix followed by X1.
            string name = "M81BLS" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The logsheet's name is the prefix and its ThirdParty_ID the prefix plus X1. Its ID
            // comes back by name.
            int logsheet = Convert.ToInt32(DataAccessServicesTests.Sql("INSERT INTO Logsheet(Name, ThirdParty_ID) VALUES (@1, @2); SELECT MAX(ID) FROM Logsheet WHERE Name = @1", name, name + "X1"));
            try
            {
                DataAccessServicesTests.WithLayeredDatabase(() =>
                {
                    // The exact third-party ID finds the logsheet.
                    Assert.Equal(logsheet, DAStatic.Instance.LogsheetStatic.GetIdByThirdPartyId(name + "X1").ReturnValue);
                    // The prefix plus _1 differs from the stored ID only where X sits. Under a
                    // LIKE match the underscore would stand for any one character and match X1,
                    // but the lookup here gives no ID.
                    Assert.Null(DAStatic.Instance.LogsheetStatic.GetIdByThirdPartyId(name + "_1").ReturnValue);
                });
            }
            finally
            {
                // The logsheet row is deleted in finally.
                DataAccessServicesTests.Sql("DELETE FROM Logsheet WHERE ID = @1", logsheet);
            }
        }

        // 025 MetaDataStatic.GetAutoCompleteValues: the text of an asset's user field is offered, read from its
        // user-field table by the asset's key column (AssetID).
        [Fact]
        public void AutoCompleteOffersTheUserFieldTextOfAnAsset()
        {
            // A unique field name, which is also the text stored in the user field.
            string name = "M81AAUTO" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // Random ID from 810000 to 909998, so runs are unlikely to share an asset key. No
            // Asset row is created; the user-field row is keyed by this number alone.
            int asset = 810000 + new Random().Next(99999);
            // The definition row says the field lives in column UF1522 of table UFAsset_0 and is a
            // text box. Its ID is what ColumnID must match.
            int definition = Convert.ToInt32(DataAccessServicesTests.Sql("INSERT INTO UFProfileDefinition(FieldName, AssetTableName, ColumnName, FieldType, ToBeDeleted) VALUES (@1, 'UFAsset_0', 'UF1522', @2, 0); SELECT MAX(ID) FROM UFProfileDefinition WHERE FieldName = @1", name, (byte)CIPRemoteConstants.UFType.TextBox));
            // The value row is keyed by AssetID, the column GetAutoCompleteValues is expected to
            // read.
            DataAccessServicesTests.Sql("INSERT INTO UFAsset_0(AssetID, UF1522) VALUES (@1, @2)", asset, name);
            try
            {
                DataAccessServicesTests.WithLayeredDatabase(() =>
                {
                    // Asked with the Player profile type and this asset's ID.
                    ReturnCodeGeneric<List<IDAAutoCompleteUF>> values = DAStatic.Instance.MetadataStatic.GetAutoCompleteValues(CIPRemoteConstants.ProfileType.Player, asset);

                    Assert.True(values.ReturnCode == ReturnCode.OK);
                    // The entry must match the asset ID, the definition's ID and the stored text
                    // together, so an entry from another asset or column does not pass.
                    Assert.Contains(values.ReturnValue, v => v.ID == asset && v.ColumnID == definition && v.Value == name);
                });
            }
            finally
            {
                // The value row goes before the definition that describes it.
                DataAccessServicesTests.Sql("DELETE FROM UFAsset_0 WHERE AssetID = @1; DELETE FROM UFProfileDefinition WHERE ID = @2", asset, definition);
            }
        }

        // An asset searched by two keyword slots is found when it holds both keywords at their positions.
        [Fact]
        public void SearchByTwoKeywordSlotsFindsTheAsset()
        {
            // All rows of this test share the name, and DropAssets removes them by it.
            string name = Name("MENDS79D_KW_");
            try
            {
                // Created inside try, so DropAssets runs even if a later insert fails.
                int asset = NewAsset(name);
                // Keyword IDs 790001 and 790002 at positions 1 and 2, matching KWID1 and KWID2
                // below. No KeyWord rows are created; only the link rows matter here.
                Sql("INSERT INTO AssetKeyword(AssetID, KeywordID, Position) VALUES (@1, 790001, 1), (@1, 790002, 2)", asset);
                WithLayeredDatabase(() =>
                {
                    // The private asset interface carries the search slots KWID1 and KWID2 that
                    // the public one does not show.
                    IDAPrivateAsset search = TORBETOR.IPDirector.DataAccess.DADataObject.FactoryPrivate.Instance.CreateAsset();
                    search.KWID1.Value = 790001;
                    search.KWID2.Value = 790002;
                    // The search runs with the slots set and every other field left unset.
                    ReturnCodeGeneric<List<IDAAsset>> found = search.SelectFromDB(false);

                    Assert.True(found.ReturnCode == ReturnCode.OK);
                    // Contains, because other assets could hold the same keywords at those
                    // positions.
                    Assert.Contains(asset, found.ReturnValue.ConvertAll(a => a.ID.Value));
                });
            }
            finally
            {
                // Removes this run's assets with their keyword links.
                DropAssets(name);
            }
        }

        // A clip whose media item is on an active storage is LSM managed.
        [Fact]
        public void ClipOnAnActiveStorageIsLsmManaged()
        {
            // Storage, media item, asset and asset item all share this name for the cleanup.
            string name = Name("MENDS79D_LSM_");
            // A random serial from 790000 to 799998 links the storage to the media item.
            int serial = 790000 + new Random().Next(9999);
            try
            {
                // The storage is marked active by its State column.
                Sql("INSERT INTO Storage(Name, SerialNumber, State) VALUES (@1, @2, @3)", name, serial, (byte)CIPRemoteConstants.StorageActif.STORAGE_ACTIF);
                // SCOPE_IDENTITY gives the ID that the insert just made on this connection, cast
                // to int so Convert.ToInt32 gets an int.
                int mediaItem = Convert.ToInt32(Sql("INSERT INTO MediaItem(Name, LsmSerialNum) VALUES (@1, @2); SELECT CAST(SCOPE_IDENTITY() AS int)", name, serial));
                int asset = NewAsset(name);
                // The asset item joins the asset to the media item, whose serial points at the
                // active storage.
                int assetItem = Convert.ToInt32(Sql("INSERT INTO AssetItem(AssetID, MediaItemID, Name) VALUES (@1, @2, @3); SELECT CAST(SCOPE_IDENTITY() AS int)", asset, mediaItem, name));
                WithLayeredDatabase(() =>
                {
                    // Asked by the asset item's ID; the answer must follow item, media item, then
                    // storage.
                    ReturnCodeGeneric<bool> managed = DAStatic.Instance.AssetItemStatic.IsMediaItemLsmManaged(assetItem);
                    // OK is checked first so that a false answer from a failed query cannot pass.
                    Assert.True(managed.ReturnCode == ReturnCode.OK);
                    Assert.True(managed.ReturnValue);
                });
            }
            finally
            {
                // Assets and their items go first, then the media item and the storage they
                // pointed at.
                DropAssets(name);
                Sql("DELETE FROM MediaItem WHERE Name = @1", name);
                Sql("DELETE FROM Storage WHERE Name = @1", name);
            }
        }

        // 025 Storage.UpdateStorageState: the state of a stored storage is written and reported as done.
        [Fact]
        public void StorageStateUpdateReportsTheWrittenRow()
        {
            // A unique storage name for the cleanup.
            string name = Name("MENDDA2_STATE_");
            try
            {
                // The storage starts in state 0; its ID comes from SCOPE_IDENTITY.
                int storage = Convert.ToInt32(Sql("INSERT INTO Storage(Name, State) VALUES (@1, 0); SELECT CAST(SCOPE_IDENTITY() AS int)", name));
                WithLayeredDatabase(() =>
                {
                    IDAStorage loaded = DAFactory.Instance.CreateIDAStorage("DataAccessServicesTests");
                    // Only the key is set, so the update must address the row by ID.
                    loaded.ID.Value = storage;

                    // The result of the update is asserted true as well as the stored value.
                    Assert.True(loaded.UpdateStorageState(CIPRemoteConstants.StorageState.Active));
                    // The stored State is compared with the enum's integer value.
                    Assert.Equal((int)CIPRemoteConstants.StorageState.Active, Convert.ToInt32(Sql("SELECT State FROM Storage WHERE ID = @1", storage)));
                });
            }
            finally
            {
                // The storage row is deleted in finally.
                Sql("DELETE FROM Storage WHERE Name = @1", name);
            }
        }

        // 025 MediaItemStatic.Delete: the media items marked deleted are removed, and the cleanup says OK.
        [Fact]
        public void MediaItemCleanupRemovesTheDeletedItemsAndSaysOk()
        {
            // A unique name, so the count below only sees this run's row.
            string name = Name("MENDDA2_DEL_");
            try
            {
                // The media item starts with the DELETE status that the cleanup acts on.
                Sql("INSERT INTO MediaItem(Name, Status) VALUES (@1, @2)", name, (byte)CIPRemoteConstants.SQLStatus.DELETE);
                WithLayeredDatabase(() =>
                {
                    // Delete takes no arguments; which rows it removes is judged only from the
                    // count below.
                    Assert.True(DAStatic.Instance.MediaItemStatic.Delete() == ReturnCode.OK);
                    // A count of 0 by name shows that this row is gone.
                    Assert.Equal(0, Convert.ToInt32(Sql("SELECT COUNT(*) FROM MediaItem WHERE Name = @1", name)));
                });
            }
            finally
            {
                // Also runs if the cleanup left the row in place.
                Sql("DELETE FROM MediaItem WHERE Name = @1", name);
            }
        }

        // 025 SourceItemStatic.GetIsSomeLsmHiAndOtherLo: an online recorder in another mode than an online player
        // of an online storage makes two modes.
        [Fact]
        public void RecorderAndPlayerInTwoModesAreSeen()
        {
            // Storage, recorder and player share the name for the cleanup.
            string name = Name("MENDDA2_MODE_");
            // The serial ties the recorder and the player to the storage.
            int serial = 790000 + new Random().Next(9999);
            try
            {
                // The storage is online by its State.
                Sql("INSERT INTO Storage(Name, SerialNumber, State) VALUES (@1, @2, @3)", name, serial, (byte)CIPRemoteConstants.StorageState.StorageStateOnline);
                // An online recorder with Mode 1 on that storage.
                Sql("INSERT INTO SourceItem(Name, LsmSerialNum, Num, Type, Online, Mode) VALUES (@1, @2, 1, @3, @4, 1)", name, serial, (byte)CIPRemoteConstants.SourceItemType.RECORDER, (byte)CIPRemoteConstants.OnlineStatus.ONLINE);
                // An online player with Mode 0 on the same storage, so the two modes differ.
                Sql("INSERT INTO PlayerItem(Name, LsmSerialNum, Num, Online, Mode) VALUES (@1, @2, 1, @3, 0)", name, serial, (byte)CIPRemoteConstants.OnlineStatus.ONLINE);
                WithLayeredDatabase(() =>
                {
                    // Logs in as admin before the query and asserts the login, so a failed login
                    // is not mistaken for a wrong answer.
                    Assert.True(DAStatic.Instance.UserManager.Authentify(".", "admin", "admin").ReturnValue);
                    // The query takes no argument; the rows above give it two online units in
                    // different modes.
                    ReturnCodeGeneric<bool> twoModes = DAStatic.Instance.SourceItemStatic.GetIsSomeLsmHiAndOtherLo();
                    Assert.True(twoModes.ReturnCode == ReturnCode.OK);
                    // True means both modes were seen.
                    Assert.True(twoModes.ReturnValue);
                });
            }
            finally
            {
                // Player, recorder, then storage.
                Sql("DELETE FROM PlayerItem WHERE Name = @1; DELETE FROM SourceItem WHERE Name = @1; DELETE FROM Storage WHERE Name = @1", name);
            }
        }

        // The items of every asset of the source item's list come back, in list order.
        [Fact]
        public void FillNextIdLsmExToPreloadReturnsEveryItemOfTheList()
        {
            // Assets and items share this name for DropAssets.
            string name = Name("MENDS79D_PRELOAD_");
            // The serial is shared by both items and by the source below.
            int serial = 790000 + new Random().Next(9999);
            // A random list ID makes both assets members of one list that no other run uses.
            int list = 790000 + new Random().Next(9999);
            try
            {
                // NewAsset gives each asset MSListPos 1 and this list ID.
                int first = NewAsset(name, list);
                int second = NewAsset(name, list);
                // Moving the second asset to position 2 fixes the list order: first, then second.
                Sql("UPDATE Asset SET MSListPos = 2 WHERE ID = @1", second);
                // Item LsmID 1 on camera A for the first asset and LsmID 2 on camera B for the
                // second, both with the same serial.
                Sql("INSERT INTO AssetItem(AssetID, Name, LsmID, Camera, LsmSerialNum, Type, Role) VALUES (@1, @3, 1, 'A', @4, 2, 0), (@2, @3, 2, 'B', @4, 2, 0)", first, second, name, serial);
                WithLayeredDatabase(() =>
                {
                    IDAIDLSMEx source = DAFactory.Instance.CreateIDAIDLSMEx("DataAccessServicesTests");
                    // The source names the first item by LsmID, camera and serial.
                    source.LsmID.Value = 1;
                    source.Camera.Value = 'A';
                    source.LsmSerialNum.Value = (uint)serial;

                    // The result should cover every item of the list the source's asset belongs
                    // to.
                    ReturnCodeGeneric<List<IDAIDLSMEx>> items = DAStatic.Instance.AssetItemStatic.GetFillNextIdLSMExToPreload(source);
                    Assert.True(items.ReturnCode == ReturnCode.OK);
                    // LsmIDs 1 then 2: both items, in list position order.
                    Assert.Equal(new short[] { 1, 2 }, items.ReturnValue.ConvertAll(i => i.LsmID.Value).ToArray());
                    // The second entry carries its own camera, B, so the fields are read per item.
                    Assert.Equal('B', items.ReturnValue[1].Camera.Value);
                });
            }
            finally
            {
                DropAssets(name);
            }
        }

        // The stream media-item cache lists the items of the item's asset.
        [Fact]
        public void StreamMediaItemCacheListsTheItemsOfTheAsset()
        {
            // The asset and its item share the name.
            string name = Name("MENDS79D_CACHE_");
            try
            {
                int asset = NewAsset(name);
                // Media item ID 790001 is only a value in the column; no MediaItem row is made.
                int assetItem = Convert.ToInt32(Sql("INSERT INTO AssetItem(AssetID, MediaItemID, Name, Type) VALUES (@1, 790001, @2, 2); SELECT CAST(SCOPE_IDENTITY() AS int)", asset, name));
                WithLayeredDatabase(() =>
                {
                    // Asked by the asset item's ID.
                    var items = DAStatic.Instance.AssetItemStatic.GetStreamMediaItemCacheItems(assetItem);
                    Assert.True(items.ReturnCode == ReturnCode.OK);
                    // Single: the asset has exactly one item, so exactly one entry comes back.
                    Assert.Single(items.ReturnValue);
                });
            }
            finally
            {
                // Removes the asset and its item.
                DropAssets(name);
            }
        }

        // 025 ClipStatusProviderCacheStatic.IsSendToArchive: two archivable clips of one asset can be sent to archive.
        [Fact]
        public void TwoClipsOfOneAssetCanBeSentToArchive()
        {
            // A unique asset name for reading its ID back.
            string name = Name("M79FARCH");
            // The asset's ID comes back by its unique name.
            int asset = Convert.ToInt32(Sql("INSERT INTO Asset(Name) VALUES (@1); SELECT MAX(ID) FROM Asset WHERE Name = @1", name));
            // One statement for both items; its trailing SELECT returns the newest item ID of this
            // asset.
            string item = "INSERT INTO AssetItem(AssetID, Name, Online, Status, LsmID, Type) VALUES (@1, @2, @3, @4, 0, @5); SELECT MAX(ID) FROM AssetItem WHERE AssetID = @1";
            // Offline, clean, video items. The array is passed as the params array itself, so its
            // elements bind to @1..@5.
            object[] values = { asset, name, (byte)CIPRemoteConstants.OnlineStatus.OFFLINE, (byte)CIPRemoteConstants.Status.CLEAN, (byte)CIPRemoteConstants.AssetItemType.ASSET_ITEM_VIDEO };
            // The second insert gets a larger ID, so MAX(ID) returns a different item each time.
            int first = Convert.ToInt32(Sql(item, values));
            int second = Convert.ToInt32(Sql(item, values));
            try
            {
                WithLayeredDatabase(() =>
                {
                    // Both item IDs, with the element type saying that they are asset items.
                    ReturnCodeGeneric<bool> archivable = DAStatic.Instance.ClipStatusProviderCacheStatic.IsSendToArchive(new List<int> { first, second }, TORBETOR.IPDirector.DataAccess.DAFilter.DAElementType.ASSETITEM);

                    Assert.True(archivable.ReturnCode == ReturnCode.OK);
                    // True: the two items of one asset can be sent together.
                    Assert.True(archivable.ReturnValue);
                });
            }
            finally
            {
                // Items first, then the asset.
                Sql("DELETE FROM AssetItem WHERE AssetID = @1; DELETE FROM Asset WHERE ID = @1", asset);
            }
        }

        // 025 IpdBasedPlaylistElemStatic.GetPlayListElementInfo: the bounds given are those of the element asked for,
        // not of another element of the playlist.
        [Fact]
        public void PlaylistElementInfoIsThatOfTheElementAsked()
        {
            // A unique name for the playlist item.
            string name = Name("M79G");
            // Playlist item for serial 7901 and playlist number 79, the pair the lookup below
            // uses.
            int item = Convert.ToInt32(Sql("INSERT INTO IpdBasedPlaylistItem(Name, LsmSerialNum, LsmPlaylistNum) VALUES (@1, 7901, 79); SELECT MAX(ID) FROM IpdBasedPlaylistItem WHERE Name = @1", name));
            Guid asked = Guid.NewGuid();
            // @5 fills both video and audio in-points and @6 both out-points.
            string elem = "INSERT INTO IpdBasedPlaylistElem(IpdBasedPlaylistItemID, Guid, SQLStatus, ElemType, VideoBorneIn, AudioBorneIn, VideoBorneOut, AudioBorneOut, TypeBorneOut) VALUES (@1, @2, @3, @4, @5, @5, @6, @6, 0)";
            // A first element with bounds 100..200 in the same playlist, as a decoy.
            Sql(elem, item, Guid.NewGuid(), (byte)CIPRemoteConstants.SQLStatus.IN_PRODUCTION, (byte)CIPRemoteConstants.ElemPlsType.ELEMENT, 100, 200);
            // The asked element, with its own GUID and bounds 300..400.
            Sql(elem, item, asked, (byte)CIPRemoteConstants.SQLStatus.IN_PRODUCTION, (byte)CIPRemoteConstants.ElemPlsType.ELEMENT, 300, 400);
            try
            {
                WithLayeredDatabase(() =>
                {
                    // The method takes the GUID by ref, so a copy is passed and asked keeps its
                    // value whatever is written back.
                    Guid guid = asked;
                    // Playlist number 79 comes first and serial 7901 second.
                    ReturnCodeGeneric<IDAPlayListElementInfo> info = DAStatic.Instance.IpdBasedPlaylistElemStatic.GetPlayListElementInfo(79, 7901, ref guid);
                    Assert.True(info.ReturnCode == ReturnCode.OK);
                    // 300 and not 100 shows that the element was picked by GUID and not taken as
                    // the first of the playlist.
                    Assert.Equal(300u, info.ReturnValue.VideoBorneIn);
                    Assert.Equal(400u, info.ReturnValue.VideoBorneOut);
                });
            }
            finally
            {
                // Elements before their playlist item.
                Sql("DELETE FROM IpdBasedPlaylistElem WHERE IpdBasedPlaylistItemID = @1; DELETE FROM IpdBasedPlaylistItem WHERE ID = @1", item);
            }
        }

        // 025 IpdBasedPlaylistElemStatic.GetAssetItemId: the asset item of a clip of the XT playlist is found.
        [Fact]
        public void AssetItemOfAnXtPlaylistsClipIsFound()
        {
            // One name doubles as the item name and the clip ID.
            string name = Name("M79G");
            // Playlist item for serial 7902 and playlist number 79.
            int item = Convert.ToInt32(Sql("INSERT INTO IpdBasedPlaylistItem(Name, LsmSerialNum, LsmPlaylistNum) VALUES (@1, 7902, 79); SELECT MAX(ID) FROM IpdBasedPlaylistItem WHERE Name = @1", name));
            // The asset item's ClipLouthID is the unique name, the value the element below holds.
            int assetItem = Convert.ToInt32(Sql("INSERT INTO AssetItem(Name, ClipLouthID, LsmID) VALUES (@1, @1, 0); SELECT MAX(ID) FROM AssetItem WHERE Name = @1", name));
            // The element links to the playlist item and names the clip by the same ClipLouthID.
            Sql("INSERT INTO IpdBasedPlaylistElem(IpdBasedPlaylistItemID, ClipLouthID) VALUES (@1, @2)", item, name);
            try
            {
                WithLayeredDatabase(() =>
                {
                    // Here the serial 7902 comes first and the playlist number 79 second, the
                    // reverse of GetPlayListElementInfo.
                    ReturnCodeGeneric<int?> id = DAStatic.Instance.IpdBasedPlaylistElemStatic.GetAssetItemId(7902, 79);
                    Assert.True(id.ReturnCode == ReturnCode.OK);
                    // The ID found is the asset item reached through the shared ClipLouthID.
                    Assert.Equal(assetItem, id.ReturnValue);
                });
            }
            finally
            {
                // Element, playlist item, then asset item.
                Sql("DELETE FROM IpdBasedPlaylistElem WHERE IpdBasedPlaylistItemID = @1; DELETE FROM IpdBasedPlaylistItem WHERE ID = @1; DELETE FROM AssetItem WHERE ID = @2", item, assetItem);
            }
        }

        // 025 IpdBasedPlaylistItemStatic.CanILink_UnlinkPlaylists: two playlists of one gang and one fill/key group
        // may be unlinked, and the check answers OK.
        [Fact]
        public void PlaylistsOfOneGangAndFillKeyGroupMayBeUnlinked()
        {
            // Both playlists and their items share this name for the cleanup.
            string name = Name("M79HPL");
            // Collects the playlist item IDs that the check is given.
            List<int> items = new List<int>();
            // Two rounds make two playlists.
            for (int i = 0; i < 2; i++)
            {
                // Both playlists share MSListID 7001 and FillKeyID 7002, at positions 1 and 2 in
                // each group.
                int playlist = Convert.ToInt32(Sql("INSERT INTO IpdBasedPlaylist(Name, MSListID, MSListPos, FillKeyID, FillKeyPos) VALUES (@1, 7001, @2, 7002, @2); SELECT MAX(ID) FROM IpdBasedPlaylist WHERE Name = @1", name, i + 1));
                // One playlist item per playlist; its ID is found by MAX(ID) for the shared name.
                items.Add(Convert.ToInt32(Sql("INSERT INTO IpdBasedPlaylistItem(Name, IpdBasedPlaylistID) VALUES (@1, @2); SELECT MAX(ID) FROM IpdBasedPlaylistItem WHERE Name = @1", name, playlist)));
            }
            // Cleanup starts only once all four rows exist.
            try
            {
                WithLayeredDatabase(() =>
                {
                    // Both out values are checked, not only the return code.
                    bool canLink, canUnlink;
                    // Given the playlist item IDs, not the playlist IDs.
                    Assert.True(DAStatic.Instance.IpdBasedPlaylistItemStatic.CanILink_UnlinkPlaylists(items, out canLink, out canUnlink) == ReturnCode.OK);
                    Assert.True(canUnlink);
                    // Already in one group, so linking is not offered.
                    Assert.False(canLink);
                });
            }
            finally
            {
                // Items before the playlists they point at.
                Sql("DELETE FROM IpdBasedPlaylistItem WHERE Name = @1; DELETE FROM IpdBasedPlaylist WHERE Name = @1", name);
            }
        }

        // The bin rules applied to one XT (093 privateApplyAllBinRules, _isLsmID true) find its timelines.
        // Needs the SQL Server stand-in.
        [Fact]
        public void TimelineBinRulesForAnXtFindItsTimelines()
        {
            // A random serial from 700000 to 799998 marks this run's timeline.
            int serial = 700000 + new Random().Next(99999);
            // The timeline's ID, found by its serial.
            object timelineID = Sql("INSERT INTO TimeLine (LsmSerialNum, Name, SQLStatus) VALUES (@1, 'Mends79E', 1); SELECT MAX(ID) FROM TimeLine WHERE LsmSerialNum = @1", serial);
            try
            {
                WithLayeredDatabase(() =>
                {
                    IDABinRules rule = DAFactory.Instance.CreateIDABinRules("test");
                    // Bin ID 424242 is only the value the result must echo; no Bin row is made.
                    rule.BinID.Value = 424242;
                    // WHERE 1=1 lets every timeline through the rule, so only the serial list
                    // below narrows the result.
                    rule.TimelineSQL.Value = "WHERE 1=1";

                    // The first argument true says the numbers given are unit serials; one serial
                    // is given, with the one rule.
                    ReturnCodeGeneric<List<IDABinIdBinElemId>> found = DAStatic.Instance.BinRulesStatic.GetBinRulesIDToApplyForTimeline(true, new[] { serial }, new List<IDABinRules> { rule });

                    Assert.True(found.ReturnCode == ReturnCode.OK);
                    // One pair, tagged with the rule's bin.
                    Assert.Equal(new[] { 424242 }, found.ReturnValue.ConvertAll(x => x.BinID));
                    // The element is this run's timeline.
                    Assert.Equal(new[] { Convert.ToInt32(timelineID) }, found.ReturnValue.ConvertAll(x => x.BinElemID));
                });
            }
            finally
            {
                // Deletes the timeline by its serial.
                Sql("DELETE FROM TimeLine WHERE LsmSerialNum = @1", serial);
            }
        }

        // 025 TargetHistoryJobStatic.GetRunningJobs leaves out a deleted running job. Needs the SQL Server stand-in.
        [Fact]
        public void RunningJobsLeaveOutADeletedJob()
        {
            // Both job rows share this name.
            string name = Name("M81C_JOB_");
            try
            {
                // One RUNNING job marked deleted and one WAITING job not deleted, under the same
                // name.
                DataAccessServicesTests.Sql("INSERT INTO TargetHistoryJob(ElementName, Status, Deleted) VALUES (@1, @2, 1), (@1, @3, 0)", name,
                    (byte)CIPRemoteConstants.TargetJobHistoryStatus.RUNNING, (byte)CIPRemoteConstants.TargetJobHistoryStatus.WAITING);
                DataAccessServicesTests.WithLayeredDatabase(() =>
                {
                    // The query takes no filter, so the name picks this run's rows out of the
                    // result.
                    ReturnCodeGeneric<List<IDATargetHistoryJob>> jobs = DAStatic.Instance.TargetHistoryJobStatic.GetRunningJobs();
                    Assert.True(jobs.ReturnCode == ReturnCode.OK);
                    // Assert.Single with a predicate fails on zero or on more than one match and
                    // returns the match, so the deleted job must be absent.
                    IDATargetHistoryJob job = Assert.Single(jobs.ReturnValue, _job => _job.ElementName.Value == name);
                    // The job that remains is the waiting one.
                    Assert.Equal(CIPRemoteConstants.TargetJobHistoryStatus.WAITING, job.Status.Value);
                });
            }
            finally
            {
                // Both job rows are deleted by name.
                DataAccessServicesTests.Sql("DELETE FROM TargetHistoryJob WHERE ElementName = @1", name);
            }
        }

        // 025 TargetStatic.TargetNameAlreadyExist: a name with an underscore is free while only a name that the
        // underscore would match as a wildcard exists; the stored name itself is in use. Needs the SQL Server stand-in.
        [Fact]
        public void TargetNameWithAnUnderscoreIsFreeBesideANameItWouldMatch()
        {
            // Eight hex digits shared by the stored name and the name asked.
            string suffix = Guid.NewGuid().ToString("N").Substring(0, 8);
            // The stored name has x where the name asked has an underscore.
            string stored = "M81CxT" + suffix;
            try
            {
                // Only the stored name is inserted.
                DataAccessServicesTests.Sql("INSERT INTO Target(Name) VALUES (@1)", stored);
                DataAccessServicesTests.WithLayeredDatabase(() =>
                {
                    // Logs in as admin first and asserts the login.
                    Assert.True(DAStatic.Instance.UserManager.Authentify(".", "admin", "admin").ReturnValue);
                    // OK means the stored name already exists.
                    Assert.True(DAStatic.Instance.TargetStatic.TargetNameAlreadyExist(stored) == ReturnCode.OK);
                    // NOT_OK for the underscore name, so the underscore did not match the x as a
                    // LIKE wildcard would.
                    Assert.True(DAStatic.Instance.TargetStatic.TargetNameAlreadyExist("M81C_T" + suffix) == ReturnCode.NOT_OK);
                });
            }
            finally
            {
                // Deletes the stored target.
                DataAccessServicesTests.Sql("DELETE FROM Target WHERE Name = @1", stored);
            }
        }

        // 025 TimelineStatic.CheckIfVarIDAlreadyUsed: a VarID that a playlist item of the unit holds is in use.
        // Needs the SQL Server stand-in.
        [Fact]
        public void VarIdOfAPlaylistItemIsInUse()
        {
            // The name serves as both the item name and its VarID.
            string name = Name("M81C_VAR_");
            // A random serial from 810000 to 819998 picks the unit.
            int serial = 810000 + new Random().Next(9999);
            try
            {
                // The playlist item holds VarID equal to the name, on that unit.
                DataAccessServicesTests.Sql("INSERT INTO IpdBasedPlaylistItem(Name, LsmSerialNum, VarID) VALUES (@1, @2, @1)", name, serial);
                DataAccessServicesTests.WithLayeredDatabase(() =>
                {
                    // The serial is passed as uint.
                    ReturnCodeGeneric<bool?> used = DAStatic.Instance.TimelineStatic.CheckIfVarIDAlreadyUsed(name, (uint)serial);
                    Assert.True(used.ReturnCode == ReturnCode.OK);
                    // The answer is a nullable bool; true means the VarID is in use.
                    Assert.True(used.ReturnValue);
                });
            }
            finally
            {
                // Deletes the playlist item.
                DataAccessServicesTests.Sql("DELETE FROM IpdBasedPlaylistItem WHERE Name = @1", name);
            }
        }

        // 025 DC_GatewayStatic.GetNotif: the first take of a production, which starts before the gateway's first
        // cut, gets the cuts that fall inside it.
        [Fact]
        public void FirstTakeGetsTheCutsInsideIt()
        {
            // Settings and production share the name.
            string name = Name("M79FDC");
            // A random gateway ID from 100000 to 899999, so the cuts below belong to this run
            // only.
            int gateway = new Random().Next(100000, 900000);
            // Settings tie the gateway to the production inserted next.
            int settings = Convert.ToInt32(Sql("INSERT INTO DC_Settings(Name, GatewayID) VALUES (@1, @2); SELECT MAX(ID) FROM DC_Settings WHERE Name = @1", name, gateway));
            // The production points at the settings, so the take can reach the gateway through it.
            int production = Convert.ToInt32(Sql("INSERT INTO DC_Production(Name, DCSettingsID) VALUES (@1, @2); SELECT MAX(ID) FROM DC_Production WHERE Name = @1", name, settings));
            // Four time codes, filled by FromString below.
            TimeCode tcIn = new TimeCode(), cut1 = new TimeCode(), cut2 = new TimeCode(), tcOut = new TimeCode();
            // FromString reports success. The take runs from 10:00:00:00 to 10:00:20:00, with cuts
            // 5 and 9 seconds in.
            Assert.True(tcIn.FromString("10:00:00:00") && cut1.FromString("10:00:05:00") && cut2.FromString("10:00:09:00") && tcOut.FromString("10:00:20:00"));
            // Cuts are stored in the ToDB form as long, with source indexes 1 and 2, under this
            // gateway.
            Sql("INSERT INTO DC_GatewayNotif(TimeCode, SourceIndex, GatewayID) VALUES (@1, 1, @3), (@2, 2, @3)", (long)cut1.ToDB(), (long)cut2.ToDB(), gateway);
            try
            {
                WithLayeredDatabase(() =>
                {
                    IDADC_Take take = DAFactory.Instance.CreateIDADC_Take("DataAccessServicesTests");
                    // Take ID 1 marks the first take of the production.
                    take.ID.Value = 1;
                    take.ProductionID.Value = production;
                    // In and out points frame both cuts.
                    take.TCIn.Value = tcIn;
                    take.TCOut.Value = tcOut;

                    // The cuts come from the gateway that the production's settings name.
                    ReturnCodeGeneric<List<IDADCCutData>> cuts = DAStatic.Instance.DCGatewayStatic.GetNotif(take);

                    Assert.True(cuts.ReturnCode == ReturnCode.OK);
                    // Both cuts, in time order: source 1 at 5 seconds, then source 2 at 9.
                    Assert.Equal(new byte[] { 1, 2 }, cuts.ReturnValue.ConvertAll(c => c.SourceIndex.Value).ToArray());
                });
            }
            finally
            {
                // Notifications, production, then settings, bound to @1, @2 and @3.
                Sql("DELETE FROM DC_GatewayNotif WHERE GatewayID = @1; DELETE FROM DC_Production WHERE ID = @2; DELETE FROM DC_Settings WHERE ID = @3", gateway, production, settings);
            }
        }

        // 025 DC_ProductionStatic.GetChildProductionsCountWithDeleteRights: a user without delete rights on productions
        // counts none of the production and its child.
        [Fact]
        public void ProductionsTheUserMayNotDeleteAreNotCounted()
        {
            // One name for the user's login and for both production rows.
            string name = Name("m97prod");
            // A random multiple of four from 970000 upward, so the four numbers left..left+3 of
            // this tree do not overlap another run's block.
            int left = 970000 + new Random().Next(9999) * 4;
            // The password is stored as upper-case hex with BitConverter's dashes removed, in the
            // form the login below checks.
            string password = BitConverter.ToString(System.Security.Cryptography.MD5.Create().ComputeHash(System.Text.Encoding.UTF8.GetBytes("secret"))).Replace("-", "");
            // A non-admin user with no rights rows added.
            Sql("INSERT INTO Users (Type, Name, Login, Password, IsAdmin, Status, Guid, UserRightChanged) VALUES (1, @1, @1, @2, 0, 0, NEWID(), 0)", name, password);
            // Father spans left..left+3 at level 1, child left+1..left+2 at level 2. The smaller
            // ID is passed on as the father.
            int father = Convert.ToInt32(Sql("INSERT INTO DC_Production(Name, [Left], [Right], Level) VALUES (@1, @2, @2 + 3, 1), (@1, @2 + 1, @2 + 2, 2); SELECT MIN(ID) FROM DC_Production WHERE Name = @1", name, left));
            try
            {
                WithLayeredDatabase(() =>
                {
                    // Logs in as the new user, so the rights check below uses that user's rights.
                    Assert.True(DAStatic.Instance.UserManager.Authentify(".", name, "secret").ReturnValue);
                    // The transaction object is passed without BeginTransaction.
                    IDADBTransaction transaction = DAFactory.Instance.CreateIDADBTransaction("DataAccessServicesTests");
                    try
                    {
                        // The count is asked for the father, with the logged-in user manager.
                        ReturnCodeGeneric<int?> count = DAStatic.Instance.DCProductionStatic.GetChildProductionsCountWithDeleteRights(transaction, father, DAStatic.Instance.UserManager);
                        Assert.True(count.ReturnCode == ReturnCode.OK);
                        // Zero: the user may delete neither the father nor its child.
                        Assert.Equal(0, count.ReturnValue);
                    }
                    finally
                    {
                        transaction.Dispose();
                        // The shared UserManager is logged out, so the user does not carry over to
                        // later tests.
                        DAStatic.Instance.UserManager.DisconnectUser();
                    }
                });
            }
            finally
            {
                // Both productions and the user are deleted by name.
                Sql("DELETE FROM DC_Production WHERE Name = @1; DELETE FROM Users WHERE Login = @1", name);
            }
        }

        // 025 AssetItemStatic.GetIDAAssetItemIDGuidAssetIDFromAssetID: the items of the asset come back.
        [Fact]
        public void AssetIdLookupListsTheItemsOfTheAsset()
        {
            // The asset and its items share the name.
            string name = Name("M97AID_");
            try
            {
                int asset = NewAsset(name);
                // Two items of the same asset.
                Sql("INSERT INTO AssetItem(AssetID, Name) VALUES (@1, @2), (@1, @2)", asset, name);
                WithLayeredDatabase(() =>
                {
                    ReturnCodeGeneric<List<IDAAssetItemIDGuidAssetIDGuid>> items = DAStatic.Instance.AssetItemStatic.GetIDAAssetItemIDGuidAssetIDFromAssetID(asset);
                    Assert.True(items.ReturnCode == ReturnCode.OK);
                    // Both come back, each carrying the asset's ID.
                    Assert.Equal(new[] { asset, asset }, items.ReturnValue.ConvertAll(i => i.AssetID).ToArray());
                });
            }
            finally
            {
                // Removes the asset and both items.
                DropAssets(name);
            }
        }

        // 025 BinElemStatic.DeleteBinElems in the caller's transaction: the transaction still commits, and the elements are gone.
        [Fact]
        public void BinElemsDeletedInATransactionGoWithItsCommit()
        {
            // A random bin ID from 970000 to 979998 with no Bin row; only BinElem rows use it.
            int bin = 970000 + new Random().Next(9999);
            // One element in that bin; its ElemID and ElemType are only values to fill the
            // columns.
            Sql("INSERT INTO BinElem(BinID, ElemID, ElemType) VALUES (@1, 1, 3)", bin);
            try
            {
                WithLayeredDatabase(() =>
                {
                    IDADBTransaction transaction = DAFactory.Instance.CreateIDADBTransaction("DataAccessServicesTests");
                    try
                    {
                        // Begun before the delete so that the delete runs inside it.
                        Assert.True(transaction.BeginTransaction(System.Data.IsolationLevel.ReadCommitted) == ReturnCode.OK);
                        // The bin IDs whose elements go.
                        Assert.True(DAStatic.Instance.BinElemStatic.DeleteBinElems(transaction, new List<int> { bin }) == ReturnCode.OK);
                        // The commit still succeeds after the delete.
                        Assert.True(transaction.CommitTransaction() == ReturnCode.OK);
                    }
                    finally
                    {
                        transaction.Dispose();
                    }
                    // Counted on the test's own connection after the commit.
                    Assert.Equal(0, Convert.ToInt32(Sql("SELECT COUNT(*) FROM BinElem WHERE BinID = @1", bin)));
                });
            }
            finally
            {
                // Removes any element left if the delete failed.
                Sql("DELETE FROM BinElem WHERE BinID = @1", bin);
            }
        }

        // 025 AssetItemStatic.GetPreloadClipInfoFromAsset: an asset's ID gives the preload data of that asset's item.
        [Fact]
        public void PreloadClipInfoOfAnAssetIsThatOfItsItem()
        {
            // Storage, media item and asset share the name.
            string name = Name("M103PRE_");
            try
            {
                // A storage row for the item to point at.
                int storage = Convert.ToInt32(Sql("INSERT INTO Storage(Name) VALUES (@1); SELECT CAST(SCOPE_IDENTITY() AS int)", name));
                // The media item's FullPath is set to the name as well.
                int mediaItem = Convert.ToInt32(Sql("INSERT INTO MediaItem(Name, FullPath) VALUES (@1, @1); SELECT CAST(SCOPE_IDENTITY() AS int)", name));
                int asset = NewAsset(name);
                // The asset's PrimaryType is set to 0.
                Sql("UPDATE Asset SET PrimaryType = 0 WHERE ID = @1", asset);
                // The asset item is a cut in mode 0 and points at the media item and the storage.
                int assetItem = Convert.ToInt32(Sql("INSERT INTO AssetItem(AssetID, MediaItemID, StorageID, Name, Type, Mode) VALUES (@1, @2, @3, @4, @5, 0); SELECT CAST(SCOPE_IDENTITY() AS int)", asset, mediaItem, storage, name, CIPRemoteConstants.ASSETITEM_CUT));
                WithLayeredDatabase(() =>
                {
                    // Asked by the asset's ID, not the item's.
                    ReturnCodeGeneric<IDAPreloadClipInfo> info = DAStatic.Instance.AssetItemStatic.GetPreloadClipInfoFromAsset(asset);
                    Assert.True(info.ReturnCode == ReturnCode.OK);
                    // The info's ID is the asset item's ID.
                    Assert.Equal(assetItem, info.ReturnValue.ID);
                });
            }
            finally
            {
                // Assets and items first, then the media item and the storage.
                DropAssets(name);
                Sql("DELETE FROM MediaItem WHERE Name = @1; DELETE FROM Storage WHERE Name = @1", name);
            }
        }

        // 025 IpdBasedPlaylistElemStatic.AreEqual: two playlist items whose elements have the same bounds are equal.
        [Fact]
        public void PlaylistItemsWithTheSameElementsAreEqual()
        {
            // Both playlist items share the name.
            string name = Name("M103EQ_");
            // One statement reused for both items; MAX(ID) gives the newer one each time.
            string item = "INSERT INTO IpdBasedPlaylistItem(Name) VALUES (@1); SELECT MAX(ID) FROM IpdBasedPlaylistItem WHERE Name = @1";
            int first = Convert.ToInt32(Sql(item, name));
            int second = Convert.ToInt32(Sql(item, name));
            // Each element has the same bounds; only its GUID differs.
            string elem = "INSERT INTO IpdBasedPlaylistElem(IpdBasedPlaylistItemID, Guid, VideoBorneIn, AudioBorneIn, TypeBorneIn, TypeBorneOut) VALUES (@1, @2, 100, 100, 0, 0)";
            // One element for each item, with its own GUID.
            Sql(elem, first, Guid.NewGuid());
            Sql(elem, second, Guid.NewGuid());
            try
            {
                WithLayeredDatabase(() =>
                {
                    // The two items are compared by ID.
                    ReturnCodeGeneric<bool> equal = DAStatic.Instance.IpdBasedPlaylistElemStatic.AreEqual(first, second);
                    Assert.True(equal.ReturnCode == ReturnCode.OK);
                    // True: equal bounds make the items equal, although their GUIDs differ.
                    Assert.True(equal.ReturnValue);
                });
            }
            finally
            {
                // Elements of both items first, then the items by name.
                Sql("DELETE FROM IpdBasedPlaylistElem WHERE IpdBasedPlaylistItemID IN (@1, @2); DELETE FROM IpdBasedPlaylistItem WHERE Name = @3", first, second, name);
            }
        }

        // 025 SourceItemStatic.GetNbOfOnlineSourceItemFromStorage: the online items counted are those of the type asked for.
        [Fact]
        public void OnlineSourceItemsOfAStorageAreCountedByTheTypeAsked()
        {
            // Storage and source item share the name.
            string name = Name("M103NB_");
            // The storage's ID comes from SCOPE_IDENTITY.
            int storage = Convert.ToInt32(Sql("INSERT INTO Storage(Name) VALUES (@1); SELECT CAST(SCOPE_IDENTITY() AS int)", name));
            // One online recorder on that storage.
            Sql("INSERT INTO SourceItem(Name, StorageID, Type, Online) VALUES (@1, @2, @3, @4)", name, storage, (byte)CIPRemoteConstants.SourceItemType.RECORDER, (byte)CIPRemoteConstants.OnlineStatus.ONLINE);
            try
            {
                WithLayeredDatabase(() =>
                {
                    // Asked for recorders on this storage.
                    ReturnCodeGeneric<int> count = DAStatic.Instance.SourceItemStatic.GetNbOfOnlineSourceItemFromStorage(storage, CIPRemoteConstants.SourceItemType.RECORDER);
                    Assert.True(count.ReturnCode == ReturnCode.OK);
                    // Exactly the one recorder seeded above.
                    Assert.Equal(1, count.ReturnValue);
                });
            }
            finally
            {
                // Source item, then storage.
                Sql("DELETE FROM SourceItem WHERE Name = @1; DELETE FROM Storage WHERE Name = @1", name);
            }
        }

        internal static object Sql(string _Sql, params object[] _Values)
        {
            // The using block disposes the connection when the call returns or throws.
            using (System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection("Data Source=127.0.0.1;Initial Catalog=IPDirector;User ID=sa;Password="))
            {
                connection.Open();
                System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(_Sql, connection);
                // AddWithValue takes the SQL type from each value's CLR type. DBNull.Value is sent
                // as NULL.
                for (int i = 0; i < _Values.Length; i++) command.Parameters.AddWithValue("@" + (i + 1), _Values[i]);
                return command.ExecuteScalar();
            }
        }

        // A name no other run uses: _Prefix and eight hex digits.
        private static string Name(string _Prefix)
        {
            // The "N" format gives 32 hex digits without dashes; the first eight are kept.
            return _Prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        private static int NewAsset(string _name, int? _msListID = null)
        {
            // A null int? boxes to null, so ?? passes DBNull.Value and the column gets NULL. The
            // cast to object is needed because int? and DBNull have no common type for ??.
            return Convert.ToInt32(Sql("INSERT INTO Asset(Name, MSListID, MSListPos) VALUES (@1, @2, 1); SELECT CAST(SCOPE_IDENTITY() AS int)", _name, (object)_msListID ?? DBNull.Value));
        }

        // Removes the assets named _name with their keywords and items.
        private static void DropAssets(string _name)
        {
            // Keyword links go first, matched through the assets' name.
            Sql("DELETE FROM AssetKeyword WHERE AssetID IN (SELECT ID FROM Asset WHERE Name = @1)", _name);
            // Items go next, found the same way.
            Sql("DELETE FROM AssetItem WHERE AssetID IN (SELECT ID FROM Asset WHERE Name = @1)", _name);
            // The assets last, once nothing points at them.
            Sql("DELETE FROM Asset WHERE Name = @1", _name);
        }
    }
}
