namespace DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="Takeaway")]
	public partial class TakeawayDataContext : System.Data.Linq.DataContext
	{
		
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
    #region 可首先指定之初始化方法
    partial void OnCreated();
    #endregion

		public TakeawayDataContext() : 
				base(global::System.Configuration.ConfigurationManager.ConnectionStrings["TakeawayConnectionString"].ConnectionString, mappingSource)
		{
			OnCreated();
		}
		
		public TakeawayDataContext(string connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public TakeawayDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public TakeawayDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public TakeawayDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public System.Data.Linq.Table<TakeOrder_Aliase> TakeOrder_Aliases
		{
			get
			{
				return this.GetTable<TakeOrder_Aliase>();
			}
		}
		
		public System.Data.Linq.Table<TakeOrder_Restaurant> TakeOrder_Restaurants
		{
			get
			{
				return this.GetTable<TakeOrder_Restaurant>();
			}
		}
		
		public System.Data.Linq.Table<TakeOrder_Charging> TakeOrder_Chargings
		{
			get
			{
				return this.GetTable<TakeOrder_Charging>();
			}
		}
		
		public System.Data.Linq.Table<TakeOrder_Menus> TakeOrder_Menus
		{
			get
			{
				return this.GetTable<TakeOrder_Menus>();
			}
		}
		
		public System.Data.Linq.Table<TakeOrder_Order> TakeOrder_Orders
		{
			get
			{
				return this.GetTable<TakeOrder_Order>();
			}
		}
		
		public System.Data.Linq.Table<TakeOrder_Payment> TakeOrder_Payments
		{
			get
			{
				return this.GetTable<TakeOrder_Payment>();
			}
		}
	}
    #region Entities
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TakeOrder_Aliases")]
	public partial class TakeOrder_Aliase : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _AliasID;
		
		private System.DateTime _LoginDate;
		
		private EntitySet<TakeOrder_Charging> _TakeOrder_Chargings;
		
		private EntitySet<TakeOrder_Order> _TakeOrder_Orders;
		
		private EntitySet<TakeOrder_Payment> _TakeOrder_Payments;

    #region 可扩充性方法定义
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnAliasIDChanging(string value);
    partial void OnAliasIDChanged();
    partial void OnLoginDateChanging(System.DateTime value);
    partial void OnLoginDateChanged();
    #endregion
		public TakeOrder_Aliase()
		{
			this._TakeOrder_Chargings = new EntitySet<TakeOrder_Charging>(new Action<TakeOrder_Charging>(this.attach_TakeOrder_Chargings), new Action<TakeOrder_Charging>(this.detach_TakeOrder_Chargings));
			this._TakeOrder_Orders = new EntitySet<TakeOrder_Order>(new Action<TakeOrder_Order>(this.attach_TakeOrder_Orders), new Action<TakeOrder_Order>(this.detach_TakeOrder_Orders));
			this._TakeOrder_Payments = new EntitySet<TakeOrder_Payment>(new Action<TakeOrder_Payment>(this.attach_TakeOrder_Payments), new Action<TakeOrder_Payment>(this.detach_TakeOrder_Payments));
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AliasID", DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string AliasID
		{
			get
			{
				return this._AliasID;
			}
			set
			{
				if ((this._AliasID != value))
				{
					this.OnAliasIDChanging(value);
					this.SendPropertyChanging();
					this._AliasID = value;
					this.SendPropertyChanged("AliasID");
					this.OnAliasIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LoginDate", DbType="DateTime NOT NULL")]
		public System.DateTime LoginDate
		{
			get
			{
				return this._LoginDate;
			}
			set
			{
				if ((this._LoginDate != value))
				{
					this.OnLoginDateChanging(value);
					this.SendPropertyChanging();
					this._LoginDate = value;
					this.SendPropertyChanged("LoginDate");
					this.OnLoginDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="TakeOrder_Aliase_TakeOrder_Charging", Storage="_TakeOrder_Chargings", OtherKey="AliasID")]
		public EntitySet<TakeOrder_Charging> TakeOrder_Chargings
		{
			get
			{
				return this._TakeOrder_Chargings;
			}
			set
			{
				this._TakeOrder_Chargings.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="TakeOrder_Aliase_TakeOrder_Order", Storage="_TakeOrder_Orders", OtherKey="AliasID")]
		public EntitySet<TakeOrder_Order> TakeOrder_Orders
		{
			get
			{
				return this._TakeOrder_Orders;
			}
			set
			{
				this._TakeOrder_Orders.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="TakeOrder_Aliase_TakeOrder_Payment", Storage="_TakeOrder_Payments", OtherKey="AliasID")]
		public EntitySet<TakeOrder_Payment> TakeOrder_Payments
		{
			get
			{
				return this._TakeOrder_Payments;
			}
			set
			{
				this._TakeOrder_Payments.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_TakeOrder_Chargings(TakeOrder_Charging entity)
		{
			this.SendPropertyChanging();
			entity.TakeOrder_Aliase = this;
		}
		
		private void detach_TakeOrder_Chargings(TakeOrder_Charging entity)
		{
			this.SendPropertyChanging();
			entity.TakeOrder_Aliase = null;
		}
		
		private void attach_TakeOrder_Orders(TakeOrder_Order entity)
		{
			this.SendPropertyChanging();
			entity.TakeOrder_Aliase = this;
		}
		
		private void detach_TakeOrder_Orders(TakeOrder_Order entity)
		{
			this.SendPropertyChanging();
			entity.TakeOrder_Aliase = null;
		}
		
		private void attach_TakeOrder_Payments(TakeOrder_Payment entity)
		{
			this.SendPropertyChanging();
			entity.TakeOrder_Aliase = this;
		}
		
		private void detach_TakeOrder_Payments(TakeOrder_Payment entity)
		{
			this.SendPropertyChanging();
			entity.TakeOrder_Aliase = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TakeOrder_Restaurants")]
	public partial class TakeOrder_Restaurant : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _RestaurantID;
		
		private string _RestaurantName;
		
		private bool _IsEffect;
		
		private System.DateTime _CreateDate;
		
		private EntitySet<TakeOrder_Menus> _TakeOrder_Menus;
		
		private EntitySet<TakeOrder_Order> _TakeOrder_Orders;

    #region 可扩充性方法定义
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnRestaurantIDChanging(long value);
    partial void OnRestaurantIDChanged();
    partial void OnRestaurantNameChanging(string value);
    partial void OnRestaurantNameChanged();
    partial void OnIsEffectChanging(bool value);
    partial void OnIsEffectChanged();
    partial void OnCreateDateChanging(System.DateTime value);
    partial void OnCreateDateChanged();
    #endregion
		public TakeOrder_Restaurant()
		{
			this._TakeOrder_Menus = new EntitySet<TakeOrder_Menus>(new Action<TakeOrder_Menus>(this.attach_TakeOrder_Menus), new Action<TakeOrder_Menus>(this.detach_TakeOrder_Menus));
			this._TakeOrder_Orders = new EntitySet<TakeOrder_Order>(new Action<TakeOrder_Order>(this.attach_TakeOrder_Orders), new Action<TakeOrder_Order>(this.detach_TakeOrder_Orders));
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RestaurantID", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public long RestaurantID
		{
			get
			{
				return this._RestaurantID;
			}
			set
			{
				if ((this._RestaurantID != value))
				{
					this.OnRestaurantIDChanging(value);
					this.SendPropertyChanging();
					this._RestaurantID = value;
					this.SendPropertyChanged("RestaurantID");
					this.OnRestaurantIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RestaurantName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string RestaurantName
		{
			get
			{
				return this._RestaurantName;
			}
			set
			{
				if ((this._RestaurantName != value))
				{
					this.OnRestaurantNameChanging(value);
					this.SendPropertyChanging();
					this._RestaurantName = value;
					this.SendPropertyChanged("RestaurantName");
					this.OnRestaurantNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsEffect", DbType="Bit NOT NULL")]
		public bool IsEffect
		{
			get
			{
				return this._IsEffect;
			}
			set
			{
				if ((this._IsEffect != value))
				{
					this.OnIsEffectChanging(value);
					this.SendPropertyChanging();
					this._IsEffect = value;
					this.SendPropertyChanged("IsEffect");
					this.OnIsEffectChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreateDate", DbType="DateTime NOT NULL")]
		public System.DateTime CreateDate
		{
			get
			{
				return this._CreateDate;
			}
			set
			{
				if ((this._CreateDate != value))
				{
					this.OnCreateDateChanging(value);
					this.SendPropertyChanging();
					this._CreateDate = value;
					this.SendPropertyChanged("CreateDate");
					this.OnCreateDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="TakeOrder_Restaurant_TakeOrder_Menus", Storage="_TakeOrder_Menus", OtherKey="RestaurantID")]
		public EntitySet<TakeOrder_Menus> TakeOrder_Menus
		{
			get
			{
				return this._TakeOrder_Menus;
			}
			set
			{
				this._TakeOrder_Menus.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="TakeOrder_Restaurant_TakeOrder_Order", Storage="_TakeOrder_Orders", OtherKey="RestaurantID")]
		public EntitySet<TakeOrder_Order> TakeOrder_Orders
		{
			get
			{
				return this._TakeOrder_Orders;
			}
			set
			{
				this._TakeOrder_Orders.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_TakeOrder_Menus(TakeOrder_Menus entity)
		{
			this.SendPropertyChanging();
			entity.TakeOrder_Restaurant = this;
		}
		
		private void detach_TakeOrder_Menus(TakeOrder_Menus entity)
		{
			this.SendPropertyChanging();
			entity.TakeOrder_Restaurant = null;
		}
		
		private void attach_TakeOrder_Orders(TakeOrder_Order entity)
		{
			this.SendPropertyChanging();
			entity.TakeOrder_Restaurant = this;
		}
		
		private void detach_TakeOrder_Orders(TakeOrder_Order entity)
		{
			this.SendPropertyChanging();
			entity.TakeOrder_Restaurant = null;
		}
	}
    #endregion
}
