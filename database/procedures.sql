-- The procedures (TorbetorSp_*) and functions (TorbetorFct_*) that the code calls by name, written from their
-- callers, in the forms of stubs/SqlServer/CONVENTIONS.md: a T-SQL procedure is a PostgreSQL function with its
-- parameters named like the T-SQL ones (lower case, without @), output parameters INOUT and the return value
-- an OUT return_value. Loaded after schema.sql and functions.sql.
-- ValidateIPEngine, IsUseKey2OK, IsExpectedDLL and the floating-licence procedures belong to the licence server:
-- they always refuse.
SET search_path = dbo, public;

-- The database version that the programs compare with database/Version.config (049 CIpRemoteDb.Connect,
-- 124 backup/restore/upgrade, 104, 025), in their form "IpRemoteDB <version>" (124 reads the part after the space).
CREATE FUNCTION dbo.TorbetorFct_GetVersionDB() RETURNS text LANGUAGE sql IMMUTABLE AS $$ SELECT 'IpRemoteDB 05.16.40'::text $$;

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
DECLARE
    l_inside boolean;
BEGIN
    -- a node does not move under itself or one of its descendants (the tree would lose the loop)
    EXECUTE format('WITH RECURSIVE sub(ID) AS (SELECT $1 UNION SELECT t.ID FROM %1$s t JOIN sub ON t.NParentID = sub.ID)'
        || ' SELECT EXISTS (SELECT 1 FROM sub WHERE ID = $2)', tablename) INTO l_inside USING idnode, newparent;
    IF l_inside THEN
        RAISE EXCEPTION 'node % cannot move under its own subtree (%)', idnode, newparent;
    END IF;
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

-- Clips (AssetItem) and assets: the statuses come from the callers (025 AssetItemStatic: valid 1, growing 1,
-- to delete 128, updating 8, to update 5, unavailable 2).
-- 025 AssetItemStatic.LogicalDeleteAssetItem: the clip LsmID/Camera of the XT @LsmSerialNum is marked to delete.
-- Return value 0 done, 1 the clip is protected, 3 no such live clip.
CREATE FUNCTION dbo.TorbetorSp_LogicalDeleteAssetItem(p_lsmserialnum integer, p_lsmid smallint, p_camera varchar,
    p_sqlstatusvalid smallint, p_sqlstatusgrowing smallint, p_sqlstatustodelete smallint, p_sqlstatusupdating smallint,
    p_sqlstatustoupdate smallint, INOUT p_assetitemid integer DEFAULT NULL, INOUT p_assetid integer DEFAULT NULL,
    OUT return_value integer)
LANGUAGE plpgsql AS $$
DECLARE
    l_protected smallint;
BEGIN
    SELECT a.ID, a.AssetID, a.ProtectedStatus INTO p_assetitemid, p_assetid, l_protected FROM dbo.AssetItem a
        WHERE a.LsmSerialNum = p_lsmserialnum AND a.LsmID = p_lsmid AND a.Camera = p_camera
          AND a.Status IN (p_sqlstatusvalid, p_sqlstatusgrowing, p_sqlstatusupdating, p_sqlstatustoupdate)
        ORDER BY a.ID LIMIT 1;
    IF NOT FOUND THEN
        return_value := 3;
    ELSIF COALESCE(l_protected, 0) <> 0 THEN
        return_value := 1;
    ELSE
        UPDATE dbo.AssetItem SET Status = p_sqlstatustodelete WHERE ID = p_assetitemid;
        return_value := 0;
    END IF;
END $$;

-- 025/074/134: the valid clip @assetItemID is marked to delete and goes offline (2, as the clip lists that follow
-- its deleted broadcast read it: Online = 1, or Online = 2 with Status < 128); 1 when there is no valid clip of that ID.
CREATE FUNCTION dbo.TorbetorSp_LogicalDeleteAssetItemFromID(p_assetitemid integer, p_sqlstatusvalid smallint,
    p_sqlstatustodelete smallint) RETURNS integer
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE dbo.AssetItem SET Status = p_sqlstatustodelete, Online = 2 WHERE ID = p_assetitemid AND Status = p_sqlstatusvalid;
    RETURN CASE WHEN FOUND THEN 0 ELSE 1 END;
END $$;

-- 025 AssetItemStatic: the clips of @LsmSerialNum that were valid or growing become unavailable and offline.
CREATE FUNCTION dbo.TorbetorSp_SetAllLsmAssetItemToUnavailable(p_lsmserialnum integer, p_sqlstatusvalid smallint,
    p_sqlstatusgrowing smallint, p_sqlstatusunavailable smallint, p_sqlstatustodelete smallint, p_offlinevalue smallint)
RETURNS integer LANGUAGE plpgsql AS $$
BEGIN
    UPDATE dbo.AssetItem SET Status = p_sqlstatusunavailable, Online = p_offlinevalue
        WHERE LsmSerialNum = p_lsmserialnum AND Status IN (p_sqlstatusvalid, p_sqlstatusgrowing);
    RETURN 0;
END $$;

