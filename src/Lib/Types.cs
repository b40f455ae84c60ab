/*
 * Defines the immutable records and tagged unions that hold a parsed document and the run
 * settings, carrying the CompilationMapping attributes that F# uses to see records and unions.
 * Node is a three-case union whose BlockNode case nests a list of child Nodes; its block and
 * annotation cases hold Expr arguments. Expr is a six-case union that can contain itself through
 * lists, objects and negation. Each case fixes its tag in its constructor, and from outside the
 * assembly only the static New* factories can build cases. Config sits inside Environment, and
 * InitialConfig supplies a Config with every switch on.
 */
using System;
using System.Diagnostics;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace TypeNovel.Lib
{
    /// <summary>
    /// The node tree that the parser builds, and the settings that DefaultSettings fills in.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Module)]
    public static class Types
    {
        /// <summary>A custom markup mapping; nothing reads one yet.</summary>
        [Serializable]
        public sealed class MarkupMap
        {
        }

        /// <summary>
        /// Immutable record: the constructor is the only place its four values are set, so a
        /// changed Config is a new instance. The Field numbers give the record's field order, which
        /// matches the constructor's parameter order.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class Config
        {
            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public bool BlockCommands { get; }
            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public bool InlineCommands { get; }
            [CompilationMapping(SourceConstructFlags.Field, 2)]
            public bool Comments { get; }
            /// <summary>
            /// A list of (string, MarkupMap) pairs in the order given; nothing here rejects a
            /// repeated string, and MarkupMap holds no data, so an entry carries only its string.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 3)]
            public FSharpList<Tuple<string, MarkupMap>> MarkupMappings { get; }

            public Config(bool blockCommands, bool inlineCommands, bool comments, FSharpList<Tuple<string, MarkupMap>> markupMappings)
            {
                BlockCommands = blockCommands;
                InlineCommands = inlineCommands;
                Comments = comments;
                MarkupMappings = markupMappings;
            }
        }

        /// <summary>
        /// Run settings as eleven get-only values set once by the constructor; the content switches
        /// live in the nested Config.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class Environment
        {
            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public string Version { get; }
            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public string InputFile { get; }
            [CompilationMapping(SourceConstructFlags.Field, 2)]
            public string OutputFile { get; }
            [CompilationMapping(SourceConstructFlags.Field, 3)]
            public string SettingsFile { get; }
            [CompilationMapping(SourceConstructFlags.Field, 4)]
            public bool ShowHelp { get; }
            [CompilationMapping(SourceConstructFlags.Field, 5)]
            public bool ShowVersion { get; }
            [CompilationMapping(SourceConstructFlags.Field, 6)]
            public bool Verbose { get; }
            [CompilationMapping(SourceConstructFlags.Field, 7)]
            public bool PrintTokens { get; }
            [CompilationMapping(SourceConstructFlags.Field, 8)]
            public bool PrintTree { get; }
            [CompilationMapping(SourceConstructFlags.Field, 9)]
            public bool Watch { get; }
            [CompilationMapping(SourceConstructFlags.Field, 10)]
            public Config Config { get; }

            /// <summary>
            /// Arguments are stored unchecked, so null file names or a null Config pass straight
            /// through to readers.
            /// </summary>
            public Environment(string version, string inputFile, string outputFile, string settingsFile, bool showHelp,
                bool showVersion, bool verbose, bool printTokens, bool printTree, bool watch, Config config)
            {
                Version = version;
                InputFile = inputFile;
                OutputFile = outputFile;
                SettingsFile = settingsFile;
                ShowHelp = showHelp;
                ShowVersion = showVersion;
                Verbose = verbose;
                PrintTokens = printTokens;
                PrintTree = printTree;
                Watch = watch;
                Config = config;
            }
        }

        /// <summary>The plain starting config: every switch on and no mappings.</summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        public static Config InitialConfig { get; } = new Config(true, true, true, FSharpList<Tuple<string, MarkupMap>>.Empty);

        /// <summary>A point in the source, with the lexer's 0-based line and column.</summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class SrcPos
        {
            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public string FileName { get; }
            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public int Line { get; }
            [CompilationMapping(SourceConstructFlags.Field, 2)]
            public int LineStart { get; }
            [CompilationMapping(SourceConstructFlags.Field, 3)]
            public int Column { get; }

            /// <summary>
            /// Nothing is checked here: negative or inconsistent line, line start and column values
            /// are kept as given.
            /// </summary>
            public SrcPos(string fileName, int line, int lineStart, int column)
            {
                FileName = fileName;
                Line = line;
                LineStart = lineStart;
                Column = column;
            }
        }

        /// <summary>A block or annotation node's place in the tree; the first field is its unique id.</summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class NodePos
        {
            /// <summary>
            /// Only BlockNode and AnnotNode carry a NodePos; TextNode has none, so text nodes get
            /// no unique id.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public int UniqueId { get; }
            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public int Line { get; }
            [CompilationMapping(SourceConstructFlags.Field, 2)]
            public int Column { get; }
            [CompilationMapping(SourceConstructFlags.Field, 3)]
            public int StartIndex { get; }
            [CompilationMapping(SourceConstructFlags.Field, 4)]
            public int EndIndex { get; }

            public NodePos(int uniqueId, int line, int column, int startIndex, int endIndex)
            {
                UniqueId = uniqueId;
                Line = line;
                Column = column;
                StartIndex = startIndex;
                EndIndex = endIndex;
            }
        }

        /// <summary>
        /// A node of the document: a block command with its body, an inline command, or text.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.SumType)]
        public class Node
        {
            /// <summary>
            /// 0 for BlockNode, 1 for AnnotNode, 2 for TextNode, fixed by each case's base(...)
            /// call; Tag exposes it so callers can switch on an int instead of testing types.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly int _tag;

            /// <summary>
            /// Internal, so code outside the assembly can neither add cases nor build a Node whose
            /// tag matches none of the three.
            /// </summary>
            internal Node(int _tag) { this._tag = _tag; }

            public int Tag { get { return _tag; } }

            /// <summary>
            /// Item1 is a string, Item2 the argument expressions, Item3 the child nodes that make
            /// the tree recursive, Item4 a (start, end) SrcPos pair and Item5 the NodePos.
            /// </summary>
            [Serializable]
            public class BlockNode : Node
            {
                internal BlockNode(string item1, FSharpList<Expr> item2, FSharpList<Node> item3, Tuple<SrcPos, SrcPos> item4, NodePos item5) : base(0)
                {
                    Item1 = item1; Item2 = item2; Item3 = item3; Item4 = item4; Item5 = item5;
                }

                /// <summary>
                /// Field(0, n) marks union case 0, field n: the order in which F# pattern matching
                /// and reflection read this case's fields.
                /// </summary>
                [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
                public string Item1 { get; }
                [CompilationMapping(SourceConstructFlags.Field, 0, 1)]
                public FSharpList<Expr> Item2 { get; }
                [CompilationMapping(SourceConstructFlags.Field, 0, 2)]
                public FSharpList<Node> Item3 { get; }
                [CompilationMapping(SourceConstructFlags.Field, 0, 3)]
                public Tuple<SrcPos, SrcPos> Item4 { get; }
                [CompilationMapping(SourceConstructFlags.Field, 0, 4)]
                public NodePos Item5 { get; }
            }

            /// <summary>
            /// The method F# sees as the BlockNode case constructor; it copies its arguments
            /// unchecked, so null lists or positions are stored as they are.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            public static Node NewBlockNode(string item1, FSharpList<Expr> item2, FSharpList<Node> item3, Tuple<SrcPos, SrcPos> item4, NodePos item5)
            {
                return new BlockNode(item1, item2, item3, item4, item5);
            }

            /// <summary>
            /// BlockNode's fields without the child list, so an annotation has arguments but no
            /// nested nodes, and its NodePos is Item4 rather than Item5.
            /// </summary>
            [Serializable]
            public class AnnotNode : Node
            {
                internal AnnotNode(string item1, FSharpList<Expr> item2, Tuple<SrcPos, SrcPos> item3, NodePos item4) : base(1)
                {
                    Item1 = item1; Item2 = item2; Item3 = item3; Item4 = item4;
                }

                [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
                public string Item1 { get; }
                [CompilationMapping(SourceConstructFlags.Field, 1, 1)]
                public FSharpList<Expr> Item2 { get; }
                [CompilationMapping(SourceConstructFlags.Field, 1, 2)]
                public Tuple<SrcPos, SrcPos> Item3 { get; }
                [CompilationMapping(SourceConstructFlags.Field, 1, 3)]
                public NodePos Item4 { get; }
            }

            [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
            public static Node NewAnnotNode(string item1, FSharpList<Expr> item2, Tuple<SrcPos, SrcPos> item3, NodePos item4)
            {
                return new AnnotNode(item1, item2, item3, item4);
            }

            /// <summary>
            /// Only the text and its (start, end) SrcPos pair; with no NodePos it has no unique id.
            /// </summary>
            [Serializable]
            public class TextNode : Node
            {
                internal TextNode(string item1, Tuple<SrcPos, SrcPos> item2) : base(2)
                {
                    Item1 = item1; Item2 = item2;
                }

                [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
                public string Item1 { get; }
                [CompilationMapping(SourceConstructFlags.Field, 2, 1)]
                public Tuple<SrcPos, SrcPos> Item2 { get; }
            }

            [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
            public static Node NewTextNode(string item1, Tuple<SrcPos, SrcPos> item2)
            {
                return new TextNode(item1, item2);
            }

            /// <summary>
            /// Formats through F#'s printf with the %+A structured format, so a BlockNode prints
            /// its arguments and every descendant, and output grows with the subtree. A new format
            /// object is built on every call.
            /// </summary>
            public override string ToString()
            {
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Node, string>>(new PrintfFormat<FSharpFunc<Node, string>, Unit, string, string, Node>("%+A")).Invoke(this);
            }
        }

        /// <summary>
        /// An argument of a command: a string, a number, an object of (key, value) pairs, a list, or
        /// a negated expression.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.SumType)]
        public class Expr
        {
            /// <summary>
            /// 0 StrExpr, 1 IntExpr, 2 FloatExpr, 3 ObjExpr, 4 ListExpr, 5 NegOpExpr, each set by
            /// that case's base(...) call.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly int _tag;

            internal Expr(int _tag) { this._tag = _tag; }

            public int Tag { get { return _tag; } }

            [Serializable]
            public class StrExpr : Expr
            {
                internal StrExpr(string item) : base(0) { Item = item; }

                [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
                public string Item { get; }
            }

            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            public static Expr NewStrExpr(string item) { return new StrExpr(item); }

            /// <summary>
            /// Whole and fractional numbers are separate cases: 3 as IntExpr has Tag 1, while 3.0
            /// as FloatExpr has Tag 2.
            /// </summary>
            [Serializable]
            public class IntExpr : Expr
            {
                internal IntExpr(int item) : base(1) { Item = item; }

                [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
                public int Item { get; }
            }

            [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
            public static Expr NewIntExpr(int item) { return new IntExpr(item); }

            [Serializable]
            public class FloatExpr : Expr
            {
                internal FloatExpr(double item) : base(2) { Item = item; }

                [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
                public double Item { get; }
            }

            [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
            public static Expr NewFloatExpr(double item) { return new FloatExpr(item); }

            /// <summary>
            /// Pairs in a list, not a dictionary: order is kept and nothing here rejects a repeated
            /// key, so two pairs both keyed "a" are both stored.
            /// </summary>
            [Serializable]
            public class ObjExpr : Expr
            {
                internal ObjExpr(FSharpList<Tuple<string, Expr>> item) : base(3) { Item = item; }

                [CompilationMapping(SourceConstructFlags.Field, 3, 0)]
                public FSharpList<Tuple<string, Expr>> Item { get; }
            }

            [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
            public static Expr NewObjExpr(FSharpList<Tuple<string, Expr>> item) { return new ObjExpr(item); }

            /// <summary>
            /// Elements may mix cases, such as an IntExpr beside a StrExpr; nothing here requires
            /// one kind.
            /// </summary>
            [Serializable]
            public class ListExpr : Expr
            {
                internal ListExpr(FSharpList<Expr> item) : base(4) { Item = item; }

                [CompilationMapping(SourceConstructFlags.Field, 4, 0)]
                public FSharpList<Expr> Item { get; }
            }

            [CompilationMapping(SourceConstructFlags.UnionCase, 4)]
            public static Expr NewListExpr(FSharpList<Expr> item) { return new ListExpr(item); }

            /// <summary>
            /// Wraps any Expr, not only numbers, and can nest: NegOpExpr(NegOpExpr(IntExpr 5))
            /// keeps both negations, since nothing here folds them.
            /// </summary>
            [Serializable]
            public class NegOpExpr : Expr
            {
                internal NegOpExpr(Expr item) : base(5) { Item = item; }

                [CompilationMapping(SourceConstructFlags.Field, 5, 0)]
                public Expr Item { get; }
            }

            [CompilationMapping(SourceConstructFlags.UnionCase, 5)]
            public static Expr NewNegOpExpr(Expr item) { return new NegOpExpr(item); }

            /// <summary>
            /// Same %+A formatting as Node.ToString; nested lists, objects and negations print in
            /// full.
            /// </summary>
            public override string ToString()
            {
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Expr, string>>(new PrintfFormat<FSharpFunc<Expr, string>, Unit, string, string, Expr>("%+A")).Invoke(this);
            }
        }
    }
}
