-- SYVIVO schema for MariaDB: one table per entity set and link table of the model (Model.ssdl).
-- Runs on an empty database; the stored procedures and seed rows are in SYVIVO.Procedures.sql.

CREATE TABLE `AddressTypes` (
  `AddressTypeKey` VARCHAR(100) NOT NULL,
  `Name` VARCHAR(255) NOT NULL,
  PRIMARY KEY (`AddressTypeKey`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `DemoBusinessTypes` (
  `BusinessTypeId` CHAR(36) NOT NULL,
  `Name` VARCHAR(255) NOT NULL,
  PRIMARY KEY (`BusinessTypeId`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `DemoCompanies` (
  `CompanyId` CHAR(36) NOT NULL,
  `SimpleId` INT NOT NULL AUTO_INCREMENT,
  `Name` VARCHAR(255) NOT NULL,
  `BusinessTypeId` CHAR(36) NOT NULL,
  `Description` TEXT NULL,
  `WebSite` VARCHAR(255) NULL,
  `Email` VARCHAR(255) NULL,
  `Phone` VARCHAR(255) NULL,
  PRIMARY KEY (`CompanyId`),
  UNIQUE KEY `UQ_DemoCompanies_SimpleId` (`SimpleId`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `DemoEmployees` (
  `EmployeeId` CHAR(36) NOT NULL,
  `SimpleId` INT NOT NULL AUTO_INCREMENT,
  `FirstName` VARCHAR(255) NOT NULL,
  `LastName` VARCHAR(255) NOT NULL,
  `CompanyId` CHAR(36) NOT NULL,
  `Email` VARCHAR(255) NULL,
  `Phone` VARCHAR(255) NULL,
  `StartDate` DATETIME NULL,
  `EndDate` DATETIME NULL,
  PRIMARY KEY (`EmployeeId`),
  UNIQUE KEY `UQ_DemoEmployees_SimpleId` (`SimpleId`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `Files` (
  `FileId` CHAR(36) NOT NULL,
  `FolderId` CHAR(36) NOT NULL,
  `FileSimpleId` INT NOT NULL AUTO_INCREMENT,
  `FileName` VARCHAR(255) NOT NULL,
  `ContentType` VARCHAR(255) NULL,
  `FileData` LONGBLOB NULL,
  `FileTypeId` VARCHAR(100) NOT NULL,
  `Name` VARCHAR(255) NOT NULL,
  `Description` TEXT NULL,
  `FileSize` BIGINT NULL,
  `CheckedOutBy` CHAR(36) NULL,
  `CheckedOutTime` DATETIME NULL,
  `CreatedBy` CHAR(36) NOT NULL,
  `CreatedDate` DATETIME NOT NULL,
  `Url` VARCHAR(1000) NULL,
  `TrashCanId` CHAR(36) NULL,
  PRIMARY KEY (`FileId`),
  UNIQUE KEY `UQ_Files_FileSimpleId` (`FileSimpleId`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `FileTypes` (
  `FileTypeId` VARCHAR(100) NOT NULL,
  `Description` TEXT NOT NULL,
  PRIMARY KEY (`FileTypeId`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `Folders` (
  `FolderId` CHAR(36) NOT NULL,
  `ParentId` CHAR(36) NULL,
  `FolderSimpleId` INT NOT NULL AUTO_INCREMENT,
  `FolderName` VARCHAR(255) NOT NULL,
  `FunctionRootFolder` CHAR(36) NULL,
  `InheritRolesFromFolder` CHAR(36) NULL,
  `IsSystemFolder` TINYINT(1) NOT NULL,
  `Url` VARCHAR(1000) NULL,
  `ValidFrom` DATETIME NULL,
  `ValidTo` DATETIME NULL,
  `TrashCanId` CHAR(36) NULL,
  `CreatedBy` CHAR(36) NULL,
  PRIMARY KEY (`FolderId`),
  UNIQUE KEY `UQ_Folders_FolderSimpleId` (`FolderSimpleId`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `PhoneNumberTypes` (
  `PhoneNumberTypeKey` VARCHAR(100) NOT NULL,
  `Name` VARCHAR(255) NOT NULL,
  PRIMARY KEY (`PhoneNumberTypeKey`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `Roles` (
  `RoleId` CHAR(36) NOT NULL,
  `RoleSimpleId` INT NOT NULL AUTO_INCREMENT,
  `Name` VARCHAR(255) NOT NULL,
  `Comment` TEXT NULL,
  PRIMARY KEY (`RoleId`),
  UNIQUE KEY `UQ_Roles_RoleSimpleId` (`RoleSimpleId`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `UserProfiles` (
  `UserId` CHAR(36) NOT NULL,
  `FirstName` VARCHAR(255) NOT NULL,
  `LastName` VARCHAR(255) NOT NULL,
  `UserSimpleId` INT NOT NULL AUTO_INCREMENT,
  `RootFolderId` CHAR(36) NULL,
  `ProfileImage` CHAR(36) NULL,
  `AspNetUserId` CHAR(36) NULL,
  PRIMARY KEY (`UserId`),
  UNIQUE KEY `UQ_UserProfiles_UserSimpleId` (`UserSimpleId`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `Addresses` (
  `AddressId` CHAR(36) NOT NULL,
  `SimpleId` INT NOT NULL AUTO_INCREMENT,
  `Address1` VARCHAR(255) NULL,
  `Address2` VARCHAR(255) NULL,
  `ZipCode` VARCHAR(255) NULL,
  `City` VARCHAR(255) NULL,
  `Country` VARCHAR(255) NULL,
  `WebSite` VARCHAR(255) NULL,
  `Email` VARCHAR(255) NULL,
  PRIMARY KEY (`AddressId`),
  UNIQUE KEY `UQ_Addresses_SimpleId` (`SimpleId`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `ObjectFunctionTypes` (
  `ObjectFunctionTypeId` CHAR(36) NOT NULL,
  `ObjectTypeId` CHAR(36) NOT NULL,
  `FunctionKey` VARCHAR(100) NOT NULL,
  `Name` VARCHAR(255) NOT NULL,
  `Description` TEXT NOT NULL,
  PRIMARY KEY (`ObjectFunctionTypeId`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `ObjectTypes` (
  `ObjectTypeId` CHAR(36) NOT NULL,
  `ObjectTypeSimpleId` INT NOT NULL AUTO_INCREMENT,
  `TypeString` VARCHAR(255) NOT NULL,
  `Name` VARCHAR(255) NOT NULL,
  `IdCol` VARCHAR(255) NOT NULL,
  `NamceCol` VARCHAR(255) NOT NULL,
  `QueryStringParam` VARCHAR(255) NULL,
  PRIMARY KEY (`ObjectTypeId`),
  UNIQUE KEY `UQ_ObjectTypes_ObjectTypeSimpleId` (`ObjectTypeSimpleId`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `ObjectUserRoles` (
  `ObjectId` CHAR(36) NOT NULL,
  `ObjectTypeId` CHAR(36) NOT NULL,
  `UserId` CHAR(36) NOT NULL,
  `RoleId` CHAR(36) NOT NULL,
  PRIMARY KEY (`ObjectId`, `ObjectTypeId`, `UserId`, `RoleId`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `RoleFunctions` (
  `RoleId` CHAR(36) NOT NULL,
  `FunktionKey` VARCHAR(100) NOT NULL,
  PRIMARY KEY (`RoleId`, `FunktionKey`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `SystemFunctionTypes` (
  `SystemFunctionTypeId` CHAR(36) NOT NULL,
  `FunctionKey` VARCHAR(100) NOT NULL,
  `Name` VARCHAR(255) NOT NULL,
  `Description` TEXT NOT NULL,
  PRIMARY KEY (`SystemFunctionTypeId`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `UserAdresses` (
  `AddressId` CHAR(36) NOT NULL,
  `UserId` CHAR(36) NOT NULL,
  `AddressTypeKey` VARCHAR(100) NOT NULL,
  `SortOrder` SMALLINT NOT NULL,
  PRIMARY KEY (`AddressId`, `UserId`, `AddressTypeKey`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `UserPhoneNumbers` (
  `UserId` CHAR(36) NOT NULL,
  `PhoneNumberTypeKey` VARCHAR(100) NOT NULL,
  `Number` VARCHAR(255) NOT NULL,
  `SortOrder` SMALLINT NOT NULL,
  PRIMARY KEY (`UserId`, `PhoneNumberTypeKey`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `ObjectGroupRoles` (
  `ObjectId` CHAR(36) NOT NULL,
  `ObjectTypeId` CHAR(36) NOT NULL,
  `UserGroupId` CHAR(36) NOT NULL,
  `RoleId` CHAR(36) NOT NULL,
  PRIMARY KEY (`ObjectId`, `ObjectTypeId`, `UserGroupId`, `RoleId`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `PageProperties` (
  `PagePropertyId` CHAR(36) NOT NULL,
  PRIMARY KEY (`PagePropertyId`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `PagePropertyTypes` (
  `PagePropertyTypeId` CHAR(36) NOT NULL,
  `Name` VARCHAR(255) NOT NULL,
  PRIMARY KEY (`PagePropertyTypeId`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `Pages` (
  `PageId` CHAR(36) NOT NULL,
  `PageTypeId` CHAR(36) NOT NULL,
  `FolderId` CHAR(36) NULL,
  `FileId` CHAR(36) NULL,
  `TrashCanId` CHAR(36) NULL,
  PRIMARY KEY (`PageId`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `PageTypes` (
  `PageTypeId` CHAR(36) NOT NULL,
  `SimpleId` INT NOT NULL AUTO_INCREMENT,
  `Name` VARCHAR(255) NOT NULL,
  `Description` TEXT NULL,
  PRIMARY KEY (`PageTypeId`),
  UNIQUE KEY `UQ_PageTypes_SimpleId` (`SimpleId`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `UserGroups` (
  `UserGroupId` CHAR(36) NOT NULL,
  `SimpleId` INT NOT NULL AUTO_INCREMENT,
  `Name` VARCHAR(255) NOT NULL,
  `Description` TEXT NULL,
  `ProviderKey` VARCHAR(100) NULL,
  `IsSystemGroup` TINYINT(1) NOT NULL,
  `IsSA` TINYINT(1) NOT NULL,
  PRIMARY KEY (`UserGroupId`),
  UNIQUE KEY `UQ_UserGroups_SimpleId` (`SimpleId`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `aspnet_Users` (
  `UserId` CHAR(36) NOT NULL,
  `UserName` VARCHAR(255) NOT NULL,
  PRIMARY KEY (`UserId`),
  UNIQUE KEY `UQ_aspnet_Users_UserName` (`UserName`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `FileVersionDatas` (
  `FileVersionDataId` CHAR(36) NOT NULL,
  `FileData` LONGBLOB NULL,
  PRIMARY KEY (`FileVersionDataId`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `FileVersions` (
  `FileId` CHAR(36) NOT NULL,
  `Version` DECIMAL(18,2) NOT NULL,
  `VersionInformation` TEXT NULL,
  `CreatedBy` CHAR(36) NOT NULL,
  `FileVersionDataId` CHAR(36) NOT NULL,
  `TrashCanId` CHAR(36) NULL,
  PRIMARY KEY (`FileId`, `Version`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `TrashCans` (
  `TrashCanId` CHAR(36) NOT NULL,
  `TrashCanSimpleId` INT NOT NULL AUTO_INCREMENT,
  `DeletedBy` CHAR(36) NOT NULL,
  `DeletedDate` DATETIME NOT NULL,
  `Name` VARCHAR(255) NOT NULL,
  `Description` TEXT NULL,
  PRIMARY KEY (`TrashCanId`),
  UNIQUE KEY `UQ_TrashCans_TrashCanSimpleId` (`TrashCanSimpleId`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `ProjectMembers` (
  `ProjectId` CHAR(36) NOT NULL,
  `UserId` CHAR(36) NOT NULL,
  PRIMARY KEY (`ProjectId`, `UserId`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `Projects` (
  `ProjectId` CHAR(36) NOT NULL,
  `Name` VARCHAR(255) NOT NULL,
  `Description` TEXT NULL,
  `CustomerId` CHAR(36) NOT NULL,
  PRIMARY KEY (`ProjectId`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `ProjectTasks` (
  `ProjecTasktId` CHAR(36) NOT NULL,
  `ProjectId` CHAR(36) NOT NULL,
  `Name` VARCHAR(255) NOT NULL,
  `Description` TEXT NULL,
  `Tag` VARCHAR(255) NULL,
  `Time` INT NOT NULL,
  `Status` VARCHAR(255) NOT NULL,
  `DeadLine` DATETIME NULL,
  PRIMARY KEY (`ProjecTasktId`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `Customers` (
  `CustomerId` CHAR(36) NOT NULL,
  `Name` VARCHAR(255) NOT NULL,
  `Description` TEXT NULL,
  `Email` VARCHAR(255) NULL,
  `Phone` VARCHAR(255) NULL,
  `WebSite` VARCHAR(255) NULL,
  PRIMARY KEY (`CustomerId`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `ObjectRolesFunctions` (
  `RoleId` CHAR(36) NOT NULL,
  `ObjectFunctionTypeId` CHAR(36) NOT NULL,
  PRIMARY KEY (`RoleId`, `ObjectFunctionTypeId`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `PageTypePropertyTypes` (
  `PageTypeId` CHAR(36) NOT NULL,
  `PagePropertyTypeId` CHAR(36) NOT NULL,
  PRIMARY KEY (`PageTypeId`, `PagePropertyTypeId`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `ProjectTaskMembers` (
  `ProjecTasktId` CHAR(36) NOT NULL,
  `ProjectId` CHAR(36) NOT NULL,
  `UserId` CHAR(36) NOT NULL,
  PRIMARY KEY (`ProjecTasktId`, `ProjectId`, `UserId`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `SystemGroupFunctions` (
  `UserGroupId` CHAR(36) NOT NULL,
  `SystemFunctionTypeId` CHAR(36) NOT NULL,
  PRIMARY KEY (`UserGroupId`, `SystemFunctionTypeId`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `SystemGroupObjectFunctions` (
  `UserGroupId` CHAR(36) NOT NULL,
  `ObjectFunctionTypeId` CHAR(36) NOT NULL,
  PRIMARY KEY (`UserGroupId`, `ObjectFunctionTypeId`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `UserGroupUsers` (
  `UserGroupId` CHAR(36) NOT NULL,
  `UserId` CHAR(36) NOT NULL,
  PRIMARY KEY (`UserGroupId`, `UserId`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

ALTER TABLE `DemoCompanies` ADD CONSTRAINT `FK_DemoCompanies_DemoBusinessTypes` FOREIGN KEY (`BusinessTypeId`) REFERENCES `DemoBusinessTypes` (`BusinessTypeId`) ON DELETE CASCADE;
ALTER TABLE `DemoEmployees` ADD CONSTRAINT `FK_DemoEmployees_DemoCompanies` FOREIGN KEY (`CompanyId`) REFERENCES `DemoCompanies` (`CompanyId`) ON DELETE CASCADE;
ALTER TABLE `FileVersions` ADD CONSTRAINT `FK_FileVersions_FileVersionData` FOREIGN KEY (`FileVersionDataId`) REFERENCES `FileVersionDatas` (`FileVersionDataId`);
ALTER TABLE `FileVersions` ADD CONSTRAINT `FK_FileVersions_Files` FOREIGN KEY (`FileId`) REFERENCES `Files` (`FileId`) ON DELETE CASCADE;
ALTER TABLE `Files` ADD CONSTRAINT `FK_Files_FileTypes` FOREIGN KEY (`FileTypeId`) REFERENCES `FileTypes` (`FileTypeId`);
ALTER TABLE `Files` ADD CONSTRAINT `FK_Files_Folders` FOREIGN KEY (`FolderId`) REFERENCES `Folders` (`FolderId`) ON DELETE CASCADE;
ALTER TABLE `Folders` ADD CONSTRAINT `FK_Folders_Childrens` FOREIGN KEY (`ParentId`) REFERENCES `Folders` (`FolderId`) ON DELETE CASCADE;
ALTER TABLE `Folders` ADD CONSTRAINT `FK_Folders_Folders` FOREIGN KEY (`FunctionRootFolder`) REFERENCES `Folders` (`FolderId`) ON DELETE SET NULL;
ALTER TABLE `Folders` ADD CONSTRAINT `FK_Folders_Folders1` FOREIGN KEY (`InheritRolesFromFolder`) REFERENCES `Folders` (`FolderId`) ON DELETE SET NULL;
ALTER TABLE `Folders` ADD CONSTRAINT `FK_Folders_TrashCan` FOREIGN KEY (`TrashCanId`) REFERENCES `TrashCans` (`TrashCanId`);
ALTER TABLE `Folders` ADD CONSTRAINT `FK_Folders_UserProfile` FOREIGN KEY (`CreatedBy`) REFERENCES `UserProfiles` (`UserId`) ON DELETE SET NULL;
ALTER TABLE `ObjectFunctionTypes` ADD CONSTRAINT `FK_ObjectFunctionTypes_ObjectTypes` FOREIGN KEY (`ObjectTypeId`) REFERENCES `ObjectTypes` (`ObjectTypeId`);
ALTER TABLE `ObjectGroupRoles` ADD CONSTRAINT `FK_ObjectGroupRoles_ObjectTypes` FOREIGN KEY (`ObjectTypeId`) REFERENCES `ObjectTypes` (`ObjectTypeId`);
ALTER TABLE `ObjectGroupRoles` ADD CONSTRAINT `FK_ObjectGroupRoles_Roles` FOREIGN KEY (`RoleId`) REFERENCES `Roles` (`RoleId`) ON DELETE CASCADE;
ALTER TABLE `ObjectGroupRoles` ADD CONSTRAINT `FK_ObjectGroupRoles_UserGroups` FOREIGN KEY (`UserGroupId`) REFERENCES `UserGroups` (`UserGroupId`) ON DELETE CASCADE;
ALTER TABLE `ObjectUserRoles` ADD CONSTRAINT `FK_ObjectUserRoles_ObjectTypes` FOREIGN KEY (`ObjectTypeId`) REFERENCES `ObjectTypes` (`ObjectTypeId`);
ALTER TABLE `ObjectUserRoles` ADD CONSTRAINT `FK_ObjectUserRoles_Roles` FOREIGN KEY (`RoleId`) REFERENCES `Roles` (`RoleId`) ON DELETE CASCADE;
ALTER TABLE `ObjectUserRoles` ADD CONSTRAINT `FK_ObjectUserRoles_UserProfile` FOREIGN KEY (`UserId`) REFERENCES `UserProfiles` (`UserId`) ON DELETE CASCADE;
ALTER TABLE `Pages` ADD CONSTRAINT `FK_Pages_Files` FOREIGN KEY (`FileId`) REFERENCES `Files` (`FileId`) ON DELETE CASCADE;
ALTER TABLE `Pages` ADD CONSTRAINT `FK_Pages_Folders` FOREIGN KEY (`FolderId`) REFERENCES `Folders` (`FolderId`) ON DELETE CASCADE;
ALTER TABLE `Pages` ADD CONSTRAINT `FK_Pages_PageTypes` FOREIGN KEY (`PageTypeId`) REFERENCES `PageTypes` (`PageTypeId`);
ALTER TABLE `Pages` ADD CONSTRAINT `FK_Pages_TrashCan` FOREIGN KEY (`TrashCanId`) REFERENCES `TrashCans` (`TrashCanId`);
ALTER TABLE `ProjectMembers` ADD CONSTRAINT `FK_ProjectMembers_Projects` FOREIGN KEY (`ProjectId`) REFERENCES `Projects` (`ProjectId`) ON DELETE CASCADE;
ALTER TABLE `ProjectMembers` ADD CONSTRAINT `FK_ProjectMembers_UserProfile` FOREIGN KEY (`UserId`) REFERENCES `UserProfiles` (`UserId`) ON DELETE CASCADE;
ALTER TABLE `ProjectTasks` ADD CONSTRAINT `FK_ProjectTasks_Projects` FOREIGN KEY (`ProjectId`) REFERENCES `Projects` (`ProjectId`) ON DELETE CASCADE;
ALTER TABLE `Projects` ADD CONSTRAINT `FK_Projects_Customers` FOREIGN KEY (`CustomerId`) REFERENCES `Customers` (`CustomerId`) ON DELETE CASCADE;
ALTER TABLE `RoleFunctions` ADD CONSTRAINT `FK_RoleFunctions_Roles` FOREIGN KEY (`RoleId`) REFERENCES `Roles` (`RoleId`) ON DELETE CASCADE;
ALTER TABLE `UserAdresses` ADD CONSTRAINT `FK_UserAdresses_AddressTypes` FOREIGN KEY (`AddressTypeKey`) REFERENCES `AddressTypes` (`AddressTypeKey`);
ALTER TABLE `UserAdresses` ADD CONSTRAINT `FK_UserAdresses_Addresses` FOREIGN KEY (`AddressId`) REFERENCES `Addresses` (`AddressId`);
ALTER TABLE `UserAdresses` ADD CONSTRAINT `FK_UserAdresses_UserProfile` FOREIGN KEY (`UserId`) REFERENCES `UserProfiles` (`UserId`) ON DELETE CASCADE;
ALTER TABLE `UserPhoneNumbers` ADD CONSTRAINT `FK_UserPhoneNumbers_PhoneNumberTypes` FOREIGN KEY (`PhoneNumberTypeKey`) REFERENCES `PhoneNumberTypes` (`PhoneNumberTypeKey`);
ALTER TABLE `UserPhoneNumbers` ADD CONSTRAINT `FK_UserPhoneNumbers_UserProfile` FOREIGN KEY (`UserId`) REFERENCES `UserProfiles` (`UserId`) ON DELETE CASCADE;
ALTER TABLE `UserProfiles` ADD CONSTRAINT `FK_UserProfile_Files` FOREIGN KEY (`ProfileImage`) REFERENCES `Files` (`FileId`) ON DELETE SET NULL;
ALTER TABLE `UserProfiles` ADD CONSTRAINT `FK_UserProfile_Folders` FOREIGN KEY (`RootFolderId`) REFERENCES `Folders` (`FolderId`) ON DELETE SET NULL;
ALTER TABLE `UserProfiles` ADD CONSTRAINT `FK_UserProfile_aspnet_Users` FOREIGN KEY (`AspNetUserId`) REFERENCES `aspnet_Users` (`UserId`) ON DELETE CASCADE;
ALTER TABLE `ObjectRolesFunctions` ADD CONSTRAINT `FK_ObjectRolesFunctions_Roles` FOREIGN KEY (`RoleId`) REFERENCES `Roles` (`RoleId`) ON DELETE CASCADE;
ALTER TABLE `ObjectRolesFunctions` ADD CONSTRAINT `FK_ObjectRolesFunctions_ObjectFunctionTypes` FOREIGN KEY (`ObjectFunctionTypeId`) REFERENCES `ObjectFunctionTypes` (`ObjectFunctionTypeId`) ON DELETE CASCADE;
ALTER TABLE `PageTypePropertyTypes` ADD CONSTRAINT `FK_PageTypePropertyTypes_PageTypes` FOREIGN KEY (`PageTypeId`) REFERENCES `PageTypes` (`PageTypeId`) ON DELETE CASCADE;
ALTER TABLE `PageTypePropertyTypes` ADD CONSTRAINT `FK_PageTypePropertyTypes_PagePropertyTypes` FOREIGN KEY (`PagePropertyTypeId`) REFERENCES `PagePropertyTypes` (`PagePropertyTypeId`) ON DELETE CASCADE;
ALTER TABLE `ProjectTaskMembers` ADD CONSTRAINT `FK_ProjectTaskMembers_ProjectTasks` FOREIGN KEY (`ProjecTasktId`) REFERENCES `ProjectTasks` (`ProjecTasktId`) ON DELETE CASCADE;
ALTER TABLE `ProjectTaskMembers` ADD CONSTRAINT `FK_ProjectTaskMembers_ProjectMembers` FOREIGN KEY (`ProjectId`, `UserId`) REFERENCES `ProjectMembers` (`ProjectId`, `UserId`) ON DELETE CASCADE;
ALTER TABLE `SystemGroupFunctions` ADD CONSTRAINT `FK_SystemGroupFunctions_UserGroups` FOREIGN KEY (`UserGroupId`) REFERENCES `UserGroups` (`UserGroupId`) ON DELETE CASCADE;
ALTER TABLE `SystemGroupFunctions` ADD CONSTRAINT `FK_SystemGroupFunctions_SystemFunctionTypes` FOREIGN KEY (`SystemFunctionTypeId`) REFERENCES `SystemFunctionTypes` (`SystemFunctionTypeId`) ON DELETE CASCADE;
ALTER TABLE `SystemGroupObjectFunctions` ADD CONSTRAINT `FK_SystemGroupObjectFunctions_UserGroups` FOREIGN KEY (`UserGroupId`) REFERENCES `UserGroups` (`UserGroupId`) ON DELETE CASCADE;
ALTER TABLE `SystemGroupObjectFunctions` ADD CONSTRAINT `FK_SystemGroupObjectFunctions_ObjectFunctionTypes` FOREIGN KEY (`ObjectFunctionTypeId`) REFERENCES `ObjectFunctionTypes` (`ObjectFunctionTypeId`) ON DELETE CASCADE;
ALTER TABLE `UserGroupUsers` ADD CONSTRAINT `FK_UserGroupUsers_UserGroups` FOREIGN KEY (`UserGroupId`) REFERENCES `UserGroups` (`UserGroupId`) ON DELETE CASCADE;
ALTER TABLE `UserGroupUsers` ADD CONSTRAINT `FK_UserGroupUsers_UserProfiles` FOREIGN KEY (`UserId`) REFERENCES `UserProfiles` (`UserId`) ON DELETE CASCADE;

-- Tables of the membership stand-in (stubs/Membership), which stands in for SQL Server's membership
-- provider. Runs after aspnet_Users exists. Passwords: PBKDF2 (HMAC-SHA1, 10000 rounds, 32 bytes)
-- of the password with a 16-byte salt, both base64.
CREATE TABLE aspnet_Membership (
  UserId CHAR(36) NOT NULL,
  Email VARCHAR(256) NULL,
  PasswordHash VARCHAR(128) NOT NULL,
  PasswordSalt VARCHAR(128) NOT NULL,
  IsApproved TINYINT(1) NOT NULL DEFAULT 1,
  CreateDate DATETIME NOT NULL,
  LastPasswordChangedDate DATETIME NOT NULL,
  PRIMARY KEY (UserId),
  CONSTRAINT FK_aspnet_Membership_aspnet_Users FOREIGN KEY (UserId) REFERENCES aspnet_Users (UserId) ON DELETE CASCADE
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- The administrator: user admin, password Admin123!
INSERT INTO aspnet_Users (UserId, UserName) VALUES ('00000000-0000-0000-0000-0000000000a1', 'admin');
INSERT INTO aspnet_Membership (UserId, Email, PasswordHash, PasswordSalt, IsApproved, CreateDate, LastPasswordChangedDate)
VALUES ('00000000-0000-0000-0000-0000000000a1', 'admin@localhost', 'kLIEfrmeNhI9vKUnXFQL9PcozUFY9lPOyx36S3k7fik=',
  'F3CFmV3FaPI+aNU+I+GYHQ==', 1, NOW(), NOW());