-- Removes the assets that have no clip left.
CREATE FUNCTION dbo.Asset_DeleteEmpty() RETURNS void LANGUAGE sql AS $$
    DELETE FROM dbo.AssetKeyword k WHERE NOT EXISTS (SELECT 1 FROM dbo.AssetItem i WHERE i.AssetID = k.AssetID);
    DELETE FROM dbo.Asset a WHERE NOT EXISTS (SELECT 1 FROM dbo.AssetItem i WHERE i.AssetID = a.ID);
$$;

-- 025 AssetStatic.PhysicalRemove: the asset (by ID), its clips and keywords.
CREATE FUNCTION dbo.TorbetorSp_PhysicalDeleteAsset(p_assetid integer) RETURNS integer
LANGUAGE plpgsql AS $$
BEGIN
    DELETE FROM dbo.AssetItemAccess WHERE AssetItemID IN (SELECT ID FROM dbo.AssetItem WHERE AssetID = p_assetid);
    DELETE FROM dbo.AssetItem WHERE AssetID = p_assetid;
    DELETE FROM dbo.AssetKeyword WHERE AssetID = p_assetid;
    DELETE FROM dbo.Asset WHERE ID = p_assetid;
    RETURN 0;
END $$;

-- 025: the clips marked to delete (128) go, with the assets they leave empty.
CREATE FUNCTION dbo.TorbetorSp_PhysicalDeleteMedia() RETURNS integer
LANGUAGE plpgsql AS $$
BEGIN
    DELETE FROM dbo.AssetItemAccess WHERE AssetItemID IN (SELECT ID FROM dbo.AssetItem WHERE Status = 128);
    DELETE FROM dbo.AssetItem WHERE Status = 128;
    PERFORM dbo.Asset_DeleteEmpty();
    RETURN 0;
END $$;

-- 025: every clip of the XT @SerialNum (every XT clip when NULL) goes, with the assets it leaves empty.
CREATE FUNCTION dbo.TorbetorSp_PhysicalDeleteAllAssetItem(p_serialnum integer DEFAULT NULL) RETURNS integer
LANGUAGE plpgsql AS $$
BEGIN
    DELETE FROM dbo.AssetItemAccess WHERE AssetItemID IN (SELECT ID FROM dbo.AssetItem
        WHERE LsmSerialNum = p_serialnum OR (p_serialnum IS NULL AND LsmSerialNum IS NOT NULL));
    DELETE FROM dbo.AssetItem WHERE LsmSerialNum = p_serialnum OR (p_serialnum IS NULL AND LsmSerialNum IS NOT NULL);
    PERFORM dbo.Asset_DeleteEmpty();
    RETURN 0;
END $$;

-- Published groups (the names of the groups an element is shared with, IsProprio 0), kept in PublishedGroupList.
CREATE FUNCTION dbo.TorbetorSp_UpdatePublishedGroupsForAnAssetItem(p_assetitemid integer) RETURNS integer
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE dbo.AssetItem SET PublishedGroupList = (SELECT string_agg(COALESCE(u.Name, u.Login), ', ' ORDER BY COALESCE(u.Name, u.Login))
        FROM dbo.AssetItemAccess x JOIN dbo.Users u ON u.ID = x.UserID
        WHERE x.AssetItemID = p_assetitemid AND NOT COALESCE(x.IsProprio, false))
    WHERE ID = p_assetitemid;
    RETURN 0;
END $$;

CREATE FUNCTION dbo.TorbetorSp_UpdatePublishedGroupsForAnEdit(p_editid integer) RETURNS integer
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE dbo.Edit SET PublishedGroupList = (SELECT string_agg(COALESCE(u.Name, u.Login), ', ' ORDER BY COALESCE(u.Name, u.Login))
        FROM dbo.EditAccess x JOIN dbo.Users u ON u.ID = x.UserID
        WHERE x.EditID = p_editid AND NOT COALESCE(x.IsProprio, false))
    WHERE ID = p_editid;
    RETURN 0;
END $$;

-- 109/025: the suffix of the user-field tables (UFAsset_n, UFLog_n, ...) that takes the next user field: the set
-- with the fewest columns.
CREATE FUNCTION dbo.TorbetorSp_GetSuffixTableForNewUserField(p_size integer DEFAULT NULL) RETURNS integer
LANGUAGE sql AS $$
    SELECT s.n FROM generate_series(0, 5) s(n)
    ORDER BY (SELECT count(*) FROM information_schema.columns c
              WHERE c.table_schema = 'dbo' AND c.table_name = 'ufasset_' || s.n), s.n
    LIMIT 1
$$;

-- Virtual XT clip of an asset: the first online hi-res XT clip (@ModeHiRes, @AssetItemTypeXT, @Online) gives the
-- asset's VirtualLsm* columns; @AssetUpdated tells whether they changed.
CREATE FUNCTION dbo.Asset_SetVirtualLsm(p_assetid integer, p_modehires smallint, p_assetitemtypext smallint,
    p_online smallint) RETURNS boolean
LANGUAGE plpgsql AS $$
DECLARE
    l_item record;
