/*
 * Holds the LR parser's tables as static ushort arrays, plus one shared mutable id counter, all
 * nested in LexerTables. Most arrays come in pairs: an offsets array gives, for each state or
 * non-terminal, where its row starts in an elements array. The per-state arrays (ActionRowOffsets,
 * DefaultActions, StateProductionRowOffsets) each hold 55 entries. The per-production arrays
 * (ProductionSizes, ProductionNonTerminals) hold 35. GotoRowOffsets holds 15, one per non-terminal
 * 0 to 14, so the arrays must be edited together.
 */
using Microsoft.FSharp.Core;

namespace App.Lexing
{
    /// <summary>
    /// The parser's tables, copied from what fsyacc writes for grammar/Parser.fsy (55 states, 26
    /// terminals), under the names that Parser.cs reads them by, and the counter that node ids are
    /// drawn from.
    /// </summary>
    static class LexerSupport
    {
        /// <summary>
        /// In ActionEntries and Transitions, a row is a (count, default) pair followed by count
        /// (key, value) pairs, and offsets count pairs, not elements. For example, state 2's row
        /// starts at pair 2. ActionEntries[4] is 5, so its entries fill pairs 3 to 7, and state 3's
        /// row starts at pair 8, as ActionRowOffsets[3] says. Inserting or removing a pair shifts
        /// every later row. 65535 is the no-entry value; in DefaultActions the Tables parser reads
        /// it as "fetch a lookahead token first".
        /// </summary>
        internal static class LexerTables
        {
            // fsyacc's _fsyacc_gotos
            internal static readonly ushort[] Transitions = new ushort[] {
                0,65535,1,65535,0,1,2,65535,0,2,14,4,2,65535,2,5,4,5,2,65535,2,6,4,6,2,65535,2,7,4,7,2,65535,2,3,
                4,16,2,65535,2,8,4,8,2,65535,11,12,19,20,8,65535,11,51,19,51,25,51,36,51,39,51,41,51,46,51,53,51,
                1,65535,27,29,2,65535,27,33,31,34,8,65535,11,52,19,52,25,52,36,52,39,52,41,52,46,52,53,52,1,65535,
                41,43,8,65535,11,24,19,24,25,26,36,37,39,40,41,45,46,47,53,54 };

            // fsyacc's _fsyacc_sparseGotoTableRowOffsets
            internal static readonly ushort[] GotoRowOffsets = new ushort[] {
                0,1,3,6,9,12,15,18,21,24,33,35,38,47,49 };

            // fsyacc's _fsyacc_stateToProdIdxsTableElements
            internal static readonly ushort[] StateProductions = new ushort[] {
                1,0,1,0,3,1,2,4,1,2,3,4,9,10,1,4,1,5,1,6,1,7,1,8,3,9,10,11,3,9,10,11,4,9,10,11,17,3,9,10,11,2,9,
                10,1,9,1,10,1,10,1,12,1,12,2,12,17,1,12,1,13,1,14,1,16,1,17,1,17,3,18,19,20,1,18,3,19,20,22,1,19,
                2,20,22,1,20,1,21,1,22,1,23,1,23,1,23,1,24,1,24,1,24,2,25,26,1,25,2,26,28,1,26,1,27,1,28,1,28,1,
                29,1,30,1,31,1,32,1,33,1,34,1,34 };

            // fsyacc's _fsyacc_stateToProdIdxsTableRowOffsets
            internal static readonly ushort[] StateProductionRowOffsets = new ushort[] {
                0,2,4,8,10,14,16,18,20,22,24,28,32,37,41,44,46,48,50,52,54,57,59,61,63,65,67,69,73,75,79,81,84,86,
                88,90,92,94,96,98,100,102,105,107,110,112,114,116,118,120,122,124,126,128,130 };

            // fsyacc's _fsyacc_actionTableElements
            internal static readonly ushort[] ActionEntries = new ushort[] {
                0,16387,0,49152,5,16385,15,22,16,18,17,10,19,23,23,9,0,16386,6,32768,6,15,15,22,16,18,17,10,19,23,
                23,9,0,16388,0,16389,0,16390,0,16391,0,16392,1,32768,9,11,6,16399,1,53,5,41,7,27,20,48,21,50,22,
                49,2,32768,3,25,8,13,1,16395,7,14,0,16387,0,16393,1,32768,6,17,0,16394,1,32768,9,19,6,16399,1,53,
                5,41,7,27,20,48,21,50,22,49,2,32768,3,25,8,21,0,16396,0,16397,0,16398,0,16400,6,32768,1,53,5,41,7,
                27,20,48,21,50,22,49,0,16401,3,32768,6,28,18,35,20,38,0,16402,2,32768,3,31,6,30,0,16403,3,32768,6,
                32,18,35,20,38,0,16404,0,16405,0,16406,1,32768,2,36,6,32768,1,53,5,41,7,27,20,48,21,50,22,49,0,
                16407,1,32768,2,39,6,32768,1,53,5,41,7,27,20,48,21,50,22,49,0,16408,7,32768,1,53,4,42,5,41,7,27,
                20,48,21,50,22,49,0,16409,2,32768,3,46,4,44,0,16410,0,16411,6,32768,1,53,5,41,7,27,20,48,21,50,22,
                49,0,16412,0,16413,0,16414,0,16415,0,16416,0,16417,6,32768,1,53,5,41,7,27,20,48,21,50,22,49,0,
                16418 };

            // fsyacc's _fsyacc_actionTableRowOffsets
            internal static readonly ushort[] ActionRowOffsets = new ushort[] {
                0,1,2,8,9,16,17,18,19,20,21,23,30,33,35,36,37,39,40,42,49,52,53,54,55,56,63,64,68,69,72,73,77,78,
                79,80,82,89,90,92,99,100,108,109,112,113,114,121,122,123,124,125,126,127,134 };

            // fsyacc's _fsyacc_reductionSymbolCounts
            internal static readonly ushort[] ProductionSizes = new ushort[] {
                1,1,2,0,2,1,1,1,1,7,8,4,4,1,1,0,1,3,2,3,4,1,3,3,3,2,3,1,3,1,1,1,1,1,2 };

            // fsyacc's _fsyacc_productionToNonTerminalTable
            internal static readonly ushort[] ProductionNonTerminals = new ushort[] {
                0,1,1,2,2,3,3,3,3,4,4,4,5,6,7,8,8,8,9,9,9,10,10,11,11,12,12,13,13,14,14,14,14,14,14 };

            // fsyacc's _fsyacc_immediateActions
            internal static readonly ushort[] DefaultActions = new ushort[] {
                65535,49152,65535,16386,65535,16388,16389,16390,16391,16392,65535,65535,65535,65535,65535,16393,
                65535,16394,65535,65535,65535,16396,16397,16398,16400,65535,16401,65535,16402,65535,16403,65535,
                16404,16405,16406,65535,65535,16407,65535,65535,16408,65535,16409,65535,16410,16411,65535,16412,
                16413,16414,16415,16416,16417,65535,16418 };

            /// <summary>
            /// readonly fixes only which FSharpRef cell this is; the cell's contents stay writable.
            /// So every user in the process shares one running count, starting from
            /// DefaultSettings.InitCounter.
            /// </summary>
            internal static readonly FSharpRef<int> UniqueIdCounter = new FSharpRef<int>(DefaultSettings.InitCounter);
        }
    }
}
