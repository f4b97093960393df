-- SYVIVO: the stored procedures behind the model's function imports, and the seed rows the code
-- needs. Loaded with the mariadb client after SYVIVO.sql (the tables).
-- Inside a routine a parameter hides a column of the same name, so every column is written with
-- its table's alias. Boolean results are returned through TINYINT(1) variables or columns, so that
-- MySql.Data hands them on as Boolean.

DROP FUNCTION IF EXISTS Security_UserHasFunction;
DROP PROCEDURE IF EXISTS Security_GetObjectRoles;
DROP PROCEDURE IF EXISTS Security_HasFunction;
DROP PROCEDURE IF EXISTS Security_UserIsSA;
DROP PROCEDURE IF EXISTS Security_GetUserSystemFunctions;
DROP PROCEDURE IF EXISTS Security_HasSystemFunction;
DROP PROCEDURE IF EXISTS Security_GetObjectAndSystemFunctions;
DROP PROCEDURE IF EXISTS Folder_GetNavTree;
DROP PROCEDURE IF EXISTS Folder_GetFullNavTree;
DROP PROCEDURE IF EXISTS Folder_ReplacePath;
DROP PROCEDURE IF EXISTS File_GetInfoNoSream;

DELIMITER //

-- True when the user holds the function on the object: as a member of a super-admin group, through
-- a group that has the object function on every object of the type, or through a role given on the
-- object to the user or to one of his groups.
CREATE FUNCTION Security_UserHasFunction(pUserId CHAR(36), pObjectId CHAR(36), pObjectType VARCHAR(100), pFunctionKey VARCHAR(100))
RETURNS TINYINT(1) READS SQL DATA
BEGIN
  RETURN EXISTS (SELECT 1 FROM UserGroupUsers gu JOIN UserGroups g ON g.UserGroupId = gu.UserGroupId
                 WHERE gu.UserId = pUserId AND g.IsSA = 1)
    OR EXISTS (SELECT 1 FROM UserGroupUsers gu
                 JOIN SystemGroupObjectFunctions sf ON sf.UserGroupId = gu.UserGroupId
                 JOIN ObjectFunctionTypes ft ON ft.ObjectFunctionTypeId = sf.ObjectFunctionTypeId
                 JOIN ObjectTypes ot ON ot.ObjectTypeId = ft.ObjectTypeId
               WHERE gu.UserId = pUserId AND ot.TypeString = pObjectType AND ft.FunctionKey = pFunctionKey)
    OR EXISTS (SELECT 1 FROM ObjectUserRoles ur
                 JOIN ObjectTypes ot ON ot.ObjectTypeId = ur.ObjectTypeId
                 JOIN ObjectRolesFunctions rf ON rf.RoleId = ur.RoleId
                 JOIN ObjectFunctionTypes ft ON ft.ObjectFunctionTypeId = rf.ObjectFunctionTypeId AND ft.ObjectTypeId = ot.ObjectTypeId
               WHERE ur.UserId = pUserId AND ur.ObjectId = pObjectId AND ot.TypeString = pObjectType AND ft.FunctionKey = pFunctionKey)
    OR EXISTS (SELECT 1 FROM ObjectGroupRoles gr
                 JOIN UserGroupUsers gu ON gu.UserGroupId = gr.UserGroupId
                 JOIN ObjectTypes ot ON ot.ObjectTypeId = gr.ObjectTypeId
                 JOIN ObjectRolesFunctions rf ON rf.RoleId = gr.RoleId
                 JOIN ObjectFunctionTypes ft ON ft.ObjectFunctionTypeId = rf.ObjectFunctionTypeId AND ft.ObjectTypeId = ot.ObjectTypeId
               WHERE gu.UserId = pUserId AND gr.ObjectId = pObjectId AND ot.TypeString = pObjectType AND ft.FunctionKey = pFunctionKey);
END//

