using System;
using System.ServiceModel;
using System.Text;
using EvsStandIn;
using MinoTia.HL7.ITS;
using Xunit;

/// <summary>
/// Hosts the stand-in EVS services in-process, on the base address in their own App.config,
/// for the tests of the "stand-in" collection.
/// </summary>
public class StandIn : IDisposable
{
    readonly ServiceHost host = EvsService.Open();

    public void Dispose()
    {
        host.Close();
    }

    public static byte[] Sheet(params string[] rows)
    {
        return Encoding.UTF8.GetBytes(String.Join("\n", rows) + "\n");
    }

    public static ST Match(string text)
    {
        return new ST { value = text };
    }
}

[CollectionDefinition("stand-in")]
public class StandInCollection : ICollectionFixture<StandIn>
{
}
