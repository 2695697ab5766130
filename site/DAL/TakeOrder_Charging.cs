/*
 * Maps rows of dbo.TakeOrder_Charging to objects for LINQ to SQL: each holds a charge amount, an
 * approval flag and a date for one alias, with a foreign-key link to TakeOrder_Aliase. Every
 * column setter acts only on a real change, and then always in one order: partial Changing hook,
 * SendPropertyChanging, field write, SendPropertyChanged, partial Changed hook. That order lets a
 * DataContext that listens to the events capture the old values before the first edit. AliasID and
 * the TakeOrder_Aliase reference share the _AliasID field; once the reference is loaded or
 * assigned, the key changes only through the reference.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.ComponentModel;

namespace DAL
{
	[Table(Name="dbo.TakeOrder_Charging")]
	public partial class TakeOrder_Charging : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging call, so
		/// listeners learn only that this object is about to change, not which member.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _ChargingID;
		
		private string _AliasID;
		
		private long _Charging;
		
		private bool _IsApprove;
		
		private System.DateTime _ChargingDate;
		
		/// <summary>
		/// Starts unloaded; its HasLoadedOrAssignedValue flag turns true when a DataContext loads
		/// it or the TakeOrder_Aliase setter assigns it, and from then on AliasID can no longer be
		/// set directly.
		/// </summary>
		private EntityRef<TakeOrder_Aliase> _TakeOrder_Aliase;
		
    #region 可扩展性方法定义
    /// <summary>
    /// Hooks that another part of this partial class may implement; where none does, the calls to
    /// them have no effect. The Changing hooks run before any event or write, so one can throw to
    /// reject a value and leave the entity untouched.
    /// </summary>
    partial void OnLoaded();
    partial void OnValidate(ChangeAction action);
    partial void OnCreated();
    partial void OnChargingIDChanging(long value);
    partial void OnChargingIDChanged();
    partial void OnAliasIDChanging(string value);
    partial void OnAliasIDChanged();
    partial void OnChargingChanging(long value);
    partial void OnChargingChanged();
    partial void OnIsApproveChanging(bool value);
    partial void OnIsApproveChanged();
    partial void OnChargingDateChanging(System.DateTime value);
    partial void OnChargingDateChanged();
    #endregion
		
		public TakeOrder_Charging()
		{
			this._TakeOrder_Aliase = default(EntityRef<TakeOrder_Aliase>);
			OnCreated();
		}
		
		/// <summary>
		/// The database assigns this key on insert, and AutoSync.OnInsert copies it back into
		/// _ChargingID after SubmitChanges.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChargingID", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public long ChargingID
		{
			get
			{
				return this._ChargingID;
			}
			set
			{
				// The equality test means that assigning the value already held raises no events
				// and does not mark the entity as changed.
				if ((this._ChargingID != value))
				{
					this.OnChargingIDChanging(value);
					this.SendPropertyChanging();
					this._ChargingID = value;
					this.SendPropertyChanged("ChargingID");
					this.OnChargingIDChanged();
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
					// With the alias already loaded or assigned, changing only the key would leave
					// the held reference pointing at another row, so the setter throws; assign
					// TakeOrder_Aliase instead.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Charging", DbType="BigInt NOT NULL")]
		public long Charging
		{
			get
			{
				return this._Charging;
			}
			set
			{
				if ((this._Charging != value))
				{
					this.OnChargingChanging(value);
					this.SendPropertyChanging();
					this._Charging = value;
					this.SendPropertyChanged("Charging");
					this.OnChargingChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsApprove", DbType="Bit NOT NULL")]
		public bool IsApprove
		{
			get
			{
				return this._IsApprove;
			}
			set
			{
				if ((this._IsApprove != value))
				{
					this.OnIsApproveChanging(value);
					this.SendPropertyChanging();
					this._IsApprove = value;
					this.SendPropertyChanged("IsApprove");
					this.OnIsApproveChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChargingDate", DbType="DateTime NOT NULL")]
		public System.DateTime ChargingDate
		{
			get
			{
				return this._ChargingDate;
			}
			set
			{
				if ((this._ChargingDate != value))
				{
					this.OnChargingDateChanging(value);
					this.SendPropertyChanging();
					this._ChargingDate = value;
					this.SendPropertyChanged("ChargingDate");
					this.OnChargingDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="TakeOrder_Aliase_TakeOrder_Charging", Storage="_TakeOrder_Aliase", ThisKey="AliasID", IsForeignKey=true)]
		public TakeOrder_Aliase TakeOrder_Aliase
		{
			get
			{
				return this._TakeOrder_Aliase.Entity;
			}
			set
			{
				TakeOrder_Aliase previousValue = this._TakeOrder_Aliase.Entity;
				// Also runs when the value is unchanged but nothing has been loaded or assigned
				// yet, so assigning null to a new object still marks the reference as assigned.
				if (((previousValue != value) 
							|| (this._TakeOrder_Aliase.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before leaving the old alias's collection, so
						// if that removal sets this property back to null, the nested call finds
						// no change and returns.
						this._TakeOrder_Aliase.Entity = null;
						previousValue.TakeOrder_Chargings.Remove(this);
					}
					this._TakeOrder_Aliase.Entity = value;
					if ((value != null))
					{
						value.TakeOrder_Chargings.Add(this);
						// Writes the key field directly because the AliasID setter would throw now
						// that the reference holds a value; no AliasID change event is raised.
						// Assigning null leaves _AliasID null.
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
