#pragma warning disable 1591

namespace Sql2Tree.Models
{
    #region Contexts
    
    /// <summary>
    /// No Metadata Documentation available for TreeEntities
    /// </summary>
    public class TreeEntities : global::System.Data.Objects.ObjectContext
    {
        #region Constructors
    
        /// <summary>
        /// Initializes a new TreeEntities object using the connection string found in the 'TreeEntities' section of the application configuration file.
        /// </summary>
        public TreeEntities() : base("name=TreeEntities", "TreeEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Initialize a new TreeEntities object.
        /// </summary>
        public TreeEntities(string connectionString) : base(connectionString, "TreeEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Initialize a new TreeEntities object.
        /// </summary>
        public TreeEntities(global::System.Data.EntityClient.EntityConnection connection) : base(connection, "TreeEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
        #endregion
        #region ObjectSet Properties
        /// <summary>
        /// No Metadata Documentation available for TreeMenu
        /// </summary>
        public global::System.Data.Objects.ObjectSet<TreeMenu> TreeMenu
        {
            get
            {
                if ((_TreeMenu == null))
                {
                    _TreeMenu = base.CreateObjectSet<TreeMenu>("TreeMenu");
                }
                return _TreeMenu;
            }
        }
        private global::System.Data.Objects.ObjectSet<TreeMenu> _TreeMenu;

        #endregion
        #region AddTo Methods
        /// <summary>
        /// Deprecated Method for adding a new object to the TreeMenu EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTreeMenu(TreeMenu treeMenu)
        {
            base.AddObject("TreeMenu", treeMenu);
        }

        #endregion
    }

    #endregion
    /// <summary>
    /// No Metadata Documentation available for TreeMenu
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TreeModel", Name="TreeMenu")]
    public class TreeMenu : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new TreeMenu object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="parentId">Initial value of the ParentId property.</param>
        public static TreeMenu CreateTreeMenu(global::System.Int32 id, global::System.Int32 parentId)
        {
            TreeMenu treeMenu = new TreeMenu();
            treeMenu.Id = id;
            treeMenu.ParentId = parentId;
            return treeMenu;
        }
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available for Id
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 Id
        {
            get
            {
                return _Id;
            }
            set
            {
                if (_Id != value)
                {
                    ReportPropertyChanging("Id");
                    _Id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }
        private global::System.Int32 _Id;

        /// <summary>
        /// No Metadata Documentation available for ParentId
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 ParentId
        {
            get
            {
                return _ParentId;
            }
            set
            {
                ReportPropertyChanging("ParentId");
                _ParentId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ParentId");
            }
        }
        private global::System.Int32 _ParentId;

        /// <summary>
        /// No Metadata Documentation available for Name
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                _Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
        #endregion

    
    }

    
}

#pragma warning restore 1591
