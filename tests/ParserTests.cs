/*
 * Checks the parser by running it over text through the lexer, printing the resulting node tree
 * back as markup with each argument in its printed form, and comparing that string with the
 * expected one. Each parse starts from a reset lexer, and input that fails to parse must throw an
 * exception that gives its position.
 */
using System;
using System.Linq;
using FSharp.Text.Lexing;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Xunit;
using static TypeNovel.Lib.Types;

public class ParserTests
{
    static FSharpList<Node> Parse(string text)
    {
        // Lexer.token is wrapped as an F# function so that the parser can pull tokens from the
        // freshly reset buffer.
        return Parser.start(FSharpFunc<LexBuffer<char>, Parser.token>.FromConverter(Lexer.token), Fresh.Buffer(text));
    }

    // Writes a tree back in the markup's own form, with each argument as it prints
    static string Show(FSharpList<Node> nodes)
    {
        return string.Concat(nodes.Select(node => node switch
        {
            Node.BlockNode b => $"@{b.Item1}({string.Join(", ", b.Item2)}){{{Show(b.Item3)}}}",
            Node.AnnotNode a => $"${a.Item1}({string.Join(", ", a.Item2)})",
            Node.TextNode t => t.Item1,
            _ => throw new ArgumentException()
        }));
    }

    [Fact]
    public void A_document_parses_into_its_node_tree()
    {
        var nodes = Parse("Hi @b(\"x\", 1, -2.5, {k: [1]}){body $i()} end");
        Assert.Equal("Hi @b(StrExpr \"x\", IntExpr 1, NegOpExpr (FloatExpr 2.5), ObjExpr [(\"k\", ListExpr [IntExpr 1])]){body $i()} end", Show(nodes));
        var block = (Node.BlockNode)nodes[1];
        var annot = (Node.AnnotNode)block.Item3[1];
        // Ids are handed out in order: the inner annotation's Item4 id is exactly one below its
        // enclosing block's Item5 id.
        Assert.Equal(annot.Item4.UniqueId + 1, block.Item5.UniqueId);
    }

    [Theory]
    [InlineData("@b(1)", "@b(IntExpr 1){}")]
    [InlineData("@b(){a $i() t}", "@b(){a $i() t}")]
    [InlineData("@b([], {})", "@b(ListExpr [], ObjExpr []){}")]
    [InlineData("@b({a: 1, \"c\": 2,})", "@b(ObjExpr [(\"a\", IntExpr 1); (\"c\", IntExpr 2)]){}")]
    public void Each_production_shape_builds_its_nodes(string text, string expected)
    {
        Assert.Equal(expected, Show(Parse(text)));
    }

    [Theory]
    [InlineData("@b(1,,2)", "syntax error at : line = 1, column = 6-7")]
    [InlineData("x\n@b(){y", "syntax error at : line = 2, column = 7-7")]
    public void A_syntax_error_names_its_place(string text, string message)
    {
        // Assert.Throws passes only when the thrown type is exactly Exception, not a subclass.
        Assert.Equal(message, Assert.Throws<Exception>(() => Parse(text)).Message);
    }
}