BEGIN
    SELECT i.LsmSerialNum, i.LsmNum, i.LsmID, i.Camera, i.DisplayLsmKey, i.SortLsmKey1, i.SortLsmKey2, i.SortLsmKey3,
           i.SortLsmKey4 INTO l_item
        FROM dbo.AssetItem i WHERE i.AssetID = p_assetid AND i.Mode = p_modehires AND i.Type = p_assetitemtypext
          AND i.Online = p_online ORDER BY i.ID LIMIT 1;
    UPDATE dbo.Asset a SET VirtualLsmSerialNum = l_item.LsmSerialNum, VirtualLsmNum = l_item.LsmNum,
        VirtualLsmID = l_item.LsmID, VirtualCamera = l_item.Camera, VirtualDisplayLsmKey = l_item.DisplayLsmKey,
        VirtualSortLsmKey1 = l_item.SortLsmKey1, VirtualSortLsmKey2 = l_item.SortLsmKey2,
        VirtualSortLsmKey3 = l_item.SortLsmKey3, VirtualSortLsmKey4 = l_item.SortLsmKey4
    WHERE a.ID = p_assetid AND (a.VirtualLsmSerialNum, a.VirtualLsmNum, a.VirtualLsmID, a.VirtualCamera)
        IS DISTINCT FROM (l_item.LsmSerialNum, l_item.LsmNum, l_item.LsmID, l_item.Camera);
    RETURN FOUND;
END $$;

CREATE FUNCTION dbo.TorbetorSP_UpdateVirtualLsmID(p_assetid integer, p_modehires smallint, p_assetitemtypext smallint,
    p_online smallint, INOUT p_assetupdated boolean DEFAULT false, OUT return_value integer)
LANGUAGE plpgsql AS $$
BEGIN
    p_assetupdated := dbo.Asset_SetVirtualLsm(p_assetid, p_modehires, p_assetitemtypext, p_online);
    return_value := 0;
END $$;

CREATE FUNCTION dbo.TorbetorSp_UpdateVirtualLsmIDAfterDirectoryIsDeleted(p_directoryid integer, p_modehires smallint,
    p_assetitemtypext smallint, p_online smallint, p_sqlstatusvalid smallint) RETURNS integer
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM dbo.Asset_SetVirtualLsm(a.AssetID, p_modehires, p_assetitemtypext, p_online)
        FROM (SELECT DISTINCT AssetID FROM dbo.AssetItem WHERE DirectoryID = p_directoryid) a;
    RETURN 0;
END $$;

CREATE FUNCTION dbo.TorbetorSp_UpdateVirtualLsmIDAfterLsmIsSetToOffline(p_lsmserialnum integer, p_modehires smallint,
    p_assetitemtypext smallint, p_online smallint, p_sqlstatusvalid smallint) RETURNS integer
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM dbo.Asset_SetVirtualLsm(a.AssetID, p_modehires, p_assetitemtypext, p_online)
        FROM (SELECT DISTINCT AssetID FROM dbo.AssetItem WHERE LsmSerialNum = p_lsmserialnum) a;
    RETURN 0;
END $$;

CREATE FUNCTION dbo.TorbetorSp_UpdateVirtualLsmIDAfterStorageManagementChanged(p_storageid integer, p_modehires smallint,
    p_assetitemtypext smallint, p_online smallint, p_sqlstatusvalid smallint) RETURNS integer
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM dbo.Asset_SetVirtualLsm(a.AssetID, p_modehires, p_assetitemtypext, p_online)
        FROM (SELECT DISTINCT i.AssetID FROM dbo.AssetItem i JOIN dbo.Directory d ON d.ID = i.DirectoryID
              WHERE d.StorageID = p_storageid) a;
    RETURN 0;
END $$;

-- Directories of a storage (124 frmEditConfig, 025 DirectoryStatic): their clips go offline (and, when the storage
-- is removed, are marked with @SQLStatusToDelete).
CREATE FUNCTION dbo.TorbetorSp_DisableDirectory(p_storageid integer, p_sqlstatustodelete smallint, p_offlinevalue smallint)
RETURNS integer LANGUAGE plpgsql AS $$
BEGIN
    UPDATE dbo.AssetItem SET Status = p_sqlstatustodelete, Online = p_offlinevalue
        WHERE DirectoryID IN (SELECT ID FROM dbo.Directory WHERE StorageID = p_storageid);
    RETURN 0;
END $$;

CREATE FUNCTION dbo.TorbetorSp_SetDirectoryItemsToOffline(p_storageid integer, p_offlinevalue smallint,
    p_synchroid integer DEFAULT NULL) RETURNS integer
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE dbo.AssetItem SET Online = p_offlinevalue
        WHERE DirectoryID IN (SELECT ID FROM dbo.Directory WHERE StorageID = p_storageid);
    RETURN 0;
END $$;

-- 124 frmEditConfig: a Director's Cut gateway and its inputs.
CREATE FUNCTION dbo.TorbetorSp_DeleteGateway(p_gatewayid integer) RETURNS integer
LANGUAGE plpgsql AS $$
BEGIN
    DELETE FROM dbo.DC_GatewayInput WHERE GatewayID = p_gatewayid;
    DELETE FROM dbo.DC_Gateway WHERE ID = p_gatewayid;
    RETURN 0;
