using System;
using NCTSWFProducer;

/// <summary>Holds the kind of button: add to cart, subscribe, donate or buy now.</summary>
[global::ProtoBuf.ProtoContract()]
public sealed class FlagSet : IComparable<FlagSet>
{
    [global::ProtoBuf.ProtoMember(1)]
    private bool cart;
    [global::ProtoBuf.ProtoMember(2)]
    private bool subscription;
    [global::ProtoBuf.ProtoMember(3)]
    private bool donation;
    [global::ProtoBuf.ProtoMember(4)]
    private bool buyNow;

    /// <summary>Creates a set with no kind chosen.</summary>
    public FlagSet()
    {
    }

    /// <summary>Creates a set with the given kind.</summary>
    public FlagSet(bool cq, bool cr, bool cs, bool ct)
    {
        cart = cq;
        subscription = cr;
        donation = cs;
        buyNow = ct;
    }

    /// <summary>Compares the values of this set with another one.</summary>
    /// <param name="other">The set to compare with this instance.</param>
    public int CompareTo(FlagSet other)
    {
        if (cart != other.cq())
        {
            return (cart.CompareTo(other.cq()));
        }
        if (subscription != other.cr())
        {
            return (subscription.CompareTo(other.cr()));
        }
        if (donation != other.cs())
        {
            return (donation.CompareTo(other.cs()));
        }
        if (buyNow != other.ct())
        {
            return (buyNow.CompareTo(other.ct()));
        }
        return (0);
    }

    public bool cq()
    {
        return cart;
    }

    public bool cr()
    {
        return subscription;
    }

    public bool cs()
    {
        return donation;
    }

    public bool ct()
    {
        return buyNow;
    }

    public void cq(bool a)
    {
        cart = a;
    }

    public void cr(bool a)
    {
        subscription = a;
    }

    public void cs(bool a)
    {
        donation = a;
    }

    public void ct(bool a)
    {
        buyNow = a;
    }

    /// <summary>Returns the names and values of the PayPal variables of the button's kind.</summary>
    private string[] Variables()
    {
        string command = "_xclick";
        if (cart)
        {
            command = "_cart";
        }
        else if (subscription)
        {
            command = "_xclick-subscriptions";
        }
        else if (donation)
        {
            command = "_donations";
        }
        return new string[] { ResourceLookup.GetString(913048773), command, "add", PayPalVariable.Text(cart) };
    }

    /// <summary>Builds the text lines of the command.</summary>
    /// <param name="form">The format used for each variable line.</param>
    public string cq(string form)
    {
        return PayPalVariable.Format(form, Variables());
    }

    /// <summary>Sets the command in an SWFAction object.</summary>
    /// <param name="a">The action that receives the variables.</param>
    public SWFAction cq(SWFAction a)
    {
        return PayPalVariable.Set(a, Variables());
    }
}
