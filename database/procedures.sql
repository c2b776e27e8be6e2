-- The procedures (TorbetorSp_*) and functions (TorbetorFct_*) that the code calls by name, written from their
-- callers, in the forms of stubs/SqlServer/CONVENTIONS.md: a T-SQL procedure is a PostgreSQL function with its
-- parameters named like the T-SQL ones (lower case, without @), output parameters INOUT and the return value
-- an OUT return_value. Loaded after schema.sql and functions.sql.
-- ValidateIPEngine, IsUseKey2OK, IsExpectedDLL and the floating-licence procedures belong to the licence server:
-- they always refuse.
SET search_path = dbo, public;

-- The database version that the programs compare with database/Version.config (049 CIpRemoteDb.Connect,
-- 124 backup/restore/upgrade, 104, 025).
CREATE FUNCTION dbo.TorbetorFct_GetVersionDB() RETURNS text LANGUAGE sql IMMUTABLE AS $$ SELECT '05.16.40'::text $$;

-- Parameter table (049/068 GetParameter, SetParameter; 112; 124): a missing key gives a NULL value.
CREATE FUNCTION dbo.TorbetorSp_GetParameter(key varchar, INOUT value varchar DEFAULT NULL, OUT return_value integer)
LANGUAGE plpgsql AS $$
BEGIN
    SELECT p.ParameterValue INTO value FROM dbo.Parameter p WHERE p.ParameterKey = key;
    return_value := CASE WHEN FOUND THEN 0 ELSE 1 END;
END $$;

CREATE FUNCTION dbo.TorbetorSp_SetParameter(key varchar, value varchar) RETURNS integer
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE dbo.Parameter SET ParameterValue = value WHERE ParameterKey = key;
    IF NOT FOUND THEN
        INSERT INTO dbo.Parameter(ParameterKey, ParameterValue) VALUES (key, value);
    END IF;
    RETURN 0;
END $$;

-- Licence server (048 CLicenceMgr.CallSPValidate, 065 LicenceManagement): no licence, the return value is not 1.
CREATE FUNCTION dbo.ValidateIPEngine(appnb integer, modnb integer, INOUT softkey varchar DEFAULT '',
    INOUT isthepc boolean DEFAULT false, INOUT ctstart bigint DEFAULT 0, INOUT ctexpiration bigint DEFAULT 0,
    INOUT keytype integer DEFAULT 0, INOUT isusekeyok bigint DEFAULT 0, OUT return_value integer)
LANGUAGE plpgsql AS $$
BEGIN
    isusekeyok := 0;
    keytype := 0;
    return_value := 0;
END $$;

-- 025 LicenceStatic.IsUseKey2OK: @pOK false, no extra data.
CREATE FUNCTION dbo.IsUseKey2OK(appnb integer, modnb integer, extradatamask integer, INOUT pok boolean DEFAULT false,
    INOUT pextradatavalue integer DEFAULT 0, OUT return_value integer)
LANGUAGE plpgsql AS $$
BEGIN
    pok := false;
    pextradatavalue := 0;
    return_value := 0;
END $$;

-- 025 LicenceStatic.IsExpectedDLL: not the expected build.
CREATE FUNCTION dbo.IsExpectedDLL(dllversion integer, INOUT return_value integer DEFAULT 0)
LANGUAGE plpgsql AS $$
BEGIN
    return_value := 0;
END $$;

-- Floating licences (025 LicenceStatic): no seat is ever taken (@RetVal 0).
CREATE FUNCTION dbo.TorbetorSp_TakeFloatingLicence(machineid integer, machinename varchar, applicationid integer,
    moduleid integer, INOUT startdate timestamp DEFAULT NULL, INOUT enddate timestamp DEFAULT NULL,
    INOUT status integer DEFAULT 0, INOUT retval integer DEFAULT 0, OUT return_value integer)
LANGUAGE plpgsql AS $$
BEGIN
    startdate := NULL;
    enddate := NULL;
    status := 0;
    retval := 0;
    return_value := 0;
END $$;

CREATE FUNCTION dbo.TorbetorSp_KeepAliveFloatingLicence(machineid integer, applicationid integer, moduleid integer,
    INOUT retval integer DEFAULT 0, OUT return_value integer)
LANGUAGE plpgsql AS $$
BEGIN
    retval := 0;
    return_value := 0;
END $$;

CREATE FUNCTION dbo.TorbetorSp_ReleaseFloatingLicence(machineid integer, applicationid integer, moduleid integer,
    INOUT retval integer DEFAULT 0, OUT return_value integer)
LANGUAGE plpgsql AS $$
BEGIN
    retval := 0;
    return_value := 0;
END $$;

