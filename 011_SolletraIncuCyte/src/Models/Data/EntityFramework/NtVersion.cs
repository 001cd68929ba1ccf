/*
 * Maps one row of the NtVersions table to a LINQ to SQL entity that holds a key and a required
 * name, raising PropertyChanging and PropertyChanged around each real change. The ID property
 * exposes the same key to the job-version interfaces.
 */
using Solletra.IncuCyte.Models.Domain.Jobs;
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
    [System.Data.Linq.Mapping.TableAttribute(Name = "NtVersions")]
    public class NtVersion   
        : INotifyPropertyChanging,
          INotifyPropertyChanged,
          IJobVersionMutable,
          IJobVersion
    {
        private int _NogVersionID;
        private string _Name;

        #region _NogVersions
        public NtVersion()
        {
        }
        /// <summary>
        /// Primary key; its storage field's name differs from the property name used in change
        /// events.
        /// </summary>
        [Column(Storage = "_NogVersionID", DbType = "Int NOT NULL", IsPrimaryKey = true)]
        public int NtVersionID
        {
            get
            {
                return _NogVersionID;
            }
            set
            {
                if ((_NogVersionID != value))
                {
                    SendPropertyChanging();
                    _NogVersionID = value;
                    SendPropertyChanged("NtVersionID");
                }
            }
        }

        [Column(Storage = "_Name", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                // String != compares by value, so assigning an equal string raises no events.
                if ((_Name != value))
                {
                    SendPropertyChanging();
                    _Name = value;
                    SendPropertyChanged("Name");
                }
            }
        }
        #endregion

        #region NtVersion specifics
        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            PropertyChangingEventHandler propertyChanging = PropertyChanging;
            if ((propertyChanging != null))
            {
                propertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            PropertyChangedEventHandler propertyChanged = PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #region IJobVersionMutable Members

        /// <summary>
        /// Routes through NtVersionID, so interface callers get the same change check and
        /// notifications.
        /// </summary>
        public int ID
        {
            get { return NtVersionID; }
            set { NtVersionID = value; }
        }
        #endregion
        #endregion

        /// <summary>
        /// Shared empty-name argument reused by every PropertyChanging event.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs
            = new PropertyChangingEventArgs(String.Empty);
    }   // class NtVersion
}
