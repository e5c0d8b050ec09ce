/*
 * Tests the row type's change tracking and its saved XML. A new row starts out changed.
 * resetChanged clears every row's flag and returns the same list, and isChanged is true if any row
 * is changed and false for an empty list. Only real value changes set the flag. Saving yields a
 * griffregister root with the application name and one lasche element per row.
 */
using System.Collections.Generic;
using System.Xml;
using Xunit;

namespace Dalsatia.Griffregister.Manager.Tests
{
    public class FreitextLascheTests
    {
        [Fact]
        public void ChangeTrackingFlagsOnlyRealChanges()
        {
            FreitextLasche neu = new FreitextLasche();
            Assert.True(neu.changed);

            List<FreitextLasche> liste = new List<FreitextLasche> { neu, new FreitextLasche() };
            Assert.Same(liste, FreitextLasche.resetChanged(liste));
            Assert.False(FreitextLasche.isChanged(liste));

            // Assigning empty strings must not count as a change, so the test expects a new row's
            // four fields to hold empty strings already.
            neu.zeile1 = "";
            neu.zeile2 = "";
            neu.buch = "";
            neu.hinweise = "";
            Assert.False(FreitextLasche.isChanged(liste));

            // A change in any single row, here the second, makes the whole list count as changed.
            liste[1].buch = "Schönfelder";
            Assert.True(FreitextLasche.isChanged(liste));
            Assert.False(FreitextLasche.isChanged(new List<FreitextLasche>()));
        }

        [Fact]
        public void EachSetterFlagsADifferentValue()
        {
            FreitextLasche[] zeilen = { new FreitextLasche(), new FreitextLasche(), new FreitextLasche(), new FreitextLasche() };
            // All flags are cleared first, so each row's flag afterwards can only come from its
            // one assignment.
            FreitextLasche.resetChanged(new List<FreitextLasche>(zeilen));
            zeilen[0].zeile1 = "§§ 1-240";
            zeilen[1].zeile2 = "BGB";
            zeilen[2].buch = "I";
            zeilen[3].hinweise = "rot";
            Assert.All(zeilen, z => Assert.True(z.changed));
        }

        [Fact]
        public void SavedDocumentHoldsEveryRowNumberedFromOne()
        {
            List<FreitextLasche> liste = new List<FreitextLasche> {
                new FreitextLasche { zeile1 = "§§ 1-240", zeile2 = "BGB", buch = "I", hinweise = "rot" },
                new FreitextLasche { zeile1 = "§§ 241-432", zeile2 = "BGB" } };
            XmlElement root = FreitextLasche.toXml(liste).DocumentElement;

            Assert.Equal("griffregister", root.Name);
            Assert.Equal("Dalsatia Griffregister-Manager", root.GetAttribute("anwendung"));
            XmlNodeList laschen = root.SelectNodes("lasche");
            Assert.Equal(2, laschen.Count);
            XmlElement erste = (XmlElement) laschen[0], zweite = (XmlElement) laschen[1];
            // zeile1 is written as norm and zeile2 as gesetz, and nr is the row's position counted
            // from 1.
            Assert.Equal(new[] { "1", "§§ 1-240", "BGB", "I", "rot" },
                new[] { erste.GetAttribute("nr"), erste.GetAttribute("norm"), erste.GetAttribute("gesetz"), erste.GetAttribute("buch"), erste.GetAttribute("hinweise") });
            Assert.Equal("2", zweite.GetAttribute("nr"));
            // GetAttribute also gives an empty string for a missing attribute, so this passes
            // whether hinweise is written empty or left out.
            Assert.Equal("", zweite.GetAttribute("hinweise"));
        }
    }
}
