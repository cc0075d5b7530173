/*
 * A labelled form made of tabs, with Tabs created empty so callers can append directly.
 */
using System.Collections.Generic;

namespace TorroVo.Sdk.Word
{
    public class WordDataForm
    {
        public WordDataForm()
        {
            this.Tabs = new List<WordDataFormItemTab>();
        }

        public string Label { get; set; }

        public List<WordDataFormItemTab> Tabs {get;set;}
    }
}
