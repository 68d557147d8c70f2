/*
 * Turns a token stream into a syntax tree for a small scripting language, using the ANTLR
 * runtime's Parser base class. file_input collects leading include directives and then statements
 * into a LinkedList<Stmt>; each statement goes through simple or compound statement rules and down
 * into the expression rules. Expressions are parsed by a precedence ladder, expression → or_test →
 * and_test → not_test → comparison → a_expr → m_expr → u_expr → primary → atom, where each level
 * builds Expr nodes around results from the level below. Every rule looks ahead with input.LA(1),
 * consumes tokens with Match, and catches RecognitionException itself, reporting it and clearing
 * the shared success flag before returning normally, so callers should set StrInputFileName before
 * parsing and read ParseSuccess afterwards.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Antlr.Runtime;

namespace PELROTIX {
  internal class PELROTIXParser : Parser {
    /// <summary>
    /// Display names indexed by token type. Each constant below equals the index of its own name in
    /// this array, e.g. IDENTIFIER is 4 and tokenNames[4] is "IDENTIFIER", and ReportError looks
    /// expected tokens up here through TokenNames, so the array order must stay in step with the
    /// constants. Entries 0 to 3 are the runtime's reserved token types.
    /// </summary>
    public static readonly string[] tokenNames = new string[] {
      "<invalid>", 
      "<EOR>", 
      "<DOWN>", 
      "<UP>", 
      "IDENTIFIER", 
      "LPAREN", 
      "RPAREN", 
      "LBRACK", 
      "RBRACK", 
      "TOK_DOT", 
      "TOK_COMMA", 
      "TOK_MINUS", 
      "TOK_PLUS", 
      "TOK_MUL", 
      "TOK_DIV", 
      "TOK_MOD", 
      "TOK_GT", 
      "TOK_LT", 
      "TOK_EQ_EQ", 
      "TOK_GT_EQ", 
      "TOK_LT_EQ", 
      "TOK_DIFF", 
      "TOK_KW_NOT", 
      "TOK_KW_AND", 
      "TOK_KW_OR", 
      "TOK_SEMICOLON", 
      "TOK_KW_INCLUDE", 
      "STRING_LITERAL", 
      "TOK_KW_END", 
      "TOK_EQ", 
      "TOK_KW_RETURN", 
      "TOK_KW_BREAK", 
      "TOK_KW_CONTINUE", 
      "TOK_KW_IF", 
      "TOK_KW_THEN", 
      "TOK_KW_ELSE", 
      "TOK_KW_WHILE", 
      "TOK_KW_FOR", 
      "TOK_KW_TO", 
      "TOK_KW_FUNCTION", 
      "TOK_KW_CLASS", 
      "TOK_KW_INHERIT", 
      "LBRACE", 
      "RBRACE", 
      "INT_LITERAL", 
      "DOUBLE_LITERAL", 
      "CHAR_LITERAL", 
      "LETTER", 
      "DIGIT", 
      "NZ_DIGIT", 
      "EscapeSequence", 
      "WS", 
      "COMMENT", 
      "LINE_COMMENT"
    };
    /// <summary>
    /// Token type numbers that input.LA(1) returns and Match compares against. Several lookahead
    /// tests below rely on runs of consecutive values: IDENTIFIER..LPAREN is 4..5,
    /// TOK_MINUS..TOK_PLUS is 11..12, TOK_MUL..TOK_MOD is 13..15, TOK_GT..TOK_DIFF is 16..21,
    /// TOK_KW_RETURN..TOK_KW_IF is 30..33 and INT_LITERAL..CHAR_LITERAL is 44..46. Renumbering or
    /// reordering these values changes which tokens those single range checks accept.
    /// </summary>
    public const int TOK_EQ_EQ = 18;
    public const int TOK_KW_END = 28;
    public const int TOK_LT = 17;
    public const int LINE_COMMENT = 53;
    public const int TOK_KW_INCLUDE = 26;
    public const int TOK_KW_THEN = 34;
    public const int TOK_KW_FOR = 37;
    public const int NZ_DIGIT = 49;
    public const int LETTER = 47;
    public const int TOK_MUL = 13;
    public const int TOK_MINUS = 11;
    public const int EscapeSequence = 50;
    public const int DOUBLE_LITERAL = 45;
    public const int TOK_DOT = 9;
    public const int TOK_KW_ELSE = 35;
    public const int TOK_PLUS = 12;
    public const int CHAR_LITERAL = 46;
    public const int TOK_KW_TO = 38;
    public const int INT_LITERAL = 44;
    /// <summary>
    /// The runtime's end-of-input type. At -1 it falls outside every range test in this class, so
    /// at end of input each optional loop stops and every required token or choice fails.
    /// </summary>
    public const int EOF = -1;
    public const int TOK_KW_BREAK = 31;
    public const int TOK_KW_AND = 23;
    public const int WS = 51;
    public const int TOK_KW_IF = 33;
    public const int TOK_LT_EQ = 20;
    public const int TOK_GT_EQ = 19;
    public const int TOK_MOD = 15;
    public const int TOK_KW_FUNCTION = 39;
    public const int TOK_GT = 16;
    public const int TOK_COMMA = 10;
    public const int TOK_SEMICOLON = 25;
    public const int RPAREN = 6;
    public const int RBRACE = 43;
    public const int LPAREN = 5;
    public const int TOK_KW_CLASS = 40;
    public const int STRING_LITERAL = 27;
    public const int TOK_EQ = 29;
    public const int TOK_KW_NOT = 22;
    public const int TOK_KW_CONTINUE = 32;
    public const int TOK_KW_WHILE = 36;
    public const int LBRACE = 42;
    public const int DIGIT = 48;
    public const int COMMENT = 52;
    public const int TOK_DIFF = 21;
    public const int RBRACK = 8;
    public const int TOK_KW_INHERIT = 41;
    public const int TOK_KW_OR = 24;
    public const int IDENTIFIER = 4;
    public const int TOK_KW_RETURN = 30;
    public const int TOK_DIV = 14;
    public const int LBRACK = 7;


    /// <summary>
    /// File name stamped into every SrcPos by MakeSrcPos. It stays null until StrInputFileName is
    /// set, and nodes built before it is set keep the null name.
    /// </summary>
    string m_strFileName;
    /// <summary>
    /// Starts true and is set to false by ReportError and by Recover; nothing in this class sets it
    /// back to true, so after the first recognition error ParseSuccess stays false for the life of
    /// this parser instance.
    /// </summary>
    bool m_bSuccess = true;
    
    /// <summary>
    /// Hands the token stream to the runtime base class. InitializeCyclicDFAs has an empty body
    /// here, and every decision in the rules below uses only one token of lookahead through
    /// input.LA(1).
    /// </summary>
    public PELROTIXParser(ITokenStream input) : base(input) {
      InitializeCyclicDFAs();
    }

    /// <summary>
    /// Lets the runtime and ReportError turn token type numbers into the names held in tokenNames.
    /// </summary>
    public override String[] TokenNames {
     	get { return PELROTIXParser.tokenNames; }
    }
    
    public override String GrammarFileName {
    	get { return "D:\\VCSharp\\Antlr\\PELROTIX.g";    	}
    }

    /// <summary>
    /// Source file name used for positions. Set it before calling file_input, since MakeSrcPos
    /// reads the field at the moment each node is built.
    /// </summary>
    public string StrInputFileName {
      get { return m_strFileName; }
      set { m_strFileName = value; }
    }

    /// <summary>
    /// Builds a node position from the file name, the token's line and its column within the line.
    /// In the ANTLR runtime the column is zero-based, which is why ReportError adds one when it
    /// prints a column.
    /// </summary>
    private SrcPos MakeSrcPos(IToken t) {
      return new SrcPos(m_strFileName, t.Line, t.CharPositionInLine);
    }
    
    /// <summary>
    /// True until the first reported or recovered error. Read it after parsing, because the rule
    /// methods never let a RecognitionException escape and may return null or partly built trees
    /// instead.
    /// </summary>
    public bool ParseSuccess {
      get { return m_bSuccess; }
    }
    
    /// <summary>
    /// Replaces the runtime's recovery. The body only records failure: it skips no tokens and
    /// consumes nothing, so after a caught error the rule returns and its caller carries on from
    /// the same lookahead token.
    /// </summary>
    public override void Recover(IIntStream input, RecognitionException re) {      
      m_bSuccess = false;  // be sure to do this
    }

    public override void ReportError(RecognitionException e)
    {
      m_bSuccess = false;  // be sure to do this
      Console.WriteLine("Parse error at {0}({1}, {2}), token '{3}': ", 
        m_strFileName, e.Line, e.CharPositionInLine + 1, e.Token.Text);
      // Expecting is a token type and indexes tokenNames directly.
      if (e is MismatchedTokenException)
      {
        MismatchedTokenException m = (MismatchedTokenException)e;
        Console.WriteLine(
          "Unexpected token '{0}', expecting '{1}'", 
          m.Token.Text, 
          TokenNames[m.Expecting]);
      }

      // In this class only statement_list throws EarlyExitException, when it finds no statement
      // where at least one is required.
      if (e is EarlyExitException)
      {
        Console.WriteLine("Parse failed: early exit at token {0}", e.Token.Text);
      }
    }



	// $ANTLR start "atom"
	public Expr atom() // throws RecognitionException [1]
	{   
		// Chooses one of three forms from the next token. A literal token is handed to literal, an
		// IDENTIFIER becomes a variable Expr positioned at that token, and LPAREN starts a
		// parenthesised expression whose inner Expr is returned as is, so grouping leaves no node
		// of its own in the tree. Any other token throws NoViableAltException, which the catch
		// below reports, leaving value null.
		Expr value = null;

		IToken IDENTIFIER2 = null;
		Expr lt = null;

		Expr eee = null;


		try 
    	{
    	    int alt1 = 3;
    	    switch ( input.LA(1) ) 
    	    {
    	    case STRING_LITERAL:
    	    case INT_LITERAL:
    	    case DOUBLE_LITERAL:
    	    case CHAR_LITERAL:
    	    	{
    	        alt1 = 1;
    	        }
    	        break;
    	    case IDENTIFIER:
    	    	{
    	        alt1 = 2;
    	        }
    	        break;
    	    case LPAREN:
    	    	{
    	        alt1 = 3;
    	        }
    	        break;
    	    	default:
    	    	    NoViableAltException nvae_d1s0 =
    	    	        new NoViableAltException("48:1: atom returns [Expr value] : (lt= literal | IDENTIFIER | LPAREN eee= expression RPAREN );", 1, 0, input);

    	    	    throw nvae_d1s0;
    	    }

    	    switch (alt1) 
    	    {
    	        case 1 :
    	            {
    	            	// PushFollow records which tokens may follow the sub-rule, for the
    	            	// runtime's error recovery. The state._fsp-- after the call
    	            	// must stay paired with it, or the follow stack drifts.
    	            	PushFollow(FOLLOW_literal_in_atom72);
    	            	lt = literal();
    	            	state._fsp--;

    	             // literal returns a finished Expr, so atom passes it on unchanged.
    	             value = lt; 
    	            }
    	            break;
    	        case 2 :
    	            {
    	            	// LT(1) is read before Match because Match consumes the token; the saved
    	            	// token then supplies both the variable's name and its position. The same
    	            	// order is used wherever a rule keeps a token.
    	            	IDENTIFIER2 = input.LT(1);
    	            	Match(input,IDENTIFIER,FOLLOW_IDENTIFIER_in_atom84); 

    	            	value = new Expr(ExprType.Var, IDENTIFIER2.Text, MakeSrcPos(IDENTIFIER2));
    	            }
    	            break;
    	        case 3 :
    	            {
    	            	Match(input,LPAREN,FOLLOW_LPAREN_in_atom96); 
    	            	PushFollow(FOLLOW_expression_in_atom102);
    	            	eee = expression();
    	            	state._fsp--;

    	             // value is set before the closing parenthesis is matched, so if RPAREN is
    	             // missing the inner expression is still the result after the error is
    	             // reported.
    	             value = eee; 
    	            	Match(input,RPAREN,FOLLOW_RPAREN_in_atom106); 
    	            }
    	            break;
    	    
    	    }
    	}
    	catch (RecognitionException e) 
    	{
    	
    	    // Every rule ends with this same pair: report the error, then record failure through
    	    // Recover. The method then returns normally, so callers receive null or a partly built
    	    // node rather than an exception.
    	    ReportError(e);
          	Recover(input, e);
        	
    	}
    	finally 
    	{
        }
        
        return value;
    }
	// $ANTLR end "atom"


	// $ANTLR start "primary"
	public Expr primary() // throws RecognitionException [1]
	{   
		// Parses an atom and then folds any number of trailers onto it from left to right, each
		// trailer wrapping the Expr built so far. For f(x).y[0] the result is
		// Subscript(AttributeRef(Call(f, [x]), y), 0), each wrapper positioned where its trailer
		// recorded it: the parenthesis, the member name or the bracket.
		Expr value = null;

		Expr at = null;

		ExprTrailer tt = null;


		try 
    	{
    	    {
    	    	PushFollow(FOLLOW_atom_in_primary123);
    	    	at = atom();
    	    	state._fsp--;

    	    	 // value starts as the bare atom and is replaced by a new wrapping node on each
    	    	 // pass of the loop below.
    	    	 value = at; 
    	    	do 
    	    	{
    	    	    int alt2 = 2;
    	    	    int LA2_0 = input.LA(1);

    	    	    // Only '(', '[' or '.' continue the chain; any other token ends it, so a
    	    	    // primary without trailers is just its atom.
    	    	    if ( (LA2_0 == LPAREN || LA2_0 == LBRACK || LA2_0 == TOK_DOT) )
    	    	    {
    	    	        alt2 = 1;
    	    	    }


    	    	    switch (alt2) 
    	    		{
    			case 1 :
    			    {
    			    	PushFollow(FOLLOW_trailer_in_primary140);
    			    	tt = trailer();
    			    	state._fsp--;


    			    	   // trailer returns null after a caught error; skipping it keeps the
    			    	   // chain built so far instead of passing null to a constructor.
    			    	   // m_contents is cast by kind: an Expr for member and subscript
    			    	   // trailers, and for calls an ArrayList of argument Exprs, or null for
    			    	   // an empty call.
    			    	   if (tt != null) switch(tt.m_type)
    			    	   {
    			    	   case TrailerType.AttributeRef:
    			    	     value = new Expr(new ExprAttref(value, (Expr)tt.m_contents), tt.m_pos);
    			    	     break;
    			    	   case TrailerType.Call:
    			    	     value = new Expr(new ExprFuncCall(value, (ArrayList)tt.m_contents), tt.m_pos);
    			    	     break;
    			    	   case TrailerType.Subscript:
    			    	     value = new Expr(new ExprSubscript(value, (Expr)tt.m_contents), tt.m_pos);
    			    	     break;
    			    	   }
    			    	     
    			    }
    			    break;

    			default:
    			    goto loop2;
    	    	    }
    	    	} while (true);

    	    	loop2:
    	    		;	// Stops C# compiler whinging that label 'loop2' has no statements

    	    }

    	}
    	catch (RecognitionException e) 
    	{
    	
    	    ReportError(e);
          	Recover(input, e);
        	
    	}
    	finally 
    	{
        }
        
        return value;
    }
	// $ANTLR end "primary"


	// $ANTLR start "trailer"
	public ExprTrailer trailer() // throws RecognitionException [1]
	{   
		// Recognises one postfix suffix and returns it as an ExprTrailer holding its kind, its
		// contents and a position. The trailer never sees the expression it follows; primary
		// attaches it to that expression afterwards.
		ExprTrailer value = null;

		IToken p1 = null;
		IToken p2 = null;
		IToken IDENTIFIER3 = null;
		System.Collections.ArrayList el = default(System.Collections.ArrayList);

		Expr e = null;


		try 
    	{
    	    int alt4 = 3;
    	    switch ( input.LA(1) ) 
    	    {
    	    case LPAREN:
    	    	{
    	        alt4 = 1;
    	        }
    	        break;
    	    case LBRACK:
    	    	{
    	        alt4 = 2;
    	        }
    	        break;
    	    case TOK_DOT:
    	    	{
    	        alt4 = 3;
    	        }
    	        break;
    	    	default:
    	    	    NoViableAltException nvae_d4s0 =
    	    	        new NoViableAltException("67:1: trailer returns [ExprTrailer value] : ( LPAREN (el= expression_list )? RPAREN | LBRACK e= expression RBRACK | TOK_DOT IDENTIFIER );", 4, 0, input);

    	    	    throw nvae_d4s0;
    	    }

    	    switch (alt4) 
    	    {
    	        case 1 :
    	            {
    	            	p1 = input.LT(1);
    	            	Match(input,LPAREN,FOLLOW_LPAREN_in_trailer168); 

    	            	// The Call trailer is created before the arguments are read, so f() keeps
    	            	// m_contents null while f(a, b) receives the two-element list from
    	            	// expression_list.
    	            	value = new ExprTrailer(TrailerType.Call, null, MakeSrcPos(p1));
    	            	int alt3 = 2;
    	            	int LA3_0 = input.LA(1);

    	            	// This test lists the tokens that can start an expression: IDENTIFIER or
    	            	// LPAREN (4..5), a unary minus or plus (11..12), NOT (22), a string (27)
    	            	// or an int, double or char literal (44..46). A ')' fails it, so the empty
    	            	// argument list is taken.
    	            	if ( ((LA3_0 >= IDENTIFIER && LA3_0 <= LPAREN) || (LA3_0 >= TOK_MINUS && LA3_0 <= TOK_PLUS) || LA3_0 == TOK_KW_NOT || LA3_0 == STRING_LITERAL || (LA3_0 >= INT_LITERAL && LA3_0 <= CHAR_LITERAL)) )
    	            	{
    	            	    alt3 = 1;
    	            	}
    	            	switch (alt3) 
    	            	{
    	            	    case 1 :
    	            	        {
    	            	        	PushFollow(FOLLOW_expression_list_in_trailer177);
    	            	        	el = expression_list();
    	            	        	state._fsp--;

    	            	        	value.m_contents = el;
    	            	        }
    	            	        break;

    	            	}

    	            	// The closing parenthesis is matched after the optional list; for f(a b)
    	            	// the list ends after a, and b makes this Match fail.
    	            	Match(input,RPAREN,FOLLOW_RPAREN_in_trailer182); 
    	            }
    	            break;
    	        case 2 :
    	            {
    	            	p2 = input.LT(1);
    	            	Match(input,LBRACK,FOLLOW_LBRACK_in_trailer188); 
    	            	PushFollow(FOLLOW_expression_in_trailer194);
    	            	e = expression();
    	            	state._fsp--;


    	            	           	  // The subscript trailer is positioned at the '[' token, not
    	            	           	  // at the index expression.
    	            	           	  value = new ExprTrailer(TrailerType.Subscript, e, MakeSrcPos(p2));
    	            	
    	            	Match(input,RBRACK,FOLLOW_RBRACK_in_trailer197); 

    	            }
    	            break;
    	        case 3 :
    	            {
    	            	Match(input,TOK_DOT,FOLLOW_TOK_DOT_in_trailer203); 
    	            	IDENTIFIER3 = input.LT(1);
    	            	Match(input,IDENTIFIER,FOLLOW_IDENTIFIER_in_trailer205); 

    	            	  // A member name is stored as a variable Expr holding just the identifier
    	            	  // text. Both that Expr and the trailer take the identifier's position,
    	            	  // not the dot's.
    	            	  value = new ExprTrailer(TrailerType.AttributeRef, new Expr(ExprType.Var, IDENTIFIER3.Text, MakeSrcPos(IDENTIFIER3)), MakeSrcPos(IDENTIFIER3));

    	            }
    	            break;
    	    
    	    }
    	}
    	catch (RecognitionException e1) 
    	{
    	
    	    ReportError(e1);
          	Recover(input, e1);
        	
    	}
    	finally 
    	{
        }
        
        return value;
    }
	// $ANTLR end "trailer"


	// $ANTLR start "expression_list"
	public System.Collections.ArrayList expression_list() // throws RecognitionException [1]
	{   
		// Collects one or more comma-separated expressions into an ArrayList in source order, so
		// a(1, 2, 3) yields [1, 2, 3]. trailer enters it only after checking that an expression
		// can start, and a comma followed by ')' sends ')' into expression, which reports the
		// error.
		System.Collections.ArrayList value = default(System.Collections.ArrayList);

		Expr e1 = null;

		Expr e2 = null;


		try 
    	{
    	    {
    	    	PushFollow(FOLLOW_expression_in_expression_list227);
    	    	e1 = expression();
    	    	state._fsp--;


    	    	 
    	    	  // Because each nested rule catches its own errors, e1 and e2 may be null; they
    	    	  // are added as they are, so the list can hold null entries after a failed
    	    	  // argument.
    	    	  value = new ArrayList();
    	    	  value.Add(e1);
    	    	
    	    	do 
    	    	{
    	    	    int alt5 = 2;
    	    	    int LA5_0 = input.LA(1);

    	    	    // Each comma requires a following expression; the loop ends on the first token
    	    	    // that is not a comma.
    	    	    if ( (LA5_0 == TOK_COMMA) )
    	    	    {
    	    	        alt5 = 1;
    	    	    }


    	    	    switch (alt5) 
    	    		{
    			case 1 :
    			    {
    			    	Match(input,TOK_COMMA,FOLLOW_TOK_COMMA_in_expression_list236); 
    			    	PushFollow(FOLLOW_expression_in_expression_list240);
    			    	e2 = expression();
    			    	state._fsp--;


    			    	  value.Add(e2);
    			    	      
    			    }
    			    break;

    			default:
    			    goto loop5;
    	    	    }
    	    	} while (true);

    	    	loop5:
    	    		;	// Stops C# compiler whinging that label 'loop5' has no statements


    	    }

    	}
    	catch (RecognitionException e) 
    	{
    	
    	    ReportError(e);
          	Recover(input, e);
        	
    	}
    	finally 
    	{
        }
        
        return value;
    }
	// $ANTLR end "expression_list"


	// $ANTLR start "u_expr"
	public Expr u_expr() // throws RecognitionException [1]
	{   
		// Handles prefix signs by recursion, so any number can stack: - -x gives
		// UMINUS(UMINUS(x)). Because m_expr calls u_expr for each operand, -a * b groups as (-a) *
		// b. Each sign node is a PreFix ExprOperator positioned at its sign token. NOT is not
		// accepted here; it is handled in not_test, above comparison, so it binds looser than
		// arithmetic and comparison.
		Expr value = null;

		IToken TOK_MINUS5 = null;
		IToken TOK_PLUS6 = null;
		Expr p1 = null;

		Expr u1 = null;

		Expr u2 = null;


		try 
    	{
    	    // Expression starters other than a sign go to primary; a leading minus or plus selects
    	    // the prefix forms, which call u_expr again for their operand.
    	    int alt6 = 3;
    	    switch ( input.LA(1) ) 
    	    {
    	    case LPAREN:
    	    case IDENTIFIER:
    	    case STRING_LITERAL:
    	    case INT_LITERAL:
    	    case DOUBLE_LITERAL:
    	    case CHAR_LITERAL:
    	    	{
    	        alt6 = 1;
    	        }
    	        break;
    	    case TOK_MINUS:
    	    	{
    	        alt6 = 2;
    	        }
    	        break;
    	    case TOK_PLUS:
    	    	{
    	        alt6 = 3;
    	        }
    	        break;
    	    	default:
    	    	    NoViableAltException nvae_d6s0 =
    	    	        new NoViableAltException("99:1: u_expr returns [Expr value] : (p1= primary | TOK_MINUS u1= u_expr | TOK_PLUS u2= u_expr );", 6, 0, input);

    	    	    throw nvae_d6s0;
    	    }

    	    switch (alt6) 
    	    {
    	        case 1 :
    	            {
    	            	PushFollow(FOLLOW_primary_in_u_expr262);
    	            	p1 = primary();
    	            	state._fsp--;


    	            	    value = p1;
    	            	
    	            }
    	            break;
    	        case 2 :
    	            {
    	            	TOK_MINUS5 = input.LT(1);
    	            	Match(input,TOK_MINUS,FOLLOW_TOK_MINUS_in_u_expr271); 
    	            	PushFollow(FOLLOW_u_expr_in_u_expr277);
    	            	u1 = u_expr();
    	            	state._fsp--;


    	            	  // ExprOperator receives its operands as a list: one element for the
    	            	  // prefix signs here, two for the infix operators in the rules below.
    	            	  ArrayList argsMinus = new ArrayList();
                          argsMinus.Add(u1);
    	            	  value = new Expr(new ExprOperator(OperatorFixKind.PreFix, OperatorType.UMINUS, argsMinus), MakeSrcPos(TOK_MINUS5));
    	            	
    	            }
    	            break;
    	        case 3 :
    	            {
    	            	TOK_PLUS6 = input.LT(1);
    	            	Match(input,TOK_PLUS,FOLLOW_TOK_PLUS_in_u_expr288); 
    	            	PushFollow(FOLLOW_u_expr_in_u_expr294);
    	            	u2 = u_expr();
    	            	state._fsp--;


    	            	  ArrayList argsPlus = new ArrayList();
                          argsPlus.Add(u2);
    	            	  value = new Expr(new ExprOperator(OperatorFixKind.PreFix, OperatorType.UPLUS, argsPlus), MakeSrcPos(TOK_PLUS6));
    	            	
    	            }
    	            break;
    	    
    	    }
    	}
    	catch (RecognitionException e) 
    	{
    	
    	    ReportError(e);
          	Recover(input, e);
        	
    	}
    	finally 
    	{
        }
        
        return value;
    }
	// $ANTLR end "u_expr"


	// $ANTLR start "m_expr"
	public Expr m_expr() // throws RecognitionException [1]
	{   
		// Builds a left-associative chain of *, / and %: each loop pass wraps the tree so far as
		// the left operand. For a / b * c the first pass gives DIV(a, b) and the second MUL(DIV(a,
		// b), c). Each node is positioned at its own operator token.
		Expr value = null;

		IToken ttt = null;
		Expr u1 = null;

		Expr u = null;


		value = default(Expr);

		try 
    	{
    	    
    	    // type is overwritten by whichever operator is matched before it is used, so this
    	    // starting value never reaches a node.
    	    OperatorType type = OperatorType.MUL;
    	    {
    	    	PushFollow(FOLLOW_u_expr_in_m_expr317);
    	    	u1 = u_expr();
    	    	state._fsp--;


    	    	  value = u1;
    	    	
    	    	do 
    	    	{
    	    	    int alt8 = 2;
    	    	    int LA8_0 = input.LA(1);

    	    	    // TOK_MUL..TOK_MOD is 13..15, so one range test covers all three operators;
    	    	    // the inner switch then tells them apart.
    	    	    if ( ((LA8_0 >= TOK_MUL && LA8_0 <= TOK_MOD)) )
    	    	    {
    	    	        alt8 = 1;
    	    	    }


    	    	    switch (alt8) 
    	    		{
    			case 1 :
    			    {
    			    	int alt7 = 3;
    			    	switch ( input.LA(1) ) 
    			    	{
    			    	case TOK_MUL:
    			    		{
    			    	    alt7 = 1;
    			    	    }
    			    	    break;
    			    	case TOK_DIV:
    			    		{
    			    	    alt7 = 2;
    			    	    }
    			    	    break;
    			    	case TOK_MOD:
    			    		{
    			    	    alt7 = 3;
    			    	    }
    			    	    break;
    			    		default:
    			    		    NoViableAltException nvae_d7s0 =
    			    		        new NoViableAltException("111:4: (ttt= TOK_MUL | ttt= TOK_DIV | ttt= TOK_MOD )", 7, 0, input);

    			    		    throw nvae_d7s0;
    			    	}

    			    	switch (alt7) 
    			    	{
    			    	    case 1 :
    			    	        {
    			    	        	ttt = input.LT(1);
    			    	        	Match(input,TOK_MUL,FOLLOW_TOK_MUL_in_m_expr328); 
    			    	        	 type = OperatorType.MUL; 
    			    	        }
    			    	        	break;
    			    	    case 2 :
    			    	        {
    			    	        	ttt = input.LT(1);
    			    	        	Match(input,TOK_DIV,FOLLOW_TOK_DIV_in_m_expr334); 
    			    	        	 type = OperatorType.DIV; 
    			    	        }
    			    	        	break;
    			    	    case 3 :
    			    	        {
    			    	        	ttt = input.LT(1);
    			    	        	Match(input,TOK_MOD,FOLLOW_TOK_MOD_in_m_expr339); 
    			    	        	 type = OperatorType.MOD; 
    			    	        }
    			    	        	break;
    			    	
    			    	}

    			    	 // The node is positioned at the operator, e.g. the '*' in a * b, not at
    			    	 // either operand.
    			    	 SrcPos location = MakeSrcPos(ttt); 
    			    	PushFollow(FOLLOW_u_expr_in_m_expr354);
    			    	u = u_expr();
    			    	state._fsp--;


    			    	    // args holds the tree so far and then the right operand, in that
    			    	    // order; putting the earlier tree on the left is what makes the chain
    			    	    // left-associative.
    			    	    ArrayList args = new ArrayList();
                            args.Add(value);
                            args.Add(u);
    			    	    value = new Expr(new ExprOperator(OperatorFixKind.InFix, type, args), location);
    			    	   
    			    }
    			    break;

    			default:
    			    goto loop8;
    	    	    }
    	    	} while (true);

    	    	loop8:
    	    		;	// Stops C# compiler whinging that label 'loop8' has no statements


    	    }

    	}
    	catch (RecognitionException re) 
    	{
    	
    	    ReportError(re);
          	Recover(input, re);
        	
    	}
    	finally 
    	{
        }
        
        return value;
    }
	// $ANTLR end "m_expr"


	// $ANTLR start "a_expr"
	public Expr a_expr() // throws RecognitionException [1]
	{   
		// Same left fold as m_expr one level up, over + and - with m_expr operands, so
		// multiplication binds tighter: a - b * c + d gives PLUS(MINUS(a, MUL(b, c)), d). Each
		// node is positioned at its + or - token.
		Expr value = null;

		IToken ttt = null;
		Expr m1 = null;

		Expr m = null;


		value = default(Expr);

		try 
    	{
    	    
    	    OperatorType type = OperatorType.PLUS;
    	    {
    	    	PushFollow(FOLLOW_m_expr_in_a_expr380);
    	    	m1 = m_expr();
    	    	state._fsp--;


    	    	  value = m1;
    	    	
    	    	do 
    	    	{
    	    	    int alt10 = 2;
    	    	    int LA10_0 = input.LA(1);

    	    	    // TOK_MINUS..TOK_PLUS is 11..12. A sign here is always taken as a binary
    	    	    // operator; a unary sign is read only where u_expr starts an operand, so in a
    	    	    // - -b the second '-' becomes UMINUS(b) inside the right-hand m_expr.
    	    	    if ( ((LA10_0 >= TOK_MINUS && LA10_0 <= TOK_PLUS)) )
    	    	    {
    	    	        alt10 = 1;
    	    	    }


    	    	    switch (alt10) 
    	    		{
    			case 1 :
    			    {
    			    	int alt9 = 2;
    			    	int LA9_0 = input.LA(1);

    			    	if ( (LA9_0 == TOK_PLUS) )
    			    	{
    			    	    alt9 = 1;
    			    	}
    			    	else if ( (LA9_0 == TOK_MINUS) )
    			    	{
    			    	    alt9 = 2;
    			    	}
    			    	else 
    			    	{
    			    	    NoViableAltException nvae_d9s0 =
    			    	        new NoViableAltException("121:4: (ttt= TOK_PLUS | ttt= TOK_MINUS )", 9, 0, input);

    			    	    throw nvae_d9s0;
    			    	}
    			    	switch (alt9) 
    			    	{
    			    	    case 1 :
    			    	        {
    			    	        	ttt = input.LT(1);
    			    	        	Match(input,TOK_PLUS,FOLLOW_TOK_PLUS_in_a_expr390); 
    			    	        	 type = OperatorType.PLUS; 
    			    	        }
    			    	        	break;
    			    	    case 2 :
    			    	        {
    			    	        	ttt = input.LT(1);
    			    	        	Match(input,TOK_MINUS,FOLLOW_TOK_MINUS_in_a_expr395); 
    			    	        	 type = OperatorType.MINUS; 
    			    	        }
    			    	        	break;
    			    	
    			    	}

    			    	 SrcPos location = MakeSrcPos(ttt); 
    			    	PushFollow(FOLLOW_m_expr_in_a_expr409);
    			    	m = m_expr();
    			    	state._fsp--;


    			    	    ArrayList args = new ArrayList();
                            args.Add(value);
                            args.Add(m);
    			    	    value = new Expr(new ExprOperator(OperatorFixKind.InFix, type, args), location);
    			    	   
    			    }
    			    break;

    			default:
    			    goto loop10;
    	    	    }
    	    	} while (true);

    	    	loop10:
    	    		;	// Stops C# compiler whinging that label 'loop10' has no statements


    	    }

    	}
    	catch (RecognitionException re) 
    	{
    	
    	    ReportError(re);
          	Recover(input, re);
        	
    	}
    	finally 
    	{
        }
        
        return value;
    }
	// $ANTLR end "a_expr"


	// $ANTLR start "comparison"
	public Expr comparison() // throws RecognitionException [1]
	{   
		// Accepts at most one comparison operator between two a_expr operands, so comparisons do
		// not chain: in a < b < c only a < b is consumed here, and the second '<' is left for the
		// enclosing rule.
		Expr value = null;

		OperatorType op = default(OperatorType);
		Expr a1 = null;

		Expr a2 = null;


		value = default(Expr);
		try 
    	{
    	    {
    	    	PushFollow(FOLLOW_a_expr_in_comparison433);
    	    	a1 = a_expr();
    	    	state._fsp--;


    	    	  value = a1;
    	    	
    	    	int alt11 = 2;
    	    	int LA11_0 = input.LA(1);

    	    	// TOK_GT..TOK_DIFF is 16..21, exactly the six operators comp_operator maps.
    	    	if ( ((LA11_0 >= TOK_GT && LA11_0 <= TOK_DIFF)) )
    	    	{
    	    	    alt11 = 1;
    	    	}
    	    	switch (alt11) 
    	    	{
    	    	    case 1 :
    	    	        {
    	    	        	PushFollow(FOLLOW_comp_operator_in_comparison446);
    	    	        	op = comp_operator();
    	    	        	state._fsp--;

    	    	        	PushFollow(FOLLOW_a_expr_in_comparison458);
    	    	        	a2 = a_expr();
    	    	        	state._fsp--;


    	    	        	    // The node is built only when the right operand came back
    	    	        	    // non-null, so after a failed right side the left operand is
    	    	        	    // returned alone. Unlike the arithmetic nodes, which sit at their
    	    	        	    // operator, this node takes its position from the right operand.
    	    	        	    ArrayList args = new ArrayList();
    	    	                args.Add(value);
    	    	                args.Add(a2);
    	    	        	    if (a2 != null) value = new Expr(new ExprOperator(OperatorFixKind.InFix, op, args), a2.Pos);
    	    	        	   
    	    	        }
    	    	        break;

    	    	}


    	    }

    	}
    	catch (RecognitionException re) 
    	{
    	
    	    ReportError(re);
          	Recover(input, re);
        	
    	}
    	finally 
    	{
        }
        
        return value;
    }
	// $ANTLR end "comparison"


	// $ANTLR start "comp_operator"
	public OperatorType comp_operator() // throws RecognitionException [1]
	{   
		// Maps the next token to an OperatorType: TOK_GT to GT, TOK_LT to LT, TOK_EQ_EQ to EQ_EQ,
		// TOK_GT_EQ to GT_EQ, TOK_LT_EQ to LT_EQ and TOK_DIFF to DIFF.
		OperatorType value = default(OperatorType);

		 // value starts as GT, so if a caught error occurs the caller still receives GT.
		 // comparison only calls this after its range check, so the default branch is reached only
		 // on a direct call.
		 value = OperatorType.GT; 
		try 
    	{
    	    int alt12 = 6;
    	    switch ( input.LA(1) ) 
    	    {
    	    case TOK_GT:
    	    	{
    	        alt12 = 1;
    	        }
    	        break;
    	    case TOK_LT:
    	    	{
    	        alt12 = 2;
    	        }
    	        break;
    	    case TOK_EQ_EQ:
    	    	{
    	        alt12 = 3;
    	        }
    	        break;
    	    case TOK_GT_EQ:
    	    	{
    	        alt12 = 4;
    	        }
    	        break;
    	    case TOK_LT_EQ:
    	    	{
    	        alt12 = 5;
    	        }
    	        break;
    	    case TOK_DIFF:
    	    	{
    	        alt12 = 6;
    	        }
    	        break;
    	    	default:
    	    	    NoViableAltException nvae_d12s0 =
    	    	        new NoViableAltException("133:1: comp_operator returns [OperatorType value] : ( TOK_GT | TOK_LT | TOK_EQ_EQ | TOK_GT_EQ | TOK_LT_EQ | TOK_DIFF );", 12, 0, input);

    	    	    throw nvae_d12s0;
    	    }

    	    switch (alt12) 
    	    {
    	        case 1 :
    	            {
    	            	Match(input,TOK_GT,FOLLOW_TOK_GT_in_comp_operator479); 
    	            	 value = OperatorType.GT; 
    	            }
    	            break;
    	        case 2 :
    	            {
    	            	Match(input,TOK_LT,FOLLOW_TOK_LT_in_comp_operator487); 
    	            	 value = OperatorType.LT; 
    	            }
    	            break;
    	        case 3 :
    	            {
    	            	Match(input,TOK_EQ_EQ,FOLLOW_TOK_EQ_EQ_in_comp_operator495); 
    	            	 value = OperatorType.EQ_EQ; 
    	            }
    	            break;
    	        case 4 :
    	            {
    	            	Match(input,TOK_GT_EQ,FOLLOW_TOK_GT_EQ_in_comp_operator502); 
    	            	 value = OperatorType.GT_EQ; 
    	            }
    	            break;
    	        case 5 :
    	            {
    	            	Match(input,TOK_LT_EQ,FOLLOW_TOK_LT_EQ_in_comp_operator509); 
    	            	 value = OperatorType.LT_EQ; 
    	            }
    	            break;
    	        case 6 :
    	            {
    	            	Match(input,TOK_DIFF,FOLLOW_TOK_DIFF_in_comp_operator517); 
    	            	 value = OperatorType.DIFF; 
    	            }
    	            break;
    	    
    	    }
    	}
    	catch (RecognitionException re) 
    	{
    	
    	    ReportError(re);
          	Recover(input, re);
        	
    	}
    	finally 
    	{
        }
        
        return value;
    }
	// $ANTLR end "comp_operator"


	// $ANTLR start "not_test"
	public Expr not_test() // throws RecognitionException [1]
	{   
		// Either a comparison or NOT followed by another not_test, so NOT binds looser than
		// comparison: not a == b gives NOT(EQ_EQ(a, b)), and not not x nests two NOT nodes. The
		// first test lists the expression starters without NOT, which is checked separately; any
		// other token throws NoViableAltException and leaves value null.
		Expr value = null;

		IToken i = null;
		Expr c = null;

		Expr nt = null;


		try 
    	{
    	    int alt13 = 2;
    	    int LA13_0 = input.LA(1);

    	    if ( ((LA13_0 >= IDENTIFIER && LA13_0 <= LPAREN) || (LA13_0 >= TOK_MINUS && LA13_0 <= TOK_PLUS) || LA13_0 == STRING_LITERAL || (LA13_0 >= INT_LITERAL && LA13_0 <= CHAR_LITERAL)) )
    	    {
    	        alt13 = 1;
    	    }
    	    else if ( (LA13_0 == TOK_KW_NOT) )
    	    {
    	        alt13 = 2;
    	    }
    	    else 
    	    {
    	        NoViableAltException nvae_d13s0 =
    	            new NoViableAltException("144:1: not_test returns [Expr value] : (c= comparison | TOK_KW_NOT nt= not_test );", 13, 0, input);

    	        throw nvae_d13s0;
    	    }
    	    switch (alt13) 
    	    {
    	        case 1 :
    	            {
    	            	PushFollow(FOLLOW_comparison_in_not_test540);
    	            	c = comparison();
    	            	state._fsp--;


    	            	     value = c;
    	            	    
    	            }
    	            break;
    	        case 2 :
    	            {
    	            	i = input.LT(1);
    	            	Match(input,TOK_KW_NOT,FOLLOW_TOK_KW_NOT_in_not_test548); 
    	            	 // The position is taken from the NOT token before the recursive call, so
    	            	 // the prefix node points at the keyword rather than at its operand.
    	            	 SrcPos pos = MakeSrcPos(i); 
    	            	PushFollow(FOLLOW_not_test_in_not_test559);
    	            	nt = not_test();
    	            	state._fsp--;


    	            	    ArrayList args = new ArrayList();
    	                    args.Add(nt);
    	            	    value = new Expr(new ExprOperator(OperatorFixKind.PreFix, OperatorType.NOT, args), pos);
    	            	   
    	            }
    	            break;
    	    
    	    }
    	}
    	catch (RecognitionException re) 
    	{
    	
    	    ReportError(re);
          	Recover(input, re);
        	
    	}
    	finally 
    	{
        }
        
        return value;
    }
	// $ANTLR end "not_test"


	// $ANTLR start "and_test"
	public Expr and_test() // throws RecognitionException [1]
	{   
		// Folds and-chains of not_test operands to the left: a and b and c gives AND(AND(a, b),
		// c), each node positioned at its and keyword. Because and_test sits below or_test, a or b
		// and c groups as OR(a, AND(b, c)).
		Expr value = null;

		IToken i = null;
		Expr n1 = null;

		Expr n2 = null;


		try 
    	{
    	    {
    	    	PushFollow(FOLLOW_not_test_in_and_test583);
    	    	n1 = not_test();
    	    	state._fsp--;


    	    	   value = n1; 
    	    	do 
    	    	{
    	    	    int alt14 = 2;
    	    	    int LA14_0 = input.LA(1);

    	    	    if ( (LA14_0 == TOK_KW_AND) )
    	    	    {
    	    	        alt14 = 1;
    	    	    }


    	    	    switch (alt14) 
    	    		{
    			case 1 :
    			    {
    			    	i = input.LT(1);
    			    	Match(input,TOK_KW_AND,FOLLOW_TOK_KW_AND_in_and_test591); 
    			    	 SrcPos pos = MakeSrcPos(i); 
    			    	PushFollow(FOLLOW_not_test_in_and_test603);
    			    	n2 = not_test();
    			    	state._fsp--;


    			    	    ArrayList args = new ArrayList();
    			                args.Add(value);
    			                args.Add(n2);
    			    	    value = new Expr(new ExprOperator(OperatorFixKind.InFix, OperatorType.AND, args), pos);
    			    	   
    			    }
    			    break;

    			default:
    			    goto loop14;
    	    	    }
    	    	} while (true);

    	    	loop14:
    	    		;	// Stops C# compiler whinging that label 'loop14' has no statements


    	    }

    	}
    	catch (RecognitionException re) 
    	{
    	
    	    ReportError(re);
          	Recover(input, re);
        	
    	}
    	finally 
    	{
        }
        
        return value;
    }
	// $ANTLR end "and_test"


	// $ANTLR start "or_test"
	public Expr or_test() // throws RecognitionException [1]
	{   
		// The loosest binary level: or-chains of and_test operands folded to the left, each node
		// positioned at its or keyword.
		Expr value = null;

		IToken i = null;
		Expr a1 = null;

		Expr a2 = null;


		try 
    	{
    	    {
    	    	PushFollow(FOLLOW_and_test_in_or_test629);
    	    	a1 = and_test();
    	    	state._fsp--;


    	    	   value = a1; 
    	    	do 
    	    	{
    	    	    int alt15 = 2;
    	    	    int LA15_0 = input.LA(1);

    	    	    if ( (LA15_0 == TOK_KW_OR) )
    	    	    {
    	    	        alt15 = 1;
    	    	    }


    	    	    switch (alt15) 
    	    		{
    			case 1 :
    			    {
    			    	i = input.LT(1);
    			    	Match(input,TOK_KW_OR,FOLLOW_TOK_KW_OR_in_or_test637); 
    			    	 SrcPos pos = MakeSrcPos(i); 
    			    	PushFollow(FOLLOW_and_test_in_or_test649);
    			    	a2 = and_test();
    			    	state._fsp--;


    			    	    ArrayList args = new ArrayList();
    			                args.Add(value);
    			                args.Add(a2);
    			    	    value = new Expr(new ExprOperator(OperatorFixKind.InFix, OperatorType.OR, args), pos);
    			    	   
    			    }
    			    break;

    			default:
    			    goto loop15;
    	    	    }
    	    	} while (true);

    	    	loop15:
    	    		;	// Stops C# compiler whinging that label 'loop15' has no statements


    	    }

    	}
    	catch (RecognitionException re) 
    	{
    	
    	    ReportError(re);
          	Recover(input, re);
        	
    	}
    	finally 
    	{
        }
        
        return value;
    }
	// $ANTLR end "or_test"


	// $ANTLR start "expression"
	public Expr expression() // throws RecognitionException [1]
	{   
		// Entry point for any expression; it returns or_test's tree unchanged. Adding a looser
		// precedence level means inserting a rule between this one and or_test.
		Expr value = null;

		Expr o1 = null;


		try 
    	{
    	    {
    	    	PushFollow(FOLLOW_or_test_in_expression671);
    	    	o1 = or_test();
    	    	state._fsp--;


    	    	  value = o1;
    	    	
    	    }

    	}
    	catch (RecognitionException e) 
    	{
    	
    	    ReportError(e);
          	Recover(input, e);
        	
    	}
    	finally 
    	{
        }
        
        return value;
    }
	// $ANTLR end "expression"


	// $ANTLR start "directive_stmt"
	public Stmt directive_stmt() // throws RecognitionException [1]
	{   
		// An include directive followed by a required ';'. value is set before the semicolon is
		// matched, so a missing ';' is reported but the directive is still returned.
		Stmt value = default(Stmt);

		Stmt id = null;


		try 
    	{
    	    {
    	    	PushFollow(FOLLOW_include_directive_in_directive_stmt690);
    	    	id = include_directive();
    	    	state._fsp--;


    	    	  value = id;
    	    	
    	    	Match(input,TOK_SEMICOLON,FOLLOW_TOK_SEMICOLON_in_directive_stmt693); 
    	    }

    	}
    	catch (RecognitionException re) 
    	{
    	
    	    ReportError(re);
          	Recover(input, re);
        	
    	}
    	finally 
    	{
        }
        
        return value;
    }
	// $ANTLR end "directive_stmt"


	// $ANTLR start "include_directive"
	public Stmt include_directive() // throws RecognitionException [1]
	{   
		// Matches the include keyword and a string literal and wraps the literal token's Text,
		// passed without change, in a Stmt positioned at the keyword.
		Stmt value = default(Stmt);

		IToken TOK_KW_INCLUDE12 = null;
		IToken STRING_LITERAL13 = null;

		try 
    	{
    	    {
    	    	TOK_KW_INCLUDE12 = input.LT(1);
    	    	Match(input,TOK_KW_INCLUDE,FOLLOW_TOK_KW_INCLUDE_in_include_directive710); 

    	    	 SrcPos pos = MakeSrcPos(TOK_KW_INCLUDE12); 
    	    	STRING_LITERAL13 = input.LT(1);
    	    	Match(input,STRING_LITERAL,FOLLOW_STRING_LITERAL_in_include_directive716); 

    	    	 value = new Stmt(STRING_LITERAL13.Text, pos); 
    	    }

    	}
    	catch (RecognitionException e) 
    	{
    	
    	    ReportError(e);
          	Recover(input, e);
        	
    	}
    	finally 
    	{
        }
        
        return value;
    }
	// $ANTLR end "include_directive"


	// $ANTLR start "end_stmt"
	public void end_stmt() // throws RecognitionException [1]
	{   
		// Consumes the end keyword that closes if, while, for, function and class bodies; it
		// builds nothing and returns nothing.
		try 
    	{
    	    {
    	    	Match(input,TOK_KW_END,FOLLOW_TOK_KW_END_in_end_stmt726); 
    	    }

    	}
    	catch (RecognitionException e) 
    	{
    	
    	    ReportError(e);
          	Recover(input, e);
        	
    	}
    	finally 
    	{
        }
    }
	// $ANTLR end "end_stmt"


	// $ANTLR start "simple_stmt"
	public Stmt simple_stmt() // throws RecognitionException [1]
	{   
		// Dispatches on the first token: any expression starter goes to expression_stmt, which
		// also covers assignments, while the return, break and continue keywords go to their own
		// rules. The returned Stmt does not include the terminating ';', which statement matches.
		Stmt value = null;

		Stmt es = null;

		Stmt rs = null;

		Stmt bs = null;

		Stmt cont_s = null;


		try 
    	{
    	    int alt16 = 4;
    	    switch ( input.LA(1) ) 
    	    {
    	    case LPAREN:
    	    case IDENTIFIER:
    	    case TOK_KW_NOT:
    	    case TOK_MINUS:
    	    case TOK_PLUS:
    	    case STRING_LITERAL:
    	    case INT_LITERAL:
    	    case DOUBLE_LITERAL:
    	    case CHAR_LITERAL:
    	    	{
    	        alt16 = 1;
    	        }
    	        break;
    	    case TOK_KW_RETURN:
    	    	{
    	        alt16 = 2;
    	        }
    	        break;
    	    case TOK_KW_BREAK:
    	    	{
    	        alt16 = 3;
    	        }
    	        break;
    	    case TOK_KW_CONTINUE:
    	    	{
    	        alt16 = 4;
    	        }
    	        break;
    	    	default:
    	    	    NoViableAltException nvae_d16s0 =
    	    	        new NoViableAltException("194:1: simple_stmt returns [Stmt value] : (es= expression_stmt | rs= return_stmt | bs= break_stmt | cont_s= continue_stmt );", 16, 0, input);

    	    	    throw nvae_d16s0;
    	    }

    	    switch (alt16) 
    	    {
    	        case 1 :
    	            {
    	            	PushFollow(FOLLOW_expression_stmt_in_simple_stmt743);
    	            	es = expression_stmt();
    	            	state._fsp--;


    	            	    value = es;
    	            	   
    	            }
    	            break;
    	        case 2 :
    	            {
    	            	PushFollow(FOLLOW_return_stmt_in_simple_stmt755);
    	            	rs = return_stmt();
    	            	state._fsp--;


    	            	    value = rs;
    	            	   
    	            }
    	            break;
    	        case 3 :
    	            {
    	            	PushFollow(FOLLOW_break_stmt_in_simple_stmt766);
    	            	bs = break_stmt();
    	            	state._fsp--;


    	            	    value = bs;
    	            	   
    	            }
    	            break;
    	        case 4 :
    	            {
    	            	PushFollow(FOLLOW_continue_stmt_in_simple_stmt777);
    	            	cont_s = continue_stmt();
    	            	state._fsp--;


    	            	    value = cont_s;
    	            	   
    	            }
    	            break;
    	    
    	    }
    	}
    	catch (RecognitionException e) 
    	{
    	
    	    ReportError(e);
          	Recover(input, e);
        	
    	}
    	finally 
    	{
        }
        
        return value;
    }
	// $ANTLR end "simple_stmt"


	// $ANTLR start "expression_stmt"
	public Stmt expression_stmt() // throws RecognitionException [1]
	{   
		// Parses an expression and, if '=' follows, rebuilds the result as an assignment with that
		// expression on the left. For x.y = 1 the first step yields Stmt(Expr x.y); on seeing '='
		// the expression is taken back out of Contents and combined with the right side into
		// AssignmentStmt(x.y, 1), positioned at the '=' token.
		Stmt value = default(Stmt);

		IToken ii = null;
		Expr es1 = null;

		Expr es2 = null;


		try 
    	{
    	    {
    	    	PushFollow(FOLLOW_expression_in_expression_stmt799);
    	    	es1 = expression();
    	    	state._fsp--;


    	    	    // value is built at once so that a bare expression such as the call f(x) is
    	    	    // returned as an expression statement when no '=' follows.
    	    	    value = new Stmt(es1);
    	    	  
    	    	int alt17 = 2;
    	    	int LA17_0 = input.LA(1);

    	    	// A single '=' (TOK_EQ, 29) turns the statement into an assignment; == is the
    	    	// separate token TOK_EQ_EQ and has already been consumed as a comparison inside
    	    	// the expression.
    	    	if ( (LA17_0 == TOK_EQ) )
    	    	{
    	    	    alt17 = 1;
    	    	}
    	    	switch (alt17) 
    	    	{
    	    	    case 1 :
    	    	        {
    	    	        	ii = input.LT(1);
    	    	        	Match(input,TOK_EQ,FOLLOW_TOK_EQ_in_expression_stmt803); 
    	    	        	 SrcPos pos = MakeSrcPos(ii);
    	    	        	PushFollow(FOLLOW_expression_in_expression_stmt808);
    	    	        	es2 = expression();
    	    	        	state._fsp--;


    	    	        	    // The cast assumes Contents holds the Expr passed to new Stmt(es1)
    	    	        	    // above.
    	    	        	    value = new Stmt(new AssignmentStmt((Expr)value.Contents, es2), pos);
    	    	        	   
    	    	        }
    	    	        break;

    	    	}


    	    }

    	}
    	catch (RecognitionException e) 
    	{
    	
    	    ReportError(e);
          	Recover(input, e);
        	
    	}
    	finally 
    	{
        }
        
        return value;
    }
	// $ANTLR end "expression_stmt"


	// $ANTLR start "target"
	public Expr target() // throws RecognitionException [1]
	{   
		// Parses a single primary, an atom with its trailers, and returns it unchanged.
		Expr value = null;

		Expr p1 = null;


		try 
    	{
    	    {
    	    	PushFollow(FOLLOW_primary_in_target833);
    	    	p1 = primary();
    	    	state._fsp--;


    	    	  value = p1;
    	    	
    	    }

    	}
    	catch (RecognitionException e) 
    	{
    	
    	    ReportError(e);
          	Recover(input, e);
        	
    	}
    	finally 
    	{
        }
        
        return value;
    }
	// $ANTLR end "target"


	// $ANTLR start "return_stmt"
	public Stmt return_stmt() // throws RecognitionException [1]
	{   
		// The Return Stmt is created before anything is matched and filled in as parsing goes: its
		// position from the keyword, its Contents from an optional expression, so a return with no
		// value leaves Contents null. value is assigned only at the end, so an error thrown by
		// Match in this method returns null rather than the half-filled statement.
		Stmt value = null;

		IToken TOK_KW_RETURN14 = null;
		Expr re = null;


		Stmt retStmt = new Stmt(StmtKind.Return, null, null);
		try 
    	{
    	    {
    	    	TOK_KW_RETURN14 = input.LT(1);
    	    	Match(input,TOK_KW_RETURN,FOLLOW_TOK_KW_RETURN_in_return_stmt851); 

    	    	 retStmt.Pos = MakeSrcPos(TOK_KW_RETURN14);
    	    	int alt18 = 2;
    	    	int LA18_0 = input.LA(1);

    	    	// The value is attempted only if the next token can start an expression;
    	    	// otherwise, as with return followed by ';', the bare form is taken.
    	    	if ( ((LA18_0 >= IDENTIFIER && LA18_0 <= LPAREN) || (LA18_0 >= TOK_MINUS && LA18_0 <= TOK_PLUS) || LA18_0 == TOK_KW_NOT || LA18_0 == STRING_LITERAL || (LA18_0 >= INT_LITERAL && LA18_0 <= CHAR_LITERAL)) )
    	    	{
    	    	    alt18 = 1;
    	    	}
    	    	switch (alt18) 
    	    	{
    	    	    case 1 :
    	    	        {
    	    	        	PushFollow(FOLLOW_expression_in_return_stmt860);
    	    	        	re = expression();
    	    	        	state._fsp--;

    	    	        	 retStmt.Contents = re; 
    	    	        }
    	    	        break;

    	    	}

    	    	value = retStmt;
    	    }

    	}
    	catch (RecognitionException e) 
    	{
    	
    	    ReportError(e);
          	Recover(input, e);
        	
    	}
    	finally 
    	{
        }
        
        return value;
    }
	// $ANTLR end "return_stmt"


	// $ANTLR start "break_stmt"
	public Stmt break_stmt() // throws RecognitionException [1]
	{   
		// Matches break and returns a Break Stmt that carries only its kind and the keyword's
		// position.
		Stmt value = null;

		IToken TOK_KW_BREAK15 = null;

		try 
    	{
    	    {
    	    	TOK_KW_BREAK15 = input.LT(1);
    	    	Match(input,TOK_KW_BREAK,FOLLOW_TOK_KW_BREAK_in_break_stmt880); 

    	    	 value = new Stmt(StmtKind.Break, MakeSrcPos(TOK_KW_BREAK15)); 
    	    }

    	}
    	catch (RecognitionException e) 
    	{
    	
    	    ReportError(e);
          	Recover(input, e);
        	
    	}
    	finally 
    	{
        }
        
        return value;
    }
	// $ANTLR end "break_stmt"


	// $ANTLR start "continue_stmt"
	public Stmt continue_stmt() // throws RecognitionException [1]
	{   
		// Matches continue and returns a Continue Stmt that carries only its kind and the
		// keyword's position.
		Stmt value = null;

		IToken TOK_KW_CONTINUE16 = null;

		try 
    	{
    	    {
    	    	TOK_KW_CONTINUE16 = input.LT(1);
    	    	Match(input,TOK_KW_CONTINUE,FOLLOW_TOK_KW_CONTINUE_in_continue_stmt894); 

    	    	 value = new Stmt(StmtKind.Continue, MakeSrcPos(TOK_KW_CONTINUE16)); 
    	    }

    	}
    	catch (RecognitionException e) 
    	{
    	
    	    ReportError(e);
          	Recover(input, e);
        	
    	}
    	finally 
    	{
        }
        
        return value;
    }
	// $ANTLR end "continue_stmt"


	// $ANTLR start "compound_stmt"
	public Stmt compound_stmt() // throws RecognitionException [1]
	{   
		// Dispatches on the keyword: if, while, for, function or class, each to its own rule.
		// These forms also need a ';' after their end keyword, because statement matches one after
		// either kind of statement.
		Stmt value = null;

		Stmt if_s = null;

		Stmt w_st = null;

		Stmt f_st = null;

		Stmt fun_def_st = null;

		Stmt cls_def_st = null;


		try 
    	{
    	    int alt19 = 5;
    	    switch ( input.LA(1) ) 
    	    {
    	    case TOK_KW_IF:
    	    	{
    	        alt19 = 1;
    	        }
    	        break;
    	    case TOK_KW_WHILE:
    	    	{
    	        alt19 = 2;
    	        }
    	        break;
    	    case TOK_KW_FOR:
    	    	{
    	        alt19 = 3;
    	        }
    	        break;
    	    case TOK_KW_FUNCTION:
    	    	{
    	        alt19 = 4;
    	        }
    	        break;
    	    case TOK_KW_CLASS:
    	    	{
    	        alt19 = 5;
    	        }
    	        break;
    	    	default:
    	    	    NoViableAltException nvae_d19s0 =
    	    	        new NoViableAltException("228:1: compound_stmt returns [Stmt value] : (if_s= if_stmt | w_st= while_stmt | f_st= for_stmt | fun_def_st= func_declaration | cls_def_st= class_declaration );", 19, 0, input);

    	    	    throw nvae_d19s0;
    	    }

    	    switch (alt19) 
    	    {
    	        case 1 :
    	            {
    	            	PushFollow(FOLLOW_if_stmt_in_compound_stmt916);
    	            	if_s = if_stmt();
    	            	state._fsp--;


    	            	    value = if_s;  
    	            	   
    	            }
    	            break;
    	        case 2 :
    	            {
    	            	PushFollow(FOLLOW_while_stmt_in_compound_stmt927);
    	            	w_st = while_stmt();
    	            	state._fsp--;


    	            	    value = w_st;  
    	            	   
    	            }
    	            break;
    	        case 3 :
    	            {
    	            	PushFollow(FOLLOW_for_stmt_in_compound_stmt937);
    	            	f_st = for_stmt();
    	            	state._fsp--;


    	            	    value = f_st;  
    	            	   
    	            }
    	            break;
    	        case 4 :
    	            {
    	            	PushFollow(FOLLOW_func_declaration_in_compound_stmt947);
    	            	fun_def_st = func_declaration();
    	            	state._fsp--;


    	            	    value = fun_def_st;  
    	            	   
    	            }
    	            break;
    	        case 5 :
    	            {
    	            	PushFollow(FOLLOW_class_declaration_in_compound_stmt957);
    	            	cls_def_st = class_declaration();
    	            	state._fsp--;


    	            	    value = cls_def_st;  
    	            	   
    	            }
    	            break;
    	    
    	    }
    	}
    	catch (RecognitionException e) 
    	{
    	
    	    ReportError(e);
          	Recover(input, e);
        	
    	}
    	finally 
    	{
        }
        
        return value;
    }
	// $ANTLR end "compound_stmt"


	// $ANTLR start "statement"
	public Stmt statement() // throws RecognitionException [1]
	{   
		// Chooses simple or compound by the first token and then requires ';'. The simple set is
		// the expression starters plus return..continue (30..32); the compound set is if (33),
		// while..for (36..37) and function..class (39..40). So a loop is written while c then s;
		// end; with a semicolon after the end keyword as well.
		Stmt value = null;

		Stmt sim_stmt = null;

		Stmt comp_stmt = null;


		try 
    	{
    	    {
    	    	int alt20 = 2;
    	    	int LA20_0 = input.LA(1);

    	    	if ( ((LA20_0 >= IDENTIFIER && LA20_0 <= LPAREN) || (LA20_0 >= TOK_MINUS && LA20_0 <= TOK_PLUS) || LA20_0 == TOK_KW_NOT || LA20_0 == STRING_LITERAL || (LA20_0 >= TOK_KW_RETURN && LA20_0 <= TOK_KW_CONTINUE) || (LA20_0 >= INT_LITERAL && LA20_0 <= CHAR_LITERAL)) )
    	    	{
    	    	    alt20 = 1;
    	    	}
    	    	else if ( (LA20_0 == TOK_KW_IF || (LA20_0 >= TOK_KW_WHILE && LA20_0 <= TOK_KW_FOR) || (LA20_0 >= TOK_KW_FUNCTION && LA20_0 <= TOK_KW_CLASS)) )
    	    	{
    	    	    alt20 = 2;
    	    	}
    	    	else 
    	    	{
    	    	    NoViableAltException nvae_d20s0 =
    	    	        new NoViableAltException("237:4: (sim_stmt= simple_stmt | comp_stmt= compound_stmt )", 20, 0, input);

    	    	    throw nvae_d20s0;
    	    	}
    	    	switch (alt20) 
    	    	{
    	    	    case 1 :
    	    	        {
    	    	        	PushFollow(FOLLOW_simple_stmt_in_statement978);
    	    	        	sim_stmt = simple_stmt();
    	    	        	state._fsp--;


    	    	        	      value = sim_stmt;
    	    	        	    
    	    	        }
    	    	        break;
    	    	    case 2 :
    	    	        {
    	    	        	PushFollow(FOLLOW_compound_stmt_in_statement987);
    	    	        	comp_stmt = compound_stmt();
    	    	        	state._fsp--;


    	    	        	      value = comp_stmt;
    	    	        	    
    	    	        }
    	    	        break;

    	    	}

    	    	// Both branches have already set value, so a missing ';' is reported but the
    	    	// statement is still returned.
    	    	Match(input,TOK_SEMICOLON,FOLLOW_TOK_SEMICOLON_in_statement991); 
    	    }

    	}
    	catch (RecognitionException e) 
    	{
    	
    	    ReportError(e);
          	Recover(input, e);
        	
    	}
    	finally 
    	{
        }
        
        return value;
    }
	// $ANTLR end "statement"


	// $ANTLR start "statement_list"
	public System.Collections.Generic.LinkedList<Stmt> statement_list() // throws RecognitionException [1]
	{   
		// Parses one or more statements into a LinkedList in source order, stopping at the first
		// token that can't start one, such as end or else. With no statement at all it throws
		// EarlyExitException, so each caller checks the same start set first and leaves its own
		// body null when it is empty.
		System.Collections.Generic.LinkedList<Stmt> value = default(System.Collections.Generic.LinkedList<Stmt>);

		
		value = new LinkedList<Stmt>();
		Stmt stm = default(Stmt);

		try 
    	{
    	    {
    	    	int cnt21 = 0;
    	    	do 
    	    	{
    	    	    int alt21 = 2;
    	    	    int LA21_0 = input.LA(1);

    	    	    // The start set joins the simple keywords and if into the single range
    	    	    // TOK_KW_RETURN..TOK_KW_IF (30..33), next to while..for and function..class.
    	    	    if ( ((LA21_0 >= IDENTIFIER && LA21_0 <= LPAREN) || (LA21_0 >= TOK_MINUS && LA21_0 <= TOK_PLUS) || LA21_0 == TOK_KW_NOT || LA21_0 == STRING_LITERAL || (LA21_0 >= TOK_KW_RETURN && LA21_0 <= TOK_KW_IF) || (LA21_0 >= TOK_KW_WHILE && LA21_0 <= TOK_KW_FOR) || (LA21_0 >= TOK_KW_FUNCTION && LA21_0 <= TOK_KW_CLASS) || (LA21_0 >= INT_LITERAL && LA21_0 <= CHAR_LITERAL)) )
    	    	    {
    	    	        alt21 = 1;
    	    	    }


    	    	    switch (alt21) 
    	    		{
    			case 1 :
    			    {
    			    	PushFollow(FOLLOW_statement_in_statement_list1010);
    			    	stm = statement();
    			    	state._fsp--;

    			    	 value.AddLast(stm); 
    			    }
    			    break;

    			default:
    			    // cnt21 counts the statements parsed so far; leaving the loop is allowed only
    			    // once at least one has been read.
    			    if ( cnt21 >= 1 ) goto loop21;
    		            EarlyExitException eee =
    		                new EarlyExitException(21, input);
    		            throw eee;
    	    	    }
    	    	    cnt21++;
    	    	} while (true);

    	    	loop21:
    	    		;	// Stops C# compiler whinging that label 'loop21' has no statements


    	    }

    	}
    	catch (RecognitionException e) 
    	{
    	
    	    ReportError(e);
          	Recover(input, e);
        	
    	}
    	finally 
    	{
        }
        
        return value;
    }
	// $ANTLR end "statement_list"


	// $ANTLR start "if_stmt"
	public Stmt if_stmt() // throws RecognitionException [1]
	{   
		// Parses if <expression> then [statements] followed by either end or else [statements]
		// end. The IfStmt is created up front and filled in field by field; either branch stays
		// null when empty, so if c then else end leaves both null. The final Stmt is positioned at
		// the if keyword.
		Stmt value = null;

		IToken TOK_KW_IF17 = null;
		Expr expr = null;

		System.Collections.Generic.LinkedList<Stmt> stl = default(System.Collections.Generic.LinkedList<Stmt>);

		System.Collections.Generic.LinkedList<Stmt> fstmtl = default(System.Collections.Generic.LinkedList<Stmt>);


		SrcPos pos;
     	IfStmt ifStmt = new IfStmt(null, null, null);
		try 
    	{
    	    {
    	    	TOK_KW_IF17 = input.LT(1);
    	    	Match(input,TOK_KW_IF,FOLLOW_TOK_KW_IF_in_if_stmt1030); 
    	    	 pos = MakeSrcPos(TOK_KW_IF17);
    	    	PushFollow(FOLLOW_expression_in_if_stmt1036);
    	    	expr = expression();
    	    	state._fsp--;

    	    	  // The condition is stored as soon as it is parsed, before then is matched.
    	    	  ifStmt.m_expr = expr;
    	    	Match(input,TOK_KW_THEN,FOLLOW_TOK_KW_THEN_in_if_stmt1042); 
    	    	int alt22 = 2;
    	    	int LA22_0 = input.LA(1);

    	    	if ( ((LA22_0 >= IDENTIFIER && LA22_0 <= LPAREN) || (LA22_0 >= TOK_MINUS && LA22_0 <= TOK_PLUS) || LA22_0 == TOK_KW_NOT || LA22_0 == STRING_LITERAL || (LA22_0 >= TOK_KW_RETURN && LA22_0 <= TOK_KW_IF) || (LA22_0 >= TOK_KW_WHILE && LA22_0 <= TOK_KW_FOR) || (LA22_0 >= TOK_KW_FUNCTION && LA22_0 <= TOK_KW_CLASS) || (LA22_0 >= INT_LITERAL && LA22_0 <= CHAR_LITERAL)) )
    	    	{
    	    	    alt22 = 1;
    	    	}
    	    	switch (alt22) 
    	    	{
    	    	    case 1 :
    	    	        {
    	    	        	PushFollow(FOLLOW_statement_list_in_if_stmt1049);
    	    	        	stl = statement_list();
    	    	        	state._fsp--;

    	    	        	 ifStmt.m_trueBranch = stl; 
    	    	        }
    	    	        break;

    	    	}


    	    	    // After the true branch only end or else may follow; anything else throws
    	    	    // NoViableAltException, and because the Stmt is built only at the end the
    	    	    // catch leaves value null.
    	    	    int alt23 = 2;
    	    	    int LA23_0 = input.LA(1);

    	    	    if ( (LA23_0 == TOK_KW_END) )
    	    	    {
    	    	        alt23 = 1;
    	    	    }
    	    	    else if ( (LA23_0 == TOK_KW_ELSE) )
    	    	    {
    	    	        alt23 = 2;
    	    	    }
    	    	    else 
    	    	    {
    	    	        NoViableAltException nvae_d23s0 =
    	    	            new NoViableAltException("249:3: ( end_stmt | ( TOK_KW_ELSE (fstmtl= statement_list )? end_stmt ) )", 24, 0, input);

    	    	        throw nvae_d23s0;
    	    	    }
    	    	    switch (alt23) 
    	    	    {
    	    	        case 1 :
    	    	            {
    	    	            	PushFollow(FOLLOW_end_stmt_in_if_stmt1057);
    	    	            	end_stmt();
    	    	            	state._fsp--;


    	    	            }
    	    	            break;
    	    	        case 2 :
    	    	            {
    	    	            	{
    	    	            		Match(input,TOK_KW_ELSE,FOLLOW_TOK_KW_ELSE_in_if_stmt1062); 
    	    	            		int alt24 = 2;
    	    	            		int LA24_0 = input.LA(1);

    	    	            		if ( ((LA24_0 >= IDENTIFIER && LA24_0 <= LPAREN) || (LA24_0 >= TOK_MINUS && LA24_0 <= TOK_PLUS) || LA24_0 == TOK_KW_NOT || LA24_0 == STRING_LITERAL || (LA24_0 >= TOK_KW_RETURN && LA24_0 <= TOK_KW_IF) || (LA24_0 >= TOK_KW_WHILE && LA24_0 <= TOK_KW_FOR) || (LA24_0 >= TOK_KW_FUNCTION && LA24_0 <= TOK_KW_CLASS) || (LA24_0 >= INT_LITERAL && LA24_0 <= CHAR_LITERAL)) )
    	    	            		{
    	    	            		    alt24 = 1;
    	    	            		}
    	    	            		switch (alt24) 
    	    	            		{
    	    	            		    case 1 :
    	    	            		        {
    	    	            		        	PushFollow(FOLLOW_statement_list_in_if_stmt1067);
    	    	            		        	fstmtl = statement_list();
    	    	            		        	state._fsp--;

    	    	            		        	 ifStmt.m_falseBranch = fstmtl; 
    	    	            		        }
    	    	            		        break;

    	    	            		}

    	    	            		PushFollow(FOLLOW_end_stmt_in_if_stmt1072);
    	    	            		end_stmt();
    	    	            		state._fsp--;


    	    	            	}


    	    	            }
    	    	            break;

    	    	    }


    	    	 // The statement is created only after the whole construct, end keyword included,
    	    	 // has been read.
    	    	 value = new Stmt(ifStmt, pos); 
    	    }

    	}
    	catch (RecognitionException e) 
    	{
    	
    	    ReportError(e);
          	Recover(input, e);
        	
    	}
    	finally 
    	{
        }
        
        return value;
    }
	// $ANTLR end "if_stmt"


	// $ANTLR start "while_stmt"
	public Stmt while_stmt() // throws RecognitionException [1]
	{   
		// Same shape as if without else: while <expression> then [statements] end. The loop body
		// stays null when empty and the Stmt is positioned at the while keyword.
		Stmt value = null;

		IToken TOK_KW_WHILE18 = null;
		Expr expr = null;

		System.Collections.Generic.LinkedList<Stmt> stl = default(System.Collections.Generic.LinkedList<Stmt>);


		SrcPos pos;
    	WhileStmt whStmt = new WhileStmt(null, null);
		try 
    	{
    	    {
    	    	TOK_KW_WHILE18 = input.LT(1);
    	    	Match(input,TOK_KW_WHILE,FOLLOW_TOK_KW_WHILE_in_while_stmt1097); 
    	    	 pos = MakeSrcPos(TOK_KW_WHILE18); 
    	    	PushFollow(FOLLOW_expression_in_while_stmt1108);
    	    	expr = expression();
    	    	state._fsp--;

    	    	 whStmt.m_expr = expr; 
    	    	Match(input,TOK_KW_THEN,FOLLOW_TOK_KW_THEN_in_while_stmt1112); 
    	    	int alt25 = 2;
    	    	int LA25_0 = input.LA(1);

    	    	if ( ((LA25_0 >= IDENTIFIER && LA25_0 <= LPAREN) || (LA25_0 >= TOK_MINUS && LA25_0 <= TOK_PLUS) || LA25_0 == TOK_KW_NOT || LA25_0 == STRING_LITERAL || (LA25_0 >= TOK_KW_RETURN && LA25_0 <= TOK_KW_IF) || (LA25_0 >= TOK_KW_WHILE && LA25_0 <= TOK_KW_FOR) || (LA25_0 >= TOK_KW_FUNCTION && LA25_0 <= TOK_KW_CLASS) || (LA25_0 >= INT_LITERAL && LA25_0 <= CHAR_LITERAL)) )
    	    	{
    	    	    alt25 = 1;
    	    	}
    	    	switch (alt25) 
    	    	{
    	    	    case 1 :
    	    	        {
    	    	        	PushFollow(FOLLOW_statement_list_in_while_stmt1122);
    	    	        	stl = statement_list();
    	    	        	state._fsp--;

    	    	        	 whStmt.m_stmtList = stl; 
    	    	        }
    	    	        break;

    	    	}

    	    	PushFollow(FOLLOW_end_stmt_in_while_stmt1130);
    	    	end_stmt();
    	    	state._fsp--;

    	    	 value = new Stmt(whStmt, pos); 
    	    }

    	}
    	catch (RecognitionException e) 
    	{
    	
    	    ReportError(e);
          	Recover(input, e);
        	
    	}
    	finally 
    	{
        }
        
        return value;
    }
	// $ANTLR end "while_stmt"


	// $ANTLR start "for_stmt"
	public Stmt for_stmt() // throws RecognitionException [1]
	{   
		// Parses for <expression_stmt> to <expression> then [statements] end, e.g. for i = 0 to n
		// then ... end. The first part goes through expression_stmt, so it is an AssignmentStmt
		// when '=' appears and a plain expression Stmt otherwise. The bound after to becomes
		// m_expr and the body m_stmtList, null when empty.
		Stmt value = null;

		IToken TOK_KW_FOR19 = null;
		Stmt asg = null;

		Expr expr = null;

		System.Collections.Generic.LinkedList<Stmt> stl = default(System.Collections.Generic.LinkedList<Stmt>);


		SrcPos pos;
    	ForStmt forStmt = new ForStmt(null, null, null);
		try 
    	{
    	    {
    	    	TOK_KW_FOR19 = input.LT(1);
    	    	Match(input,TOK_KW_FOR,FOLLOW_TOK_KW_FOR_in_for_stmt1149); 
    	    	 pos = MakeSrcPos(TOK_KW_FOR19); 
    	    	PushFollow(FOLLOW_expression_stmt_in_for_stmt1159);
    	    	asg = expression_stmt();
    	    	state._fsp--;

    	    	 forStmt.m_assignment = asg;
    	    	Match(input,TOK_KW_TO,FOLLOW_TOK_KW_TO_in_for_stmt1165); 
    	    	PushFollow(FOLLOW_expression_in_for_stmt1174);
    	    	expr = expression();
    	    	state._fsp--;

    	    	 forStmt.m_expr = expr; 
    	    	Match(input,TOK_KW_THEN,FOLLOW_TOK_KW_THEN_in_for_stmt1180); 
    	    	int alt26 = 2;
    	    	int LA26_0 = input.LA(1);

    	    	if ( ((LA26_0 >= IDENTIFIER && LA26_0 <= LPAREN) || (LA26_0 >= TOK_MINUS && LA26_0 <= TOK_PLUS) || LA26_0 == TOK_KW_NOT || LA26_0 == STRING_LITERAL || (LA26_0 >= TOK_KW_RETURN && LA26_0 <= TOK_KW_IF) || (LA26_0 >= TOK_KW_WHILE && LA26_0 <= TOK_KW_FOR) || (LA26_0 >= TOK_KW_FUNCTION && LA26_0 <= TOK_KW_CLASS) || (LA26_0 >= INT_LITERAL && LA26_0 <= CHAR_LITERAL)) )
    	    	{
    	    	    alt26 = 1;
    	    	}
    	    	switch (alt26) 
    	    	{
    	    	    case 1 :
    	    	        {
    	    	        	PushFollow(FOLLOW_statement_list_in_for_stmt1190);
    	    	        	stl = statement_list();
    	    	        	state._fsp--;

    	    	        	 forStmt.m_stmtList = stl; 
    	    	        }
    	    	        break;

    	    	}

    	    	PushFollow(FOLLOW_end_stmt_in_for_stmt1198);
    	    	end_stmt();
    	    	state._fsp--;

    	    	 value = new Stmt(forStmt, pos); 
    	    }

    	}
    	catch (RecognitionException e) 
    	{
    	
    	    ReportError(e);
          	Recover(input, e);
        	
    	}
    	finally 
    	{
        }
        
        return value;
    }
	// $ANTLR end "for_stmt"


	// $ANTLR start "func_declaration"
	public Stmt func_declaration() // throws RecognitionException [1]
	{   
		Stmt value = null;

		IToken funcName = null;
		IToken TOK_KW_FUNCTION20 = null;
		System.Collections.ArrayList plist = default(System.Collections.ArrayList);

		System.Collections.Generic.LinkedList<Stmt> stl = default(System.Collections.Generic.LinkedList<Stmt>);


		SrcPos pos;
      	// Parses function name ( [parameters] ) [statements] end. m_paramList stays null for
      	// function f() and is filled by parameter_list otherwise, and the body stays null when
      	// empty. The Stmt is positioned at the function keyword.
      	FuncDeclStmt funDecl = new FuncDeclStmt(null, null, null);
		try 
    	{
    	    {
    	    	TOK_KW_FUNCTION20 = input.LT(1);
    	    	Match(input,TOK_KW_FUNCTION,FOLLOW_TOK_KW_FUNCTION_in_func_declaration1216); 
    	    	 pos = MakeSrcPos(TOK_KW_FUNCTION20); 
    	    	funcName = input.LT(1);
    	    	Match(input,IDENTIFIER,FOLLOW_IDENTIFIER_in_func_declaration1222); 
    	    	 // Only the identifier's text is kept; the name has no position of its own.
    	    	 funDecl.m_funcName = funcName.Text; 
    	    	Match(input,LPAREN,FOLLOW_LPAREN_in_func_declaration1228); 
    	    	int alt27 = 2;
    	    	int LA27_0 = input.LA(1);

    	    	// Parameters are bare identifiers, so an IDENTIFIER after '(' is the only sign of
    	    	// a parameter list; ')' means none.
    	    	if ( (LA27_0 == IDENTIFIER) )
    	    	{
    	    	    alt27 = 1;
    	    	}
    	    	switch (alt27) 
    	    	{
    	    	    case 1 :
    	    	        {
    	    	        	PushFollow(FOLLOW_parameter_list_in_func_declaration1235);
    	    	        	plist = parameter_list();
    	    	        	state._fsp--;

    	    	        	 funDecl.m_paramList = plist; 
    	    	        }
    	    	        break;

    	    	}

    	    	Match(input,RPAREN,FOLLOW_RPAREN_in_func_declaration1240); 
    	    	int alt28 = 2;
    	    	int LA28_0 = input.LA(1);

    	    	if ( ((LA28_0 >= IDENTIFIER && LA28_0 <= LPAREN) || (LA28_0 >= TOK_MINUS && LA28_0 <= TOK_PLUS) || LA28_0 == TOK_KW_NOT || LA28_0 == STRING_LITERAL || (LA28_0 >= TOK_KW_RETURN && LA28_0 <= TOK_KW_IF) || (LA28_0 >= TOK_KW_WHILE && LA28_0 <= TOK_KW_FOR) || (LA28_0 >= TOK_KW_FUNCTION && LA28_0 <= TOK_KW_CLASS) || (LA28_0 >= INT_LITERAL && LA28_0 <= CHAR_LITERAL)) )
    	    	{
    	    	    alt28 = 1;
    	    	}
    	    	switch (alt28) 
    	    	{
    	    	    case 1 :
    	    	        {
    	    	        	PushFollow(FOLLOW_statement_list_in_func_declaration1250);
    	    	        	stl = statement_list();
    	    	        	state._fsp--;

    	    	        	funDecl.m_stmtList = stl;
    	    	        }
    	    	        break;

    	    	}

    	    	PushFollow(FOLLOW_end_stmt_in_func_declaration1257);
    	    	end_stmt();
    	    	state._fsp--;

          	  	value = new Stmt(funDecl, pos);
          	}

    	}
    	catch (RecognitionException e) 
    	{
    	
    	    ReportError(e);
          	Recover(input, e);
        	
    	}
    	finally 
    	{
        }
        
        return value;
    }
	// $ANTLR end "func_declaration"


	// $ANTLR start "parameter_list"
	public System.Collections.ArrayList parameter_list() // throws RecognitionException [1]
	{   
		// Collects comma-separated identifier names as strings: a, b, c gives ["a", "b", "c"].
		// Names are kept exactly as written, repeats included, and each comma must be followed by
		// another identifier.
		System.Collections.ArrayList value = default(System.Collections.ArrayList);

		IToken id1 = null;
		IToken id2 = null;


		value = new System.Collections.ArrayList();
		try 
    	{
    	    {
    	    	id1 = input.LT(1);
    	    	Match(input,IDENTIFIER,FOLLOW_IDENTIFIER_in_parameter_list1274); 
    	    	 value.Add(id1.Text); 
    	    	do 
    	    	{
    	    	    int alt29 = 2;
    	    	    int LA29_0 = input.LA(1);

    	    	    if ( (LA29_0 == TOK_COMMA) )
    	    	    {
    	    	        alt29 = 1;
    	    	    }


    	    	    switch (alt29) 
    	    		{
    			case 1 :
    			    {
    			    	Match(input,TOK_COMMA,FOLLOW_TOK_COMMA_in_parameter_list1278); 
    			    	id2 = input.LT(1);
    			    	Match(input,IDENTIFIER,FOLLOW_IDENTIFIER_in_parameter_list1282); 
    			    	 value.Add(id2.Text); 
    			    }
    			    break;

    			default:
    			    goto loop29;
    	    	    }
    	    	} while (true);

    	    	loop29:
    	    		;	// Stops C# compiler whinging that label 'loop29' has no statements


    	    }

    	}
    	catch (RecognitionException re) 
    	{
    	
    	    ReportError(re);
          	Recover(input, re);
        	
    	}
    	finally 
    	{
        }
        
        return value;
    }
	// $ANTLR end "parameter_list"


	// $ANTLR start "class_declaration"
	public Stmt class_declaration() // throws RecognitionException [1]
	{   
		Stmt value = null;

		IToken cname = null;
		IToken TOK_KW_CLASS21 = null;
		System.Collections.ArrayList inheritList = default(System.Collections.ArrayList);

		System.Collections.Generic.LinkedList<Stmt> stl = default(System.Collections.Generic.LinkedList<Stmt>);


		SrcPos pos;
     	// Parses class Name [inherit { A, B }] [statements] end. The inheritance list and the body
     	// stay null when absent, and the Stmt is positioned at the class keyword.
     	ClassDeclStmt clDecl = new ClassDeclStmt(null, null, null);
		try 
    	{
    	    {
    	    	TOK_KW_CLASS21 = input.LT(1);
    	    	Match(input,TOK_KW_CLASS,FOLLOW_TOK_KW_CLASS_in_class_declaration1303); 
    	    	 pos = MakeSrcPos(TOK_KW_CLASS21); 
    	    	cname = input.LT(1);
    	    	Match(input,IDENTIFIER,FOLLOW_IDENTIFIER_in_class_declaration1309); 
    	    	 clDecl.m_className = cname.Text; 
    	    	int alt30 = 2;
    	    	int LA30_0 = input.LA(1);

    	    	// The inherit clause is optional and must come straight after the class name,
    	    	// before any body statement.
    	    	if ( (LA30_0 == TOK_KW_INHERIT) )
    	    	{
    	    	    alt30 = 1;
    	    	}
    	    	switch (alt30) 
    	    	{
    	    	    case 1 :
    	    	        {
    	    	        	PushFollow(FOLLOW_inheritance_in_class_declaration1320);
    	    	        	inheritList = inheritance();
    	    	        	state._fsp--;

    	    	        	 clDecl.m_inheritanceList = inheritList; 
    	    	        }
    	    	        break;

    	    	}

    	    	int alt31 = 2;
    	    	int LA31_0 = input.LA(1);

    	    	if ( ((LA31_0 >= IDENTIFIER && LA31_0 <= LPAREN) || (LA31_0 >= TOK_MINUS && LA31_0 <= TOK_PLUS) || LA31_0 == TOK_KW_NOT || LA31_0 == STRING_LITERAL || (LA31_0 >= TOK_KW_RETURN && LA31_0 <= TOK_KW_IF) || (LA31_0 >= TOK_KW_WHILE && LA31_0 <= TOK_KW_FOR) || (LA31_0 >= TOK_KW_FUNCTION && LA31_0 <= TOK_KW_CLASS) || (LA31_0 >= INT_LITERAL && LA31_0 <= CHAR_LITERAL)) )
    	    	{
    	    	    alt31 = 1;
    	    	}
    	    	switch (alt31) 
    	    	{
    	    	    case 1 :
    	    	        {
    	    	        	PushFollow(FOLLOW_statement_list_in_class_declaration1333);
    	    	        	stl = statement_list();
    	    	        	state._fsp--;

    	    	        	 clDecl.m_stmtList = stl; 
    	    	        }
    	    	        break;

    	    	}

    	    	PushFollow(FOLLOW_end_stmt_in_class_declaration1341);
    	    	end_stmt();
    	    	state._fsp--;


    	          value = new Stmt(clDecl, pos);
      		}

    	}
    	catch (RecognitionException e) 
    	{
    	
    	    ReportError(e);
          	Recover(input, e);
        	
    	}
    	finally 
    	{
        }
        
        return value;
    }
	// $ANTLR end "class_declaration"


	// $ANTLR start "class_name_list"
	public System.Collections.ArrayList class_name_list() // throws RecognitionException [1]
	{   
		// The same comma-separated identifier collection as parameter_list, used for the base
		// class names inside inherit { }.
		System.Collections.ArrayList value = default(System.Collections.ArrayList);

		IToken id1 = null;
		IToken id2 = null;


		value = new System.Collections.ArrayList();
		try 
    	{
    	    {
    	    	id1 = input.LT(1);
    	    	Match(input,IDENTIFIER,FOLLOW_IDENTIFIER_in_class_name_list1359); 
    	    	 value.Add(id1.Text); 
    	    	do 
    	    	{
    	    	    int alt32 = 2;
    	    	    int LA32_0 = input.LA(1);

    	    	    if ( (LA32_0 == TOK_COMMA) )
    	    	    {
    	    	        alt32 = 1;
    	    	    }


    	    	    switch (alt32) 
    	    		{
    			case 1 :
    			    {
    			    	Match(input,TOK_COMMA,FOLLOW_TOK_COMMA_in_class_name_list1366); 
    			    	id2 = input.LT(1);
    			    	Match(input,IDENTIFIER,FOLLOW_IDENTIFIER_in_class_name_list1370); 
    			    	 value.Add(id2.Text); 
    			    }
    			    break;

    			default:
    			    goto loop32;
    	    	    }
    	    	} while (true);

    	    	loop32:
    	    		;	// Stops C# compiler whinging that label 'loop32' has no statements


    	    }

    	}
    	catch (RecognitionException re) 
    	{
    	
    	    ReportError(re);
          	Recover(input, re);
        	
    	}
    	finally 
    	{
        }
        
        return value;
    }
	// $ANTLR end "class_name_list"


	// $ANTLR start "inheritance"
	public System.Collections.ArrayList inheritance() // throws RecognitionException [1]
	{   
		// Matches the inherit keyword, braces around a name list, and returns that list; value is
		// set before the closing brace is matched, so a missing brace still returns the names.
		System.Collections.ArrayList value = default(System.Collections.ArrayList);

		System.Collections.ArrayList cnl = default(System.Collections.ArrayList);


		try 
    	{
    	    {
    	    	Match(input,TOK_KW_INHERIT,FOLLOW_TOK_KW_INHERIT_in_inheritance1387); 
    	    	Match(input,LBRACE,FOLLOW_LBRACE_in_inheritance1389); 
    	    	PushFollow(FOLLOW_class_name_list_in_inheritance1395);
    	    	cnl = class_name_list();
    	    	state._fsp--;

    	    	 value = cnl; 
    	    	Match(input,RBRACE,FOLLOW_RBRACE_in_inheritance1398); 
    	    }

    	}
    	catch (RecognitionException e) 
    	{
    	
    	    ReportError(e);
          	Recover(input, e);
        	
    	}
    	finally 
    	{
        }
        
        return value;
    }
	// $ANTLR end "inheritance"


	// $ANTLR start "file_input"
	public System.Collections.Generic.LinkedList<Stmt> file_input() // throws RecognitionException [1]
	{   
		System.Collections.Generic.LinkedList<Stmt> value = default(System.Collections.Generic.LinkedList<Stmt>);

		Stmt ds = default(Stmt);

		Stmt stm = default(Stmt);


		// Top-level rule: first any number of include directives, each with its ';', then any
		// number of statements, all appended to one LinkedList in source order. Includes are
		// accepted only at the start, since the second loop never looks for TOK_KW_INCLUDE. It
		// returns when the next token starts neither, without matching EOF, so tokens left after
		// that point are not examined here; an empty file gives an empty list.
		value = new LinkedList<Stmt>();
		try 
    	{
    	    {
    	    	do 
    	    	{
    	    	    int alt33 = 2;
    	    	    int LA33_0 = input.LA(1);

    	    	    if ( (LA33_0 == TOK_KW_INCLUDE) )
    	    	    {
    	    	        alt33 = 1;
    	    	    }


    	    	    switch (alt33) 
    	    		{
    			case 1 :
    			    {
    			    	PushFollow(FOLLOW_directive_stmt_in_file_input1417);
    			    	ds = directive_stmt();
    			    	state._fsp--;

    			    	 value.AddLast(ds);
    			    }
    			    break;

    			default:
    			    goto loop33;
    	    	    }
    	    	} while (true);

    	    	loop33:
    	    		;	// Stops C# compiler whinging that label 'loop33' has no statements

    	    	do 
    	    	{
    	    	    int alt34 = 2;
    	    	    int LA34_0 = input.LA(1);

    	    	    // Same statement start set as statement_list, but zero statements are allowed
    	    	    // here.
    	    	    if ( ((LA34_0 >= IDENTIFIER && LA34_0 <= LPAREN) || (LA34_0 >= TOK_MINUS && LA34_0 <= TOK_PLUS) || LA34_0 == TOK_KW_NOT || LA34_0 == STRING_LITERAL || (LA34_0 >= TOK_KW_RETURN && LA34_0 <= TOK_KW_IF) || (LA34_0 >= TOK_KW_WHILE && LA34_0 <= TOK_KW_FOR) || (LA34_0 >= TOK_KW_FUNCTION && LA34_0 <= TOK_KW_CLASS) || (LA34_0 >= INT_LITERAL && LA34_0 <= CHAR_LITERAL)) )
    	    	    {
    	    	        alt34 = 1;
    	    	    }


    	    	    switch (alt34) 
    	    		{
    			case 1 :
    			    {
    			    	PushFollow(FOLLOW_statement_in_file_input1430);
    			    	stm = statement();
    			    	state._fsp--;

    			    	 value.AddLast(stm);
    			    }
    			    break;

    			default:
    			    goto loop34;
    	    	    }
    	    	} while (true);

    	    	loop34:
    	    		;	// Stops C# compiler whinging that label 'loop34' has no statements


    	    }

    	}
    	catch (RecognitionException e) 
    	{
    	
    	    ReportError(e);
          	Recover(input, e);
        	
    	}
    	finally 
    	{
        }
        
        return value;
    }
	// $ANTLR end "file_input"


	// $ANTLR start "literal"
	public Expr literal() // throws RecognitionException [1]
	{   
		// Routes each of the four literal token types to its converter. atom only calls this for
		// those four types, so the default branch is reached only on a direct call.
		Expr value = null;

		Expr litr = null;


		try 
    	{
    	    int alt35 = 4;
    	    switch ( input.LA(1) ) 
    	    {
    	    case INT_LITERAL:
    	    	{
    	        alt35 = 1;
    	        }
    	        break;
    	    case DOUBLE_LITERAL:
    	    	{
    	        alt35 = 2;
    	        }
    	        break;
    	    case STRING_LITERAL:
    	    	{
    	        alt35 = 3;
    	        }
    	        break;
    	    case CHAR_LITERAL:
    	    	{
    	        alt35 = 4;
    	        }
    	        break;
    	    	default:
    	    	    NoViableAltException nvae_d35s0 =
    	    	        new NoViableAltException("314:4: (litr= int_literal | litr= double_literal | litr= string_literal | litr= char_literal )", 35, 0, input);

    	    	    throw nvae_d35s0;
    	    }

    	    switch (alt35) 
    	    {
    	        case 1 :
    	            {
    	            	PushFollow(FOLLOW_int_literal_in_literal1452);
    	            	litr = int_literal();
    	            	state._fsp--;

    	            	 value = litr; 
    	            }
    	            break;
    	        case 2 :
    	            {
    	            	PushFollow(FOLLOW_double_literal_in_literal1458);
    	            	litr = double_literal();
    	            	state._fsp--;

    	            	 value = litr; 
    	            }
    	            break;
    	        case 3 :
    	            {
    	            	PushFollow(FOLLOW_string_literal_in_literal1464);
    	            	litr = string_literal();
    	            	state._fsp--;

    	            	 value = litr; 
    	            }
    	            break;
    	        case 4 :
    	            {
    	            	PushFollow(FOLLOW_char_literal_in_literal1470);
    	            	litr = char_literal();
    	            	state._fsp--;

    	            	 value = litr; 
    	            }
    	            break;
    	    
    	    }
    	}
    	catch (RecognitionException re) 
    	{
    	
    	    ReportError(re);
          	Recover(input, re);
        	
    	}
    	finally 
    	{
        }
        
        return value;
    }
	// $ANTLR end "literal"


	// $ANTLR start "int_literal"
	public Expr int_literal() // throws RecognitionException [1]
	{   
		// Converts the literal's text to an Int32 and wraps it in an Expr positioned at the
		// literal, so 42 gives an Expr holding 42.
		Expr value = null;

		IToken INT_LITERAL22 = null;

		try 
    	{
    	    {
    	    	INT_LITERAL22 = input.LT(1);
    	    	 // A value outside the Int32 range, such as 2147483648, is reported at the literal,
    	    	 // which is still the next token, as a syntax error.
    	    	 int n;
    	    	 if (!Int32.TryParse(INT_LITERAL22.Text, out n)) throw new RecognitionException(input);
    	    	Match(input,INT_LITERAL,FOLLOW_INT_LITERAL_in_int_literal1486); 
    	    	 value = new Expr( n, MakeSrcPos(INT_LITERAL22)); 
    	    }

    	}
    	catch (RecognitionException re) 
    	{
    	
    	    ReportError(re);
          	Recover(input, re);
        	
    	}
    	finally 
    	{
        }
        
        return value;
    }
	// $ANTLR end "int_literal"


	// $ANTLR start "double_literal"
	public Expr double_literal() // throws RecognitionException [1]
	{   
		Expr value = null;

		IToken DOUBLE_LITERAL23 = null;

		try 
    	{
    	    {
    	    	DOUBLE_LITERAL23 = input.LT(1);
    	    	Match(input,DOUBLE_LITERAL,FOLLOW_DOUBLE_LITERAL_in_double_literal1502); 

    	    	 // InvariantCulture makes '.' the decimal separator whatever the machine's locale,
    	    	 // so 3.5 parses as 3.5 even where the local separator is a comma.
    	    	 value = new Expr( Double.Parse(DOUBLE_LITERAL23.Text, System.Globalization.CultureInfo.InvariantCulture), MakeSrcPos(DOUBLE_LITERAL23)); 
    	    }

    	}
    	catch (RecognitionException re) 
    	{
    	
    	    ReportError(re);
          	Recover(input, re);
        	
    	}
    	finally 
    	{
        }
        
        return value;
    }
	// $ANTLR end "double_literal"


	// $ANTLR start "string_literal"
	public Expr string_literal() // throws RecognitionException [1]
	{   
		Expr value = null;

		IToken STRING_LITERAL24 = null;

		try 
    	{
    	    {
    	    	STRING_LITERAL24 = input.LT(1);
    	    	Match(input,STRING_LITERAL,FOLLOW_STRING_LITERAL_in_string_literal1518); 

    	    	 value = new Expr(ExprType.LiteralString, STRING_LITERAL24.Text, MakeSrcPos(STRING_LITERAL24)); 
    	    }

    	}
    	catch (RecognitionException re) 
    	{
    	
    	    ReportError(re);
          	Recover(input, re);
        	
    	}
    	finally 
    	{
        }
        
        return value;
    }
	// $ANTLR end "string_literal"


	// $ANTLR start "char_literal"
	public Expr char_literal() // throws RecognitionException [1]
	{   
		Expr value = null;

		IToken CHAR_LITERAL25 = null;

		try 
    	{
    	    {
    	    	CHAR_LITERAL25 = input.LT(1);
    	    	Match(input,CHAR_LITERAL,FOLLOW_CHAR_LITERAL_in_char_literal1533); 

    	    	  // Removes the first character and then the character at index 1 of what remains:
    	    	  // 'x' becomes x' and then x, which Char.Parse turns into the char. This relies
    	    	  // on a three-character token, one quote on each side of a single character.
    	    	  String temp = CHAR_LITERAL25.Text;
                  temp = temp.Remove(0,1);
                  temp = temp.Remove(1,1); 
                  value = new Expr(Char.Parse(temp), MakeSrcPos(CHAR_LITERAL25)); 
    	    }

    	}
    	catch (RecognitionException re) 
    	{
    	
    	    ReportError(re);
          	Recover(input, re);
        	
    	}
    	finally 
    	{
        }
        
        return value;
    }
	// $ANTLR end "char_literal"


	#region DFA
	private void InitializeCyclicDFAs()
	{
	}

	#endregion


	#region Follow sets
	/// <summary>
	/// Follow sets pushed by PushFollow and passed to Match: each BitSet marks, by bit number, the
	/// token types that may follow that point in a rule, with bit numbers equal to the token
	/// constants above. They belong to the rule and position in their names and must change
	/// together with those rules.
	/// </summary>
	public static readonly BitSet FOLLOW_literal_in_atom72 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_IDENTIFIER_in_atom84 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_LPAREN_in_atom96 = new BitSet(new ulong[]{0x0000700008401830UL});
	public static readonly BitSet FOLLOW_expression_in_atom102 = new BitSet(new ulong[]{0x0000000000000040UL});
	public static readonly BitSet FOLLOW_RPAREN_in_atom106 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_atom_in_primary123 = new BitSet(new ulong[]{0x00000000000002A2UL});
	public static readonly BitSet FOLLOW_trailer_in_primary140 = new BitSet(new ulong[]{0x00000000000002A2UL});
	public static readonly BitSet FOLLOW_LPAREN_in_trailer168 = new BitSet(new ulong[]{0x0000700008401870UL});
	public static readonly BitSet FOLLOW_expression_list_in_trailer177 = new BitSet(new ulong[]{0x0000000000000040UL});
	public static readonly BitSet FOLLOW_RPAREN_in_trailer182 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_LBRACK_in_trailer188 = new BitSet(new ulong[]{0x0000700008401830UL});
	public static readonly BitSet FOLLOW_expression_in_trailer194 = new BitSet(new ulong[]{0x0000000000000100UL});
	public static readonly BitSet FOLLOW_RBRACK_in_trailer197 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_TOK_DOT_in_trailer203 = new BitSet(new ulong[]{0x0000000000000010UL});
	public static readonly BitSet FOLLOW_IDENTIFIER_in_trailer205 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_expression_in_expression_list227 = new BitSet(new ulong[]{0x0000000000000402UL});
	public static readonly BitSet FOLLOW_TOK_COMMA_in_expression_list236 = new BitSet(new ulong[]{0x0000700008401830UL});
	public static readonly BitSet FOLLOW_expression_in_expression_list240 = new BitSet(new ulong[]{0x0000000000000402UL});
	public static readonly BitSet FOLLOW_primary_in_u_expr262 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_TOK_MINUS_in_u_expr271 = new BitSet(new ulong[]{0x0000700008001830UL});
	public static readonly BitSet FOLLOW_u_expr_in_u_expr277 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_TOK_PLUS_in_u_expr288 = new BitSet(new ulong[]{0x0000700008001830UL});
	public static readonly BitSet FOLLOW_u_expr_in_u_expr294 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_u_expr_in_m_expr317 = new BitSet(new ulong[]{0x000000000000E002UL});
	public static readonly BitSet FOLLOW_TOK_MUL_in_m_expr328 = new BitSet(new ulong[]{0x0000700008001830UL});
	public static readonly BitSet FOLLOW_TOK_DIV_in_m_expr334 = new BitSet(new ulong[]{0x0000700008001830UL});
	public static readonly BitSet FOLLOW_TOK_MOD_in_m_expr339 = new BitSet(new ulong[]{0x0000700008001830UL});
	public static readonly BitSet FOLLOW_u_expr_in_m_expr354 = new BitSet(new ulong[]{0x000000000000E002UL});
	public static readonly BitSet FOLLOW_m_expr_in_a_expr380 = new BitSet(new ulong[]{0x0000000000001802UL});
	public static readonly BitSet FOLLOW_TOK_PLUS_in_a_expr390 = new BitSet(new ulong[]{0x0000700008001830UL});
	public static readonly BitSet FOLLOW_TOK_MINUS_in_a_expr395 = new BitSet(new ulong[]{0x0000700008001830UL});
	public static readonly BitSet FOLLOW_m_expr_in_a_expr409 = new BitSet(new ulong[]{0x0000000000001802UL});
	public static readonly BitSet FOLLOW_a_expr_in_comparison433 = new BitSet(new ulong[]{0x00000000003F0002UL});
	public static readonly BitSet FOLLOW_comp_operator_in_comparison446 = new BitSet(new ulong[]{0x0000700008001830UL});
	public static readonly BitSet FOLLOW_a_expr_in_comparison458 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_TOK_GT_in_comp_operator479 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_TOK_LT_in_comp_operator487 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_TOK_EQ_EQ_in_comp_operator495 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_TOK_GT_EQ_in_comp_operator502 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_TOK_LT_EQ_in_comp_operator509 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_TOK_DIFF_in_comp_operator517 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_comparison_in_not_test540 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_TOK_KW_NOT_in_not_test548 = new BitSet(new ulong[]{0x0000700008401830UL});
	public static readonly BitSet FOLLOW_not_test_in_not_test559 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_not_test_in_and_test583 = new BitSet(new ulong[]{0x0000000000800002UL});
	public static readonly BitSet FOLLOW_TOK_KW_AND_in_and_test591 = new BitSet(new ulong[]{0x0000700008401830UL});
	public static readonly BitSet FOLLOW_not_test_in_and_test603 = new BitSet(new ulong[]{0x0000000000800002UL});
	public static readonly BitSet FOLLOW_and_test_in_or_test629 = new BitSet(new ulong[]{0x0000000001000002UL});
	public static readonly BitSet FOLLOW_TOK_KW_OR_in_or_test637 = new BitSet(new ulong[]{0x0000700008401830UL});
	public static readonly BitSet FOLLOW_and_test_in_or_test649 = new BitSet(new ulong[]{0x0000000001000002UL});
	public static readonly BitSet FOLLOW_or_test_in_expression671 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_include_directive_in_directive_stmt690 = new BitSet(new ulong[]{0x0000000002000000UL});
	public static readonly BitSet FOLLOW_TOK_SEMICOLON_in_directive_stmt693 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_TOK_KW_INCLUDE_in_include_directive710 = new BitSet(new ulong[]{0x0000000008000000UL});
	public static readonly BitSet FOLLOW_STRING_LITERAL_in_include_directive716 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_TOK_KW_END_in_end_stmt726 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_expression_stmt_in_simple_stmt743 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_return_stmt_in_simple_stmt755 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_break_stmt_in_simple_stmt766 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_continue_stmt_in_simple_stmt777 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_expression_in_expression_stmt799 = new BitSet(new ulong[]{0x0000000020000002UL});
	public static readonly BitSet FOLLOW_TOK_EQ_in_expression_stmt803 = new BitSet(new ulong[]{0x0000700008401830UL});
	public static readonly BitSet FOLLOW_expression_in_expression_stmt808 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_primary_in_target833 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_TOK_KW_RETURN_in_return_stmt851 = new BitSet(new ulong[]{0x0000700008401832UL});
	public static readonly BitSet FOLLOW_expression_in_return_stmt860 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_TOK_KW_BREAK_in_break_stmt880 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_TOK_KW_CONTINUE_in_continue_stmt894 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_if_stmt_in_compound_stmt916 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_while_stmt_in_compound_stmt927 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_for_stmt_in_compound_stmt937 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_func_declaration_in_compound_stmt947 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_class_declaration_in_compound_stmt957 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_simple_stmt_in_statement978 = new BitSet(new ulong[]{0x0000000002000000UL});
	public static readonly BitSet FOLLOW_compound_stmt_in_statement987 = new BitSet(new ulong[]{0x0000000002000000UL});
	public static readonly BitSet FOLLOW_TOK_SEMICOLON_in_statement991 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_statement_in_statement_list1010 = new BitSet(new ulong[]{0x000071B3C8401832UL});
	public static readonly BitSet FOLLOW_TOK_KW_IF_in_if_stmt1030 = new BitSet(new ulong[]{0x0000700008401830UL});
	public static readonly BitSet FOLLOW_expression_in_if_stmt1036 = new BitSet(new ulong[]{0x0000000400000000UL});
	public static readonly BitSet FOLLOW_TOK_KW_THEN_in_if_stmt1042 = new BitSet(new ulong[]{0x000071BBD8401830UL});
	public static readonly BitSet FOLLOW_statement_list_in_if_stmt1049 = new BitSet(new ulong[]{0x0000000810000000UL});
	public static readonly BitSet FOLLOW_end_stmt_in_if_stmt1057 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_TOK_KW_ELSE_in_if_stmt1062 = new BitSet(new ulong[]{0x000071B3D8401830UL});
	public static readonly BitSet FOLLOW_statement_list_in_if_stmt1067 = new BitSet(new ulong[]{0x0000000010000000UL});
	public static readonly BitSet FOLLOW_end_stmt_in_if_stmt1072 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_TOK_KW_WHILE_in_while_stmt1097 = new BitSet(new ulong[]{0x0000700008401830UL});
	public static readonly BitSet FOLLOW_expression_in_while_stmt1108 = new BitSet(new ulong[]{0x0000000400000000UL});
	public static readonly BitSet FOLLOW_TOK_KW_THEN_in_while_stmt1112 = new BitSet(new ulong[]{0x000071B3D8401830UL});
	public static readonly BitSet FOLLOW_statement_list_in_while_stmt1122 = new BitSet(new ulong[]{0x0000000010000000UL});
	public static readonly BitSet FOLLOW_end_stmt_in_while_stmt1130 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_TOK_KW_FOR_in_for_stmt1149 = new BitSet(new ulong[]{0x0000700008401830UL});
	public static readonly BitSet FOLLOW_expression_stmt_in_for_stmt1159 = new BitSet(new ulong[]{0x0000004000000000UL});
	public static readonly BitSet FOLLOW_TOK_KW_TO_in_for_stmt1165 = new BitSet(new ulong[]{0x0000700008401830UL});
	public static readonly BitSet FOLLOW_expression_in_for_stmt1174 = new BitSet(new ulong[]{0x0000000400000000UL});
	public static readonly BitSet FOLLOW_TOK_KW_THEN_in_for_stmt1180 = new BitSet(new ulong[]{0x000071B3D8401830UL});
	public static readonly BitSet FOLLOW_statement_list_in_for_stmt1190 = new BitSet(new ulong[]{0x0000000010000000UL});
	public static readonly BitSet FOLLOW_end_stmt_in_for_stmt1198 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_TOK_KW_FUNCTION_in_func_declaration1216 = new BitSet(new ulong[]{0x0000000000000010UL});
	public static readonly BitSet FOLLOW_IDENTIFIER_in_func_declaration1222 = new BitSet(new ulong[]{0x0000000000000020UL});
	public static readonly BitSet FOLLOW_LPAREN_in_func_declaration1228 = new BitSet(new ulong[]{0x0000000000000050UL});
	public static readonly BitSet FOLLOW_parameter_list_in_func_declaration1235 = new BitSet(new ulong[]{0x0000000000000040UL});
	public static readonly BitSet FOLLOW_RPAREN_in_func_declaration1240 = new BitSet(new ulong[]{0x000071B3D8401830UL});
	public static readonly BitSet FOLLOW_statement_list_in_func_declaration1250 = new BitSet(new ulong[]{0x0000000010000000UL});
	public static readonly BitSet FOLLOW_end_stmt_in_func_declaration1257 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_IDENTIFIER_in_parameter_list1274 = new BitSet(new ulong[]{0x0000000000000402UL});
	public static readonly BitSet FOLLOW_TOK_COMMA_in_parameter_list1278 = new BitSet(new ulong[]{0x0000000000000010UL});
	public static readonly BitSet FOLLOW_IDENTIFIER_in_parameter_list1282 = new BitSet(new ulong[]{0x0000000000000402UL});
	public static readonly BitSet FOLLOW_TOK_KW_CLASS_in_class_declaration1303 = new BitSet(new ulong[]{0x0000000000000010UL});
	public static readonly BitSet FOLLOW_IDENTIFIER_in_class_declaration1309 = new BitSet(new ulong[]{0x000073B3D8401830UL});
	public static readonly BitSet FOLLOW_inheritance_in_class_declaration1320 = new BitSet(new ulong[]{0x000071B3D8401830UL});
	public static readonly BitSet FOLLOW_statement_list_in_class_declaration1333 = new BitSet(new ulong[]{0x0000000010000000UL});
	public static readonly BitSet FOLLOW_end_stmt_in_class_declaration1341 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_IDENTIFIER_in_class_name_list1359 = new BitSet(new ulong[]{0x0000000000000402UL});
	public static readonly BitSet FOLLOW_TOK_COMMA_in_class_name_list1366 = new BitSet(new ulong[]{0x0000000000000010UL});
	public static readonly BitSet FOLLOW_IDENTIFIER_in_class_name_list1370 = new BitSet(new ulong[]{0x0000000000000402UL});
	public static readonly BitSet FOLLOW_TOK_KW_INHERIT_in_inheritance1387 = new BitSet(new ulong[]{0x0000040000000000UL});
	public static readonly BitSet FOLLOW_LBRACE_in_inheritance1389 = new BitSet(new ulong[]{0x0000000000000010UL});
	public static readonly BitSet FOLLOW_class_name_list_in_inheritance1395 = new BitSet(new ulong[]{0x0000080000000000UL});
	public static readonly BitSet FOLLOW_RBRACE_in_inheritance1398 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_directive_stmt_in_file_input1417 = new BitSet(new ulong[]{0x000071B3CC401832UL});
	public static readonly BitSet FOLLOW_statement_in_file_input1430 = new BitSet(new ulong[]{0x000071B3C8401832UL});
	public static readonly BitSet FOLLOW_int_literal_in_literal1452 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_double_literal_in_literal1458 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_string_literal_in_literal1464 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_char_literal_in_literal1470 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_INT_LITERAL_in_int_literal1486 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_DOUBLE_LITERAL_in_double_literal1502 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_STRING_LITERAL_in_string_literal1518 = new BitSet(new ulong[]{0x0000000000000002UL});
	public static readonly BitSet FOLLOW_CHAR_LITERAL_in_char_literal1533 = new BitSet(new ulong[]{0x0000000000000002UL});
	#endregion

}
}