END $$;

-- Resource management between the SynchroDB servers (025 RessourceManagementStatic): each resource of the type
-- (XT machines for LSM, directories for Directory) has a RessourceManagement row; the calling SynchroDB
-- @NumSynchro takes the unmanaged ones (SynchroManaging -1) and keeps its own alive, up to its percentage.
CREATE FUNCTION dbo.RessourceManagement_Take(p_numsynchro integer, percent integer, p_ressourcetype smallint,
    ids integer[]) RETURNS integer
LANGUAGE plpgsql AS $$
DECLARE
    l_total integer := COALESCE(array_length(ids, 1), 0);
    l_mine integer;
BEGIN
    INSERT INTO dbo.RessourceManagement(RessourceID, RessourceType, SynchroRequestManaging, SynchroManaging)
        SELECT r, p_ressourcetype, -1, -1 FROM unnest(ids) r
        WHERE NOT EXISTS (SELECT 1 FROM dbo.RessourceManagement m WHERE m.RessourceID = r AND m.RessourceType = p_ressourcetype);
    UPDATE dbo.RessourceManagement SET SynchroManaging = -1
        WHERE RessourceType = p_ressourcetype AND SynchroManaging <> p_numsynchro AND WatchDogManaging < now() - interval '60 seconds';
    UPDATE dbo.RessourceManagement SET WatchDogManaging = now()
        WHERE RessourceType = p_ressourcetype AND SynchroManaging = p_numsynchro;
    SELECT count(*) INTO l_mine FROM dbo.RessourceManagement WHERE RessourceType = p_ressourcetype AND SynchroManaging = p_numsynchro;
    UPDATE dbo.RessourceManagement SET SynchroManaging = p_numsynchro, SynchroRequestManaging = -1, WatchDogManaging = now()
        WHERE RessourceType = p_ressourcetype AND RessourceID IN (
            SELECT m.RessourceID FROM dbo.RessourceManagement m
            WHERE m.RessourceType = p_ressourcetype AND m.SynchroManaging = -1 ORDER BY m.RessourceID
            LIMIT GREATEST(0, ceil(l_total * COALESCE(percent, 100) / 100.0)::integer - l_mine));
    RETURN 0;
END $$;

CREATE FUNCTION dbo.TorbetorSp_VerifyLSMManaging_Network(p_numsynchro integer, p_percentxttomanaged integer,
    p_ressourcetype smallint) RETURNS integer
LANGUAGE sql AS $$
    SELECT dbo.RessourceManagement_Take(p_numsynchro, p_percentxttomanaged, p_ressourcetype,
        ARRAY(SELECT s.ID FROM dbo.Storage s WHERE s.RoutageMachineNum IS NOT NULL AND s.SerialNumber IS NOT NULL))
$$;

CREATE FUNCTION dbo.TorbetorSp_VerifyDirectoryManaging_Network(p_numsynchro integer, p_percentdirectorytomanaged integer,
    p_ressourcetype smallint) RETURNS integer
LANGUAGE sql AS $$
    SELECT dbo.RessourceManagement_Take(p_numsynchro, p_percentdirectorytomanaged, p_ressourcetype,
        ARRAY(SELECT DISTINCT d.StorageID FROM dbo.Directory d WHERE d.StorageID IS NOT NULL))
$$;

-- 025: no SynchroDB manages the XT machines any more (RessourceType.LSM is 4).
CREATE FUNCTION dbo.TorbetorSP_ResetLSMManaging() RETURNS integer
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE dbo.RessourceManagement SET SynchroManaging = -1, SynchroRequestManaging = -1 WHERE RessourceType = 4;
    RETURN 0;
END $$;

-- 025 IpdBasedPlaylistElemStatic.GetMulticamPosOfElemGuid: the 1-based position of the element among the
-- elements of @ElemType and @SQLStatus of its playlist, in playlist order.
CREATE FUNCTION dbo.TorbetorSp_IpdBasedPlaylist_GetElemPosition(p_playlistitemelemguid uuid, p_sqlstatus smallint,
    p_elemtype smallint) RETURNS integer
LANGUAGE sql AS $$
    SELECT COALESCE((SELECT count(*)::integer FROM dbo.IpdBasedPlaylistElem o JOIN dbo.IpdBasedPlaylistElem e
            ON o.IpdBasedPlaylistItemID = e.IpdBasedPlaylistItemID
        WHERE e.Guid = p_playlistitemelemguid AND o.ElemType = p_elemtype AND o.SQLStatus = p_sqlstatus
          AND o."left" <= e."left"), 0)
$$;

-- Functions that the statements call (grid columns of 029/054/080 and the keyword readers of 077/025/136).
-- Keywords: Keyword.Type is the kind (1 keyword, 2 participant, as the callers pass it).
CREATE FUNCTION dbo.Keywords_Concat(ids integer[], p_type integer) RETURNS text LANGUAGE sql STABLE AS $$
    SELECT string_agg(k.Value, ', ' ORDER BY x.n) FROM unnest(ids) WITH ORDINALITY x(id, n)
        JOIN dbo.Keyword k ON k.ID = x.id WHERE p_type IS NULL OR k.Type = p_type