-- The users and groups holding a role on the object.
CREATE PROCEDURE Security_GetObjectRoles(IN ObjectId CHAR(36), IN ObjectType VARCHAR(100))
BEGIN
  SELECT ur.UserId AS Id, 'USER' AS IdType, r.Name AS RoleName, CONCAT('USER:', ur.UserId) AS TypeAndId,
         p.FirstName AS Name, p.LastName AS LastName, r.RoleId AS RoleId
    FROM ObjectUserRoles ur
    JOIN ObjectTypes ot ON ot.ObjectTypeId = ur.ObjectTypeId
    JOIN Roles r ON r.RoleId = ur.RoleId
    JOIN UserProfiles p ON p.UserId = ur.UserId
   WHERE ur.ObjectId = ObjectId AND ot.TypeString = ObjectType
  UNION ALL
  SELECT gr.UserGroupId, 'GROUP', r.Name, CONCAT('GROUP:', gr.UserGroupId), g.Name, '', r.RoleId
    FROM ObjectGroupRoles gr
    JOIN ObjectTypes ot ON ot.ObjectTypeId = gr.ObjectTypeId
    JOIN Roles r ON r.RoleId = gr.RoleId
    JOIN UserGroups g ON g.UserGroupId = gr.UserGroupId
   WHERE gr.ObjectId = ObjectId AND ot.TypeString = ObjectType
  ORDER BY RoleName, IdType DESC, Name, LastName;
END//

CREATE PROCEDURE Security_HasFunction(IN UserId CHAR(36), IN ObjectId CHAR(36), IN ObjectType VARCHAR(100), IN FunctionKey VARCHAR(100))
BEGIN
  DECLARE HasFunction TINYINT(1) DEFAULT Security_UserHasFunction(UserId, ObjectId, ObjectType, FunctionKey);
  SELECT HasFunction;
END//

CREATE PROCEDURE Security_UserIsSA(IN UserId CHAR(36))
BEGIN
  DECLARE IsSA TINYINT(1) DEFAULT EXISTS (SELECT 1 FROM UserGroupUsers gu JOIN UserGroups g ON g.UserGroupId = gu.UserGroupId
                                          WHERE gu.UserId = UserId AND g.IsSA = 1);
  SELECT IsSA;
END//

-- The system functions ('#System') and the group-wide object functions the user has through his groups.
CREATE PROCEDURE Security_GetUserSystemFunctions(IN UserId CHAR(36))
BEGIN
  SELECT DISTINCT st.FunctionKey AS FunctionKey, '#System' AS ObjectType
    FROM UserGroupUsers gu
    JOIN SystemGroupFunctions sf ON sf.UserGroupId = gu.UserGroupId
    JOIN SystemFunctionTypes st ON st.SystemFunctionTypeId = sf.SystemFunctionTypeId
   WHERE gu.UserId = UserId
  UNION
  SELECT ft.FunctionKey, ot.TypeString
    FROM UserGroupUsers gu
    JOIN SystemGroupObjectFunctions sf ON sf.UserGroupId = gu.UserGroupId
    JOIN ObjectFunctionTypes ft ON ft.ObjectFunctionTypeId = sf.ObjectFunctionTypeId
    JOIN ObjectTypes ot ON ot.ObjectTypeId = ft.ObjectTypeId
   WHERE gu.UserId = UserId;
END//

CREATE PROCEDURE Security_HasSystemFunction(IN UserId CHAR(36), IN FunctionKey VARCHAR(100))
BEGIN
  DECLARE HasFunction TINYINT(1) DEFAULT EXISTS (SELECT 1 FROM UserGroupUsers gu JOIN UserGroups g ON g.UserGroupId = gu.UserGroupId
                                                 WHERE gu.UserId = UserId AND g.IsSA = 1)
    OR EXISTS (SELECT 1 FROM UserGroupUsers gu
                 JOIN SystemGroupFunctions sf ON sf.UserGroupId = gu.UserGroupId
                 JOIN SystemFunctionTypes st ON st.SystemFunctionTypeId = sf.SystemFunctionTypeId
               WHERE gu.UserId = UserId AND st.FunctionKey = FunctionKey);
  SELECT HasFunction;
END//

