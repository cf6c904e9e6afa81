/*
 * Holds one INI section's entries in file order, storing key lines and comment lines alike as
 * TKeyItem objects, with comments marked by the true flag and an empty value. GetValue looks a key
 * up by hash and trimmed name and returns its value, or an empty string when no entry matches.
 */
using System;
using System.Collections.Generic;

namespace SysconfigInfo
{
    public class TSectionItem : TIniFileItem
    {
        public List<TKeyItem> Keys;

        public TSectionItem(string itemStr)
            : base(itemStr)
        {
            Keys = new List<TKeyItem>();
        }

        public void AddKey(string keyStr, string valueStr)
        {
            // Blank key names are rejected here as well, so a key such as "  " is never stored.
            if ("".Equals(keyStr.Trim()))
            {
                // キー名なしは登録せずに戻る
                return;
            }
            TKeyItem key = new TKeyItem(keyStr, valueStr, false);
            Keys.Add(key);
        }

        public void AddComment(string commentStr)
        {
            TKeyItem key = new TKeyItem(commentStr, "", true);
            Keys.Add(key);
        }

        /// <summary>
        /// The first match wins, so with duplicate keys the earlier line's value is returned.
        /// </summary>
        private int FindKeyIndex(string keyStr)
        {
            int count = -1;
            int targetHash = keyStr.GetHashCode();
            for (int index = 0; index < Keys.Count; index++)
            {
                if (targetHash == Keys[index].Hash)
                {
                    if (keyStr.Trim().Equals(Keys[index].ItemName))
                    {
                        count = index;
                        break;
                    }
                }
            }
            return count;
        }

        public string GetValue(string keyStr)
        {
            int count = FindKeyIndex(keyStr);
            if (0 <= count)
            {
                return Keys[count].ItemValue;
            }
            return "";
        }
    }
}