$$;
CREATE FUNCTION dbo.TorbetorFct_GetAssetKWsConcat(p_assetid integer, p_type integer, p_tctype integer DEFAULT NULL)
RETURNS text LANGUAGE sql STABLE AS $$
    SELECT dbo.Keywords_Concat(ARRAY(SELECT KeywordID FROM dbo.AssetKeyword WHERE AssetID = p_assetid ORDER BY Position), p_type)
$$;
CREATE FUNCTION dbo.TorbetorFct_GetEditKWsConcat(p_editid integer, p_type integer) RETURNS text LANGUAGE sql STABLE AS $$
    SELECT dbo.Keywords_Concat(ARRAY(SELECT KeywordID FROM dbo.EditKeyword WHERE EditID = p_editid ORDER BY Position), p_type)
$$;
CREATE FUNCTION dbo.TorbetorFct_GetLogKWsConcat(p_logid integer, p_type integer) RETURNS text LANGUAGE sql STABLE AS $$
    SELECT dbo.Keywords_Concat(ARRAY(SELECT KWID FROM dbo.LogKeyWord WHERE LogID = p_logid ORDER BY Num), p_type)
$$;
CREATE FUNCTION dbo.TorbetorFct_GetLogsheetKWsConcat(p_logsheetid integer, p_type integer) RETURNS text LANGUAGE sql STABLE AS $$
    SELECT dbo.Keywords_Concat(ARRAY(SELECT KWID FROM dbo.LogsheetKeyWord WHERE LogsheetID = p_logsheetid ORDER BY Num), p_type)
$$;
CREATE FUNCTION dbo.TorbetorFct_GetTimeLineKWsConcat(p_timelineid integer, p_type integer, p_tctype integer DEFAULT NULL)
RETURNS text LANGUAGE sql STABLE AS $$
    SELECT dbo.Keywords_Concat(ARRAY(SELECT x FROM dbo.TimeLine t, unnest(ARRAY[t.KWID1, t.KWID2, t.KWID3, t.KWID4, t.KWID5]) x
        WHERE t.ID = p_timelineid AND x IS NOT NULL), p_type)
$$;

-- The keywords of an asset, a clip (through its asset), a timeline: rows (ID, Value, Type, TypeID, Num).
CREATE FUNCTION dbo.TorbetorFct_GetAllAssetKWs(p_assetid integer)
RETURNS TABLE(ID integer, Value text, Type smallint, Num integer) LANGUAGE sql STABLE AS $$
    SELECT k.ID, k.Value, k.Type, a.Position FROM dbo.AssetKeyword a JOIN dbo.Keyword k ON k.ID = a.KeywordID
    WHERE a.AssetID = p_assetid
$$;
CREATE FUNCTION dbo.TorbetorFct_GetAssetItemKWs(p_assetitemid integer)
RETURNS TABLE(ID integer, Value text, TypeID smallint, Num integer) LANGUAGE sql STABLE AS $$
    SELECT k.ID, k.Value, k.Type, a.Position FROM dbo.AssetItem i JOIN dbo.AssetKeyword a ON a.AssetID = i.AssetID
        JOIN dbo.Keyword k ON k.ID = a.KeywordID
    WHERE i.ID = p_assetitemid ORDER BY a.Position
$$;
CREATE FUNCTION dbo.TorbetorFct_GetAllTimelineKWs(p_timelineid integer)
RETURNS TABLE(Value text, Type smallint) LANGUAGE sql STABLE AS $$
    SELECT k.Value, k.Type FROM dbo.TimeLine t, unnest(ARRAY[t.KWID1, t.KWID2, t.KWID3, t.KWID4, t.KWID5]) WITH ORDINALITY x(id, n)
        JOIN dbo.Keyword k ON k.ID = x.id
    WHERE t.ID = p_timelineid ORDER BY x.n
$$;
CREATE FUNCTION dbo.TorbetorFct_GetAllEditKWs(p_editid integer)
RETURNS TABLE(Value text, Type smallint) LANGUAGE sql STABLE AS $$
    SELECT k.Value, k.Type FROM dbo.EditKeyword e JOIN dbo.Keyword k ON k.ID = e.KeywordID
    WHERE e.EditID = p_editid ORDER BY e.Position
$$;

-- The bins that hold an element: BinElem.ElemType of the kind (the CIPRemoteConstants.BinElemType names of
-- assets/clips, playlists, timelines, edits).
CREATE FUNCTION dbo.Bins_Of(p_elemid integer, p_types integer[]) RETURNS text LANGUAGE sql STABLE AS $$
    SELECT string_agg(DISTINCT b.Name, ', ') FROM dbo.BinElem e JOIN dbo.Bin b ON b.ID = e.BinID
    WHERE e.ElemID = p_elemid AND e.ElemType = ANY (p_types)
$$;
CREATE FUNCTION dbo.TorbetorFct_GetAssetInBin(p_assetid integer) RETURNS text LANGUAGE sql STABLE AS $$
    SELECT dbo.Bins_Of(p_assetid, ARRAY[0])
