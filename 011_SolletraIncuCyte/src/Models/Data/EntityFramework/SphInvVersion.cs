/*
 * Maps a row of the SphInvVersions table through LINQ to SQL as a job version with an integer key
 * and an optional name of up to 50 characters, exposed to IJobVersionMutable through ID. Setters
 * raise PropertyChanging and PropertyChanged only when the value changes.
 */
using System;
using System.ComponentModel;
using System.Data.Linq.Mapping;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
  [Table(Name = "SphInvVersions")]
  public class SphInvVersion : IJobVersionMutable, INotifyPropertyChanging, INotifyPropertyChanged
  {
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    private int _SphInvVersionID;
    private string _Name;
    /// <summary>
    /// ID writes through SphInvVersionID's setter, so both change events still fire, named
    /// "SphInvVersionID".
    /// </summary>
    public int ID { get { return this.SphInvVersionID;} set { this.SphInvVersionID = value;} }
    public SphInvVersion() { }
    [Column(Storage="_SphInvVersionID", DbType="INT NOT NULL", IsPrimaryKey=true)]
    public int SphInvVersionID{ get { return this._SphInvVersionID; } set { if ((this._SphInvVersionID != value)) { this.SendPropertyChanging();
this._SphInvVersionID = value; this.SendPropertyChanged("SphInvVersionID"); }}}
    /// <summary>
    /// The column allows NULL, and strings compare by value, so setting an equal name raises no
    /// events.
    /// </summary>
    [Column(Storage="_Name", DbType="nvarchar(50)")]
    public string Name { get { return this._Name; } set { if ((this._Name != value)) { this.SendPropertyChanging();
this._Name = value; this.SendPropertyChanged("Name"); }}}

    public event PropertyChangingEventHandler PropertyChanging;
    
    public event PropertyChangedEventHandler PropertyChanged;
    
    /// <summary>
    /// Sends the shared empty-name args, so PropertyChanging listeners learn only that some
    /// property is about to change.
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
