// Working replacement for MvvmCross 3 (Cirrious.MvvmCross.Binding.Bindings and its Swiss/Tibet binding parser): one
// binding of an MvxBind attribute, and the parser of the attribute's text, e.g.
// "Text Name; Click LoginCommand; Visibility IsError, Converter=BooleanVisibility, ConverterParameter='x', Mode=TwoWay"
// or the function form "Visibility BooleanVisibility(IsError)".
using System;
using System.Collections.Generic;
using System.Text;

namespace Cirrious.MvvmCross.Binding.Bindings
{
    public class MvxBindingDescription
    {
        public string TargetName { get; set; }

        public string SourcePath { get; set; }

        public string Converter { get; set; }

        public object ConverterParameter { get; set; }

        public object FallbackValue { get; set; }

        public MvxBindingMode Mode { get; set; }

        public static IEnumerable<MvxBindingDescription> Parse(string text)
        {
            var descriptions = new List<MvxBindingDescription>();
            foreach (var clause in SplitTopLevel(text ?? string.Empty, ';'))
            {
                var trimmed = clause.Trim();
                if (trimmed.Length == 0)
                {
                    continue;
                }
                var space = IndexOfWhiteSpace(trimmed);
                var description = new MvxBindingDescription
                {
                    TargetName = space < 0 ? trimmed : trimmed.Substring(0, space),
                    SourcePath = string.Empty,
                    Mode = MvxBindingMode.Default
                };
                var parts = SplitTopLevel(space < 0 ? string.Empty : trimmed.Substring(space + 1), ',');
                for (var i = 0; i < parts.Count; i++)
                {
                    var part = parts[i].Trim();
                    var equals = part.IndexOf('=');
                    if (i == 0 && (equals < 0 || part.IndexOf('(') >= 0 && part.IndexOf('(') < equals))
                    {
                        ReadSource(description, part);
                        continue;
                    }
                    if (equals < 0)
                    {
                        continue;
                    }
                    var key = part.Substring(0, equals).Trim();
                    var value = Unquote(part.Substring(equals + 1).Trim());
                    switch (key)
                    {
                        case "Path":
                            description.SourcePath = value;
                            break;
                        case "Converter":
                            description.Converter = value;
                            break;
                        // Unquote leaves every value as a string, so an unquoted 5 or true given
                        // as ConverterParameter or FallbackValue stays text here, whereas the
                        // MvvmCross Swiss parser reads such literals as a number or a bool.
                        case "ConverterParameter":
                            description.ConverterParameter = value;
                            break;
                        case "FallbackValue":
                            description.FallbackValue = value;
                            break;
                        case "Mode":
                            description.Mode = (MvxBindingMode)Enum.Parse(typeof(MvxBindingMode), value, true);
                            break;
                    }
                }
                descriptions.Add(description);
            }
            return descriptions;
        }

        /// <summary>"Path" or "Converter(Path)" or "Converter(Path, Parameter)".</summary>
        private static void ReadSource(MvxBindingDescription description, string source)
        {
            var open = source.IndexOf('(');
            if (open < 0 || !source.EndsWith(")"))
            {
                description.SourcePath = source;
                return;
            }
            description.Converter = source.Substring(0, open).Trim();
            var arguments = SplitTopLevel(source.Substring(open + 1, source.Length - open - 2), ',');
            description.SourcePath = arguments.Count > 0 ? arguments[0].Trim() : string.Empty;
            if (arguments.Count > 1)
            {
                description.ConverterParameter = Unquote(arguments[1].Trim());
            }
        }

        private static string Unquote(string value)
        {
            if (value.Length >= 2 && (value[0] == '\'' || value[0] == '"') && value[value.Length - 1] == value[0])
            {
                return value.Substring(1, value.Length - 2);
            }
            return value;
        }

        private static int IndexOfWhiteSpace(string text)
        {
            for (var i = 0; i < text.Length; i++)
            {
                if (char.IsWhiteSpace(text[i]))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>Splits at the separator outside quotes and parentheses.</summary>
        private static List<string> SplitTopLevel(string text, char separator)
        {
            var parts = new List<string>();
            var current = new StringBuilder();
            var depth = 0;
            char quote = '\0';
            foreach (var c in text)
            {
                if (quote != '\0')
                {
                    if (c == quote)
                    {
                        quote = '\0';
                    }
                }
                else if (c == '\'' || c == '"')
                {
                    quote = c;
                }
                else if (c == '(')
                {
                    depth++;
                }
                else if (c == ')')
                {
                    depth--;
                }
                else if (c == separator && depth == 0)
                {
                    parts.Add(current.ToString());
                    current.Clear();
                    continue;
                }
                current.Append(c);
            }
            if (current.Length > 0)
            {
                parts.Add(current.ToString());
            }
            return parts;
        }
    }
}