-- All system functions, then the object functions by object type, each marked when the group has it.
CREATE PROCEDURE Security_GetObjectAndSystemFunctions(IN CheckGroupId CHAR(36))
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmpObjectAndSystemFunctions;
  CREATE TEMPORARY TABLE tmpObjectAndSystemFunctions (
    SortOrder INT NOT NULL, ObjectType VARCHAR(100) NOT NULL, ObjectTypeName VARCHAR(100) NOT NULL,
    FunctionId CHAR(36) NOT NULL, FunctionKey VARCHAR(100) NOT NULL, Name VARCHAR(100) NOT NULL,
    DESCRIPTION VARCHAR(1000) NOT NULL, HasFunction TINYINT(1) NOT NULL) DEFAULT CHARSET=utf8mb4;
  INSERT INTO tmpObjectAndSystemFunctions
  SELECT 0, '#System', 'System', st.SystemFunctionTypeId, st.FunctionKey, st.Name, st.Description,
         EXISTS (SELECT 1 FROM SystemGroupFunctions sf WHERE sf.UserGroupId = CheckGroupId AND sf.SystemFunctionTypeId = st.SystemFunctionTypeId)
    FROM SystemFunctionTypes st
  UNION ALL
  SELECT 1, ot.TypeString, ot.Name, ft.ObjectFunctionTypeId, ft.FunctionKey, ft.Name, ft.Description,
         EXISTS (SELECT 1 FROM SystemGroupObjectFunctions sf WHERE sf.UserGroupId = CheckGroupId AND sf.ObjectFunctionTypeId = ft.ObjectFunctionTypeId)
    FROM ObjectFunctionTypes ft JOIN ObjectTypes ot ON ot.ObjectTypeId = ft.ObjectTypeId;
  SELECT t.SortOrder, t.ObjectType, t.ObjectTypeName, t.FunctionId, t.FunctionKey, t.Name, t.DESCRIPTION, t.HasFunction
    FROM tmpObjectAndSystemFunctions t ORDER BY t.SortOrder, t.ObjectTypeName, t.ObjectType, t.Name;
  DROP TEMPORARY TABLE tmpObjectAndSystemFunctions;
END//

-- The folder tree below RootId (the root on level 0; RootId NULL: every top folder), depth first,
-- siblings by name. NodePath is the '/'-joined FolderIds from the root, so an ancestor's path is a
-- prefix of its descendants'. OnlyFunctionRootFolders: descend only into function root folders
-- (FunctionRootFolder = FolderId). With a UserId, descend only into folders on which the user has
-- the function FunctionKey.
CREATE PROCEDURE Folder_GetNavTree(IN RootId CHAR(36), IN OnlyFunctionRootFolders TINYINT(1), IN UserId CHAR(36), IN FunctionKey VARCHAR(100))
BEGIN
  WITH RECURSIVE ranked AS (
    SELECT f.FolderId, f.ParentId, f.FolderName, f.FunctionRootFolder,
           ROW_NUMBER() OVER (PARTITION BY f.ParentId ORDER BY f.FolderName, f.FolderId) AS SiblingNo
      FROM Folders f
     WHERE UserId IS NULL OR Security_UserHasFunction(UserId, f.FolderId, 'DalreRen.Folder', FunctionKey)),
  tree AS (
    SELECT r.FolderId, r.ParentId, r.FolderName, 0 AS NodeLevel,
           CAST(CONCAT('/', r.FolderId) AS CHAR(4000)) AS NodePath,
           CAST(LPAD(r.SiblingNo, 8, '0') AS CHAR(4000)) AS SortKey
      FROM ranked r
     WHERE r.FolderId = RootId OR (RootId IS NULL AND r.ParentId IS NULL)
    UNION ALL
    SELECT c.FolderId, c.ParentId, c.FolderName, t.NodeLevel + 1,
           CONCAT(t.NodePath, '/', c.FolderId), CONCAT(t.SortKey, '/', LPAD(c.SiblingNo, 8, '0'))
      FROM ranked c JOIN tree t ON c.ParentId = t.FolderId
     WHERE COALESCE(OnlyFunctionRootFolders, 0) = 0 OR c.FunctionRootFolder = c.FolderId)
  SELECT t.FolderId AS NodeId, t.FolderName AS NodeName, t.FolderName AS NodeToolTip, t.NodePath,
         t.ParentId AS NodeParentId, CAST(NULL AS CHAR(1)) AS NodeNavUrl, CAST(NULL AS CHAR(1)) AS NodeTarget,
         t.NodeLevel
    FROM tree t ORDER BY t.SortKey;
END//

CREATE PROCEDURE Folder_GetFullNavTree(IN RootId CHAR(36), IN OnlyFunctionRootFolders TINYINT(1))
BEGIN
  CALL Folder_GetNavTree(RootId, OnlyFunctionRootFolders, NULL, NULL);
END//

