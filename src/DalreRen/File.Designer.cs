namespace DalreRen {
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="SYVIVOModel", Name="File")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class File : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject {
        #region Factory Method
        /// <summary>
        /// Create a new File object.
        /// </summary>
        /// <param name="fileId">Initial value of the FileId property.</param>
        /// <param name="folderId">Initial value of the FolderId property.</param>
        /// <param name="fileSimpleId">Initial value of the FileSimpleId property.</param>
        /// <param name="fileName">Initial value of the FileName property.</param>
        /// <param name="fileTypeId">Initial value of the FileTypeId property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="createdBy">Initial value of the CreatedBy property.</param>
        /// <param name="createdDate">Initial value of the CreatedDate property.</param>
        public static File CreateFile(global::System.Guid fileId, global::System.Guid folderId, int fileSimpleId, string fileName, string fileTypeId, string name, global::System.Guid createdBy, global::System.DateTime createdDate) {
            File file = new File();
            file.FileId = fileId;
            file.FolderId = folderId;
            file.FileSimpleId = fileSimpleId;
            file.FileName = fileName;
            file.FileTypeId = fileTypeId;
            file.Name = name;
            file.CreatedBy = createdBy;
            file.CreatedDate = createdDate;
            return file;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid FileId {
            get {
                return this._FileId;
            }
            set {
                if (this._FileId != value) {
                    this.ReportPropertyChanging("FileId");
                    this._FileId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("FileId");
                }
            }
        }
        private global::System.Guid _FileId;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid FolderId {
            get {
                return this._FolderId;
            }
            set {
                this.ReportPropertyChanging("FolderId");
                this._FolderId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FolderId");
            }
        }
        private global::System.Guid _FolderId;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int FileSimpleId {
            get {
                return this._FileSimpleId;
            }
            set {
                this.ReportPropertyChanging("FileSimpleId");
                this._FileSimpleId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FileSimpleId");
            }
        }
        private int _FileSimpleId;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string FileName {
            get {
                return this._FileName;
            }
            set {
                this.ReportPropertyChanging("FileName");
                this._FileName = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("FileName");
            }
        }
        private string _FileName;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ContentType {
            get {
                return this._ContentType;
            }
            set {
                this.ReportPropertyChanging("ContentType");
                this._ContentType = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ContentType");
            }
        }
        private string _ContentType;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] FileData {
            get {
                return global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.GetValidValue(this._FileData);
            }
            set {
                this.ReportPropertyChanging("FileData");
                this._FileData = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FileData");
            }
        }
        private byte[] _FileData;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string FileTypeId {
            get {
                return this._FileTypeId;
            }
            set {
                this.ReportPropertyChanging("FileTypeId");
                this._FileTypeId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("FileTypeId");
            }
        }
        private string _FileTypeId;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this._Name;
            }
            set {
                this.ReportPropertyChanging("Name");
                this._Name = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }
        private string _Name;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this._Description;
            }
            set {
                this.ReportPropertyChanging("Description");
                this._Description = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Description");
            }
        }
        private string _Description;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<long> FileSize {
            get {
                return this._FileSize;
            }
            set {
                this.ReportPropertyChanging("FileSize");
                this._FileSize = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FileSize");
            }
        }
        private global::System.Nullable<long> _FileSize;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> CheckedOutBy {
            get {
                return this._CheckedOutBy;
            }
            set {
                this.ReportPropertyChanging("CheckedOutBy");
                this._CheckedOutBy = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CheckedOutBy");
            }
        }
        private global::System.Nullable<global::System.Guid> _CheckedOutBy;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> CheckedOutTime {
            get {
                return this._CheckedOutTime;
            }
            set {
                this.ReportPropertyChanging("CheckedOutTime");
                this._CheckedOutTime = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CheckedOutTime");
            }
        }
        private global::System.Nullable<global::System.DateTime> _CheckedOutTime;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid CreatedBy {
            get {
                return this._CreatedBy;
            }
            set {
                this.ReportPropertyChanging("CreatedBy");
                this._CreatedBy = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreatedBy");
            }
        }
        private global::System.Guid _CreatedBy;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime CreatedDate {
            get {
                return this._CreatedDate;
            }
            set {
                this.ReportPropertyChanging("CreatedDate");
                this._CreatedDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreatedDate");
            }
        }
        private global::System.DateTime _CreatedDate;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Url {
            get {
                return this._Url;
            }
            set {
                this.ReportPropertyChanging("Url");
                this._Url = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Url");
            }
        }
        private string _Url;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> TrashCanId {
            get {
                return this._TrashCanId;
            }
            set {
                this.ReportPropertyChanging("TrashCanId");
                this._TrashCanId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TrashCanId");
            }
        }
        private global::System.Nullable<global::System.Guid> _TrashCanId;
        #endregion
    
        #region Navigation Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("SYVIVOModel", "FK_Files_FileTypes", "FileTypes")]
        public global::DalreRen.FileType FileType {
            get {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::DalreRen.FileType>("SYVIVOModel.FK_Files_FileTypes", "FileTypes").Value;
            }
            set {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::DalreRen.FileType>("SYVIVOModel.FK_Files_FileTypes", "FileTypes").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<global::DalreRen.FileType> FileTypeReference {
            get {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::DalreRen.FileType>("SYVIVOModel.FK_Files_FileTypes", "FileTypes");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<global::DalreRen.FileType>("SYVIVOModel.FK_Files_FileTypes", "FileTypes", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("SYVIVOModel", "FK_Files_Folders", "Folders")]
        public global::DalreRen.Folder Folder {
            get {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::DalreRen.Folder>("SYVIVOModel.FK_Files_Folders", "Folders").Value;
            }
            set {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::DalreRen.Folder>("SYVIVOModel.FK_Files_Folders", "Folders").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<global::DalreRen.Folder> FolderReference {
            get {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::DalreRen.Folder>("SYVIVOModel.FK_Files_Folders", "Folders");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<global::DalreRen.Folder>("SYVIVOModel.FK_Files_Folders", "Folders", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("SYVIVOModel", "FK_UserProfile_Files", "UserProfile")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<global::DalreRen.UserProfile> UserProfiles {
            get {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<global::DalreRen.UserProfile>("SYVIVOModel.FK_UserProfile_Files", "UserProfile");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<global::DalreRen.UserProfile>("SYVIVOModel.FK_UserProfile_Files", "UserProfile", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("SYVIVOModel", "FK_Pages_Files", "Page")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<global::DalreRen.Page> Pages {
            get {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<global::DalreRen.Page>("SYVIVOModel.FK_Pages_Files", "Page");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<global::DalreRen.Page>("SYVIVOModel.FK_Pages_Files", "Page", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("SYVIVOModel", "FK_FileVersions_Files", "FileVersion")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<global::DalreRen.FileVersion> FileVersions {
            get {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<global::DalreRen.FileVersion>("SYVIVOModel.FK_FileVersions_Files", "FileVersion");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<global::DalreRen.FileVersion>("SYVIVOModel.FK_FileVersions_Files", "FileVersion", value);
                }
            }
        }
        #endregion
    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="SYVIVOModel", Name="FileType")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class FileType : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject {
        #region Factory Method
        /// <summary>
        /// Create a new FileType object.
        /// </summary>
        /// <param name="fileTypeId">Initial value of the FileTypeId property.</param>
        /// <param name="description">Initial value of the Description property.</param>
        public static FileType CreateFileType(string fileTypeId, string description) {
            FileType fileType = new FileType();
            fileType.FileTypeId = fileTypeId;
            fileType.Description = description;
            return fileType;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string FileTypeId {
            get {
                return this._FileTypeId;
            }
            set {
                if (this._FileTypeId != value) {
                    this.ReportPropertyChanging("FileTypeId");
                    this._FileTypeId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                    this.ReportPropertyChanged("FileTypeId");
                }
            }
        }
        private string _FileTypeId;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this._Description;
            }
            set {
                this.ReportPropertyChanging("Description");
                this._Description = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Description");
            }
        }
        private string _Description;
        #endregion

        #region Navigation Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("SYVIVOModel", "FK_Files_FileTypes", "Files")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<global::DalreRen.File> Files {
            get {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<global::DalreRen.File>("SYVIVOModel.FK_Files_FileTypes", "Files");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<global::DalreRen.File>("SYVIVOModel.FK_Files_FileTypes", "Files", value);
                }
            }
        }
        #endregion
    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="SYVIVOModel", Name="FileVersion")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class FileVersion : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject {
        #region Factory Method
        /// <summary>
        /// Create a new FileVersion object.
        /// </summary>
        /// <param name="fileId">Initial value of the FileId property.</param>
        /// <param name="version">Initial value of the Version property.</param>
        /// <param name="createdBy">Initial value of the CreatedBy property.</param>
        /// <param name="fileVersionDataId">Initial value of the FileVersionDataId property.</param>
        public static FileVersion CreateFileVersion(global::System.Guid fileId, decimal version, global::System.Guid createdBy, global::System.Guid fileVersionDataId) {
            FileVersion fileVersion = new FileVersion();
            fileVersion.FileId = fileId;
            fileVersion.Version = version;
            fileVersion.CreatedBy = createdBy;
            fileVersion.FileVersionDataId = fileVersionDataId;
            return fileVersion;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid FileId {
            get {
                return this._FileId;
            }
            set {
                if (this._FileId != value) {
                    this.ReportPropertyChanging("FileId");
                    this._FileId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("FileId");
                }
            }
        }
        private global::System.Guid _FileId;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Version {
            get {
                return this._Version;
            }
            set {
                if (this._Version != value) {
                    this.ReportPropertyChanging("Version");
                    this._Version = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("Version");
                }
            }
        }
        private decimal _Version;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string VersionInformation {
            get {
                return this._VersionInformation;
            }
            set {
                this.ReportPropertyChanging("VersionInformation");
                this._VersionInformation = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("VersionInformation");
            }
        }
        private string _VersionInformation;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid CreatedBy {
            get {
                return this._CreatedBy;
            }
            set {
                this.ReportPropertyChanging("CreatedBy");
                this._CreatedBy = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreatedBy");
            }
        }
        private global::System.Guid _CreatedBy;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid FileVersionDataId {
            get {
                return this._FileVersionDataId;
            }
            set {
                this.ReportPropertyChanging("FileVersionDataId");
                this._FileVersionDataId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FileVersionDataId");
            }
        }
        private global::System.Guid _FileVersionDataId;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> TrashCanId {
            get {
                return this._TrashCanId;
            }
            set {
                this.ReportPropertyChanging("TrashCanId");
                this._TrashCanId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TrashCanId");
            }
        }
        private global::System.Nullable<global::System.Guid> _TrashCanId;
        #endregion
    
        #region Navigation Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("SYVIVOModel", "FK_FileVersions_Files", "File")]
        public global::DalreRen.File File {
            get {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::DalreRen.File>("SYVIVOModel.FK_FileVersions_Files", "File").Value;
            }
            set {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::DalreRen.File>("SYVIVOModel.FK_FileVersions_Files", "File").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<global::DalreRen.File> FileReference {
            get {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::DalreRen.File>("SYVIVOModel.FK_FileVersions_Files", "File");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<global::DalreRen.File>("SYVIVOModel.FK_FileVersions_Files", "File", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("SYVIVOModel", "FK_FileVersions_FileVersionData", "FileVersionData")]
        public global::DalreRen.FileVersionData FileVersionData {
            get {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::DalreRen.FileVersionData>("SYVIVOModel.FK_FileVersions_FileVersionData", "FileVersionData").Value;
            }
            set {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::DalreRen.FileVersionData>("SYVIVOModel.FK_FileVersions_FileVersionData", "FileVersionData").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<global::DalreRen.FileVersionData> FileVersionDataReference {
            get {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::DalreRen.FileVersionData>("SYVIVOModel.FK_FileVersions_FileVersionData", "FileVersionData");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<global::DalreRen.FileVersionData>("SYVIVOModel.FK_FileVersions_FileVersionData", "FileVersionData", value);
                }
            }
        }
        #endregion
    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="SYVIVOModel", Name="FileVersionData")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class FileVersionData : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject {
        #region Factory Method
        /// <summary>
        /// Create a new FileVersionData object.
        /// </summary>
        /// <param name="fileVersionDataId">Initial value of the FileVersionDataId property.</param>
        public static FileVersionData CreateFileVersionData(global::System.Guid fileVersionDataId) {
            FileVersionData fileVersionData = new FileVersionData();
            fileVersionData.FileVersionDataId = fileVersionDataId;
            return fileVersionData;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid FileVersionDataId {
            get {
                return this._FileVersionDataId;
            }
            set {
                if (this._FileVersionDataId != value) {
                    this.ReportPropertyChanging("FileVersionDataId");
                    this._FileVersionDataId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("FileVersionDataId");
                }
            }
        }
        private global::System.Guid _FileVersionDataId;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] FileData {
            get {
                return global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.GetValidValue(this._FileData);
            }
            set {
                this.ReportPropertyChanging("FileData");
                this._FileData = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FileData");
            }
        }
        private byte[] _FileData;
        #endregion

        #region Navigation Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("SYVIVOModel", "FK_FileVersions_FileVersionData", "FileVersion")]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<global::DalreRen.FileVersion> FileVersions {
            get {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<global::DalreRen.FileVersion>("SYVIVOModel.FK_FileVersions_FileVersionData", "FileVersion");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<global::DalreRen.FileVersion>("SYVIVOModel.FK_FileVersions_FileVersionData", "FileVersion", value);
                }
            }
        }
        #endregion
    }
    #endregion
}
