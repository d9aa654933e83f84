/*
 * Describes one showcase entry with change notification: title, description, author, date added,
 * rating, view count, image and link URIs, originating country and a LatLong position. Every
 * setter compares the incoming value with its backing field. Only when they differ does it store
 * the value and raise PropertyChanged with the property's name, so listeners hear only of real
 * changes. Value types are compared with Equals, while strings, URIs and the LatLong are compared
 * by reference. The event accessors and RaisePropertyChanged follow the same lock-free scheme as
 * LatLong and share one private delegate field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Threading;
using System.Web;

namespace MsShowCase.Web.model
{
    public class ShowcaseItem : INotifyPropertyChanged
    {
        double AverageRatingField;
        string CreatedByField;
        System.DateTime DateAddedField;
        string DescriptionField;
        int IdField;
        System.Uri ImageUriField;
        /// <summary>
        /// Only the reference is held, so changing Latitude or Longitude on that LatLong raises
        /// that object's own event, not this item's LatLong notification.
        /// </summary>
        LatLong LatLongField;
        System.Uri NavigateUriField;
        string OriginatingCountryField;
        System.Uri ThumbnailUriField;
        string TitleField;
        int ViewsField;

        [DataMember]
        public double AverageRating
        {
            get
            {
                return this.AverageRatingField;
            }
            set
            {
                if ((this.AverageRatingField.Equals(value) != true))
                {
                    this.AverageRatingField = value;
                    this.RaisePropertyChanged("AverageRating");
                }
            }
        }

        [DataMember()]
        public string CreatedBy
        {
            get
            {
                return this.CreatedByField;
            }
            set
            {
                // Reference comparison means a different string instance with identical text
                // counts as a change and raises the event. Assigning the same instance, or null
                // over null, does not.
                if ((object.ReferenceEquals(this.CreatedByField, value) != true))
                {
                    this.CreatedByField = value;
                    this.RaisePropertyChanged("CreatedBy");
                }
            }
        }

        [DataMember]
        public System.DateTime DateAdded
        {
            get
            {
                return this.DateAddedField;
            }
            set
            {
                // DateTime.Equals compares ticks only, so a value that differs just in Kind, such
                // as Utc versus Local with the same ticks, is treated as unchanged and is not
                // stored.
                if ((this.DateAddedField.Equals(value) != true))
                {
                    this.DateAddedField = value;
                    this.RaisePropertyChanged("DateAdded");
                }
            }
        }

        [DataMember()]
        public string Description
        {
            get
            {
                return this.DescriptionField;
            }
            set
            {
                if ((object.ReferenceEquals(this.DescriptionField, value) != true))
                {
                    this.DescriptionField = value;
                    this.RaisePropertyChanged("Description");
                }
            }
        }

        [DataMember]
        public int Id
        {
            get
            {
                return this.IdField;
            }
            set
            {
                // Assigning 0 to a new instance matches the default field value, so nothing is
                // stored or raised.
                if ((this.IdField.Equals(value) != true))
                {
                    this.IdField = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }

        [DataMember()]
        public System.Uri ImageUri
        {
            get
            {
                return this.ImageUriField;
            }
            set
            {
                // Uri is compared by reference too: a new Uri built from the same text replaces
                // the old one and raises the event.
                if ((object.ReferenceEquals(this.ImageUriField, value) != true))
                {
                    this.ImageUriField = value;
                    this.RaisePropertyChanged("ImageUri");
                }
            }
        }

        [DataMember()]
        public LatLong LatLong
        {
            get
            {
                return this.LatLongField;
            }
            set
            {
                // Swapping in a different LatLong object raises LatLong here even when its
                // coordinates equal the old ones; null replacing null does not.
                if ((object.ReferenceEquals(this.LatLongField, value) != true))
                {
                    this.LatLongField = value;
                    this.RaisePropertyChanged("LatLong");
                }
            }
        }

        [DataMember()]
        public System.Uri NavigateUri
        {
            get
            {
                return this.NavigateUriField;
            }
            set
            {
                if ((object.ReferenceEquals(this.NavigateUriField, value) != true))
                {
                    this.NavigateUriField = value;
                    this.RaisePropertyChanged("NavigateUri");
                }
            }
        }

        [DataMember()]
        public string OriginatingCountry
        {
            get
            {
                return this.OriginatingCountryField;
            }
            set
            {
                if ((object.ReferenceEquals(this.OriginatingCountryField, value) != true))
                {
                    this.OriginatingCountryField = value;
                    this.RaisePropertyChanged("OriginatingCountry");
                }
            }
        }

        [DataMember()]
        public System.Uri ThumbnailUri
        {
            get
            {
                return this.ThumbnailUriField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ThumbnailUriField, value) != true))
                {
                    this.ThumbnailUriField = value;
                    this.RaisePropertyChanged("ThumbnailUri");
                }
            }
        }

        [DataMember()]
        public string Title
        {
            get
            {
                return this.TitleField;
            }
            set
            {
                if ((object.ReferenceEquals(this.TitleField, value) != true))
                {
                    this.TitleField = value;
                    this.RaisePropertyChanged("Title");
                }
            }
        }

        [DataMember]
        public int Views
        {
            get
            {
                return this.ViewsField;
            }
            set
            {
                if ((this.ViewsField.Equals(value) != true))
                {
                    this.ViewsField = value;
                    this.RaisePropertyChanged("Views");
                }
            }
        }

        #region INotifyPropertyChanged Members
        /// <summary>
        /// This is the only store for subscribers, shared by the event accessors and
        /// RaisePropertyChanged; it is null until the first handler is added.
        /// </summary>
        private PropertyChangedEventHandler propertyChangedEvent;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // Retries the combine until CompareExchange confirms that no other thread replaced
                // the delegate in between, so every concurrent subscription is kept.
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
                    // Delegate.Remove drops the last matching occurrence of the handler; a handler
                    // that is not present leaves the delegate as it is.
                    PropertyChangedEventHandler removed = (PropertyChangedEventHandler)Delegate.Remove(original, value);
                    handler = Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.propertyChangedEvent, removed, original);
                }
                while ((object)handler != (object)original);
            }
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            // Handlers run synchronously on the setter's thread after the field is already
            // updated. An exception from a handler therefore leaves the new value in place and
            // propagates to whoever assigned the property.
            PropertyChangedEventHandler handler = this.propertyChangedEvent;
            if ((handler != null))
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
