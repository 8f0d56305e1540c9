using System;
using NCTSWFProducer;

/// <summary>Holds the pages PayPal returns the buyer to, and how it returns.</summary>
[global::ProtoBuf.ProtoContract()]
public sealed class ButtonRecord : IComparable<ButtonRecord>
{
    /// <summary>
    /// The member numbers identify the fields in saved files. Renumbering stops existing files from
    /// reading back into these fields.
    /// </summary>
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
    public ButtonRecord(string returnUrl, string cancelUrl, int returnMethod)
    {
        this.returnUrl = returnUrl;
        this.cancelUrl = cancelUrl;
        this.returnMethod = returnMethod;
    }

    /// <summary>Compares the values of this record with another one.</summary>
    /// <param name="other">The record to compare with this instance.</param>
    public int CompareTo(ButtonRecord other)
    {
        // Order is return URL, then cancel URL, then method, and the first difference decides. The
        // URL comparison is a culture-sensitive string comparison, and other must not be null.
        if (returnUrl != other.GetReturnUrl())
        {
            return (returnUrl.CompareTo(other.GetReturnUrl()));
        }
        if (cancelUrl != other.GetCancelUrl())
        {
            return (cancelUrl.CompareTo(other.GetCancelUrl()));
        }
        if (returnMethod != other.GetReturnMethod())
        {
            return (returnMethod.CompareTo(other.GetReturnMethod()));
        }
        return (0);
    }

    public string GetReturnUrl()
    {
        return returnUrl;
    }

    public string GetCancelUrl()
    {
        return cancelUrl;
    }

    public int GetReturnMethod()
    {
        return returnMethod;
    }

    public void SetReturnUrl(string a)
    {
        returnUrl = a;
    }

    public void SetCancelUrl(string a)
    {
        cancelUrl = a;
    }

    public void SetReturnMethod(int a)
    {
        returnMethod = a;
    }

    /// <summary>Returns the names and values of the return PayPal variables.</summary>
    private string[] Variables()
    {
        // Names and values alternate: even indexes are names, odd indexes the value after them.
        // The method is passed as text.
        return new string[] { "return", returnUrl, "cancel_return", cancelUrl, "rm", PayPalVariable.Text(returnMethod) };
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
