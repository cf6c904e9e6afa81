/*
 * Contract for analyzers: Analyze yields failure messages, and CFU carries the shared
 * configuration state.
 */
using System;
using System.Collections.Generic;
using SxRas;
using SxConfig;

namespace SxAnalyzer
{
    public interface IRasAnalyzer
    {
        bool Analyze(out List<FailureMessage> lstFMSG,ref String strMSG);

        ConfigUtil CFU { get; set; }
    }

}
