using System;
using NCTSWFProducer;

/// <summary>Holds the options of the button: quantity chosen by the buyer, address override and managed user names.</summary>
[global::ProtoBuf.ProtoContract()]
public sealed class OptionsRecord : IComparable<OptionsRecord>
{
    /// <summary>
    /// These numbers key the fields in saved data; keep each number with its field when renaming or
    /// reordering.
    /// </summary>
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
    public OptionsRecord(bool undefinedQuantity, bool addressOverride, bool manageUsers)
    {
        this.undefinedQuantity = undefinedQuantity;
        this.addressOverride = addressOverride;
        this.manageUsers = manageUsers;
    }

    /// <summary>Compares the values of this record with another one.</summary>
    /// <param name="other">The record to compare with this instance.</param>
    public int CompareTo(OptionsRecord other)
    {
        // The first differing flag decides, in the order undefinedQuantity, addressOverride,
        // manageUsers, with false before true. A null other throws NullReferenceException.
        if (undefinedQuantity != other.GetUndefinedQuantity())
        {
            return (undefinedQuantity.CompareTo(other.GetUndefinedQuantity()));
        }
        if (addressOverride != other.GetAddressOverride())
        {
            return (addressOverride.CompareTo(other.GetAddressOverride()));
        }
        if (manageUsers != other.GetManageUsers())
        {
            return (manageUsers.CompareTo(other.GetManageUsers()));
        }
        return (0);
    }

    public bool GetUndefinedQuantity()
    {
        return undefinedQuantity;
    }

    public bool GetAddressOverride()
    {
        return addressOverride;
    }

    public bool GetManageUsers()
    {
        return manageUsers;
    }

    public void SetUndefinedQuantity(bool a)
    {
        undefinedQuantity = a;
    }

    public void SetAddressOverride(bool a)
    {
        addressOverride = a;
    }

    public void SetManageUsers(bool a)
    {
        manageUsers = a;
    }

    /// <summary>Returns the names and values of the options' PayPal variables.</summary>
    private string[] Variables()
    {
        // Names and values alternate in one flat array; each flag always gets its value from
        // PayPalVariable.Text, whether it is set or not.
        return new string[]
        {
            "undefined_quantity", PayPalVariable.Text(undefinedQuantity), "address_override", PayPalVariable.Text(addressOverride),
            "usr_manage", PayPalVariable.Text(manageUsers)
        };
    }

    /// <summary>Builds a text line for each variable that has a value.</summary>
    /// <param name="form">The format used for each variable line.</param>
    public string BuildVariableString(string form)
    {
        return PayPalVariable.Format(form, Variables());
    }

    /// <summary>Sets the variables in an SWFAction object.</summary>
    /// <param name="a">The action that receives the variables.</param>
    public SWFAction ApplyVariables(SWFAction a)
    {
        return PayPalVariable.Set(a, Variables());
    }
}
