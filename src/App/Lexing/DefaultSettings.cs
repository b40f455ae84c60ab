/*
 * Holds a shared default Config and Environment, both built once in the static constructor before
 * the class is first used.
 */
using System;

namespace App.Lexing
{
    static class DefaultSettings
    {
        internal static readonly TypeNovel.Lib.Types.Config DefaultConfig;

        internal static readonly TypeNovel.Lib.Types.Environment DefaultEnvironment;

        internal static int InitCounter;

        static DefaultSettings()
        {
            // An empty list of string and MarkupMap pairs means no markup mappings exist by
            // default.
            DefaultSettings.DefaultConfig = new TypeNovel.Lib.Types.Config(true, true, true, Microsoft.FSharp.Collections.FSharpList<Tuple<string, TypeNovel.Lib.Types.MarkupMap>>.Empty);
            // Uses tnconfig.json as the file name, leaves all six flags false and starts from
            // InitialConfig.
            DefaultSettings.DefaultEnvironment = new TypeNovel.Lib.Types.Environment("1.0.0", "", "", "tnconfig.json", false, false, false, false, false, false, TypeNovel.Lib.Types.InitialConfig);
        }
    }
}
