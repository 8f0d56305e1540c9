using System;
using NCTSWFProducer;

/// <summary>Holds the kind of button: add to cart, subscribe, donate or buy now.</summary>
[global::ProtoBuf.ProtoContract()]
public sealed class FlagSet : IComparable<FlagSet>
{
    /// <summary>
    /// The member numbers identify the fields in saved files and must stay as they are.
    /// </summary>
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
    public FlagSet(bool cart, bool subscription, bool donation, bool buyNow)
    {
        this.cart = cart;
        this.subscription = subscription;
        this.donation = donation;
        this.buyNow = buyNow;
    }

    /// <summary>Compares the values of this set with another one.</summary>
    /// <param name="other">The set to compare with this instance.</param>
    public int CompareTo(FlagSet other)
    {
        // Fields are compared in this order, and false sorts before true. So a set with only cart
        // true sorts after one with only subscription true.
        if (cart != other.GetCart())
        {
            return (cart.CompareTo(other.GetCart()));
        }
        if (subscription != other.GetSubscription())
        {
            return (subscription.CompareTo(other.GetSubscription()));
        }
        if (donation != other.GetDonation())
        {
            return (donation.CompareTo(other.GetDonation()));
        }
        if (buyNow != other.GetBuyNow())
        {
            return (buyNow.CompareTo(other.GetBuyNow()));
        }
        return (0);
    }

    public bool GetCart()
    {
        return cart;
    }

    public bool GetSubscription()
    {
        return subscription;
    }

    public bool GetDonation()
    {
        return donation;
    }

    public bool GetBuyNow()
    {
        return buyNow;
    }

    public void SetCart(bool a)
    {
        cart = a;
    }

    public void SetSubscription(bool a)
    {
        subscription = a;
    }

    public void SetDonation(bool a)
    {
        donation = a;
    }

    public void SetBuyNow(bool a)
    {
        buyNow = a;
    }

    /// <summary>Returns the names and values of the PayPal variables of the button's kind.</summary>
    private string[] Variables()
    {
        // The default covers buy now and a set with nothing chosen. Cart wins over subscription,
        // and subscription over donation; for example, cart and donation both true gives "_cart".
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
        // "add" always carries the cart flag's text, whatever command was chosen.
        return new string[] { ResourceLookup.GetString(913048773), command, "add", PayPalVariable.Text(cart) };
    }

    /// <summary>Builds the text lines of the command.</summary>
    /// <param name="form">The format used for each variable line.</param>
    public string BuildVariableString(string form)
    {
        return PayPalVariable.Format(form, Variables());
    }

    /// <summary>Sets the command in an SWFAction object.</summary>
    /// <param name="a">The action that receives the variables.</param>
    public SWFAction ApplyVariables(SWFAction a)
    {
        return PayPalVariable.Set(a, Variables());
    }
}
