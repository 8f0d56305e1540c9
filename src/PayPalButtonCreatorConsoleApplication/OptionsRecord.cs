using System;
using NCTSWFProducer;

/// <summary>Holds the options of the button: quantity chosen by the buyer, address override and managed user names.</summary>
[global::ProtoBuf.ProtoContract()]
public sealed class OptionsRecord : IComparable<OptionsRecord>
{
    [global::ProtoBuf.ProtoMember(1)]
    private bool undefinedQuantity;
    [global::ProtoBuf.ProtoMember(2)]
    private bool addressOverride;
    [global::ProtoBuf.ProtoMember(3)]
    private bool manageUsers;

    /// <summary>Creates a record with no option set.</summary>
    public OptionsRecord()
    {
    }

    /// <summary>Creates a record with the given options.</summary>
    public OptionsRecord(bool gz, bool ha, bool hb)
    {
        undefinedQuantity = gz;
        addressOverride = ha;
        manageUsers = hb;
    }

    /// <summary>Compares the values of this record with another one.</summary>
    /// <param name="other">The record to compare with this instance.</param>
    public int CompareTo(OptionsRecord other)
    {
        if (undefinedQuantity != other.gz())
        {
            return (undefinedQuantity.CompareTo(other.gz()));
        }
        if (addressOverride != other.ha())
        {
            return (addressOverride.CompareTo(other.ha()));
        }
        if (manageUsers != other.hb())
        {
            return (manageUsers.CompareTo(other.hb()));
        }
        return (0);
    }

    public bool gz()
    {
        return undefinedQuantity;
    }

    public bool ha()
    {
        return addressOverride;
    }

    public bool hb()
    {
        return manageUsers;
    }

    public void gz(bool a)
    {
        undefinedQuantity = a;
    }

    public void ha(bool a)
    {
        addressOverride = a;
    }

    public void hb(bool a)
    {
        manageUsers = a;
    }

    /// <summary>Returns the names and values of the options' PayPal variables.</summary>
    private string[] Variables()
    {
        return new string[]
        {
            "undefined_quantity", PayPalVariable.Text(undefinedQuantity), "address_override", PayPalVariable.Text(addressOverride),
            "usr_manage", PayPalVariable.Text(manageUsers)
        };
    }

    /// <summary>Builds a text line for each variable that has a value.</summary>
    /// <param name="form">The format used for each variable line.</param>
    public string gz(string form)
    {
        return PayPalVariable.Format(form, Variables());
    }

    /// <summary>Sets the variables in an SWFAction object.</summary>
    /// <param name="a">The action that receives the variables.</param>
    public SWFAction gz(SWFAction a)
    {
        return PayPalVariable.Set(a, Variables());
    }
}
