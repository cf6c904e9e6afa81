/*
 * Loads an INI-style text file into memory as an ordered list of sections, each holding its key
 * lines and comment lines, and answers lookups from that list. The constructor calls LoadFromFile,
 * which clears the list and reads the file line by line with the encoding EncodingManager
 * supplies. It routes each line by its first character to a section header, a comment or a key.
 * ReadString then finds the first section whose name matches and asks it for the key's value.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace SysconfigInfo
{
    public class TMemIniFile : TCustomIniFile
    {
        /// <summary>
        /// Filled only by LoadFromFile; duplicate section names are all kept, but lookups see only
        /// the first.
        /// </summary>
        public List<TSectionItem> Sections;

        public TMemIniFile(string filename)
            : base(filename)
        {
            Sections = new List<TSectionItem>();
            LoadFromFile(FFileName);
        }

        /// <summary>
        /// Disposal only empties the section list.
        /// </summary>
        public override void Dispose()
        {
            Clear();
        }

        public void Clear()
        {
            Sections.Clear();
        }

        public void LoadFromFile(string filename)
        {
            Clear();

            try
            {
                // A missing file leaves the list empty and FFileName blank, so every later
                // ReadString returns its default value.
                if (File.Exists(filename) == false)
                {
                    FFileName = string.Empty;
                    return;
                }

                System.Text.Encoding encoding = new EncodingManager().Get();
                using (StreamReader sr = new StreamReader(filename, encoding))
                {
                    FFileName = filename;
                    string s;
                    int sepPos;
                    string key;
                    TSectionItem section = null;
                    // Lines before the first valid header see section as null and are dropped,
                    // whether they are keys or comments.
                    while ((s = sr.ReadLine()) != null)
                    {
                        if (s.Length == 0)
                        {
                            // 空白行はスキップ
                            continue;
                        }

                        switch (s[0])
                        {
                            case '\n':
                                // 空白行はスキップ
                                break;

                            case '\r':
                                // 空白行はスキップ
                                break;

                            case '[':
                                // セクション行 ※先頭に空白があっても[]対なので動作的にはOK
                                sepPos = s.IndexOf(']');
                                // sepPos greater than 1 requires at least one character between
                                // the brackets: "[]" is skipped, "[ Area ]x" registers Area and
                                // ignores text after the bracket, and "[ ]" trims to empty and is
                                // skipped. A skipped header does not reset section, so the keys
                                // after it land in the preceding section.
                                if (1 < sepPos)
                                {
                                    // []内に文字列があれば解析する
                                    try
                                    {
                                        key = s.Substring(1, (sepPos - 1)).Trim();
                                        if (!"".Equals(key))
                                        {
                                            // []内に文字列があればセクション名として登録する
                                            section = new TSectionItem(key);
                                            Sections.Add(section);
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                                break;

                            case '#':
                            case ';':
                                // コメント行
                                if (section != null)
                                {
                                    // セクション登録済みの場合のみ登録する
                                    section.AddComment(s);
                                }
                                break;

                            default:
                                // キー行
                                if (section != null)
                                {
                                    sepPos = s.IndexOf('=');
                                    // Lines with no '=' or starting with '=' are dropped; only the
                                    // key is trimmed, so "Width = 16" stores key Width and value "
                                    // 16" with its leading space.
                                    if (0 < sepPos)
                                    {
                                        try
                                        {
                                            key = s.Substring(0, sepPos).Trim();
                                            if (!"".Equals(key))
                                            {
                                                // キー名が無い場合は登録しない
                                                section.AddKey(key, s.Substring(sepPos + 1));
                                            }
                                        }
                                        catch
                                        {
                                        }
                                    }
                                }
                                break;
                        }
                    }
                }
            }
            catch
            {
                // Any exception while reading blanks FFileName but keeps whatever sections were
                // parsed before the failure.
                FFileName = string.Empty;
            }
        }

        /// <summary>
        /// Compares sectionStr.GetHashCode() with each section's Hash as a quick filter, then
        /// confirms with a case-sensitive match of the trimmed name against ItemName; returns the
        /// first matching index or -1.
        /// </summary>
        private int FindSectionIndex(string sectionStr)
        {
            int count = -1;
            int targetHash = sectionStr.GetHashCode();
            for (int index = 0; index < Sections.Count; index++)
            {
                if (targetHash == Sections[index].Hash)
                {
                    if (sectionStr.Trim().Equals(Sections[index].ItemName))
                    {
                        count = index;
                        break;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// The default is used only when the section is absent; a present section with a missing
        /// key yields an empty string from GetValue instead.
        /// </summary>
        public override string ReadString(string sectionStr, string keyStr, string defaultValue)
        {
            int count = FindSectionIndex(sectionStr);
            if (0 <= count)
            {
                return Sections[count].GetValue(keyStr);
            }
            return defaultValue;
        }
    }
}
