/*
 * Names inner text or an attribute as the value's source; an unset value defaults to Unknown.
 */
using System;

namespace LorvoVia.Foundation.Enums
{
    public enum XmlValueFrom
    {
        Unknown = 0,
        InnerText = 1,
        Attribute = 2
    }
}
