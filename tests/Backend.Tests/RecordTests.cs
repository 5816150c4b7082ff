/*
 * Exercises editing, navigation, sorting, filtering and master-detail links on the People model,
 * with results read through Shop.Names across the current view. Edits go through Insert, Update or
 * Delete, then Post keeps them or Cancel drops them. A container can be switched between its
 * sorted, shadow and master lists to see deleted or filtered-out records.
 */
using System;
using QUARANIA.Base;
using Xunit;

namespace Backend.Tests
{
    public class RecordTests
    {
        [Fact]
        public void EditsRecords()
        {
            WLBaseModel person = Shop.ZedAmyBob();
            Assert.Equal("Zed,Amy,Bob", Shop.Names(person));

            person.Update(1);
            person["Name"] = "Ann";
            person.Post();
            Assert.Equal("Zed,Ann,Bob", Shop.Names(person));
            Assert.False(person[1].Deleted);

            person.Update(1);
            person["Name"] = "Eve";
            // Undo drops the unposted Name change and goes back to the posted Ann while the row
            // stays in edit; Cancel later drops the rest of the edit.
            person.Undo();
            Assert.Equal("Ann", person["Name"]);
            person["Name"] = "Eve";
            person["Age"] = 25;
            person.Cancel();
            Assert.Equal("Zed,Ann,Bob", Shop.Names(person));

            person.Delete(0);
            person.Cancel();
            Assert.False(person[0].Deleted);
            person.Delete(0);
            // A posted delete hides Zed from the view, and SortBy Age then puts Ann (25) before
            // Bob (33).
            person.Post();
            Assert.Equal("Ann,Bob", Shop.Names(person));
            person.SortBy = "Age";
            Assert.Equal("Ann,Bob", Shop.Names(person));

            person.Insert();
            person["Age"] = 7;
            // A new row with only Age fails both checks because Id and Name are required.
            Assert.False(person.Container.Validate());
            Assert.False(person.Container.Validate("insert"));
            person["Id"] = 9;
            // Only Id takes part in update, so Id alone passes update while insert still needs
            // Name.
            Assert.True(person.Container.Validate("update"));
            Assert.False(person.Container.Validate("insert"));
            person["Name"] = "Cy";
            Assert.True(person.Container.Validate());
            person.Cancel();
            Assert.Equal(2, person.Count);
        }

        [Fact]
        public void NavigatesViews()
        {
            WLBaseModel person = Shop.ZedAmyBob();
            WLModelContainer records = person.Container;

            person.First();
            Assert.Equal("Zed", person["Name"]);
            person.Next();
            Assert.Equal("Amy", person["Name"]);
            // HoldCursor saves index 1 (Amy), and ReleaseCursor returns there whatever moves
            // happen in between.
            records.HoldCursor();
            person.Last();
            Assert.Equal(2, person.CurrentIndex);
            person.Prior();
            Assert.Equal("Amy", person["Name"]);
            person.MoveTo(2);
            records.ReleaseCursor();
            Assert.Equal(1, person.CurrentIndex);

            person.Delete(1);
            person.Post();
            Assert.Equal("Zed,Bob", Shop.Names(person));
            // Shadow hides the deleted Amy like the default view, while Master still lists her
            // with Deleted set.
            records.AccessMode = WLModelContainerAccess.Shadow;
            Assert.Equal("Zed,Bob", Shop.Names(person));
            records.AccessMode = WLModelContainerAccess.Master;
            Assert.Equal("Zed,Amy,Bob", Shop.Names(person));
            Assert.True(person[1].Deleted);
            // Writing Items[1] directly makes the master view show Bob twice.
            records.Items[1] = records.Items[2];
            Assert.Equal("Zed,Bob,Bob", Shop.Names(person));
        }