$$;
CREATE FUNCTION dbo.TorbetorFct_GetPlaylistInBin(p_playlistid integer) RETURNS text LANGUAGE sql STABLE AS $$
    SELECT dbo.Bins_Of(p_playlistid, ARRAY[1])
$$;
CREATE FUNCTION dbo.TorbetorFct_GetTimeLineInBin(p_timelineid integer) RETURNS text LANGUAGE sql STABLE AS $$
    SELECT dbo.Bins_Of(p_timelineid, ARRAY[2])
$$;
CREATE FUNCTION dbo.TorbetorFct_GetEditInBin(p_editid integer) RETURNS text LANGUAGE sql STABLE AS $$
    SELECT dbo.Bins_Of(p_editid, ARRAY[3])
$$;

CREATE FUNCTION dbo.TorbetorFct_GetCategoryName(p_categoryid integer) RETURNS text LANGUAGE sql STABLE AS $$
    SELECT Name FROM dbo.Category WHERE ID = p_categoryid
$$;

-- The highest protection of the clips of an asset (0 when none is protected).
CREATE FUNCTION dbo.TorbetorFct_AssetProtected(p_assetid integer) RETURNS smallint LANGUAGE sql STABLE AS $$
    SELECT COALESCE(max(ProtectedStatus), 0)::smallint FROM dbo.AssetItem WHERE AssetID = p_assetid
$$;

-- 091: whether a clip of the asset is online (OnlineStatus ONLINE 1).
CREATE FUNCTION dbo.TorbetorFct_IsAssetOnline(p_assetid integer) RETURNS boolean LANGUAGE sql STABLE AS $$
    SELECT EXISTS (SELECT 1 FROM dbo.AssetItem WHERE AssetID = p_assetid AND Online = 1)
$$;

-- The number of clips a log is associated with (LogAsset rows still active).
CREATE FUNCTION dbo.TorbetorFct_NbLogAssociatedClips(p_logid integer) RETURNS integer LANGUAGE sql STABLE AS $$
    SELECT count(*)::integer FROM dbo.LogAsset WHERE LogID = p_logid AND NOT COALESCE(Deactivated, false)
$$;

-- The path of the logsheet folders that enclose the nested-set range [@Left, @Right].
CREATE FUNCTION dbo.TorbetorFct_GetLogSheetPath(p_left integer, p_right integer) RETURNS text LANGUAGE sql STABLE AS $$
    SELECT string_agg(Name, '\' ORDER BY "left") FROM dbo.Logsheet WHERE "left" < p_left AND "right" > p_right AND Level > 0
$$;

-- 143/031 rights: the logsheet (event) and the logsheets that enclose it.
CREATE FUNCTION dbo.TorbetorFct_GetEventParents(p_id integer) RETURNS TABLE(ID integer) LANGUAGE sql STABLE AS $$
    SELECT p.ID FROM dbo.Logsheet e JOIN dbo.Logsheet p ON p."left" <= e."left" AND p."right" >= e."right"
    WHERE e.ID = p_id
$$;

-- The clip that stands for the asset: its first valid clip, else its first clip.
CREATE FUNCTION dbo.TorbetorFct_GetResumeAssetItem(p_assetid integer) RETURNS integer LANGUAGE sql STABLE AS $$
    SELECT ID FROM dbo.AssetItem WHERE AssetID = p_assetid ORDER BY (Status = 1) DESC, ID LIMIT 1
$$;

-- Published groups of the elements that keep them in PublishedGroupList.
CREATE FUNCTION dbo.TorbetorFct_GetEditPublished(p_editid integer) RETURNS text LANGUAGE sql STABLE AS $$
    SELECT PublishedGroupList FROM dbo.Edit WHERE ID = p_editid
$$;
CREATE FUNCTION dbo.TorbetorFct_GetPlaylistPublished(p_playlistid integer) RETURNS text LANGUAGE sql STABLE AS $$
    SELECT PublishedGroupList FROM dbo.IpdBasedPlaylistItem WHERE ID = p_playlistid
$$;

-- The date of the XT (SDTI) network: this server's time moved by SDTIParams.SDTI_Date_Offset (a datetime counted
-- from 1900-01-01, as T-SQL adds datetimes); 135 StatusPollingClient, 025 SDTIParamsStatic, 080/029 date filters
-- (hours back, or days back at midnight).
CREATE FUNCTION dbo.GetSDTIDate() RETURNS timestamp LANGUAGE sql STABLE AS $$
    SELECT localtimestamp + COALESCE((SELECT SDTI_Date_Offset - timestamp '1900-01-01' FROM dbo.SDTIParams LIMIT 1), interval '0')
$$;
CREATE FUNCTION dbo.GetSDTIDate_WithOffset(p_hours integer) RETURNS timestamp LANGUAGE sql STABLE AS $$
    SELECT dbo.GetSDTIDate() + p_hours * interval '1 hour'
$$;
CREATE FUNCTION dbo.GetSDTIDate_DateOnly_WithOffset(p_days integer) RETURNS timestamp LANGUAGE sql STABLE AS $$
    SELECT date_trunc('day', dbo.GetSDTIDate()) + p_days * interval '1 day'
