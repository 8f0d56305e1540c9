using System;
using NCTSWFProducer;

/// <summary>Holds the pages PayPal returns the buyer to, and how it returns.</summary>
[global::ProtoBuf.ProtoContract()]
public sealed class ButtonRecord : IComparable<ButtonRecord>
{
    [global::ProtoBuf.ProtoMember(1)]
    private string returnUrl = string.Empty;
    [global::ProtoBuf.ProtoMember(2)]
    private string cancelUrl = string.Empty;
    [global::ProtoBuf.ProtoMember(3)]
    private int returnMethod;

    /// <summary>Creates an empty record.</summary>
    public ButtonRecord()
    {
    }

    /// <summary>Creates a record with the given values.</summary>
    public ButtonRecord(string gc, string gd, int xd)
    {
        returnUrl = gc;
        cancelUrl = gd;
        returnMethod = xd;
    }

    /// <summary>Compares the values of this record with another one.</summary>
    /// <param name="other">The record to compare with this instance.</param>
    public int CompareTo(ButtonRecord other)
    {
        if (returnUrl != other.gc())
        {
            return (returnUrl.CompareTo(other.gc()));
        }
        if (cancelUrl != other.gd())
        {
            return (cancelUrl.CompareTo(other.gd()));
        }
        if (returnMethod != other.xd())
        {
            return (returnMethod.CompareTo(other.xd()));
        }
        return (0);
    }

    public string gc()
    {
        return returnUrl;
    }

    public string gd()
    {
        return cancelUrl;
    }

    public int xd()
    {
        return returnMethod;
    }

    public void gc(string a)
    {
        returnUrl = a;
    }

    public void gd(string a)
    {
        cancelUrl = a;
    }

    public void gc(int a)
    {
        returnMethod = a;
    }

    /// <summary>Returns the names and values of the return PayPal variables.</summary>
    private string[] Variables()
    {
        return new string[] { "return", returnUrl, "cancel_return", cancelUrl, "rm", PayPalVariable.Text(returnMethod) };
    }

    /// <summary>Builds a text line for each variable that has a value.</summary>
    /// <param name="form">The format used for each variable line.</param>
    public string xe(string form)
    {
        return PayPalVariable.Format(form, Variables());
    }

    /// <summary>Sets the variables in an SWFAction object.</summary>
    /// <param name="a">The action that receives the variables.</param>
    public SWFAction gc(SWFAction a)
    {
        return PayPalVariable.Set(a, Variables());
    }
}
