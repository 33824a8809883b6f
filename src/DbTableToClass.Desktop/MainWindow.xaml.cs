/*
 * Turns pasted column listings, one "name type" pair per line, into C# source: a `public const
 * string` per column holding its raw name, then an auto-property per column inside a `#region`.
 * The click handler reads the input line by line. For each pair it keeps the raw and converted
 * names, and `GetProperty` builds the property line. `GetProperty` maps the SQL type text to a C#
 * type and converts the name through `ProcessPropertyName`.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;

namespace DbTableToClass
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        private void ButtonBase_OnClick(object sender, RoutedEventArgs e)
        {
            var reader = new StringReader(InputBox.Text);
            var builder = new StringBuilder();
            builder.AppendLine("#region Properties");
            List<Tuple<string, string>> list = new List<Tuple<string, string>>();
            // `Peek` returns -1 once the input is used up, which ends the loop.
            while (reader.Peek() > 0)
            {
                var line = reader.ReadLine();
                var items = line.Split(' ');
                // Only the first two space-separated tokens are used, so blank or one-word lines
                // are skipped and any further tokens are ignored.
                if (items.Length >= 2)
                {
                    var firstLetterName = ProcessPropertyName(items[0]);
                    list.Add(Tuple.Create(items[0], firstLetterName));
                    builder.AppendLine(GetProperty(items[0], items[1]));
                }
            }
            builder.AppendLine("#endregion");
            // The property text is saved and the builder cleared so the constants can be written
            // ahead of it.
            var propertiesCode = builder.ToString();
            builder.Clear();
            foreach (var i in list)
            {
                // For example, a column "user_ID" gives `ColUserId = "user_ID"`.
                builder.AppendLine($"public const string Col{i.Item2} = \"{i.Item1}\";");
            }
            builder.AppendLine();
            builder.AppendLine(propertiesCode);
            OutputBox.Text = builder.ToString();
        }

        private string GetProperty(string propertyName, string typeName)
        {
            // "tinyint" and "bigint" are tested before "int" because both contain it. Matching is
            // case-sensitive, and unmatched type text such as "decimal(18,2)" is emitted
            // unchanged.
            if (typeName.Contains("tinyint"))
            {
                typeName = "byte";
            }
            else if (typeName.Contains("bigint"))
            {
                typeName = "long";
            }
            else if (typeName.Contains("int"))
            {
                typeName = "int";
            }
            else if (typeName.Contains("char"))
            {
                typeName = "string";
            }
            else if (typeName.Contains("bit"))
            {
                typeName = "bool";
            }
            else if (typeName.Contains("float"))
            {
                typeName = "double";
            }
            else if (typeName.Contains("date"))
            {
                typeName = "DateTime";
            }
            else if (typeName.Contains("image"))
            {
                typeName = "byte[]";
            }
            propertyName = ProcessPropertyName(propertyName);
            return $"public {typeName} {propertyName} " + "{ get; set; }";
        }

        private string ProcessPropertyName(string propertyName)
        {
            // Example: "USER_ID" becomes "USER_Id", then splits into "USER" (all caps, so "User")
            // and "Id" (kept), giving "UserId". Empty segments are dropped and mixed-case segments
            // are kept unchanged.
            propertyName = propertyName.Replace("ID", "Id");
            var names = propertyName.Split('_');
            StringBuilder stringBuilder = new StringBuilder();
            foreach (var s in names)
            {
                if (!string.IsNullOrEmpty(s))
                {
                    if (s.All(t => t >= 'A' && t <= 'Z' || t >= '0' && t <= '9'))
                    {
                        var lower = s.ToLower();
                        stringBuilder.Append(lower[0].ToString().ToUpper() + lower.Substring(1));
                    }
                    else
                    {
                        stringBuilder.Append(s);
                    }
                }
            }
            return stringBuilder.ToString();
        }
    }
}