$$;

-- Playlist element trees (025 IpdBasedPlaylistElemStatic): the elements of one playlist (IpdBasedPlaylistItemID)
-- form a nested-set tree; groups (loops) hold elements. OperationType records the pending operation of an element
-- (0 none); -5 answers "another operation is already pending".
CREATE FUNCTION dbo.TorbetorSp_IpdBasedPlaylist_NestedTree_MultiMove(p_ipdbasedplaylistitemid integer,
    p_idnodefirst integer, p_idnodelast integer, p_parentguid uuid DEFAULT NULL, p_previousnodeguid uuid DEFAULT NULL,
    p_setoperationtype smallint DEFAULT 0) RETURNS integer
LANGUAGE plpgsql AS $$
DECLARE
    l_filter text := ' AND IpdBasedPlaylistElem.IpdBasedPlaylistItemID = ' || p_ipdbasedplaylistitemid;
    l_ids integer[] := dbo.NestedTree_Siblings('IpdBasedPlaylistElem', l_filter, p_idnodefirst, p_idnodelast);
    l_parent integer;
    l_prev integer;
    l_id integer;
BEGIN
    IF l_ids IS NULL THEN
        RETURN 1;
    END IF;
    SELECT e.ID INTO l_parent FROM dbo.IpdBasedPlaylistElem e WHERE e.IpdBasedPlaylistItemID = p_ipdbasedplaylistitemid AND e.Guid = p_parentguid;
    SELECT e.ID INTO l_prev FROM dbo.IpdBasedPlaylistElem e WHERE e.IpdBasedPlaylistItemID = p_ipdbasedplaylistitemid AND e.Guid = p_previousnodeguid;
    l_prev := COALESCE(l_prev, 0);
    FOREACH l_id IN ARRAY l_ids LOOP
        PERFORM dbo.NestedTree_Place('IpdBasedPlaylistElem', l_filter, l_id, COALESCE(l_parent, 0), l_prev);
        l_prev := l_id;
    END LOOP;
    UPDATE dbo.IpdBasedPlaylistElem SET OperationType = p_setoperationtype WHERE ID = ANY (l_ids);
    RETURN 0;
END $$;

-- Moves the elements @FirstIdNode..@LastIdNode to the end of the group @NewParentID (NULL: the top level);
-- elements of @ElemTypeRefused cannot go (1).
CREATE FUNCTION dbo.TorbetorSp_IpdBasedPlaylist_NestedTree_AddElemInGroup(p_ipdbasedplaylistitemid integer,
    p_firstidnode integer, p_lastidnode integer, p_verifyelemtomoveoperationtype boolean DEFAULT false,
    p_newparentid integer DEFAULT NULL, p_operationtype smallint DEFAULT 0, p_elemtyperefused smallint DEFAULT NULL)
RETURNS integer LANGUAGE plpgsql AS $$
DECLARE
    l_filter text := ' AND IpdBasedPlaylistElem.IpdBasedPlaylistItemID = ' || p_ipdbasedplaylistitemid;
    l_ids integer[] := dbo.NestedTree_Siblings('IpdBasedPlaylistElem', l_filter, p_firstidnode, p_lastidnode);
    l_prev integer;
    l_id integer;
BEGIN
    IF l_ids IS NULL THEN
        RETURN 1;
    END IF;
    IF p_verifyelemtomoveoperationtype AND EXISTS (SELECT 1 FROM dbo.IpdBasedPlaylistElem
            WHERE ID = ANY (l_ids) AND COALESCE(OperationType, 0) <> 0) THEN
        RETURN -5;
    END IF;
    IF EXISTS (SELECT 1 FROM dbo.IpdBasedPlaylistElem WHERE ID = ANY (l_ids) AND ElemType = p_elemtyperefused) THEN
        RETURN 1;
    END IF;
    SELECT e.ID INTO l_prev FROM dbo.IpdBasedPlaylistElem e
        WHERE e.IpdBasedPlaylistItemID = p_ipdbasedplaylistitemid AND COALESCE(e.NParentID, 0) = COALESCE(p_newparentid, 0)
          AND NOT e.ID = ANY (l_ids)
        ORDER BY e."left" DESC LIMIT 1;
    l_prev := COALESCE(l_prev, 0);
    FOREACH l_id IN ARRAY l_ids LOOP
        PERFORM dbo.NestedTree_Place('IpdBasedPlaylistElem', l_filter, l_id, COALESCE(p_newparentid, 0), l_prev);
        l_prev := l_id;
    END LOOP;
    UPDATE dbo.IpdBasedPlaylistElem SET OperationType = p_operationtype WHERE ID = ANY (l_ids);
    RETURN 0;
END $$;

-- Dissolves the group @GroupIdNode: its elements take its place in its parent (@OperationType), the group element
-- is marked @OperationTypeDelete.
CREATE FUNCTION dbo.TorbetorSp_IpdBasedPlaylist_NestedTree_RemoveGroup(p_ipdbasedplaylistitemid integer,
    p_groupidnode integer, p_operationtype smallint DEFAULT 0, p_operationtypedelete smallint DEFAULT 0)
