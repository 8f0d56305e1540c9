using System;
using NCTSWFProducer;

/// <summary>Holds the schedule of a subscription: amount, period, recurrence, reattempt and modification.</summary>
[global::ProtoBuf.ProtoContract()]
public sealed class OptionSet : IComparable<OptionSet>
{
    [global::ProtoBuf.ProtoMember(1)]
    private bool recurring;
    [global::ProtoBuf.ProtoMember(2)]
    private bool reattempt;
    [global::ProtoBuf.ProtoMember(3)]
    private bool modify;
    [global::ProtoBuf.ProtoMember(4)]
    private int times;
    [global::ProtoBuf.ProtoMember(5)]
    private double amount;
    [global::ProtoBuf.ProtoMember(6)]
    private int count;
    [global::ProtoBuf.ProtoMember(7)]
    private char unit;

    /// <summary>Creates an empty schedule.</summary>
    public OptionSet()
    {
    }

    /// <summary>Creates a schedule with the given values.</summary>
    public OptionSet(bool fa, bool fb, bool fc, int wu, double wv, int wx, char ww)
    {
        recurring = fa;
        reattempt = fb;
        modify = fc;
        times = wu;
        amount = wv;
        count = wx;
        unit = ww;
    }

    /// <summary>Compares the values of this schedule with another one.</summary>
    /// <param name="other">The schedule to compare with this instance.</param>
    public int CompareTo(OptionSet other)
    {
        if (recurring != other.fa())
        {
            return (recurring.CompareTo(other.fa()));
        }
        if (reattempt != other.fb())
        {
            return (reattempt.CompareTo(other.fb()));
        }
        if (modify != other.fc())
        {
            return (modify.CompareTo(other.fc()));
        }
        if (times != other.wu())
        {
            return (times.CompareTo(other.wu()));
        }
        if (amount != other.wv())
        {
            return (amount.CompareTo(other.wv()));
        }
        if (count != other.wx())
        {
            return (count.CompareTo(other.wx()));
        }
        if (unit != other.ww())
        {
            return (unit.CompareTo(other.ww()));
        }
        return (0);
    }

    public bool fa()
    {
        return recurring;
    }

    public bool fb()
    {
        return reattempt;
    }

    public bool fc()
    {
        return modify;
    }

    public int wu()
    {
        return times;
    }

    public double wv()
    {
        return amount;
    }

    public int wx()
    {
        return count;
    }

    public char ww()
    {
        return unit;
    }

    public void fa(bool a)
    {
        recurring = a;
    }

    public void fb(bool a)
    {
        reattempt = a;
    }

    public void fc(bool a)
    {
        modify = a;
    }

    public void fa(int a)
    {
        times = a;
    }

    public void fa(double a)
    {
        amount = a;
    }

    public void fb(int a)
    {
        count = a;
    }

    public void fa(char a)
    {
        unit = a;
    }

    /// <summary>Returns the names and values of the subscription's PayPal variables.</summary>
    private string[] Variables()
    {
        return new string[]
        {
            "a3", PayPalVariable.Text(amount), "p3", PayPalVariable.Text(count), "t3", PayPalVariable.Text(unit),
            "src", PayPalVariable.Text(recurring), "srt", PayPalVariable.Text(times),
            "sra", PayPalVariable.Text(reattempt), "modify", PayPalVariable.Text(modify)
        };
    }

    /// <summary>Builds a text line for each variable that has a value.</summary>
    /// <param name="form">The format used for each variable line.</param>
    public string fa(string form)
    {
        return PayPalVariable.Format(form, Variables());
    }

    /// <summary>Sets the variables in an SWFAction object.</summary>
    /// <param name="a">The action that receives the variables.</param>
    public SWFAction fa(SWFAction a)
    {
        return PayPalVariable.Set(a, Variables());
    }
}
