/*
 * Implements the showcase service by building its item list in memory on each call; no storage or
 * other service is consulted. GetShowcaseItems creates ten ShowcaseItem objects through object
 * initializers and returns them in insertion order with Ids 0 through 9. Each item gets its own
 * LatLong, relative image and thumbnail URIs, and an absolute navigation URI. Because every call
 * allocates fresh objects, a caller can change or subscribe to the returned items without
 * affecting any other caller.
 */
using System;
using System.Collections.Generic;
using System.Web;
using MsShowCase.Web.model;

namespace MsShowCase.Web.service
{
    /// <summary>
    /// The class has no fields, so separate instances and concurrent calls all return equal lists.
    /// </summary>
    public class ShowCase:IShowCase
    {
        public List<ShowcaseItem> GetShowcaseItems()
        {
            // A new list is built per call and is never cached or shared between requests.
            List<ShowcaseItem> items = new List<ShowcaseItem>();
            // Object initializers run after the constructor, so each setter calls
            // RaisePropertyChanged while no handler is attached and nobody is notified.
            // AverageRating = 0, Id = 0 and Views = 0 equal the default field values and are not
            // stored again. DateTime.Parse reads the literal under the current culture and yields
            // Kind Unspecified. Every Uri constructor throws UriFormatException on malformed text,
            // so one bad literal makes the whole call fail.
            items.Add(new ShowcaseItem { AverageRating = 0, CreatedBy = "worldbycharts.com", DateAdded = DateTime.Parse("2009/11/12 15:55:18"), Description = "Worldbycharts is a web application which allows one to draw charts of a combination of variables,...", Id = 0, ImageUri = new Uri("/content/showcase/gallery/3167-Hero-noSL.jpg", UriKind.Relative), LatLong = new LatLong { Latitude = 47.5994346465625, Longitude = -122.334124865508 }, NavigateUri = new Uri("http://worldbycharts.com/", UriKind.Absolute), OriginatingCountry = "840", ThumbnailUri = new Uri("/content/showcase/gallery/3167", UriKind.Relative), Title = "WorldByCharts", Views = 0 });
            // ImageUri is the gallery path with a -Hero-noSL.jpg suffix, and ThumbnailUri is the
            // same path without it. Both are relative, so they must be resolved against a base
            // address before loading.
            items.Add(new ShowcaseItem { AverageRating = 0, CreatedBy = "www.fallingame.com", DateAdded = DateTime.Parse("2009/11/12 15:55:18"), Description = "FallInGame.com is an online browser game constructor, where you can create your own games, share ...", Id = 1, ImageUri = new Uri("/content/showcase/gallery/3161-Hero-noSL.jpg", UriKind.Relative), LatLong = new LatLong { Latitude = 60.1704558705789, Longitude = 24.9399747165326 }, NavigateUri = new Uri("http://www.fallingame.com/", UriKind.Absolute), OriginatingCountry = "246", ThumbnailUri = new Uri("/content/showcase/gallery/3161", UriKind.Relative), Title = "Fall In Game", Views = 0 });
            items.Add(new ShowcaseItem { AverageRating = 0, CreatedBy = "Grape Solutions", DateAdded = DateTime.Parse("2009/11/12 15:55:18"), Description = "Pluto is a digital audio workstation demo. In a nutshell, it controls 16 tracks with 32 voice pol...", Id = 2, ImageUri = new Uri("/content/showcase/gallery/3429-Hero-noSL.jpg", UriKind.Relative), LatLong = new LatLong { Latitude = 47.5073295456049, Longitude = 19.0579182561552 }, NavigateUri = new Uri("http://www.grape.hu/Pluto/Pluto.html", UriKind.Absolute), OriginatingCountry = "348", ThumbnailUri = new Uri("/content/showcase/gallery/3429", UriKind.Relative), Title = "Pluto", Views = 0 });
            // Ids are assigned by hand in each initializer, so a new entry needs the next unused
            // number to keep Ids unique and in list order.
            items.Add(new ShowcaseItem { AverageRating = 0, CreatedBy = "Microsoft", DateAdded = DateTime.Parse("2009/11/12 15:55:18"), Description = "Check out the XBOX 360 The Beatles Rockband game.  This site utilizes Silverlight 3.", Id = 3, ImageUri = new Uri("/content/showcase/gallery/3509-Hero-noSL.jpg", UriKind.Relative), LatLong = new LatLong { Latitude = 47.6768582558992, Longitude = -122.109971717326 }, NavigateUri = new Uri("http://cdn.beatles.xbox.com/beatles/default.html", UriKind.Absolute), OriginatingCountry = "840", ThumbnailUri = new Uri("/content/showcase/gallery/3509", UriKind.Relative), Title = "XBOX The Beatles Rockband", Views = 0 });
            items.Add(new ShowcaseItem { AverageRating = 0, CreatedBy = "Bluefield Studio", DateAdded = DateTime.Parse("2009/11/12 15:55:18"), Description = "Generates a variety of randomized Tarot card layouts for the user with brief descriptions of the ...", Id = 4, ImageUri = new Uri("/content/showcase/gallery/3140-Hero-noSL.jpg", UriKind.Relative), LatLong = new LatLong { Latitude = 43.6528591365754, Longitude = -79.3823300057208 }, NavigateUri=new Uri("http://www.bluefield.example/tarot/", UriKind.Absolute), OriginatingCountry = "124", ThumbnailUri = new Uri("/content/showcase/gallery/3140", UriKind.Relative), Title = "The Tarot", Views = 0 });
            items.Add(new ShowcaseItem { AverageRating = 0, CreatedBy = "shoothill.com", DateAdded = DateTime.Parse("2009/11/12 15:55:18"), Description = "To showcase their unrivalled expertise in this emerging technology, Shoothill, the Bing Maps and ...", Id = 5, ImageUri = new Uri("/content/showcase/gallery/3145-Hero-noSL.jpg", UriKind.Relative), LatLong = new LatLong { Latitude = 52.7103217685105, Longitude = -2.74926661381579 }, NavigateUri = new Uri("http://www.shoothill.com/deepmoon", UriKind.Absolute), OriginatingCountry = "826", ThumbnailUri = new Uri("/content/showcase/gallery/3145", UriKind.Relative), Title = "Deep Moon", Views = 0 });
            items.Add(new ShowcaseItem { AverageRating = 0, CreatedBy = "Alex Sample", DateAdded = DateTime.Parse("2009/11/12 15:55:18"), Description = "A Silverlight 3 proof of concept using some of the new features provided by silverlight 3. Main f...", Id = 6, ImageUri = new Uri("/content/showcase/gallery/3144-Hero-noSL.jpg", UriKind.Relative), LatLong = new LatLong { Latitude = 47.3753634606511, Longitude = 8.54197288734864 }, NavigateUri = new Uri("http://silverlight.xmedia.ch/weatherlight/", UriKind.Absolute), OriginatingCountry = "756", ThumbnailUri = new Uri("/content/showcase/gallery/3144", UriKind.Relative), Title = "Weatherlight", Views = 0 });
            // This navigation address contains a space; Uri accepts it, and its AbsoluteUri form
            // escapes the space as %20.
            items.Add(new ShowcaseItem { AverageRating = 0, CreatedBy = "Nutty Productions", DateAdded = DateTime.Parse("2009/11/12 15:55:18"), Description = "Fractal Fun utilizes a high-performance software shader written for Silverlight. This program mak...", Id = 7, ImageUri = new Uri("/content/showcase/gallery/3134-Hero-noSL.jpg", UriKind.Relative), LatLong = new LatLong { Latitude = 43.812419185776, Longitude = -79.4261456692464 }, NavigateUri = new Uri("http://silverlight.services.live.com/invoke/104555/Fractal Fun/iframe.html", UriKind.Absolute), OriginatingCountry = "124", ThumbnailUri = new Uri("/content/showcase/gallery/3134", UriKind.Relative), Title = "Fractal Fun", Views = 0 });
            // OriginatingCountry is a string, so values of different length such as "56" and "840"
            // order by character, not by magnitude.
            items.Add(new ShowcaseItem { AverageRating = 0, CreatedBy = "tmssoftware.com", DateAdded = DateTime.Parse("2009/11/12 15:55:18"), Description = "Feature-rich Silverlight component for single/multi-resource scheduling Silverlight applications.", Id = 8, ImageUri = new Uri("/content/showcase/gallery/3129-Hero-noSL.jpg", UriKind.Relative), LatLong = new LatLong { Latitude = 50.8092034998346, Longitude = 3.18914957938483 }, NavigateUri = new Uri("http://www.tmssoftware.com/site/slplanner.asp", UriKind.Absolute), OriginatingCountry = "56", ThumbnailUri = new Uri("/content/showcase/gallery/3129", UriKind.Relative), Title = "TMS Silverlight Planner", Views = 0 });
            // This is the tenth entry, Id 9; because Ids match list positions, items[n].Id equals
            // n for this list.
            items.Add(new ShowcaseItem { AverageRating = 0, CreatedBy = "Chris Example", DateAdded = DateTime.Parse("2009/11/12 15:55:18"), Description = "Silver Games is a collection of open source, multiplayer networked games being developed in Silve...", Id = 9, ImageUri = new Uri("/content/showcase/gallery/3127-Hero-noSL.jpg", UriKind.Relative), LatLong = new LatLong { Latitude = 44.7883097841983, Longitude = -93.6056661975171 }, NavigateUri = new Uri("http://www.chrisexample.example/Games/Cribbage.aspx", UriKind.Absolute), OriginatingCountry = "840", ThumbnailUri = new Uri("/content/showcase/gallery/3127", UriKind.Relative), Title = "Silver Games Cribbage", Views = 0 });
            // The caller receives the list and its items, and nothing here keeps a reference to
            // them.
            return items;
        }
    }
}