RETURNS integer LANGUAGE plpgsql AS $$
DECLARE
    l_filter text := ' AND IpdBasedPlaylistElem.IpdBasedPlaylistItemID = ' || p_ipdbasedplaylistitemid;
    l_parent integer;
BEGIN
    SELECT COALESCE(e.NParentID, 0) INTO l_parent FROM dbo.IpdBasedPlaylistElem e
        WHERE e.ID = p_groupidnode AND e.IpdBasedPlaylistItemID = p_ipdbasedplaylistitemid;
    IF NOT FOUND THEN
        RETURN 1;
    END IF;
    UPDATE dbo.IpdBasedPlaylistElem SET NParentID = l_parent, OperationType = p_operationtype WHERE NParentID = p_groupidnode;
    UPDATE dbo.IpdBasedPlaylistElem SET OperationType = p_operationtypedelete WHERE ID = p_groupidnode;
    PERFORM dbo.NestedTree_Number('IpdBasedPlaylistElem', l_filter, 0, 0, 0);
    RETURN 0;
END $$;

-- The groups a logsheet or timeline is shared with (IsProprio 0), as the grids show them.
CREATE FUNCTION dbo.Published_Names(p_userids integer[]) RETURNS text LANGUAGE sql STABLE AS $$
    SELECT string_agg(COALESCE(u.Name, u.Login), ', ' ORDER BY COALESCE(u.Name, u.Login)) FROM dbo.Users u WHERE u.ID = ANY (p_userids)
$$;
CREATE FUNCTION dbo.TorbetorFct_GetLogsheetPublished(p_logsheetid integer) RETURNS text LANGUAGE sql STABLE AS $$
    SELECT dbo.Published_Names(ARRAY(SELECT UserID FROM dbo.LogsheetAccess WHERE LogsheetID = p_logsheetid AND NOT COALESCE(IsProprio, false)))
$$;
CREATE FUNCTION dbo.TorbetorFct_GetTimeLinePublished(p_timelineid integer) RETURNS text LANGUAGE sql STABLE AS $$
    SELECT dbo.Published_Names(ARRAY(SELECT UserID FROM dbo.TimeLineAccess WHERE TimeLineID = p_timelineid AND NOT COALESCE(IsProprio, false)))
$$;

-- The number of clips (elements with a clip) of a playlist.
CREATE FUNCTION dbo.TorbetorFct_GetPaylistClipCount(p_playlistid integer, p_countmode integer DEFAULT NULL,
    p_mestatus integer DEFAULT NULL) RETURNS integer LANGUAGE sql STABLE AS $$
    SELECT count(*)::integer FROM dbo.IpdBasedPlaylistElem WHERE IpdBasedPlaylistItemID = p_playlistid AND AssetItemID IS NOT NULL
$$;

-- a playlist's elements of either element status, in playlist order, with the clip of each (its asset item's name,
-- status, online status, server and asset), as 077 PlaylistItem.LoadFromDBEx and 143 read them
CREATE VIEW dbo.PlaylistElemExtendInfos AS
    SELECT e.*, a.Name AS ClipName, a.Status, a.Online AS AssetItemOnlineStatus, a.LsmSerialNum, a.AssetID FROM dbo.PlaylistElem e LEFT JOIN dbo.AssetItem a ON a.ID = e.AssetItemID;
CREATE FUNCTION dbo.TorbetorFct_GetElemPlsExtendInfos2(p_playlistitemid integer, p_sqlstatus integer, p_current integer)
RETURNS SETOF dbo.PlaylistElemExtendInfos LANGUAGE sql STABLE AS $$
    SELECT * FROM dbo.PlaylistElemExtendInfos
    WHERE PlaylistItemID = p_playlistitemid AND SQLStatus IN (p_sqlstatus, p_current) ORDER BY IpdPosition
$$;
-- one element of them, as 077 PlaylistCtrlPlaylistElem.LoadFromDBEx reads it (115's player loads so the element on air)
CREATE FUNCTION dbo.TorbetorFct_GetElemPlsExtendInfosForOneElem2(p_playlistitemid integer, p_sqlstatus integer, p_current integer,
    p_elemid integer) RETURNS SETOF dbo.PlaylistElemExtendInfos LANGUAGE sql STABLE AS $$
    SELECT * FROM dbo.TorbetorFct_GetElemPlsExtendInfos2(p_playlistitemid, p_sqlstatus, p_current) WHERE ID = p_elemid
$$;

-- the status icons of an asset in the browse grid (054 DataClassAsset reads the bits: 8 clip high, 4 clip low,
-- 2/32 file high online/offline, 1/16 file low online/offline). A clip is high-res and online while one of its items is
-- online on a video server (Online 1, as TorbetorFct_IsAssetOnline reads it); file bits are not computed.
CREATE FUNCTION dbo.TorbetorFct_GetStatusAsset(p_assetid integer) RETURNS integer LANGUAGE sql STABLE AS $$
    SELECT CASE WHEN dbo.TorbetorFct_IsAssetOnline(p_assetid) THEN 8 ELSE 0 END
$$;
