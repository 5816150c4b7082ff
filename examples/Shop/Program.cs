/*
 * Builds a two-model metamodel, fills the person model, and prints it as posted, sorted and
 * filtered. It then shows an order following the current person and a named method moving the
 * cursor. Models are fetched from the metamodel by name and read and written through string-keyed
 * indexers. Each row needs Insert, then its field writes, then Post, in that order.
 */
using System;
using QUARANIA.Attributes;
using QUARANIA.Base;

// A caller of the library: a metamodel with people and their orders.
[WLMMDefaultProfile("web")]
public class Shop : WLBaseMetaModel
{
    public Shop(string profile = null) : base(profile) { }

    [WLMOAutoCreate]
    [WLMODisplay("People")]
    public Person Person { get; set; }

    /// <summary>
    /// Order is linked as a detail of Person, and its PersonId is declared as a foreign key to
    /// Person.Id, so it reads the Id of whichever person is current.
    /// </summary>
    [WLMOAutoCreate]
    [WLMOConnectModels("Person=Person")]
    public Order Order { get; set; }
}

public class Person : WLBaseModel
{
    public Person(WLBaseMetaModel metaModel, string profile) : base(metaModel, profile) { }

    [WLFField("insert=@id;update")]
    [WLFRequired]
    public int Id { get; set; }

    /// <summary>
    /// The web profile is the default here, so Name is shown as Customer; a metamodel built with
    /// the mobile profile shows it as Name.
    /// </summary>
    [WLFField("insert=@name;update")]
    [WLFRequired]
    [WLFDisplayName("Customer", Profiles = "web")]
    [WLFDisplayName("Name", Profiles = "mobile")]
    public string Name { get; set; }
}

public class Order : WLBaseModel
{
    public Order(WLBaseMetaModel metaModel, string profile) : base(metaModel, profile) { }

    [WLFField("insert=@person")]
    [WLFForeignKey("Person", "Id")]
    public int PersonId { get; set; }

    [WLFField("insert=@product")]
    public string Product { get; set; }
}

public static class Program
{
    static void Print(string title, WLBaseModel model)
    {
        Console.Write(title + ":");
        // Count and MoveTo work on the current view, so the output follows any sort or filter in
        // force.
        for (int i = 0; i < model.Count; i++)
        {
            model.MoveTo(i);
            Console.Write(" " + model["Name"]);
        }
        Console.WriteLine();
    }

    public static void Main()
    {
        Shop shop = new Shop();
        WLBaseModel people = shop["Person"];
        // Indexing the metamodel by number gives a model name, Person here, and Caption comes from
        // WLMODisplay.
        Console.WriteLine("profile " + shop.Options.DefaultProfile + ", model " + shop[0] + " (" + people.Options.Caption
            + "), Name shown as " + people.Container.Columns["Name"].Options.DisplayName);

        foreach (var (id, name) in new[] { (1, "Zed"), (2, "Amy"), (3, "Bob") })
        {
            people.Insert();
            people["Id"] = id;
            people["Name"] = name;
            people.Post();
        }
        Print("posted", people);
        people.SortBy = "Name";
        Print("sorted by Name", people);
        // With Zed 1, Amy 2 and Bob 3, Id > 1 leaves Amy and Bob, and the like test drops Amy, so
        // only Bob prints.
        people.FilterBy = "Id > 1 and not Name like 'A'";
        Print("filtered", people);
        // Clearing the filter keeps the Name sort, so the loop below visits Amy, Bob, Zed.
        people.FilterBy = "";

        WLBaseModel orders = shop["Order"];
        orders.Insert();
        orders["Product"] = "Book";
        orders.Post();
        orders.MoveTo(0);
        for (int i = 0; i < people.Count; i++)
        {
            people.MoveTo(i);
            Console.WriteLine("person " + people["Name"] + ": order for person " + orders["PersonId"]);
        }

        WLMethod moveTo = people.Methods["moveTo"];
        // Arguments are set by parameter name before Run; index 0 is the first row of the sorted
        // view, Amy.
        moveTo["index"] = 0;
        moveTo.Run();
        Console.WriteLine("moveTo 0 ran: current is " + people["Name"]);
    }
}
