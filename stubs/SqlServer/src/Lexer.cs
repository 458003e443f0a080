// Stand-in for Microsoft SQL Server (stubs/SqlServer): the T-SQL tokenizer.
using System;
using System.Collections.Generic;
using System.Text;

namespace SqlServerStandIn
{
    public enum TT { Ident, QuotedIdent, Var, String, NString, Number, Binary, Op, End }

    public sealed class Token
    {
        public TT Type;
        public string Text;    // identifier name (unquoted), string contents, operator, number text
        public int Pos;        // offset in the source
        public int EndPos;
        public int Line;
        public bool Is(string word) => Type == TT.Ident && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase);
        public bool IsOp(string op) => Type == TT.Op && Text == op;
        public override string ToString() => Type + ":" + Text;
    }

    public static class Lexer
    {
        public static List<Token> Tokenize(string s)
        {
            var list = new List<Token>();
            int i = 0, n = s.Length, line = 1;
            while (i < n)
            {
                char c = s[i];
                if (c == '\n') { line++; i++; continue; }
                if (char.IsWhiteSpace(c) || c == '\u3000' || c == '\uFEFF') { i++; continue; }
                if (c == '-' && i + 1 < n && s[i + 1] == '-')
                {
                    while (i < n && s[i] != '\n') i++;
                    continue;
                }
                if (c == '/' && i + 1 < n && s[i + 1] == '*')
                {
                    int depth = 1; i += 2;
                    while (i < n && depth > 0)
                    {
                        if (s[i] == '\n') line++;
                        if (s[i] == '/' && i + 1 < n && s[i + 1] == '*') { depth++; i += 2; }
                        else if (s[i] == '*' && i + 1 < n && s[i + 1] == '/') { depth--; i += 2; }
                        else i++;
                    }
                    continue;
                }
                int start = i;
                var t = new Token { Pos = start, Line = line };
                if ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\'')
                {
                    i++;
                    t.Type = TT.NString;
                    t.Text = ReadQuoted(s, ref i, '\'', '\'', ref line);
                }
                else if (c == '\'')
                {
                    t.Type = TT.String;
                    t.Text = ReadQuoted(s, ref i, '\'', '\'', ref line);
                }
                else if (c == '[')
                {
                    t.Type = TT.QuotedIdent;
                    t.Text = ReadQuoted(s, ref i, '[', ']', ref line);
                }
                else if (c == '"')
                {
                    // Double quotes always make a quoted identifier here. SQL Server does this
                    // only while QUOTED_IDENTIFIER is ON; with it OFF, it reads double-quoted text
                    // as a string literal.
                    t.Type = TT.QuotedIdent;
                    t.Text = ReadQuoted(s, ref i, '"', '"', ref line);
                }
                else if (c == '0' && i + 1 < n && (s[i + 1] == 'x' || s[i + 1] == 'X'))
                {
                    i += 2;
                    while (i < n && Uri.IsHexDigit(s[i])) i++;
                    t.Type = TT.Binary;
                    t.Text = s.Substring(start + 2, i - start - 2);
                }
                else if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
                {
                    while (i < n && char.IsDigit(s[i])) i++;
                    if (i < n && s[i] == '.') { i++; while (i < n && char.IsDigit(s[i])) i++; }
                    if (i < n && (s[i] == 'e' || s[i] == 'E') && i + 1 < n && (char.IsDigit(s[i + 1]) || ((s[i + 1] == '-' || s[i + 1] == '+') && i + 2 < n && char.IsDigit(s[i + 2]))))
                    {
                        i += 2;
                        while (i < n && char.IsDigit(s[i])) i++;
                    }
                    t.Type = TT.Number;
                    t.Text = s.Substring(start, i - start);
                }
                else if (c == '@')
                {
                    i++;
                    if (i < n && s[i] == '@') i++;
                    while (i < n && IsIdentChar(s[i])) i++;
                    t.Type = TT.Var;
                    t.Text = s.Substring(start, i - start);
                }
                else if (IsIdentStart(c))
                {
                    i++;
                    while (i < n && IsIdentChar(s[i])) i++;
                    t.Type = TT.Ident;
                    t.Text = s.Substring(start, i - start);
                }
                else
                {
                    // A currency sign such as the one in $12.50 becomes a lone operator token
                    // followed by a number here, while SQL Server reads that text as a money
                    // constant.
                    t.Type = TT.Op;
                    string two = i + 1 < n ? s.Substring(i, 2) : null;
                    if (two == "<>" || two == "!=" || two == ">=" || two == "<=" || two == "!<" || two == "!>" || two == "+=" || two == "-=" || two == "*=" || two == "/=" || two == "::")
                    { t.Text = two; i += 2; }
                    else
                    {
                        // full-width punctuation that slips into hand-written SQL
                        char cc = c == '，' ? ',' : c == '（' ? '(' : c == '）' ? ')' : c == '；' ? ';' : c;
                        t.Text = cc.ToString(); i++;
                    }
                }
                t.EndPos = i;
                list.Add(t);
            }
            list.Add(new Token { Type = TT.End, Text = "", Pos = n, EndPos = n, Line = line });
            return list;
        }

        static bool IsIdentStart(char c) => char.IsLetter(c) || c == '_' || c == '#' || c > 0x7f && !char.IsWhiteSpace(c) && !IsFullWidthPunct(c);
        static bool IsIdentChar(char c) => char.IsLetterOrDigit(c) || c == '_' || c == '#' || c == '$' || c == '@' || c > 0x7f && !char.IsWhiteSpace(c) && !IsFullWidthPunct(c);
        static bool IsFullWidthPunct(char c) => c == '，' || c == '（' || c == '）' || c == '；' || c == '\u3000' || c == '\uFEFF';

        static string ReadQuoted(string s, ref int i, char open, char close, ref int line)
        {
            var sb = new StringBuilder();
            i++; // opening
            while (i < s.Length)
            {
                char c = s[i];
                if (c == close)
                {
                    if (i + 1 < s.Length && s[i + 1] == close) { sb.Append(close); i += 2; continue; }
                    i++;
                    return sb.ToString();
                }
                if (c == '\n') line++;
                sb.Append(c);
                i++;
            }
            throw new SqlError(105, $"Unclosed quotation mark after the character string '{sb}'.", 15);
        }
    }
}
