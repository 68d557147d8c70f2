/*
 * Splits PELROTIX source into tokens for PELROTIXParser, one token for each call the ANTLR base
 * Lexer makes to mTokens. mTokens picks a branch from the next character. Punctuation goes through
 * Single, one- or two-character operators through Pair, whitespace and comments through Hide, and
 * the bodies of string and char literals through NextChar. Each branch consumes its own characters
 * and leaves the token type, and for literals the text, in the shared recognizer state that the
 * base class builds the token from. Names are read in full before the keyword table is consulted.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Antlr.Runtime;

namespace PELROTIX
{
    /// <summary>
    /// Hand-written lexer giving the token types of PELROTIXParser. Whitespace and comments go on
    /// the hidden channel. String literals arrive with their quotes removed and escapes replaced;
    /// char literals keep their quotes, with an escape replaced by its character.
    /// </summary>
    class PELROTIXLexer : Lexer
    {
        /// <summary>
        /// Lookup is exact and case-sensitive and happens only after a whole word is read, so "If"
        /// and "iffy" both come out as IDENTIFIER while "if" is TOK_KW_IF.
        /// </summary>
        static readonly Dictionary<string, int> s_keywords = new Dictionary<string, int>
        {
            { "include", PELROTIXParser.TOK_KW_INCLUDE }, { "end", PELROTIXParser.TOK_KW_END },
            { "return", PELROTIXParser.TOK_KW_RETURN }, { "break", PELROTIXParser.TOK_KW_BREAK },
            { "continue", PELROTIXParser.TOK_KW_CONTINUE }, { "if", PELROTIXParser.TOK_KW_IF },
            { "then", PELROTIXParser.TOK_KW_THEN }, { "else", PELROTIXParser.TOK_KW_ELSE },
            { "while", PELROTIXParser.TOK_KW_WHILE }, { "for", PELROTIXParser.TOK_KW_FOR },
            { "to", PELROTIXParser.TOK_KW_TO }, { "function", PELROTIXParser.TOK_KW_FUNCTION },
            { "class", PELROTIXParser.TOK_KW_CLASS }, { "inherit", PELROTIXParser.TOK_KW_INHERIT },
            { "not", PELROTIXParser.TOK_KW_NOT }, { "and", PELROTIXParser.TOK_KW_AND },
            { "or", PELROTIXParser.TOK_KW_OR }
        };

        public PELROTIXLexer( ICharStream input ) : base( input )
        {
            TraceDestination = Console.Out; // where the base class writes its error reports
        }

        /// <summary>
        /// Each path that returns consumes at least one character, so every call moves the input
        /// forward. A character that no case takes falls through the switch to the number and name
        /// tests and, failing those, to the exception at the end.
        /// </summary>
        public override void mTokens()
        {
            int c = input.LA( 1 );
            switch( c )
            {
                case ' ': case '\t': case '\r': case '\n':
                    // A run of blanks and line breaks of any length becomes a single WS token.
                    while( input.LA( 1 ) == ' ' || input.LA( 1 ) == '\t' || input.LA( 1 ) == '\r' || input.LA( 1 ) == '\n' )
                        input.Consume();
                    Hide( PELROTIXParser.WS );
                    return;
                case '(': Single( PELROTIXParser.LPAREN ); return;
                case ')': Single( PELROTIXParser.RPAREN ); return;
                case '[': Single( PELROTIXParser.LBRACK ); return;
                case ']': Single( PELROTIXParser.RBRACK ); return;
                case '{': Single( PELROTIXParser.LBRACE ); return;
                case '}': Single( PELROTIXParser.RBRACE ); return;
                case '.': Single( PELROTIXParser.TOK_DOT ); return;
                case ',': Single( PELROTIXParser.TOK_COMMA ); return;
                case '-': Single( PELROTIXParser.TOK_MINUS ); return;
                case '+': Single( PELROTIXParser.TOK_PLUS ); return;
                case '*': Single( PELROTIXParser.TOK_MUL ); return;
                case '%': Single( PELROTIXParser.TOK_MOD ); return;
                case ';': Single( PELROTIXParser.TOK_SEMICOLON ); return;
                // For example ">=" gives TOK_GT_EQ, while "> 1" gives TOK_GT and leaves the space
                // for the next token. "==" and "=" split the same way.
                case '>': Pair( '=', PELROTIXParser.TOK_GT_EQ, PELROTIXParser.TOK_GT ); return;
                case '<': Pair( '=', PELROTIXParser.TOK_LT_EQ, PELROTIXParser.TOK_LT ); return;
                case '=': Pair( '=', PELROTIXParser.TOK_EQ_EQ, PELROTIXParser.TOK_EQ ); return;
                case '!':
                    if( input.LA( 2 ) != '=' )
                        break; // a lone '!' is an unknown character
                    Match( "!=" );
                    state.type = PELROTIXParser.TOK_DIFF;
                    return;
                case '/':
                    if( input.LA( 2 ) == '*' )
                    {
                        Match( "/*" );
                        while( !( input.LA( 1 ) == '*' && input.LA( 2 ) == '/' ) && input.LA( 1 ) != CharStreamConstants.EndOfFile )
                            input.Consume();
                        Match( "*/" ); // reports a comment left open at the end of input
                        Hide( PELROTIXParser.COMMENT );
                    }
                    else if( input.LA( 2 ) == '/' )
                    {
                        // Stops before the line break rather than consuming it, so the break
                        // becomes part of the following WS token.
                        while( input.LA( 1 ) != '\n' && input.LA( 1 ) != CharStreamConstants.EndOfFile )
                            input.Consume();
                        Hide( PELROTIXParser.LINE_COMMENT );
                    }
                    else
                        Single( PELROTIXParser.TOK_DIV );
                    return;
                case '"':
                    {
                        StringBuilder sb = new StringBuilder();
                        Match( '"' );
                        // The loop tests only for a bare quote. An escaped quote is consumed
                        // together with its backslash by NextChar, so it yields a quote character
                        // without ending the string. Line breaks are not checked, so a string may
                        // span lines.
                        while( input.LA( 1 ) != '"' && input.LA( 1 ) != CharStreamConstants.EndOfFile )
                            sb.Append( NextChar() );
                        Match( '"' ); // reports a string left open at the end of input
                        state.type = PELROTIXParser.STRING_LITERAL;
                        Text = sb.ToString();
                        return;
                    }
                case '\'':
                    {
                        Match( '\'' );
                        // Exactly one character or one escape is allowed between the quotes. For
                        // an empty '' the second quote is taken as the character, and the Match
                        // that follows then fails on whatever comes next.
                        char ch = NextChar();
                        Match( '\'' );
                        state.type = PELROTIXParser.CHAR_LITERAL;
                        // A char literal written as quote, backslash, n, quote thus gives a
                        // three-character text: quote, line break, quote.
                        Text = "'" + ch + "'";
                        return;
                    }
            }

            if( IsDigit( c ) )
            {
                // n counts the leading run of digits. LA only peeks, so nothing is consumed until
                // the kind of literal is known; for "12.50" n ends at 2.
                int n = 1;
                while( IsDigit( input.LA( n + 1 ) ) )
                    n++;
                // A dot makes a double only when a digit follows it: "1.5" is one DOUBLE_LITERAL,
                // but in "1.x" the 1 is an INT_LITERAL and the dot becomes TOK_DOT.
                if( input.LA( n + 1 ) == '.' && IsDigit( input.LA( n + 2 ) ) )
                {
                    // Consumes the n integer digits plus the dot, n + 1 characters. For "12.50"
                    // that is "12.", and the loop below takes "50".
                    for( int i = 0; i <= n; i++ )
                        input.Consume();
                    while( IsDigit( input.LA( 1 ) ) )
                        input.Consume();
                    state.type = PELROTIXParser.DOUBLE_LITERAL;
                }
                else
                {
                    // An int literal is 0 alone, or digits that do not start with 0.
                    for( int i = 0; i < ( c == '0' ? 1 : n ); i++ )
                        input.Consume();
                    // Worked example: "07" gives n = 2, but only the 0 is consumed, so it lexes as
                    // INT 0 and then INT 7. No range is checked, so a value too large for an int
                    // still becomes an INT_LITERAL.
                    state.type = PELROTIXParser.INT_LITERAL;
                }
            }
            else if( IsLetter( c ) || c == '_' )
            {
                StringBuilder sb = new StringBuilder();
                // Reads from the first character again, so the text includes it. Only ASCII
                // letters, digits and '_' continue a name.
                while( IsLetter( input.LA( 1 ) ) || IsDigit( input.LA( 1 ) ) || input.LA( 1 ) == '_' )
                {
                    sb.Append( (char)input.LA( 1 ) );
                    input.Consume();
                }
                int type;
                state.type = s_keywords.TryGetValue( sb.ToString(), out type ) ? type : PELROTIXParser.IDENTIFIER;
            }
            else
                throw new NoViableAltException( "", 0, 0, input ); // NextToken reports it and skips the character
        }

        /// <summary>
        /// Takes an int so that the end-of-file value from LA can be passed in; that value is never
        /// a digit.
        /// </summary>
        static bool IsDigit( int c )
        {
            return ( c >= '0' && c <= '9' );
        }

        static bool IsLetter( int c )
        {
            return ( ( c >= 'a' && c <= 'z' ) || ( c >= 'A' && c <= 'Z' ) );
        }

        void Single( int type )
        {
            input.Consume();
            state.type = type;
        }

        // Takes the two-character operator when the second character follows, else the first alone.
        void Pair( char second, int twoCharType, int oneCharType )
        {
            // Consumes the first character before peeking, so LA(1) is the candidate second
            // character.
            input.Consume();
            if( input.LA( 1 ) == second )
            {
                input.Consume();
                state.type = twoCharType;
            }
            else
                state.type = oneCharType;
        }

        /// <summary>
        /// Does not consume; callers have already read the text. A hidden-channel token is still
        /// produced, but a parser reading the default channel skips it.
        /// </summary>
        void Hide( int type )
        {
            state.type = type;
            state.channel = Hidden;
        }

        // One character of a string or char literal, with an escape sequence replaced.
        char NextChar()
        {
            int c = input.LA( 1 );
            if( c != '\\' )
            {
                input.Consume();
                return ( (char)c );
            }
            input.Consume();
            int e = input.LA( 1 );
            switch( e )
            {
                case 'n': input.Consume(); return ( '\n' );
                case 't': input.Consume(); return ( '\t' );
                case 'r': input.Consume(); return ( '\r' );
                // These three stand for themselves, so a quote or backslash can appear inside a
                // literal.
                case '\\': case '"': case '\'': input.Consume(); return ( (char)e );
            }
            // Any other escape, or a backslash at the end of input, throws with the backslash
            // already consumed.
            throw new NoViableAltException( "", 0, 0, input );
        }
    }
}
