/*
 * Holds a name, a value and a Guid id; ToString returns Name, so formatting it as text shows only
 * the name.
 */
using System;

namespace ZenreTix.WordAddin
{
    public class NameValuePair
    {
        public string Name { get; set; }

        public string Value { get; set; }

        public Guid Id { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
