/*
 * Contract both formatters meet: load the format tables, then format one record into HTML.
 */
using System;

namespace SxHFF
{
    public interface IHFFormatter
    {
        bool LoadDB(string strPath, ref string strMSG);
        HFFormatterFactory.FormatError Format(
            ushort[] usHFArray, DateTime dt, out string strResult, HFFormatterFactory.LoaderDisplayMode enLMode);

    }
}
