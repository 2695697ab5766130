/*
 * Maps rows of dbo.TakeOrder_Payment to payment records for LINQ to SQL, each tied to one alias
 * through AliasID. A record holds an effective amount, a needed amount, a balance and a
 * calculation date. The database fills in Balance and the DataContext reads it back, while the
 * other columns are written from this object. Column setters act only on a real change, and then
 * in order: partial Changing hook, PropertyChanging, field write, PropertyChanged, Changed hook.
 * The TakeOrder_Aliase reference sets AliasID and keeps the alias's TakeOrder_Payments collection
 * in step.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.ComponentModel;

namespace DAL
{
	[Table(Name="dbo.TakeOrder_Payment")]
	public partial class TakeOrder_Payment : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Reused for every PropertyChanging call; the empty name says only that this object is
		/// about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _PaymentID;
		
		private string _AliasID;
		
		private long _EffectivePayment;
		
		private long _NeedPayment;
		
		/// <summary>
		/// Nullable because the column allows NULL; a new object holds null until the database
		/// supplies a value.
		/// </summary>
		private System.Nullable<long> _Balance;
		
		private System.DateTime _CalculateDate;
		
		private EntityRef<TakeOrder_Aliase> _TakeOrder_Aliase;
		
    #region 可扩展性方法定义
    /// <summary>
    /// Optional hooks that do nothing unless implemented elsewhere in the partial class; the
    /// Changing hooks run first and can reject a value by throwing.
    /// </summary>
    partial void OnLoaded();
    partial void OnValidate(ChangeAction action);
    partial void OnCreated();
    partial void OnPaymentIDChanging(long value);
    partial void OnPaymentIDChanged();
    partial void OnAliasIDChanging(string value);
    partial void OnAliasIDChanged();
    partial void OnEffectivePaymentChanging(long value);
    partial void OnEffectivePaymentChanged();
    partial void OnNeedPaymentChanging(long value);
    partial void OnNeedPaymentChanged();
    partial void OnBalanceChanging(System.Nullable<long> value);
    partial void OnBalanceChanged();
    partial void OnCalculateDateChanging(System.DateTime value);
    partial void OnCalculateDateChanged();
    #endregion
		
		public TakeOrder_Payment()
		{
			this._TakeOrder_Aliase = default(EntityRef<TakeOrder_Aliase>);
			OnCreated();
		}
		
		/// <summary>
		/// Assigned by the database on insert and copied back by AutoSync.OnInsert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PaymentID", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public long PaymentID
		{
			get
			{
				return this._PaymentID;
			}
			set
			{
				if ((this._PaymentID != value))
				{
					this.OnPaymentIDChanging(value);
					this.SendPropertyChanging();
					this._PaymentID = value;
					this.SendPropertyChanged("PaymentID");
					this.OnPaymentIDChanged();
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
					// Once the alias reference is loaded or assigned, the key changes only through
					// TakeOrder_Aliase; a direct change throws.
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
		/// This amount and NeedPayment are stored as assigned; this class computes neither one nor
		/// the balance from them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EffectivePayment", DbType="BigInt NOT NULL")]
		public long EffectivePayment
		{
			get
			{
				return this._EffectivePayment;
			}
			set
			{
				if ((this._EffectivePayment != value))
				{
					this.OnEffectivePaymentChanging(value);
					this.SendPropertyChanging();
					this._EffectivePayment = value;
					this.SendPropertyChanged("EffectivePayment");
					this.OnEffectivePaymentChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NeedPayment", DbType="BigInt NOT NULL")]
		public long NeedPayment
		{
			get
			{
				return this._NeedPayment;
			}
			set
			{
				if ((this._NeedPayment != value))
				{
					this.OnNeedPaymentChanging(value);
					this.SendPropertyChanging();
					this._NeedPayment = value;
					this.SendPropertyChanged("NeedPayment");
					this.OnNeedPaymentChanged();
				}
			}
		}
		
		/// <summary>
		/// As a database-generated column with AutoSync.Always, the DataContext refreshes it after
		/// each insert and update, so a value set here is replaced by the stored one;
		/// UpdateCheck.Never keeps it out of the optimistic concurrency check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Balance", AutoSync=AutoSync.Always, DbType="BigInt", IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<long> Balance
		{
			get
			{
				return this._Balance;
			}
			set
			{
				// Lifted nullable comparison: null against null counts as equal and null against 0
				// as different, so setting 0 on a new object raises the events.
				if ((this._Balance != value))
				{
					this.OnBalanceChanging(value);
					this.SendPropertyChanging();
					this._Balance = value;
					this.SendPropertyChanged("Balance");
					this.OnBalanceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CalculateDate", DbType="DateTime NOT NULL")]
		public System.DateTime CalculateDate
		{
			get
			{
				return this._CalculateDate;
			}
			set
			{
				if ((this._CalculateDate != value))
				{
					this.OnCalculateDateChanging(value);
					this.SendPropertyChanging();
					this._CalculateDate = value;
					this.SendPropertyChanged("CalculateDate");
					this.OnCalculateDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="TakeOrder_Aliase_TakeOrder_Payment", Storage="_TakeOrder_Aliase", ThisKey="AliasID", IsForeignKey=true)]
		public TakeOrder_Aliase TakeOrder_Aliase
		{
			get
			{
				return this._TakeOrder_Aliase.Entity;
			}
			set
			{
				TakeOrder_Aliase previousValue = this._TakeOrder_Aliase.Entity;
				// Also proceeds when nothing has been loaded or assigned yet, so assigning null
				// marks the reference as assigned.
				if (((previousValue != value) 
							|| (this._TakeOrder_Aliase.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before the payment leaves the old alias's TakeOrder_Payments, so
						// a nested call that sets this property to null finds no change.
						this._TakeOrder_Aliase.Entity = null;
						previousValue.TakeOrder_Payments.Remove(this);
					}
					this._TakeOrder_Aliase.Entity = value;
					if ((value != null))
					{
						value.TakeOrder_Payments.Add(this);
						// Written directly because the AliasID setter would throw once the
						// reference holds a value; a null alias leaves _AliasID null.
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

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// The null check means nothing is raised when no listener has subscribed to
		/// PropertyChanging.
		/// </summary>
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