CREATE FUNCTION dbo.TorbetorSp_CleanUpFloatingLicence() RETURNS integer LANGUAGE sql AS $$ SELECT 0 $$;

-- Counters: the next value comes back as the procedure's return value (@NextValue, ReturnValue).
CREATE SEQUENCE dbo.ClipMSListID_seq;
CREATE SEQUENCE dbo.ClipFillAndKeyID_seq;
CREATE SEQUENCE dbo.PLMSListID_seq;
CREATE SEQUENCE dbo.PLMSListFillKeyID_seq;
CREATE SEQUENCE dbo.RollGroupID_seq;
CREATE FUNCTION dbo.TorbetorSp_GetNextClipMSListID() RETURNS integer LANGUAGE sql AS $$ SELECT nextval('dbo.ClipMSListID_seq')::integer $$;
CREATE FUNCTION dbo.TorbetorSp_GetNextClipFillAndKeyID() RETURNS integer LANGUAGE sql AS $$ SELECT nextval('dbo.ClipFillAndKeyID_seq')::integer $$;
CREATE FUNCTION dbo.TorbetorSp_GetNextPLMSListID() RETURNS integer LANGUAGE sql AS $$ SELECT nextval('dbo.PLMSListID_seq')::integer $$;
CREATE FUNCTION dbo.TorbetorSp_GetNextPLMSListFillKeyID() RETURNS integer LANGUAGE sql AS $$ SELECT nextval('dbo.PLMSListFillKeyID_seq')::integer $$;
CREATE FUNCTION dbo.TorbetorSp_GetNextRollGroupID() RETURNS integer LANGUAGE sql AS $$ SELECT nextval('dbo.RollGroupID_seq')::integer $$;

-- Master election of the schedulers (084 CIpScheduler): the WatchDog row of each machine is refreshed; a machine
-- whose master is gone takes the place. @_OutStatus: 1 this machine works as master, 2 another machine replaced
-- this master, 3 this machine waits, 4 this machine starts as master.
CREATE FUNCTION dbo.TorbetorSp_WatchDog(_machineid integer, INOUT _outstatus smallint DEFAULT NULL,
    INOUT _outmasterid integer DEFAULT NULL, OUT return_value integer)
LANGUAGE plpgsql AS $$
DECLARE
    l_mine smallint;
    l_master integer;
BEGIN
    UPDATE dbo.WatchDog SET WatchDog1 = now() WHERE NumRoutage = _machineid RETURNING Status INTO l_mine;
    IF NOT FOUND THEN
        INSERT INTO dbo.WatchDog(NumRoutage, WatchDog1, Status) VALUES (_machineid, now(), 3);
        l_mine := 3;
    END IF;
    SELECT w.NumRoutage INTO l_master FROM dbo.WatchDog w
        WHERE w.Status = 1 AND w.NumRoutage <> _machineid AND w.WatchDog1 > now() - interval '60 seconds'
        ORDER BY w.WatchDog1 DESC LIMIT 1;
    IF l_master IS NOT NULL THEN
        _outstatus := CASE WHEN l_mine = 1 THEN 2 ELSE 3 END;
        _outmasterid := l_master;
    ELSIF l_mine = 1 THEN
        _outstatus := 1;
        _outmasterid := _machineid;
    ELSE
        UPDATE dbo.WatchDog SET Status = 1 WHERE NumRoutage = _machineid;
        _outstatus := 4;
        _outmasterid := _machineid;
    END IF;
    return_value := 0;
END $$;

-- SynchroDB master election (025 SynchroDBWatchDogStatic): the row of the machine is refreshed with its share
-- modes; a machine asking for the master status gets it when no live master is left. Out: the master's machine
-- ID and name, and this machine's status (MasterStatus 1 = master).
CREATE FUNCTION dbo.TorbetorSp_WatchDogSynchroDB_WithName(_machineid integer, requestmasterstatus boolean,
    xtmanagementmode smallint, cydariamanagementmode smallint, directorymanagementmode smallint,
    INOUT _outstatus smallint DEFAULT NULL, INOUT _outmasterid integer DEFAULT NULL,
    INOUT _outmastername varchar DEFAULT NULL, OUT return_value integer)
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE dbo.SynchroDBWatchDog SET WatchDog = now(), XTManagementMode = xtmanagementmode,
        CydaRiaManagementMode = cydariamanagementmode, DirectoryManagementMode = directorymanagementmode
        WHERE NumRoutage = _machineid;
    IF NOT FOUND THEN
        INSERT INTO dbo.SynchroDBWatchDog(NumRoutage, WatchDog, MasterStatus, XTManagementMode, CydaRiaManagementMode,
            DirectoryManagementMode)
        VALUES (_machineid, now(), 0, xtmanagementmode, cydariamanagementmode, directorymanagementmode);
    END IF;
    IF requestmasterstatus AND NOT EXISTS (SELECT 1 FROM dbo.SynchroDBWatchDog s WHERE s.MasterStatus = 1
            AND s.NumRoutage <> _machineid AND s.WatchDog > now() - interval '60 seconds') THEN
        UPDATE dbo.SynchroDBWatchDog SET MasterStatus = CASE WHEN NumRoutage = _machineid THEN 1 ELSE 0 END
            WHERE NumRoutage = _machineid OR MasterStatus = 1;
    END IF;
    SELECT s.MasterStatus INTO _outstatus FROM dbo.SynchroDBWatchDog s WHERE s.NumRoutage = _machineid;
    SELECT s.NumRoutage, s.MachineName INTO _outmasterid, _outmastername FROM dbo.SynchroDBWatchDog s
        WHERE s.MasterStatus = 1 ORDER BY s.WatchDog DESC LIMIT 1;
    return_value := 0;