        [Fact]
        public void SortsByColumns()
        {
            WLBaseModel person = Shop.Add(new Shop()["Person"], ("Zed", 40), ("Amy", 25), ("Bob", 33), ("Al", 33));

            person.SortBy = "Age desc";
            // Ties keep insertion order: Bob and Al are both 33, and Bob was added first.
            Assert.Equal("Zed,Bob,Al,Amy", Shop.Names(person));
            person.SortBy = "Age desc, Name";
            // The second key breaks the tie, putting Al before Bob.
            Assert.Equal("Zed,Al,Bob,Amy", Shop.Names(person));
            person.Methods["sortBy"]["filterBy"] = "Name";
            person.Methods["sortBy"].Run();
            Assert.Equal("Al,Amy,Bob,Zed", Shop.Names(person));
            person.SortBy = "";
            Assert.Equal("Zed,Amy,Bob,Al", Shop.Names(person));
            Assert.True(string.IsNullOrEmpty(person.SortBy));

            WLBaseModel adults = Shop.Add(new Shop()["Adults"], ("Amy", 25), ("Zed", 40), ("Bob", 33));
            Assert.Equal("Age desc", adults.SortBy);
            // Adults starts with its default sort Age desc and default filter Age > 30, so Amy
            // (25) is left out.
            Assert.Equal("Zed,Bob", Shop.Names(adults));

            WLBaseModel unnamed = new Shop()["Person"];
            unnamed.Insert();
            unnamed["Id"] = 1;
            unnamed.Post();
            Shop.Add(unnamed, ("Bo", 2));
            unnamed.SortBy = "Name desc";
            // The first row has Id 1 and no Name; under Name desc the unnamed row comes after Bo
            // and prints as empty.
            Assert.Equal("Bo,", Shop.Names(unnamed));
        }

        [Fact]
        public void FiltersByExpression()
        {
            WLBaseModel person = Shop.ZedAmyBob();

            person.FilterBy = "Age > 30";
            Assert.Equal("Zed,Bob", Shop.Names(person));
            person.Methods["filterBy"]["sortBy"] = "Name like 'A' or Name = 'Zed'";
            person.Methods["filterBy"].Run();
            // The new filter replaces Age > 30: Amy matches like 'A' and Zed matches by equality,
            // while Bob matches neither.
            Assert.Equal("Zed,Amy", Shop.Names(person));

            person.Update(0);
            person["Name"] = "Ned";
            person.Post();
            // Renaming Zed to Ned makes him fail the filter, so he leaves the view on Post.
            Assert.Equal("Amy", Shop.Names(person));
            person.Container.AccessMode = WLModelContainerAccess.Master;
            // A record outside the filtered view has no sorted position.
            Assert.Null(person[0].SortedPosition);
            person.Container.AccessMode = WLModelContainerAccess.Sorted;
            person.FilterBy = "";
            Assert.Equal("Ned,Amy,Bob", Shop.Names(person));

            // Comparing Name with a number is rejected as soon as the filter is set.
            Assert.Throws<Exception>(() => person.FilterBy = "Name > 3");
        }

        [Fact]
        public void LinksDetailToMaster()
        {
            Shop shop = new Shop();
            WLBaseModel person = Shop.Add(shop.Person, ("Zed", 40), ("Amy", 25));
            WLBaseModel order = shop.Order;
            order.Insert();
            order["Product"] = "Book";
            order.Post();
            order.MoveTo(0);

            person.MoveTo(0);
            // Person ids are 1 and 2, and the order's PersonId follows whichever person is
            // current.
            Assert.Equal(1, order["PersonId"]);
            Assert.True(order.Container.CanSelect);
            person.MoveTo(1);
            Assert.Equal(2, order["PersonId"]);

            person.Insert();
            // CanSelect is false on the detail while its master row is being inserted.
            Assert.False(order.Container.CanSelect);
            person.Cancel();

            order.Container.BreakLinks();
            // After BreakLinks, PersonId no longer follows the master and reads null.
            Assert.Null(order["PersonId"]);
            Assert.True(order.Container.CanSelect);
        }

        [Fact]
        public void SortedViewKeepsPositionsThroughEdits()
        {
            WLBaseModel person = new Shop()["Person"];
            person.SortBy = "Name";
            Shop.Add(person, ("Zed", 40), ("Amy", 25));
            // Sorted by Name, Amy comes first and Zed, at view index 1, has sorted position 1.
            Assert.Equal(1, person[1].SortedPosition);

            person.Update(1);
            person["Age"] = 41;
            person.Post();
            Assert.Equal("Amy,Zed", Shop.Names(person));

            person.Update(0);
            person["Name"] = "Zoe";
            person.Post();
            Assert.Equal("Zed,Zoe", Shop.Names(person));

            person.FilterBy = "Age > 40";
            Assert.Equal("Zed", Shop.Names(person));
            person.Container.AccessMode = WLModelContainerAccess.Master;
            // In master order index 1 is Zoe, whom Age > 40 filters out, so she has no sorted
            // position.
            Assert.Null(person[1].SortedPosition);

            person.Insert();
            // Extra is not a field, yet the new row stores the value and returns it.
            person["Extra"] = 5;
            Assert.Equal(5, person["Extra"]);
        }
    }
}
