/*
 * Holds a latitude/longitude pair and notifies subscribers when either value changes. Each setter
 * stores a value only when it differs from the current one, then calls RaisePropertyChanged. That
 * method invokes the handlers that the PropertyChanged accessors have gathered, without locks, in
 * one private delegate field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Threading;
using System.Web;

namespace MsShowCase.Web.model
{
    public class LatLong : INotifyPropertyChanged
    {
        double LatitudeField;
        double LongitudeField;

        [DataMember]
        public double Latitude
        {
            get
            {
                return this.LatitudeField;
            }
            set
            {
                // Double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0, so assigning
                // NaN twice, or -0.0 over 0.0, stores nothing and raises no event.
                if ((this.LatitudeField.Equals(value) != true))
                {
                    this.LatitudeField = value;
                    this.RaisePropertyChanged("Latitude");
                }
            }
        }

        [DataMember]
        public double Longitude
        {
            get
            {
                return this.LongitudeField;
            }
            set
            {
                if ((this.LongitudeField.Equals(value) != true))
                {
                    this.LongitudeField = value;
                    this.RaisePropertyChanged("Longitude");
                }
            }
        }

        public override string ToString()
        {
            return "LatitudeField=" + this.LatitudeField + "，Longitude=" + this.Longitude;
        }

        #region INotifyPropertyChanged Members
        private PropertyChangedEventHandler propertyChangedEvent;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // The add accessor combines the new handler with the delegate it last read and
                // stores the result only if the field still holds that delegate. Otherwise
                // CompareExchange returns the newer delegate and the loop retries with it, so no
                // concurrent add or remove is lost.
                PropertyChangedEventHandler handler = this.propertyChangedEvent;
                PropertyChangedEventHandler original;
                do
                {
                    original = handler;
                    PropertyChangedEventHandler combined = (PropertyChangedEventHandler)Delegate.Combine(original, value);
                    handler = Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.propertyChangedEvent, combined, original);
                }
                while ((object)handler != (object)original);
            }
            remove
            {
                PropertyChangedEventHandler handler = this.propertyChangedEvent;
                PropertyChangedEventHandler original;
                do
                {
                    original = handler;
                    // Removing a handler that was never added gives back the same delegate, so the
                    // exchange succeeds at once and nothing changes.
                    PropertyChangedEventHandler removed = (PropertyChangedEventHandler)Delegate.Remove(original, value);
                    handler = Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.propertyChangedEvent, removed, original);
                }
                while ((object)handler != (object)original);
            }
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            // Copying the field to a local first means that a handler removed on another thread
            // between the null check and the call cannot leave a null delegate to invoke.
            PropertyChangedEventHandler handler = this.propertyChangedEvent;
            if ((handler != null))
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
