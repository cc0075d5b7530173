/*
 * A labelled tab whose sections are split across three column lists; the constructor creates all
 * three empty, so each can be appended to without a null check.
 */
using System.Collections.Generic;

namespace TorroVo.Sdk.Word
{
    public class WordDataFormItemTab
    {
        public WordDataFormItemTab()
        {
            this.Column1Sections = new List<WordDataFormItemSection>();
            this.Column2Sections = new List<WordDataFormItemSection>();
            this.Column3Sections = new List<WordDataFormItemSection>();
        }
        public string Label { get; set; }
        public List<WordDataFormItemSection> Column1Sections {get;set;}
        public List<WordDataFormItemSection> Column2Sections { get; set; }
        public List<WordDataFormItemSection> Column3Sections { get; set; }
    }
}
