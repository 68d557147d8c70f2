/*
 * Declares the enumerations that classify values, expressions, operators, statements and trailers
 * for PELROTIX; they carry no behavior of their own.
 */
namespace PELROTIX
{
    /// <summary>
    /// Mixes data kinds with the control markers CONTINUE, BREAK and RETURN, so one value of this
    /// type can stand for either a result or a signal.
    /// </summary>
    enum PELROTIXType
    {
        INT,
        DOUBLE,
        STRING,
        CHAR,
        CONTINUE,
        BREAK,
        NOT_FOUND,
        VOID,
        OBJECT,
        N_FUNC,
        I_FUNC,
        CLASS,
        RETURN,
        PELROTIX_ARRAY
    }
    enum ExprType
    {
        LiteralInt,
        LiteralDouble,
        LiteralString,
        LiteralChar,
        Var,
        Operator,
        Subscript,
        AttributeRef,
        FuncCall
    }
    enum OperatorFixKind
    {
        InFix,
        PreFix
    }
    /// <summary>
    /// UPLUS and UMINUS are separate members from PLUS and MINUS, giving the unary forms their own
    /// entries.
    /// </summary>
    enum OperatorType
    {
        PLUS,
        MINUS,
        MUL,
        DIV,
        MOD,
        UPLUS,
        UMINUS,
        LT,
        GT,
        LT_EQ,
        GT_EQ,
        EQ_EQ,
        DIFF,
        NOT,
        AND,
        OR
    }

    enum StmtKind
    {
        Expression,
        Return,
        If,
        While,
        For,
        Break,
        Continue,
        Assignment,
        FuncDeclaration,
        ClassDeclaration,
        Include
    }
    enum TrailerType
    {
        Call,
        Subscript,
        AttributeRef
    }
}
