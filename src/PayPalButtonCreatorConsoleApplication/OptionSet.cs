using System;
using NCTSWFProducer;

/// <summary>Holds the schedule of a subscription: amount, period, recurrence, reattempt and modification.</summary>
[global::ProtoBuf.ProtoContract()]
public sealed class OptionSet : IComparable<OptionSet>
{
    /// <summary>
    /// The ProtoMember numbers are the field keys in saved data; renumbering or reusing one makes
    /// schedules saved earlier load into the wrong fields.
    /// </summary>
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
    public OptionSet(bool recurring, bool reattempt, bool modify, int times, double amount, int count, char unit)
    {
        this.recurring = recurring;
        this.reattempt = reattempt;
        this.modify = modify;
        this.times = times;
        this.amount = amount;
        this.count = count;
        this.unit = unit;
    }

    /// <summary>Compares the values of this schedule with another one.</summary>
    /// <param name="other">The schedule to compare with this instance.</param>
    public int CompareTo(OptionSet other)
    {
        // Fields are compared in declaration order and the first that differs decides. With bools,
        // false sorts before true, so any non-recurring schedule comes before any recurring one. A
        // null other throws NullReferenceException.
        if (recurring != other.GetRecurring())
        {
            return (recurring.CompareTo(other.GetRecurring()));
        }
        if (reattempt != other.GetReattempt())
        {
            return (reattempt.CompareTo(other.GetReattempt()));
        }
        if (modify != other.GetModify())
        {
            return (modify.CompareTo(other.GetModify()));
        }
        if (times != other.GetTimes())
        {
            return (times.CompareTo(other.GetTimes()));
        }
        if (amount != other.GetAmount())
        {
            return (amount.CompareTo(other.GetAmount()));
        }
        if (count != other.GetCount())
        {
            return (count.CompareTo(other.GetCount()));
        }
        if (unit != other.GetUnit())
        {
            return (unit.CompareTo(other.GetUnit()));
        }
        return (0);
    }

    public bool GetRecurring()
    {
        return recurring;
    }

    public bool GetReattempt()
    {
        return reattempt;
    }

    public bool GetModify()
    {
        return modify;
    }

    public int GetTimes()
    {
        return times;
    }

    public double GetAmount()
    {
        return amount;
    }

    public int GetCount()
    {
        return count;
    }

    public char GetUnit()
    {
        return unit;
    }

    public void SetRecurring(bool a)
    {
        recurring = a;
    }

    public void SetReattempt(bool a)
    {
        reattempt = a;
    }

    public void SetModify(bool a)
    {
        modify = a;
    }

    /// <summary>
    /// No setter checks its value: a negative times or count, or any unit character, is stored and
    /// sent as given.
    /// </summary>
    public void SetTimes(int a)
    {
        times = a;
    }

    public void SetAmount(double a)
    {
        amount = a;
    }

    public void SetCount(int a)
    {
        count = a;
    }

    public void SetUnit(char a)
    {
        unit = a;
    }

    /// <summary>Returns the names and values of the subscription's PayPal variables.</summary>
    private string[] Variables()
    {
        // The array alternates names and values, with names at even indexes, so a variable is
        // added or removed as a pair. BuildVariableString and ApplyVariables both use this one
        // list.
        return new string[]
        {
            "a3", PayPalVariable.Text(amount), "p3", PayPalVariable.Text(count), "t3", PayPalVariable.Text(unit),
            "src", PayPalVariable.Text(recurring), "srt", PayPalVariable.Text(times),
            "sra", PayPalVariable.Text(reattempt), "modify", PayPalVariable.Text(modify)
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
