/*
 * Holds the CountryName element as a list of NameList entries; the constructor creates the list,
 * so Add needs no null check.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CountryInfoLib
{
    /// <summary>CountryName要素クラス。</summary>
    public class CountryName
    {
        public List<NameList> NameList { get; set; }
        public CountryName()
        {
            this.NameList = new List<NameList>();
        }

        internal void Add(NameList nameList)
        {
            this.NameList.Add(nameList);
        }
    }
}
