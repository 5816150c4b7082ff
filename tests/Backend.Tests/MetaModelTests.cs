/*
 * Checks how a metamodel builds its models from WLMOAutoCreate properties, and how a model's
 * attributed properties become columns and its commands become methods.
 */
using System;
using QUARANIA.Base;
using Xunit;

namespace Backend.Tests
{
    public class MetaModelTests
    {
        [Fact]
        public void AssemblesModelsFromAutoCreateProperties()
        {
            Shop shop = new Shop();

            // Person, Order and Adults are auto-created; Archive has no WLMOAutoCreate and stays
            // null.
            Assert.Equal(3, shop.Count);
            Assert.Equal("Person", shop[0]);
            Assert.Same(shop.Person, shop["Person"]);
            Assert.Same(shop, shop.Order.MetaModel);
            Assert.Null(shop.Archive);

            shop.Remove("Order");
            Assert.Equal(2, shop.Count);
            Assert.Null(shop["Order"]);

            // CreateInstanceFor fills the property and appends the model after Person and Adults.
            shop.CreateInstanceFor("Archive");
            Assert.Same(shop.Archive, shop["Archive"]);
            Assert.Equal("Archive", shop[2]);
        }

        [Fact]
        public void FieldsAndCommandsBecomeColumnsAndMethods()
        {
            WLBaseModel person = new Shop()["Person"];

            Assert.Equal(new[] { "Id", "Name", "Age" }, person.Container.Fields.ConvertAll(c => c.Name));
            Assert.Equal(3, person.Container.Columns.Count);
            Assert.Null(person.Container.Columns["NotAField"]);
            WLModelColumn name = person.Container.Fields["Name"];
            Assert.Equal(typeof(string), name.Type);
            Assert.True(name.Options.Required);
            Assert.Equal("Full name", name.Options.DisplayName);
            // Required reads null, not false, on a field without WLFRequired.
            Assert.Null(person.Container.Columns["Age"].Options.Required);

            Assert.Equal(WLMethodType.Command, person.Methods["moveTo"].MethodType);
            // Method arguments start unset, and an unknown argument name throws rather than
            // reading null.
            Assert.Null(person.Methods["moveTo"]["index"]);
            Assert.Null(person.Methods["update"]["useShadow"]);
            Assert.Throws<Exception>(() => person.Methods["moveTo"]["nothing"]);
        }
    }
}
