/*
 * Contract for an object that exposes a tag, a name, a settable list of strings and child objects.
 */
using System.Collections.Generic;

namespace VALVIVEL.PrireVan.Util.MultiLanguage
{
    public interface IValvivelTranslator
    {
        List<string> Strings { get; set; }
        string Tag { get; }
        string Name { get; }
        List<object> Children { get; }

    }
}
