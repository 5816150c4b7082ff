/*
 * Declares the People and Orders models and the Shop metamodel that the tests build on, plus
 * helpers that fill a model and read its names. Field attributes decide which properties become
 * columns and which actions send them as parameters. Shop auto-creates Person, Order and Adults,
 * and leaves Archive to be created on request.
 */
using System.Collections.Generic;
using QUARANIA.Attributes;
using QUARANIA.Base;

namespace Backend.Tests
{
    public class People : WLBaseModel
    {
        public People(WLBaseMetaModel metaModel, string profile) : base(metaModel, profile) { }

        [WLFField("insert=@id;update")]
        [WLFRequired]
        public int Id { get; set; }

        [WLFField("insert=@name")]
        [WLFRequired]
        [WLFDisplayName("Full name")]
        public string Name { get; set; }

        /// <summary>
        /// A bare WLFField makes Age a column that neither insert nor update sends.
        /// </summary>
        [WLFField]
        public int Age { get; set; }

        /// <summary>
        /// Without WLFField this property is not a column.
        /// </summary>
        public string NotAField { get; set; }

        [WLMCommand("echo")]
        public object Echo(object value, ref int count) { count++; return value; }
    }

    public class Orders : WLBaseModel
    {
        public Orders(WLBaseMetaModel metaModel, string profile) : base(metaModel, profile) { }

        [WLFField]
        [WLFForeignKey("Person", "Id")]
        public int PersonId { get; set; }

        [WLFField]
        public string Product { get; set; }
    }

    public class Shop : WLBaseMetaModel
    {
        public Shop(string profile = null) : base(profile) { }

        [WLMOAutoCreate]
        public People Person { get; set; }

        [WLMOAutoCreate]
        [WLMOConnectModels("Person=Person")]
        public Orders Order { get; set; }

        [WLMOAutoCreate]
        [WLMODefaultSortBy("Age desc")]
        [WLMODefaultFilterBy("Age > 30")]
        public People Adults { get; set; }

        public People Archive { get; set; }

        /// <summary>
        /// Inserts and posts each (name, age) in turn into the model, Id counting from 1.
        /// </summary>
        public static WLBaseModel Add(WLBaseModel model, params (string Name, int Age)[] rows)
        {
            foreach (var row in rows)
            {
                model.Insert();
                // The row being inserted is not yet in Container.Count, so ids run 1, 2, 3 for
                // ZedAmyBob.
                model["Id"] = model.Container.Count + 1;
                model["Name"] = row.Name;
                model["Age"] = row.Age;
                model.Post();
            }
            return model;
        }

        /// <summary>
        /// The Name of each record of the model's current view, in order.
        /// </summary>
        public static string Names(WLBaseModel model)
        {
            List<string> names = new List<string>();
            for (int i = 0; i < model.Count; i++)
                names.Add((string)model[i]["Name"]);
            return string.Join(",", names);
        }

        public static WLBaseModel ZedAmyBob()
        {
            // Ids 1, 2, 3 with ages 40, 25, 33.
            return Add(new Shop()["Person"], ("Zed", 40), ("Amy", 25), ("Bob", 33));
        }
    }
}