END $$;

-- Nested-set trees (077/025 NestedSetTree): the rows of @TableName that @SQLFilterQuery (" AND ...") keeps form one
-- tree through NParentID (0 under the root); "Left", "Right" and Level are numbered from the root (Left 0, Level 0)
-- depth first, siblings in their "Left" order. Each procedure changes the links and renumbers the tree.
CREATE FUNCTION dbo.NestedTree_Number(tablename varchar, sqlfilterquery varchar, parent integer, lft integer,
    lvl integer) RETURNS integer
LANGUAGE plpgsql AS $$
DECLARE
    l_child integer;
    l_next integer := lft + 1;
    l_right integer;
BEGIN
    FOR l_child IN EXECUTE format('SELECT ID FROM %s WHERE COALESCE(NParentID, 0) = $1 %s ORDER BY "left", ID',
            tablename, COALESCE(sqlfilterquery, '')) USING parent LOOP
        l_right := dbo.NestedTree_Number(tablename, sqlfilterquery, l_child, l_next, lvl + 1);
        EXECUTE format('UPDATE %s SET "left" = $1, "right" = $2, Level = $3 WHERE ID = $4', tablename)
            USING l_next, l_right, lvl + 1, l_child;
        l_next := l_right + 1;
    END LOOP;
    RETURN l_next;
END $$;

-- Places the node @idnode under @parent right after @previousnode (0: first child), then renumbers.
CREATE FUNCTION dbo.NestedTree_Place(tablename varchar, sqlfilterquery varchar, idnode integer, parent integer,
    previousnode integer) RETURNS void
LANGUAGE plpgsql AS $$
DECLARE
    l_left integer;
BEGIN
    -- doubled numbers leave an odd slot after each sibling
    EXECUTE format('UPDATE %s SET "left" = "left" * 2 WHERE 1 = 1 %s', tablename, COALESCE(sqlfilterquery, ''));
    IF COALESCE(previousnode, 0) > 0 THEN
        EXECUTE format('SELECT "left" + 1 FROM %s WHERE ID = $1', tablename) INTO l_left USING previousnode;
    END IF;
    EXECUTE format('UPDATE %s SET NParentID = $1, "left" = $2 WHERE ID = $3', tablename)
        USING parent, COALESCE(l_left, -1), idnode;
    PERFORM dbo.NestedTree_Number(tablename, sqlfilterquery, 0, 0, 0);
END $$;

CREATE FUNCTION dbo.TorbetorSp_NestedTree_Insert(idnode integer, parent integer, previousnode integer DEFAULT 0,
    tablename varchar DEFAULT NULL, sqlfilterquery varchar DEFAULT '', usetransaction boolean DEFAULT true)
RETURNS integer LANGUAGE plpgsql AS $$
BEGIN
    PERFORM dbo.NestedTree_Place(tablename, sqlfilterquery, idnode, parent, previousnode);
    RETURN 0;
END $$;

CREATE FUNCTION dbo.TorbetorSp_NestedTree_Move(idnode integer, newparent integer, previousnode integer DEFAULT 0,
    tablename varchar DEFAULT NULL, sqlfilterquery varchar DEFAULT '', usetransaction boolean DEFAULT true)
RETURNS integer LANGUAGE plpgsql AS $$
BEGIN
    PERFORM dbo.NestedTree_Place(tablename, sqlfilterquery, idnode, newparent, previousnode);
    RETURN 0;
END $$;

-- The siblings from @firstidnode to @lastidnode, in their order.
CREATE FUNCTION dbo.NestedTree_Siblings(tablename varchar, sqlfilterquery varchar, firstidnode integer,
    lastidnode integer) RETURNS integer[]
