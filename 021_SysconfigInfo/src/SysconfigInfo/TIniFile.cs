/*
 * Item types for an ini model. TIniFileItem keeps a trimmed name and a hash code, and TKeyItem
 * adds a changeable value and a flag, passed as l and returned by IsComment.
 */
using System;

namespace SysconfigInfo
{
    public class TIniFileItem
    {
        private string itemName;
        private int hashCode;

        public TIniFileItem(string itemStr)
        {
            itemName = itemStr.Trim();
            // The hash comes from the untrimmed itemStr, so " Key" and "Key" share an ItemName but
            // can differ in Hash.
            hashCode = itemStr.GetHashCode();
        }
        public string ItemName
        {
            get { return itemName; }
        }
        public int Hash
        {
            get { return hashCode; }
        }
    }

    public class TKeyItem : TIniFileItem
    {
        private string itemValue;
        private bool comment;
        /// <summary>
        /// The flag l is stored as given and only read back through IsComment.
        /// </summary>
        public TKeyItem(string itemStr, string valueStr, bool l)  : base(itemStr)
        {
            itemValue = valueStr;
            comment = l;
        }
        public string ItemValue
        {
            get
            {
                return itemValue;
            }
            set
            {
                itemValue = value;
            }
        }
        public bool IsComment()
        {
            return comment;
        }

    }
}
