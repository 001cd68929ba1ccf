/*
 * Maps a row of the OqcVersions table through LINQ to SQL as a job version with an integer key and
 * an optional name of up to 50 characters, exposed to IJobVersionMutable through ID. Each setter
 * raises PropertyChanging and PropertyChanged only when the value actually changes.
 */
using System;
using System.ComponentModel;
using System.Data.Linq.Mapping;
using Solletra.IncuCyte.Models.Domain.Jobs;
namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
  [Table(Name = "OqcVersions")]
  public class OqcVersion : IJobVersionMutable, INotifyPropertyChanging, INotifyPropertyChanged
  {
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    private int _SphInvVersionID;
    private string _Name;
    /// <summary>
    /// ID routes through OqcVersionID's setter rather than the field, so writing ID still raises
    /// both change events, named "OqcVersionID".
    /// </summary>
    public int ID { get { return this.OqcVersionID;} set { this.OqcVersionID = value;} }
    public OqcVersion() { }
    /// <summary>
    /// The primary key is kept in the field _SphInvVersionID, which the Column attribute names as
    /// storage.
    /// </summary>
    [Column(Storage="_SphInvVersionID", DbType="INT NOT NULL", IsPrimaryKey=true)]
    public int OqcVersionID{ get { return this._SphInvVersionID; } set { if ((this._SphInvVersionID != value)) { this.SendPropertyChanging();
this._SphInvVersionID = value; this.SendPropertyChanged("OqcVersionID"); }}}
    /// <summary>
    /// The column allows NULL, and strings compare by value, so assigning an equal name raises no
    /// events.
    /// </summary>
    [Column(Storage="_Name", DbType="nvarchar(50)")]
    public string Name { get { return this._Name; } set { if ((this._Name != value)) { this.SendPropertyChanging();
this._Name = value; this.SendPropertyChanged("Name"); }}}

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