-- After a folder's Url changed from oldPath to newPath: the same change on the Urls of the folders
-- and files below it.
CREATE PROCEDURE Folder_ReplacePath(IN oldPath VARCHAR(2000), IN newPath VARCHAR(2000))
BEGIN
  UPDATE Folders f SET f.Url = CONCAT(newPath, SUBSTRING(f.Url, CHAR_LENGTH(oldPath) + 1))
   WHERE LEFT(f.Url, CHAR_LENGTH(oldPath) + 1) = CONCAT(oldPath, '/');
  UPDATE Files f SET f.Url = CONCAT(newPath, SUBSTRING(f.Url, CHAR_LENGTH(oldPath) + 1))
   WHERE LEFT(f.Url, CHAR_LENGTH(oldPath) + 1) = CONCAT(oldPath, '/');
END//

-- The file's row without its data.
CREATE PROCEDURE File_GetInfoNoSream(IN FileId CHAR(36))
BEGIN
  SELECT f.FileId, f.FolderId, f.FileSimpleId, f.FileName, f.ContentType, CAST(NULL AS BINARY) AS FileData,
         f.FileTypeId, f.Name, f.Description, f.FileSize, f.CheckedOutBy, f.CheckedOutTime, f.CreatedBy,
         f.CreatedDate, f.Url, f.TrashCanId
    FROM Files f WHERE f.FileId = FileId;
END//

DELIMITER ;

-- Seed rows.
INSERT INTO SystemFunctionTypes (SystemFunctionTypeId, FunctionKey, Name, Description) VALUES
  ('00000000-0000-0000-0001-000000000001', 'SYS_USERADMIN', 'Användare', 'Administrera användare'),
  ('00000000-0000-0000-0001-000000000002', 'SYS_USERGROUPS', 'Användargrupper', 'Administrera användargrupper'),
  ('00000000-0000-0000-0001-000000000003', 'SYS_SYSTEMGROUPS', 'Systemgrupper', 'Administrera systemgrupper och deras rättigheter'),
  ('00000000-0000-0000-0001-000000000004', 'SYS_FILEARCHIVE', 'Filarkiv', 'Full åtkomst till filarkivet');

INSERT INTO ObjectTypes (ObjectTypeId, TypeString, Name, IdCol, NamceCol, QueryStringParam) VALUES
  ('00000000-0000-0000-0002-000000000001', 'DalreRen.DemoCompany', 'Företag', 'CompanyId', 'Name', NULL),
  ('00000000-0000-0000-0002-000000000002', 'DalreRen.Folder', 'Mappar', 'FolderId', 'FolderName', NULL),
  ('00000000-0000-0000-0002-000000000003', 'DalreRen.Project', 'Projekt', 'ProjectId', 'Name', NULL);

INSERT INTO ObjectFunctionTypes (ObjectFunctionTypeId, ObjectTypeId, FunctionKey, Name, Description) VALUES
  ('00000000-0000-0000-0003-000000000001', '00000000-0000-0000-0002-000000000001', 'COMPANY_EDIT_EMPLOYEES', 'Redigera anställda', 'Får redigera företagets anställda'),
  ('00000000-0000-0000-0003-000000000002', '00000000-0000-0000-0002-000000000002', 'FOLDER_READ', 'Läsa', 'Får se mappen och dess filer');

INSERT INTO FileTypes (FileTypeId, Description) VALUES ('FILE', 'Fil'), ('IMAGE', 'Bild');
INSERT INTO PhoneNumberTypes (PhoneNumberTypeKey, Name) VALUES ('MOBILE', 'Mobil');
INSERT INTO AddressTypes (AddressTypeKey, Name) VALUES ('ADDRESS', 'Adress');

INSERT INTO Folders (FolderId, ParentId, FolderName, IsSystemFolder, Url) VALUES
  ('00000000-0000-0000-0000-000000000001', NULL, 'Arkiv', 1, '/Arkiv');

INSERT INTO UserGroups (UserGroupId, Name, Description, IsSystemGroup, IsSA) VALUES
  ('00000000-0000-0000-0004-000000000001', 'Administratörer', 'Har alla rättigheter', 1, 1);
INSERT INTO SystemGroupFunctions (UserGroupId, SystemFunctionTypeId)
  SELECT '00000000-0000-0000-0004-000000000001', st.SystemFunctionTypeId FROM SystemFunctionTypes st;

INSERT INTO UserProfiles (UserId, FirstName, LastName, AspNetUserId) VALUES
  ('00000000-0000-0000-0000-0000000000b1', 'Admin', 'SYVIVO', '00000000-0000-0000-0000-0000000000a1');
INSERT INTO UserGroupUsers (UserGroupId, UserId) VALUES
  ('00000000-0000-0000-0004-000000000001', '00000000-0000-0000-0000-0000000000b1');
