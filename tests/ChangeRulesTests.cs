using System;
using System.Collections.Generic;
using System.ComponentModel;
using MsShowCase.Web.model;
using Xunit;

namespace MsShowCase.Web.Tests
{
    public class ChangeRulesTests
    {
        [Fact]
        public void PropertyChangedIsRaisedOnlyForRealChanges()
        {
            ShowcaseItem item = new ShowcaseItem();
            LatLong position = new LatLong();
            List<string> heard = new List<string>();
            PropertyChangedEventHandler listener = (sender, e) => heard.Add((object.ReferenceEquals(sender, item) ? "item." : "position.") + e.PropertyName);
            item.PropertyChanged += listener;
            position.PropertyChanged += listener;

            // Value types compare with Equals: the same value, NaN over NaN or only a new Kind raise nothing.
            item.Id = 0;
            item.Views = 3;
            item.Views = 3;
            item.AverageRating = double.NaN;
            item.AverageRating = double.NaN;
            DateTime added = new DateTime(2009, 11, 12, 15, 55, 18, DateTimeKind.Unspecified);
            item.DateAdded = added;
            item.DateAdded = DateTime.SpecifyKind(added, DateTimeKind.Utc);
            position.Latitude = 47.5;
            position.Latitude = 47.5;
            position.Longitude = -122.25;
            // Strings, Uris and LatLong compare by reference: an equal but distinct instance raises.
            string title = "Pluto";
            item.Title = title;
            item.Title = title;
            item.Title = new string(title.ToCharArray());
            Uri image = new Uri("/content/showcase/gallery/3429", UriKind.Relative);
            item.ImageUri = image;
            item.ImageUri = image;
            item.ImageUri = new Uri(image.OriginalString, UriKind.Relative);
            item.LatLong = position;
            item.LatLong = position;
            // A change inside the LatLong raises on the LatLong alone.
            position.Longitude = 19.25;

            Assert.Equal(new[] { "item.Views", "item.AverageRating", "item.DateAdded", "position.Latitude", "position.Longitude", "item.Title", "item.Title", "item.ImageUri", "item.ImageUri", "item.LatLong", "position.Longitude" }, heard);
            Assert.Equal(DateTimeKind.Unspecified, item.DateAdded.Kind);
            Assert.Contains(47.5.ToString(), position.ToString());
            Assert.Contains(19.25.ToString(), position.ToString());

            // A removed listener hears nothing more, while the value is still stored.
            heard.Clear();
            item.PropertyChanged -= listener;
            position.PropertyChanged -= listener;
            item.Views = 4;
            position.Latitude = 1;
            Assert.Empty(heard);
            Assert.Equal(4, item.Views);
        }
    }
}
