/*
 * Checks that profile-scoped attributes on a metamodel, its model, a field and an event method
 * resolve to different options per profile. It also checks that named methods run with arguments
 * set by name. The theory builds the metamodel once per profile and reads each option back, and a
 * null profile falls back to the default profile, web.
 */
using System;
using System.Reflection;
using QUARANIA.Attributes;
using QUARANIA.Base;
using Xunit;

namespace Backend.Tests
{
    [WLMOHelpInfo("customers.html", "customers", Profiles = "web")]
    [WLMOHelpInfo("clients.html", "clients", Profiles = "mobile")]
    public class Customer : WLBaseModel
    {
        public Customer(WLBaseMetaModel metaModel, string profile) : base(metaModel, profile) { }

        [WLFField]
        [WLFDisplayName("Full name", Profiles = "web")]
        [WLFDisplayName("Name", Profiles = "mobile")]
        [WLFReadOnly(Profiles = "mobile")]
        [WLFStringLength(1, 40, Profiles = "web;mobile=none")]
        public string Name { get; set; }

        [WLMEvent(EventName = "saved")]
        public void Saved() { }
    }

    [WLMMDefaultProfile("web")]
    [WLMMHelpInfo("shop.html", "web shop", Profiles = "web")]
    [WLMMHelpInfo("app.html", "app shop", Profiles = "mobile")]
    [WLMMWindow(Profiles = "web")]
    [WLMMModalWindow(Profiles = "mobile")]
    public class Described : WLBaseMetaModel
    {
        public Described(string profile = null) : base(profile) { }

        [WLMOAutoCreate]
        [WLMODisplay("Customers", Profiles = "web")]
        [WLMODisplay("Clients", Name: "Client", Profiles = "mobile")]
        [WLMOCacheTime(60, Profiles = "web")]
        [WLMOCacheTime(5, Profiles = "*;web=none")]
        public Customer Customer { get; set; }
    }

    public class AttributeTests
    {
        [Theory]
        [InlineData(null, "Customer", "Customers", "customers", "web shop", 60, "Full name", null, 40, WLWindowType.Window)]
        [InlineData("web", "Customer", "Customers", "customers", "web shop", 60, "Full name", null, 40, WLWindowType.Window)]
        [InlineData("mobile", "Client", "Clients", "clients", "app shop", 5, "Name", true, null, WLWindowType.ModalWindow)]
        public void DescribesByProfile(string profile, string name, string caption, string help, string shopHelp,
            int cacheTime, string displayName, bool? readOnly, int? maxLength, WLWindowType window)
        {
            Described shop = new Described(profile);
            WLBaseModel customer = shop[name];
            WLFieldOption field = customer.Container.Columns["Name"].Options;

            Assert.Equal(profile ?? "web", shop.Options.DefaultProfile);
            Assert.Equal(caption, customer.Options.Caption);
            Assert.Equal(help + ".html", customer.Options.HelpURL);
            Assert.Equal(help, customer.Options.HelpContext);
            Assert.Equal(shopHelp, shop.Options.HelpContext);
            Assert.Equal(window, shop.Options.WindowType);
            Assert.Equal(cacheTime, customer.Options.CacheLiveTime);
            Assert.Equal(displayName, field.DisplayName);
            // An option with no attribute for the profile reads null rather than false, as web's
            // ReadOnly shows.
            Assert.Equal(readOnly, field.ReadOnly);
            Assert.Equal(maxLength, field.MaxLength);
            Assert.Equal(WLMethodType.Event, customer.Methods["saved"].MethodType);
        }

        [Fact]
        public void RunsCommandsByName()
        {
            WLBaseModel person = Shop.ZedAmyBob();

            WLMethod moveTo = person.Methods["moveTo"];
            // Running before the index argument is set throws; index 2 then moves to Bob, the
            // third of Zed, Amy, Bob.
            Assert.Throws<Exception>(() => moveTo.Run());
            moveTo["index"] = 2;
            Assert.Null(moveTo.Run());
            Assert.Equal("Bob", person["Name"]);

            WLMethod sortBy = person.Methods["sortBy"];
            // The sortBy method takes its sort text through the parameter named filterBy.
            sortBy["filterBy"] = "Name";
            sortBy.Run();
            Assert.Equal("Amy,Bob,Zed", Shop.Names(person));

            moveTo["index"] = "0";
            // A string where a number was given before makes Run throw.
            Assert.Throws<Exception>(() => moveTo.Run());

            WLMethod echo = person.Methods["echo"];
            echo["value"] = "Amy";
            echo["count"] = 1;
            // Run returns the method's return value, while count is passed by reference.
            Assert.Equal("Amy", echo.Run());
        }
    }
}
