/*
 * Checks the lexer token by token. Each test resets the shared lexer state through Fresh.Buffer,
 * pulls tokens with Lexer.token until the buffer reports the end of input, and compares the
 * resulting list or error. The cases cover comments, mode changes on commands and braces, argument
 * tokens, syntax errors with positions, string escapes and how modes and contexts print.
 */
using System;
using System.Collections.Generic;
using Xunit;
using T = Parser.token;

public class LexerTests
{
    static List<T> Lex(string text)
    {
        var lexbuf = Fresh.Buffer(text);
        var tokens = new List<T>();
        // The do-while takes at least one token and stops right after the one matched at the end
        // of input, so the list ends with whatever that rule returns: for "@b(){}z" that is
        // LAST_TEXT("z"), not EOF.
        do tokens.Add(Lexer.token(lexbuf)); while (!lexbuf.IsPastEndOfStream);
        return tokens;
    }

    [Fact]
    public void Text_command_and_strings_become_tokens()
    {
        Assert.Equal(new[] { T.NewTEXT("a \nb "), T.NewBLOCK_IDENT("x"), T.LPAREN, T.NewSTRING("q's"), T.COMMA, T.NewSTRING("t\n"), T.RPAREN, T.EOF },
                     Lex("a // c\nb @x('q\\'s', \"t\\n\")"));
    }

    public static TheoryData<string, T[]> Rules => new TheoryData<string, T[]>
    {
        // comments: a line comment keeps its line break in text and nothing in arguments
        { "a /* r\n */b // l\nc $i(1 // d\n, /* e */ 2)", new[] { T.NewTEXT("a b \nc "), T.NewINLINE_IDENT("i"), T.LPAREN, T.NewINT(1), T.COMMA, T.NewINT(2), T.RPAREN, T.EOF } },
        // text before each brace and at the end
        { "x{y}", new[] { T.NewTEXT("x"), T.LCURL, T.NewLAST_TEXT("y"), T.RCURL, T.EOF } },
        { "@b(){}z", new[] { T.NewBLOCK_IDENT("b"), T.LPAREN, T.RPAREN, T.LCURL, T.RCURL, T.NewLAST_TEXT("z") } },
        // a float against an int, and the other argument tokens
        { "@f(12, -1.5, [k: x])", new[] { T.NewBLOCK_IDENT("f"), T.LPAREN, T.NewINT(12), T.COMMA, T.MINUS, T.NewFLOAT(1.5), T.COMMA, T.LBRACKET, T.NewIDENT("k"), T.COLON, T.NewIDENT("x"), T.RBRACKET, T.RPAREN, T.EOF } },
    };

    [Theory]
    [MemberData(nameof(Rules))]
    public void Each_mode_lexes_by_its_rules(string text, T[] expected)
    {
        Assert.Equal(expected, Lex(text));
    }

    [Theory]
    [InlineData("@x(1 % 2)", "unexpected character '%' at line 1, column 6")]
    [InlineData("@x(1)\n$!", "unexpected character '!' at line 2, column 2")]
    public void An_unexpected_character_is_a_syntax_error(string text, string message)
    {
        Assert.Equal(message, Assert.Throws<Lexer.SyntaxError>(() => Lex(text)).Data0);
    }

    [Fact]
    public void An_unknown_escape_in_a_string_throws()
    {
        // Assert.Throws matches the exact type, so this checks that a bad escape raises a plain
        // Exception rather than a SyntaxError.
        Assert.Equal("illegal backslash escape:q", Assert.Throws<Exception>(() => Lex("@x(\"a\\q\")")).Message);
    }

    [Fact]
    public void A_mode_and_a_context_print_as_fsharp_values()
    {
        Assert.Equal("InlineMode", Lexer.LexerMode.InlineMode.ToString());
        Assert.Equal("{ mode = TextMode\n  parenOpen = 1\n  curlOpen = 2 }", new Lexer.LexerContext(Lexer.LexerMode.TextMode, 1, 2).ToString());
    }
}
