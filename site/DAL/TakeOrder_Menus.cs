/*
 * Maps rows of dbo.TakeOrder_Menus to menu entries for LINQ to SQL: a name, a price and an
 * IsEffect flag under one restaurant, plus the set of TakeOrder_Order rows that point at the
 * entry. Column setters do nothing when the value is unchanged; otherwise they call the partial
 * Changing hook, raise PropertyChanging, write the field, raise PropertyChanged and call the
 * Changed hook. The order set and each order's TakeOrder_Menus reference are kept in step by the
 * attach and detach callbacks passed to the EntitySet in the constructor. The TakeOrder_Restaurant
 * setter likewise keeps RestaurantID equal to the key of the restaurant it holds.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.ComponentModel;

namespace DAL
{
	[Table(Name="dbo.TakeOrder_Menus")]
	public partial class TakeOrder_Menus : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every PropertyChanging call; the empty name tells listeners only that this
		/// object is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _MenuID;
		
		private long _RestaurantID;
		
		private string _MenuName;
		
		private long _Price;
		
		private bool _IsEffect;
		
		private System.DateTime _CreateDate;
		
		/// <summary>
		/// Holds the orders whose MenuID equals this entry's MenuID; each Add or Remove on it runs
		/// attach_TakeOrder_Orders or detach_TakeOrder_Orders.
		/// </summary>
		private EntitySet<TakeOrder_Order> _TakeOrder_Orders;
		
		private EntityRef<TakeOrder_Restaurant> _TakeOrder_Restaurant;
		
    #region 可扩展性方法定义
    partial void OnLoaded();
    partial void OnValidate(ChangeAction action);
    partial void OnCreated();
    partial void OnMenuIDChanging(long value);
    partial void OnMenuIDChanged();
    partial void OnRestaurantIDChanging(long value);
    partial void OnRestaurantIDChanged();
    partial void OnMenuNameChanging(string value);
    partial void OnMenuNameChanged();
    partial void OnPriceChanging(long value);
    partial void OnPriceChanged();
    partial void OnIsEffectChanging(bool value);
    partial void OnIsEffectChanged();
    partial void OnCreateDateChanging(System.DateTime value);
    partial void OnCreateDateChanged();
    #endregion
		
		public TakeOrder_Menus()
		{
			// The callbacks are bound here so that adding an order to this set or removing one
			// also updates the order's side of the link, with no extra step for the caller.
			this._TakeOrder_Orders = new EntitySet<TakeOrder_Order>(new Action<TakeOrder_Order>(this.attach_TakeOrder_Orders), new Action<TakeOrder_Order>(this.detach_TakeOrder_Orders));
			this._TakeOrder_Restaurant = default(EntityRef<TakeOrder_Restaurant>);
			OnCreated();
		}
		
		/// <summary>
		/// Generated by the database on insert and copied back into _MenuID by AutoSync.OnInsert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MenuID", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public long MenuID
		{
			get
			{
				return this._MenuID;
			}
			set
			{
				if ((this._MenuID != value))
				{
					this.OnMenuIDChanging(value);
					this.SendPropertyChanging();
					this._MenuID = value;
					this.SendPropertyChanged("MenuID");
					this.OnMenuIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RestaurantID", DbType="BigInt NOT NULL")]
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
					// Once the restaurant reference is loaded or assigned, a direct key change
					// would contradict it, so the setter throws; assign TakeOrder_Restaurant
					// instead.
					if (this._TakeOrder_Restaurant.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnRestaurantIDChanging(value);
					this.SendPropertyChanging();
					this._RestaurantID = value;
					this.SendPropertyChanged("RestaurantID");
					this.OnRestaurantIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MenuName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string MenuName
		{
			get
			{
				return this._MenuName;
			}
			set
			{
				if ((this._MenuName != value))
				{
					this.OnMenuNameChanging(value);
					this.SendPropertyChanging();
					this._MenuName = value;
					this.SendPropertyChanged("MenuName");
					this.OnMenuNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Price", DbType="BigInt NOT NULL")]
		public long Price
		{
			get
			{
				return this._Price;
			}
			set
			{
				if ((this._Price != value))
				{
					this.OnPriceChanging(value);
					this.SendPropertyChanging();
					this._Price = value;
					this.SendPropertyChanged("Price");
					this.OnPriceChanged();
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
		
		/// <summary>
		/// OtherKey names the MenuID column of TakeOrder_Order, so the set is filled with the
		/// orders whose MenuID matches this entry's key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="TakeOrder_Menus_TakeOrder_Order", Storage="_TakeOrder_Orders", OtherKey="MenuID")]
		public EntitySet<TakeOrder_Order> TakeOrder_Orders
		{
			get
			{
				return this._TakeOrder_Orders;
			}
			set
			{
				// Assign copies the given items into the existing set instead of replacing the set
				// object, so the callbacks wired in the constructor stay in place.
				this._TakeOrder_Orders.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="TakeOrder_Restaurant_TakeOrder_Menus", Storage="_TakeOrder_Restaurant", ThisKey="RestaurantID", IsForeignKey=true)]
		public TakeOrder_Restaurant TakeOrder_Restaurant
		{
			get
			{
				return this._TakeOrder_Restaurant.Entity;
			}
			set
			{
				TakeOrder_Restaurant previousValue = this._TakeOrder_Restaurant.Entity;
				// Also runs for an unchanged value when nothing has been loaded or assigned yet,
				// which marks the reference as assigned even for null.
				if (((previousValue != value) 
							|| (this._TakeOrder_Restaurant.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the menu leaves the old restaurant's
						// collection, so if that removal sets this property back to null, the
						// nested call sees no change.
						this._TakeOrder_Restaurant.Entity = null;
						previousValue.TakeOrder_Menus.Remove(this);
					}
					this._TakeOrder_Restaurant.Entity = value;
					if ((value != null))
					{
						value.TakeOrder_Menus.Add(this);
						// Written directly, since the RestaurantID setter would throw while the
						// reference holds a value. A null restaurant leaves RestaurantID at 0.
						this._RestaurantID = value.RestaurantID;
					}
					else
					{
						this._RestaurantID = default(long);
					}
					this.SendPropertyChanged("TakeOrder_Restaurant");
				}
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
		
		/// <summary>
		/// Runs when an order is added to TakeOrder_Orders. It first tells a tracking DataContext
		/// that this menu is changing, then points the order at this menu, and the order's setter
		/// copies MenuID into the order.
		/// </summary>
		private void attach_TakeOrder_Orders(TakeOrder_Order entity)
		{
			this.SendPropertyChanging();
			entity.TakeOrder_Menus = this;
		}
		
		/// <summary>
		/// Runs when an order is removed from the set; clearing the order's reference also sets the
		/// order's MenuID to 0 through that setter.
		/// </summary>
		private void detach_TakeOrder_Orders(TakeOrder_Order entity)
		{
			this.SendPropertyChanging();
			entity.TakeOrder_Menus = null;
		}
	}
}
