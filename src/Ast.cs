/*
 * Defines the syntax tree that PELROTIXInterpreter walks. Expr and Stmt each pair a kind tag with
 * an untyped Contents payload, and the class of that payload depends on the tag. Each convenience
 * constructor fixes the tag for one payload class, so tag and payload stay matched, and the
 * interpreter casts Contents after switching on the tag. Blocks of statements are
 * LinkedList<Stmt>, while argument, parameter and parent lists are ArrayList. Every node carries a
 * SrcPos, which runtime errors report and which include statements use to find files relative to
 * their own file.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace PELROTIX
{
    /// <summary>
    /// A place in a source file. The column counts from zero, as the runtime gives it, and is
    /// printed one-based.
    /// </summary>
    class SrcPos
    {
        public string m_strFileName;
        public int m_line;
        public int m_column;

        public SrcPos( string fileName, int line, int column )
        {
            m_strFileName = fileName;
            m_line = line;
            m_column = column;
        }

        public override string ToString()
        {
            return ( String.Format( "{0}({1}, {2})", m_strFileName, m_line, m_column + 1 ) );
        }
    }

    class Expr
    {
        /// <summary>
        /// Decides what Contents holds: a boxed int, double or char for the literal tags, a name
        /// string for Var, and one of the Expr classes below for the compound tags. Eval casts by
        /// this tag and treats any tag it does not list as a function call.
        /// </summary>
        public ExprType Type { get; set; }
        public object Contents { get; set; }
        public SrcPos Pos { get; set; }

        public Expr( ExprType type, object contents, SrcPos pos )
        {
            Type = type;
            Contents = contents;
            Pos = pos;
        }

        /// <summary>
        /// The literal constructors box the value into Contents, and Eval copies it straight into a
        /// runtime value of the matching type.
        /// </summary>
        public Expr( int value, SrcPos pos ) : this( ExprType.LiteralInt, value, pos ) { }
        public Expr( double value, SrcPos pos ) : this( ExprType.LiteralDouble, value, pos ) { }
        public Expr( char value, SrcPos pos ) : this( ExprType.LiteralChar, value, pos ) { }
        public Expr( ExprOperator op, SrcPos pos ) : this( ExprType.Operator, op, pos ) { }
        public Expr( ExprFuncCall call, SrcPos pos ) : this( ExprType.FuncCall, call, pos ) { }
        public Expr( ExprSubscript subscript, SrcPos pos ) : this( ExprType.Subscript, subscript, pos ) { }
        public Expr( ExprAttref attref, SrcPos pos ) : this( ExprType.AttributeRef, attref, pos ) { }
    }

    class ExprOperator
    {
        public OperatorFixKind m_fixKind;
        public OperatorType m_type;
        public ArrayList m_args; // Expr operands: [operand] for prefix, [left, right] for infix

        public ExprOperator( OperatorFixKind fixKind, OperatorType type, ArrayList args )
        {
            m_fixKind = fixKind;
            m_type = type;
            m_args = args;
        }
    }

    class ExprFuncCall
    {
        /// <summary>
        /// Either an attribute reference, which makes the call a method call on the evaluated
        /// object, or any other expression, which must evaluate to a function or a class.
        /// </summary>
        public Expr m_func;
        public ArrayList m_args; // null when the call has no arguments

        public ExprFuncCall( Expr func, ArrayList args )
        {
            m_func = func;
            m_args = args;
        }
    }

    class ExprSubscript
    {
        /// <summary>
        /// m_expr must evaluate to an array or a string, and m_index to an int within its bounds;
        /// both are checked only when the subscript is evaluated or assigned.
        /// </summary>
        public Expr m_expr;
        public Expr m_index;

        public ExprSubscript( Expr expr, Expr index )
        {
            m_expr = expr;
            m_index = index;
        }
    }

    class ExprAttref
    {
        public Expr m_obj;
        public Expr m_attr; // a Var expression holding the member name

        public ExprAttref( Expr obj, Expr attr )
        {
            m_obj = obj;
            m_attr = attr;
        }
    }

    class ExprTrailer
    {
        public TrailerType m_type;
        public object m_contents;
        public SrcPos m_pos;

        public ExprTrailer( TrailerType type, object contents, SrcPos pos )
        {
            m_type = type;
            m_contents = contents;
            m_pos = pos;
        }
    }

    class Stmt
    {
        /// <summary>
        /// Selects the payload class of Contents, in the same way as Expr.Type does for
        /// expressions.
        /// </summary>
        public StmtKind Kind { get; set; }
        public object Contents { get; set; }
        public SrcPos Pos { get; set; }

        public Stmt( StmtKind kind, object contents, SrcPos pos )
        {
            Kind = kind;
            Contents = contents;
            Pos = pos;
        }

        /// <summary>
        /// Used for statements with no payload, such as break and continue. A Return built this way
        /// has null Contents, which the interpreter runs as returning VOID.
        /// </summary>
        public Stmt( StmtKind kind, SrcPos pos ) : this( kind, null, pos ) { }
        // The expression is null after a parse error inside it.
        public Stmt( Expr expr ) : this( StmtKind.Expression, expr, expr?.Pos ) { }
        /// <summary>
        /// The file name is resolved against the folder of Pos's file when the statement runs.
        /// </summary>
        public Stmt( string includeFileName, SrcPos pos ) : this( StmtKind.Include, includeFileName, pos ) { }
        public Stmt( AssignmentStmt assignment, SrcPos pos ) : this( StmtKind.Assignment, assignment, pos ) { }
        public Stmt( IfStmt ifStmt, SrcPos pos ) : this( StmtKind.If, ifStmt, pos ) { }
        public Stmt( WhileStmt whileStmt, SrcPos pos ) : this( StmtKind.While, whileStmt, pos ) { }
        public Stmt( ForStmt forStmt, SrcPos pos ) : this( StmtKind.For, forStmt, pos ) { }
        public Stmt( FuncDeclStmt funcDecl, SrcPos pos ) : this( StmtKind.FuncDeclaration, funcDecl, pos ) { }
        public Stmt( ClassDeclStmt classDecl, SrcPos pos ) : this( StmtKind.ClassDeclaration, classDecl, pos ) { }
    }

    class AssignmentStmt
    {
        public Expr m_target;
        public Expr m_expr;

        public AssignmentStmt( Expr target, Expr expr )
        {
            m_target = target;
            m_expr = expr;
        }
    }

    class IfStmt
    {
        public Expr m_expr;
        /// <summary>
        /// Either list may be null, since ExecList treats null as an empty block.
        /// </summary>
        public LinkedList<Stmt> m_trueBranch;
        public LinkedList<Stmt> m_falseBranch;

        public IfStmt( Expr expr, LinkedList<Stmt> trueBranch, LinkedList<Stmt> falseBranch )
        {
            m_expr = expr;
            m_trueBranch = trueBranch;
            m_falseBranch = falseBranch;
        }
    }

    class WhileStmt
    {
        public Expr m_expr;
        public LinkedList<Stmt> m_stmtList;

        public WhileStmt( Expr expr, LinkedList<Stmt> stmtList )
        {
            m_expr = expr;
            m_stmtList = stmtList;
        }
    }

    class ForStmt
    {
        /// <summary>
        /// Held as a whole Stmt. When the loop runs, the interpreter rejects anything other than an
        /// assignment to a plain name.
        /// </summary>
        public Stmt m_assignment;
        public Expr m_expr; // the limit after "to"
        public LinkedList<Stmt> m_stmtList;

        public ForStmt( Stmt assignment, Expr expr, LinkedList<Stmt> stmtList )
        {
            m_assignment = assignment;
            m_expr = expr;
            m_stmtList = stmtList;
        }
    }

    class FuncDeclStmt
    {
        public string m_funcName;
        public ArrayList m_paramList; // parameter names; null when there are none
        public LinkedList<Stmt> m_stmtList;

        public FuncDeclStmt( string funcName, ArrayList paramList, LinkedList<Stmt> stmtList )
        {
            m_funcName = funcName;
            m_paramList = paramList;
            m_stmtList = stmtList;
        }
    }

    class ClassDeclStmt
    {
        public string m_className;
        public ArrayList m_inheritanceList; // parent class names; null without an inherit clause
        /// <summary>
        /// Only function declarations and assignments to names are accepted, checked when the
        /// declaration executes. The assignments become per-object variables, evaluated again at
        /// each construction.
        /// </summary>
        public LinkedList<Stmt> m_stmtList;

        public ClassDeclStmt( string className, ArrayList inheritanceList, LinkedList<Stmt> stmtList )
        {
            m_className = className;
            m_inheritanceList = inheritanceList;
            m_stmtList = stmtList;
        }
    }
}
