using System;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace Sql2Tree.Models
{
    #region Contexts
    
    public class TreeEntities : ObjectContext
    {
        #region Constructors
    
        /// <summary>
        /// Initializes a new TreeEntities object using the connection string found in the 'TreeEntities' section of the application configuration file.
        /// </summary>
        public TreeEntities() : base("name=TreeEntities", "TreeEntities")
        {
            ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Initialize a new TreeEntities object.
        /// </summary>
        public TreeEntities(string connectionString) : base(connectionString, "TreeEntities")
        {
            ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Initialize a new TreeEntities object.
        /// </summary>
        public TreeEntities(EntityConnection connection) : base(connection, "TreeEntities")
        {
            ContextOptions.LazyLoadingEnabled = true;
        }
        
        #endregion
        private ObjectSet<TreeMenu> _TreeMenu;
        #region ObjectSet Properties
    
        public ObjectSet<TreeMenu> TreeMenu
        {
            get
            {
                if ((_TreeMenu == null))
                {
                    _TreeMenu = CreateObjectSet<TreeMenu>("TreeMenu");
                }
                return _TreeMenu;
            }
        }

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

    #region Entities
    
    [EdmEntityTypeAttribute(NamespaceName="TreeModel", Name="TreeMenu")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class TreeMenu : EntityObject
    {
        #region Factory Method
    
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

        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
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
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }
        private global::System.Int32 _Id;
        private global::System.Int32 _ParentId;
        private global::System.String _Name;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ParentId
        {
            get
            {
                return _ParentId;
            }
            set
            {
                ReportPropertyChanging("ParentId");
                _ParentId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ParentId");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Name");
            }
        }

        #endregion
    
    }

    #endregion

    
}