LANGUAGE plpgsql AS $$
DECLARE
    l_parent integer;
    l_first integer;
    l_last integer;
    l_ids integer[];
BEGIN
    EXECUTE format('SELECT COALESCE(NParentID, 0), "left" FROM %s WHERE ID = $1', tablename) INTO l_parent, l_first
        USING firstidnode;
    EXECUTE format('SELECT "left" FROM %s WHERE ID = $1', tablename) INTO l_last USING lastidnode;
    EXECUTE format('SELECT array_agg(ID ORDER BY "left") FROM %s WHERE COALESCE(NParentID, 0) = $1'
        || ' AND "left" BETWEEN $2 AND $3 %s', tablename, COALESCE(sqlfilterquery, '')) INTO l_ids
        USING l_parent, l_first, l_last;
    RETURN l_ids;
END $$;

-- Moves the siblings from @firstidnode to @lastidnode (in their order) under @newparent after @previousnode.
CREATE FUNCTION dbo.TorbetorSp_NestedTree_MultiMove(firstidnode integer, lastidnode integer, newparent integer,
    previousnode integer DEFAULT 0, tablename varchar DEFAULT NULL, sqlfilterquery varchar DEFAULT '',
    usetransaction boolean DEFAULT true) RETURNS integer
LANGUAGE plpgsql AS $$
DECLARE
    l_ids integer[];
    l_prev integer := COALESCE(previousnode, 0);
    l_id integer;
BEGIN
    l_ids := dbo.NestedTree_Siblings(tablename, sqlfilterquery, firstidnode, lastidnode);
    IF l_ids IS NULL THEN
        RETURN 1;
    END IF;
    FOREACH l_id IN ARRAY l_ids LOOP
        PERFORM dbo.NestedTree_Place(tablename, sqlfilterquery, l_id, newparent, l_prev);
        l_prev := l_id;
    END LOOP;
    RETURN 0;
END $$;

-- Deletes the node and its subtree.
CREATE FUNCTION dbo.TorbetorSp_NestedTree_Delete(idnode integer, tablename varchar DEFAULT NULL,
    sqlfilterquery varchar DEFAULT '', usetransaction boolean DEFAULT true) RETURNS integer
LANGUAGE plpgsql AS $$
BEGIN
    EXECUTE format('WITH RECURSIVE sub(ID) AS (SELECT $1 UNION SELECT t.ID FROM %1$s t JOIN sub ON t.NParentID = sub.ID)'
        || ' DELETE FROM %1$s WHERE ID IN (SELECT ID FROM sub)', tablename) USING idnode;
    PERFORM dbo.NestedTree_Number(tablename, sqlfilterquery, 0, 0, 0);
    RETURN 0;
END $$;

-- Deletes the siblings from @firstidnode to @lastidnode with their subtrees.
CREATE FUNCTION dbo.TorbetorSp_NestedTree_MultiDelete(firstidnode integer, lastidnode integer,
    tablename varchar DEFAULT NULL, sqlfilterquery varchar DEFAULT '', usetransaction boolean DEFAULT true)
RETURNS integer LANGUAGE plpgsql AS $$
DECLARE
    l_ids integer[];
BEGIN
    l_ids := dbo.NestedTree_Siblings(tablename, sqlfilterquery, firstidnode, lastidnode);
    EXECUTE format('WITH RECURSIVE sub(ID) AS (SELECT unnest($1) UNION SELECT t.ID FROM %1$s t JOIN sub ON t.NParentID = sub.ID)'
        || ' DELETE FROM %1$s WHERE ID IN (SELECT ID FROM sub)', tablename) USING l_ids;
    PERFORM dbo.NestedTree_Number(tablename, sqlfilterquery, 0, 0, 0);
    RETURN 0;
END $$;

-- Deletes the node; its children take its place under its parent.
CREATE FUNCTION dbo.TorbetorSp_NestedTree_DeleteAndMoveSon(idnode integer, tablename varchar DEFAULT NULL,
    sqlfilterquery varchar DEFAULT '', usetransaction boolean DEFAULT true) RETURNS integer
LANGUAGE plpgsql AS $$
BEGIN
    EXECUTE format('UPDATE %1$s SET NParentID = (SELECT n.NParentID FROM %1$s n WHERE n.ID = $1) WHERE NParentID = $1',
        tablename) USING idnode;
    EXECUTE format('DELETE FROM %s WHERE ID = $1', tablename) USING idnode;
    PERFORM dbo.NestedTree_Number(tablename, sqlfilterquery, 0, 0, 0);
    RETURN 0;
END $$;
