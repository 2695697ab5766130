/*
 * Maps rows of dbo.TakeOrder_Orders to order lines for LINQ to SQL. Each line is linked by foreign
 * key to an alias, a menu entry and a restaurant, and holds its own menu name, price, quantity,
 * settlement flag and date. Nothing in this class copies MenuName or Price from the linked
 * TakeOrder_Menus, so they keep whatever the caller assigned. Each key has a matching reference
 * property that writes the key field and moves this order between the parents' TakeOrders
 * collections; once a reference is loaded or assigned, its key can be changed only through that
 * reference. Column setters raise PropertyChanging before the write and PropertyChanged after it,
 * and do nothing when the value is unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.ComponentModel;

namespace DAL
{
	[Table(Name="dbo.TakeOrder_Orders")]
	public partial class TakeOrder_Order : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One empty-named event argument reused by every PropertyChanging call on every order.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _OrderID;
		
		private long _RestaurantID;
		
		private long _MenuID;
		
		private string _AliasID;
		
		private string _MenuName;
		
		private long _Price;
		
		private long _Quantity;

        private bool _IsSettlement;

		private System.DateTime _OrderDate;
		
		/// <summary>
		/// Three independent references; each one's HasLoadedOrAssignedValue flag guards only its
		/// own key setter.
		/// </summary>
		private EntityRef<TakeOrder_Aliase> _TakeOrder_Aliase;
		
		private EntityRef<TakeOrder_Menus> _TakeOrder_Menus;
		
		private EntityRef<TakeOrder_Restaurant> _TakeOrder_Restaurant;
		
    #region 可扩展性方法定义
    /// <summary>
    /// Optional hooks; where no other part of the class implements them, the calls have no effect.
    /// A Changing hook runs before any event or write, so throwing there rejects the new value.
    /// </summary>
    partial void OnLoaded();
    partial void OnValidate(ChangeAction action);
    partial void OnCreated();
    partial void OnOrderIDChanging(long value);
    partial void OnOrderIDChanged();
    partial void OnRestaurantIDChanging(long value);
    partial void OnRestaurantIDChanged();
    partial void OnMenuIDChanging(long value);
    partial void OnMenuIDChanged();
    partial void OnAliasIDChanging(string value);
    partial void OnAliasIDChanged();
    partial void OnMenuNameChanging(string value);
    partial void OnMenuNameChanged();
    partial void OnPriceChanging(long value);
    partial void OnPriceChanged();
    partial void OnQuantityChanging(long value);
    partial void OnQuantityChanged();
    partial void OnIsSettlementChanging(bool value);
    partial void OnIsSettlementChanged();
    partial void OnOrderDateChanging(System.DateTime value);
    partial void OnOrderDateChanged();
    #endregion
		
		/// <summary>
		/// All three references start unloaded, so RestaurantID, MenuID and AliasID can be set
		/// directly until a reference is loaded or assigned.
		/// </summary>
		public TakeOrder_Order()
		{
			this._TakeOrder_Aliase = default(EntityRef<TakeOrder_Aliase>);
			this._TakeOrder_Menus = default(EntityRef<TakeOrder_Menus>);
			this._TakeOrder_Restaurant = default(EntityRef<TakeOrder_Restaurant>);
			OnCreated();
		}
		
		/// <summary>
		/// Filled by the database on insert and copied back by AutoSync.OnInsert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrderID", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public long OrderID
		{
			get
			{
				return this._OrderID;
			}
			set
			{
				if ((this._OrderID != value))
				{
					this.OnOrderIDChanging(value);
					this.SendPropertyChanging();
					this._OrderID = value;
					this.SendPropertyChanged("OrderID");
					this.OnOrderIDChanged();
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
					// Throws if the restaurant is already loaded or assigned, since a new key
					// would no longer match it; assign TakeOrder_Restaurant instead.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MenuID", DbType="BigInt NOT NULL")]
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
					// The same guard for the menu link: with TakeOrder_Menus loaded or assigned,
					// MenuID changes only through that reference.
					if (this._TakeOrder_Menus.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnMenuIDChanging(value);
					this.SendPropertyChanging();
					this._MenuID = value;
					this.SendPropertyChanged("MenuID");
					this.OnMenuIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AliasID", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
					// And for the alias link: with TakeOrder_Aliase loaded or assigned, AliasID
					// changes only through that reference.
					if (this._TakeOrder_Aliase.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnAliasIDChanging(value);
					this.SendPropertyChanging();
					this._AliasID = value;
					this.SendPropertyChanged("AliasID");
					this.OnAliasIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Stored on the order itself; the MenuName setter of TakeOrder_Menus does not touch it, so
		/// renaming a menu entry leaves existing orders as they were.
		/// </summary>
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
		
		/// <summary>
		/// A separate copy of the price on the order; changing TakeOrder_Menus.Price does not
		/// update it.
		/// </summary>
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
		
		/// <summary>
		/// No total is stored, so the amount of an order line has to be derived from Price and
		/// Quantity.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Quantity", DbType="BigInt NOT NULL")]
		public long Quantity
		{
			get
			{
				return this._Quantity;
			}
			set
			{
				if ((this._Quantity != value))
				{
					this.OnQuantityChanging(value);
					this.SendPropertyChanging();
					this._Quantity = value;
					this.SendPropertyChanged("Quantity");
					this.OnQuantityChanged();
				}
			}
		}
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsSettlement", DbType="Bit NOT NULL")]
		public bool IsSettlement
		{
			get
			{
				return this._IsSettlement;
			}
			set
			{
                if ((this._IsSettlement != value))
				{
                    this.OnIsSettlementChanging(value);
					this.SendPropertyChanging();
                    this._IsSettlement = value;
                    this.SendPropertyChanged("IsSettlement");
                    this.OnIsSettlementChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrderDate", DbType="DateTime NOT NULL")]
		public System.DateTime OrderDate
		{
			get
			{
				return this._OrderDate;
			}
			set
			{
				if ((this._OrderDate != value))
				{
					this.OnOrderDateChanging(value);
					this.SendPropertyChanging();
					this._OrderDate = value;
					this.SendPropertyChanged("OrderDate");
					this.OnOrderDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="TakeOrder_Aliase_TakeOrder_Order", Storage="_TakeOrder_Aliase", ThisKey="AliasID", IsForeignKey=true)]
		public TakeOrder_Aliase TakeOrder_Aliase
		{
			get
			{
				return this._TakeOrder_Aliase.Entity;
			}
			set
			{
				TakeOrder_Aliase previousValue = this._TakeOrder_Aliase.Entity;
				// Also runs for an unchanged value when nothing has been loaded or assigned yet,
				// which marks the reference as assigned even when it is null.
				if (((previousValue != value) 
							|| (this._TakeOrder_Aliase.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before leaving the old alias's collection, so a nested call that
						// sets this property to null finds no change.
						this._TakeOrder_Aliase.Entity = null;
						previousValue.TakeOrder_Orders.Remove(this);
					}
					this._TakeOrder_Aliase.Entity = value;
					if ((value != null))
					{
						value.TakeOrder_Orders.Add(this);
						// Written directly because the AliasID setter would throw now; a null
						// alias leaves _AliasID null.
						this._AliasID = value.AliasID;
					}
					else
					{
						this._AliasID = default(string);
					}
					this.SendPropertyChanged("TakeOrder_Aliase");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="TakeOrder_Menus_TakeOrder_Order", Storage="_TakeOrder_Menus", ThisKey="MenuID", IsForeignKey=true)]
		public TakeOrder_Menus TakeOrder_Menus
		{
			get
			{
				return this._TakeOrder_Menus.Entity;
			}
			set
			{
				TakeOrder_Menus previousValue = this._TakeOrder_Menus.Entity;
				// Also runs when nothing has been loaded or assigned yet, even if the value equals
				// the current one.
				if (((previousValue != value) 
							|| (this._TakeOrder_Menus.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Remove runs the menu's detach_TakeOrder_Orders, which sets this property
						// to null again; because the reference was cleared first, that nested call
						// finds null equal to null with the reference assigned, and returns.
						this._TakeOrder_Menus.Entity = null;
						previousValue.TakeOrder_Orders.Remove(this);
					}
					this._TakeOrder_Menus.Entity = value;
					if ((value != null))
					{
						// Add runs the menu's attach_TakeOrder_Orders, which assigns this same
						// menu back; the reference already holds it, so that nested call does
						// nothing. For example, moving an order from menu 7 to menu 9 removes it
						// from menu 7's set, adds it to menu 9's and leaves _MenuID = 9.
						value.TakeOrder_Orders.Add(this);
						this._MenuID = value.MenuID;
					}
					else
					{
						// Clearing the menu reference sets MenuID to 0 without raising a MenuID
						// change event.
						this._MenuID = default(long);
					}
					this.SendPropertyChanged("TakeOrder_Menus");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="TakeOrder_Restaurant_TakeOrder_Order", Storage="_TakeOrder_Restaurant", ThisKey="RestaurantID", IsForeignKey=true)]
		public TakeOrder_Restaurant TakeOrder_Restaurant
		{
			get
			{
				return this._TakeOrder_Restaurant.Entity;
			}
			set
			{
				TakeOrder_Restaurant previousValue = this._TakeOrder_Restaurant.Entity;
				// Same condition as the other references: it also proceeds when nothing is loaded
				// or assigned yet.
				if (((previousValue != value) 
							|| (this._TakeOrder_Restaurant.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._TakeOrder_Restaurant.Entity = null;
						// Cleared before the order leaves the old restaurant's collection, so a
						// nested call back into this setter sees no change.
						previousValue.TakeOrder_Orders.Remove(this);
					}
					this._TakeOrder_Restaurant.Entity = value;
					if ((value != null))
					{
						value.TakeOrder_Orders.Add(this);
						// Copies the restaurant's key directly, bypassing the guarded RestaurantID
						// setter; a null restaurant leaves 0.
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
	}
}
