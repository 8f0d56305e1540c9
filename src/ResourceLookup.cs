using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

/// <summary>Reads the program's strings from the string table that ships inside the program.</summary>
public static class ResourceLookup
{
    /// <summary>The strings by id, read once.</summary>
    private static Dictionary<int, string> table;

    /// <summary>Returns the string with the given id.</summary>
    /// <param name="id">The id of the string.</param>
    public static string GetString(int id)
    {
        if (table == null)
        {
            table = ReadTable();
        }
        string value;
        if (!table.TryGetValue(id, out value))
        {
            throw new ArgumentException("No string has the id " + id);
        }
        return value;
    }

    /// <summary>Reads the lines "id, tab, value" of the table; \n in a value is a line break.</summary>
    private static Dictionary<int, string> ReadTable()
    {
        Dictionary<int, string> strings = new Dictionary<int, string>();
        using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Strings.tsv"))
        using (StreamReader reader = new StreamReader(stream))
        {
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                int tab = line.IndexOf('\t');
                // Comment lines and lines without a tab are skipped. Only the first tab splits, so
                // later tabs stay in the value.
                if (line.StartsWith("#") || tab < 0)
                {
                    continue;
                }
                strings[int.Parse(line.Substring(0, tab))] = line.Substring(tab + 1).Replace("\\n", "\n");
            }
        }
        return strings;
    }
}
