/*
 * Holds a name, a string value and a Guid, shown as text by name.
 */
using System;

namespace ZenreTix.WordAddin
{
    public class NameValuePair
    {
        public string Name { get; set; }
        public string Value { get; set; }
        public Guid Id { get; set; }

        /// <summary>
        /// Returns Name alone, so Value and Id never appear in the text.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
