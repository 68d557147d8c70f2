/*
 * Executes a parsed program by walking its syntax tree. Run passes the statements to ExecList,
 * which hands each one to Exec. Exec calls Eval for expressions, and Eval dispatches to
 * EvalOperator, EvalCall and the subscript and attribute paths. Loops and calls consume the BREAK,
 * CONTINUE and RETURN values that ExecList passes up. Two pieces of state are shared across calls:
 * m_gEnv, the current global environment on which every user function's environment is built and
 * which Include swaps while an included file runs, and m_callStack, which records active calls so
 * Run can print them after a runtime error.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Antlr.Runtime;

namespace PELROTIX
{
    /// <summary>
    /// A runtime error. It stops the run and is printed with its position and the call stack.
    /// </summary>
    class PELROTIXRuntimeException : Exception
    {
        /// <summary>
        /// The location that Run prints in front of the error message.
        /// </summary>
        public SrcPos m_pos;

        public PELROTIXRuntimeException( string message, SrcPos pos ) : base( message )
        {
            m_pos = pos;
        }
    }

    /// <summary>
    /// Stops the run after an included file failed to parse; the parser has printed its errors.
    /// </summary>
    class PELROTIXParseFailedException : Exception
    {
    }

    /// <summary>
    /// Runs a parsed program. Statements yield VOID, or the BREAK, CONTINUE and RETURN signals,
    /// which travel up to the innermost loop or call.
    /// </summary>
    class PELROTIXInterpreter
    {
        /// <summary>
        /// The environment on which user function calls are built. Include replaces it with a fresh
        /// one while an included file runs and then restores it, so functions called during that
        /// run see the included file's globals.
        /// </summary>
        private PELROTIXEnv m_gEnv;
        /// <summary>
        /// Holds one entry for each active user-function call; intrinsic calls add none.
        /// </summary>
        private List<StackTraceItem> m_callStack = new List<StackTraceItem>(); // innermost last

        public PELROTIXInterpreter()
        {
            m_gEnv = NewGlobalEnv();
        }

        /// <summary>
        /// Lexes and parses a program text. Returns null after a parse error, which the parser has
        /// printed.
        /// </summary>
        public static LinkedList<Stmt> Parse( string fileName, string text )
        {
            // The text passes through the ANTLR string stream, lexer and token stream into the
            // parser. Setting StrInputFileName before parsing lets node positions carry the file
            // name, which Include later uses to find files relative to it.
            PELROTIXParser parser = new PELROTIXParser( new CommonTokenStream( new PELROTIXLexer( new ANTLRStringStream( text ) ) ) );
            parser.StrInputFileName = fileName;
            LinkedList<Stmt> prog = parser.file_input();
            return ( parser.ParseSuccess ? prog : null );
        }

        /// <summary>
        /// Runs the program in the global environment. Returns false after a runtime error, which
        /// is printed with one line for each call still active, innermost first.
        /// </summary>
        public bool Run( LinkedList<Stmt> prog )
        {
            try
            {
                ExecList( prog, m_gEnv );
                return ( true );
            }
            catch( PELROTIXRuntimeException e )
            {
                Console.WriteLine( "Runtime error at {0}: {1}", e.m_pos, e.Message );
                for( int i = m_callStack.Count - 1; i >= 0; i-- )
                    Console.WriteLine( "  in {0} called at {1}", m_callStack[i].m_strName, m_callStack[i].m_srcPos );
                return ( false );
            }
            catch( PELROTIXParseFailedException )
            {
                // The parser has already printed its errors, so nothing more is written.
                return ( false );
            }
        }

        private PELROTIXEnv NewGlobalEnv()
        {
            // A root environment with no parent that holds the three intrinsics. Include calls
            // this too, so every included file starts with its own copy of print, array and len.
            PELROTIXEnv env = new PELROTIXEnv( null, null );
            AddIntrinsic( env, "print", ( args, pos ) =>
            {
                // Arguments are written with no separator, so print("x=", 2) writes x=2 and then a
                // newline; with no arguments it writes a blank line.
                foreach( PELROTIXValue arg in args )
                    Console.Write( Text( arg ) );
                Console.WriteLine();
                return ( new PELROTIXValue( PELROTIXType.VOID ) );
            } );
            AddIntrinsic( env, "array", ( args, pos ) =>
            {
                PELROTIXValue n = SingleArg( args, "array", pos );
                if( n.m_type != PELROTIXType.INT )
                    throw new PELROTIXRuntimeException( "array needs an int, not " + n.m_type, pos );
                ArrayList elements = new ArrayList();
                // array(3) gives [0, 0, 0]; a negative count skips the loop and gives an empty
                // array.
                for( int i = 0; i < (int)n.m_contents; i++ )
                    elements.Add( new PELROTIXValue( PELROTIXType.INT, 0 ) );
                return ( new PELROTIXValue( PELROTIXType.PELROTIX_ARRAY, elements ) );
            } );
            AddIntrinsic( env, "len", ( args, pos ) =>
            {
                PELROTIXValue x = SingleArg( args, "len", pos );
                // len counts array elements or string characters; any other type raises an error.
                if( x.m_type == PELROTIXType.PELROTIX_ARRAY )
                    return ( new PELROTIXValue( PELROTIXType.INT, ( (ArrayList)x.m_contents ).Count ) );
                if( x.m_type == PELROTIXType.STRING )
                    return ( new PELROTIXValue( PELROTIXType.INT, ( (string)x.m_contents ).Length ) );
                throw new PELROTIXRuntimeException( "len needs an array or a string, not " + x.m_type, pos );
            } );
            return ( env );
        }

        private static void AddIntrinsic( PELROTIXEnv env, string name, Func<ArrayList, SrcPos, PELROTIXValue> call )
        {
            // Intrinsics are stored as I_FUNC values, which EvalCall invokes with the evaluated
            // arguments and the call's position.
            env.Set( name, new PELROTIXValue( PELROTIXType.I_FUNC, new IntrinsicFunc( name, call ) ) );
        }

        private static PELROTIXValue SingleArg( ArrayList args, string name, SrcPos pos )
        {
            CheckArgCount( args, 1, name, pos );
            return ( (PELROTIXValue)args[0] );
        }

        private static void CheckArgCount( ArrayList args, int count, string name, SrcPos pos )
        {
            // For a call len(a, b) this reports "len takes 1 argument(s), not 2".
            if( args.Count != count )
                throw new PELROTIXRuntimeException( String.Format( "{0} takes {1} argument(s), not {2}", name, count, args.Count ), pos );
        }

        private PELROTIXValue ExecList( LinkedList<Stmt> stmts, PELROTIXEnv env )
        {
            if( stmts != null )
            {
                foreach( Stmt stmt in stmts )
                {
                    PELROTIXValue result = Exec( stmt, env );
                    // The first signal stops the block and goes back to the caller, so statements
                    // after a break, continue or return never run. A null list runs nothing and
                    // yields VOID.
                    if( result.m_type == PELROTIXType.BREAK || result.m_type == PELROTIXType.CONTINUE || result.m_type == PELROTIXType.RETURN )
                        return ( result );
                }
            }
            return ( new PELROTIXValue( PELROTIXType.VOID ) );
        }

        private PELROTIXValue Exec( Stmt stmt, PELROTIXEnv env )
        {
            switch( stmt.Kind )
            {
                case StmtKind.Expression:
                    Eval( (Expr)stmt.Contents, env );
                    break;

                case StmtKind.Assignment:
                    {
                        AssignmentStmt asg = (AssignmentStmt)stmt.Contents;
                        Assign( asg.m_target, Eval( asg.m_expr, env ), env );
                        break;
                    }

                case StmtKind.Return:
                    // The returned value travels inside the RETURN signal, and EvalCall unwraps
                    // it. A return with no expression carries VOID.
                    return ( new PELROTIXValue( PELROTIXType.RETURN, stmt.Contents == null ? new PELROTIXValue( PELROTIXType.VOID ) : Eval( (Expr)stmt.Contents, env ) ) );

                case StmtKind.Break:
                    return ( new PELROTIXValue( PELROTIXType.BREAK ) );

                case StmtKind.Continue:
                    return ( new PELROTIXValue( PELROTIXType.CONTINUE ) );

                case StmtKind.If:
                    {
                        IfStmt ifStmt = (IfStmt)stmt.Contents;
                        // The branch's result is passed up unchanged, so a break or return inside
                        // an if reaches the enclosing loop or call.
                        return ( ExecList( IsTrue( Eval( ifStmt.m_expr, env ) ) ? ifStmt.m_trueBranch : ifStmt.m_falseBranch, env ) );
                    }

                case StmtKind.While:
                    {
                        WhileStmt whStmt = (WhileStmt)stmt.Contents;
                        // The condition is evaluated again before each pass. A CONTINUE from the
                        // body needs no handling here, because it ends the pass and the loop then
                        // checks the condition again.
                        while( IsTrue( Eval( whStmt.m_expr, env ) ) )
                        {
                            PELROTIXValue result = ExecList( whStmt.m_stmtList, env );
                            if( result.m_type == PELROTIXType.BREAK )
                                break;
                            if( result.m_type == PELROTIXType.RETURN )
                                return ( result );
                        }
                        break;
                    }

                case StmtKind.For:
                    {
                        ForStmt forStmt = (ForStmt)stmt.Contents;
                        AssignmentStmt asg = forStmt.m_assignment.Contents as AssignmentStmt;
                        // The counter must be a plain name, because it is read and reassigned by
                        // that name on every pass below.
                        if( asg == null || asg.m_target.Type != ExprType.Var )
                            throw new PELROTIXRuntimeException( "for needs an assignment to a name", stmt.Pos );
                        // The start assignment runs once, and the limit is evaluated again before
                        // each pass. So for i = 1 to 3 runs with i at 1, 2 and 3 and leaves i at
                        // 4, while a limit below the start runs the body zero times.
                        Exec( forStmt.m_assignment, env );
                        PELROTIXValue one = new PELROTIXValue( PELROTIXType.INT, 1 );
                        while( Compare( OperatorType.LT_EQ, Eval( asg.m_target, env ), Eval( forStmt.m_expr, env ), stmt.Pos ) )
                        {
                            PELROTIXValue result = ExecList( forStmt.m_stmtList, env );
                            if( result.m_type == PELROTIXType.BREAK )
                                break;
                            if( result.m_type == PELROTIXType.RETURN )
                                return ( result );
                            // The step is +1 through Arith, so a double counter stays a double. A
                            // CONTINUE from the body falls through to this increment, whereas a
                            // break leaves the counter at its current value.
                            Assign( asg.m_target, Arith( OperatorType.PLUS, Eval( asg.m_target, env ), one, stmt.Pos ), env );
                        }
                        break;
                    }

                case StmtKind.FuncDeclaration:
                    {
                        FuncDeclStmt funcDecl = (FuncDeclStmt)stmt.Contents;
                        // The name is bound when the declaration executes, so calling a function
                        // before its declaration has run fails as an unbound name.
                        env.Set( funcDecl.m_funcName, new PELROTIXValue( PELROTIXType.N_FUNC, funcDecl ) );
                        break;
                    }

                case StmtKind.ClassDeclaration:
                    {
                        ClassDeclStmt clDecl = (ClassDeclStmt)stmt.Contents;
                        Hashtable funcTable = new Hashtable();
                        // The body is checked and its functions collected when the declaration
                        // runs, and a later function with the same name replaces an earlier one in
                        // the table. Assignments stay in the declaration, and NewObject evaluates
                        // them again for each object.
                        foreach( Stmt member in clDecl.m_stmtList ?? new LinkedList<Stmt>() )
                        {
                            if( member.Kind == StmtKind.FuncDeclaration )
                                funcTable[( (FuncDeclStmt)member.Contents ).m_funcName] = new PELROTIXValue( PELROTIXType.N_FUNC, member.Contents );
                            else if( !IsAssignmentToName( member ) )
                                throw new PELROTIXRuntimeException( "a class body holds only function declarations and assignments to names", member.Pos );
                        }
                        env.Set( clDecl.m_className, new PELROTIXValue( PELROTIXType.CLASS, new PELROTIXClass( clDecl.m_className, clDecl, funcTable ) ) );
                        break;
                    }

                case StmtKind.Include:
                    Include( (string)stmt.Contents, stmt.Pos, env );
                    break;
            }
            return ( new PELROTIXValue( PELROTIXType.VOID ) );
        }

        private static bool IsAssignmentToName( Stmt stmt )
        {
            return ( stmt.Kind == StmtKind.Assignment && ( (AssignmentStmt)stmt.Contents ).m_target.Type == ExprType.Var );
        }

        /// <summary>
        /// Runs the file, relative to the folder of the including one, as a program of its own,
        /// then adds its bindings to env where env has none of that name.
        /// </summary>
        private void Include( string fileName, SrcPos pos, PELROTIXEnv env )
        {
            // The folder comes from the file named in the include statement's position, so nested
            // includes resolve relative to the file that contains them.
            string path = Path.Combine( Path.GetDirectoryName( pos.m_strFileName ), fileName );
            string text;
            try
            {
                text = File.ReadAllText( path );
            }
            catch( Exception e )
            {
                // Any read failure, such as a missing file, becomes a runtime error at the include
                // statement.
                throw new PELROTIXRuntimeException( "cannot read " + path + ": " + e.Message, pos );
            }
            LinkedList<Stmt> prog = Parse( path, text );
            if( prog == null )
                throw new PELROTIXParseFailedException();

            // The included program runs in a fresh global environment, so it sees none of the
            // including file's bindings. The including environment is put back once the included
            // program finishes.
            PELROTIXEnv includingEnv = m_gEnv;
            m_gEnv = NewGlobalEnv();
            ExecList( prog, m_gEnv );
            env.AddEnv( m_gEnv );
            m_gEnv = includingEnv;
        }

        private void Assign( Expr target, PELROTIXValue val, PELROTIXEnv env )
        {
            switch( target.Type )
            {
                case ExprType.Var:
                    env.LookupAndSet( (string)target.Contents, val );
                    return;

                case ExprType.Subscript:
                    {
                        ExprSubscript sub = (ExprSubscript)target.Contents;
                        PELROTIXValue coll = Eval( sub.m_expr, env );
                        // The index is checked before the collection type. An out-of-range index
                        // on a string therefore reports the range error, while a valid one reports
                        // that strings cannot be assigned.
                        int index = Index( coll, Eval( sub.m_index, env ), target.Pos );
                        if( coll.m_type != PELROTIXType.PELROTIX_ARRAY )
                            throw new PELROTIXRuntimeException( "only an array element can be assigned, not a character of a string", target.Pos );
                        ( (ArrayList)coll.m_contents )[index] = val;
                        return;
                    }

                case ExprType.AttributeRef:
                    {
                        ExprAttref attref = (ExprAttref)target.Contents;
                        // The member name is read from the Var expression directly and is not
                        // looked up in env.
                        string name = (string)attref.m_attr.Contents;
                        // A NOT_FOUND result means the object lacks the variable, and that case is
                        // raised as an error here.
                        if( env.LookupAndSetInObject( EvalObject( attref.m_obj, target.Pos, env ), name, val ).m_type == PELROTIXType.NOT_FOUND )
                            throw new PELROTIXRuntimeException( "the object has no variable '" + name + "'", target.Pos );
                        return;
                    }
            }
            // Literals, operators and calls reach this error.
            throw new PELROTIXRuntimeException( "cannot assign to this expression", target.Pos );
        }

        private PELROTIXValue Eval( Expr expr, PELROTIXEnv env )
        {
            switch( expr.Type )
            {
                case ExprType.LiteralInt:
                    return ( new PELROTIXValue( PELROTIXType.INT, expr.Contents ) );
                case ExprType.LiteralDouble:
                    return ( new PELROTIXValue( PELROTIXType.DOUBLE, expr.Contents ) );
                case ExprType.LiteralString:
                    return ( new PELROTIXValue( PELROTIXType.STRING, expr.Contents ) );
                case ExprType.LiteralChar:
                    return ( new PELROTIXValue( PELROTIXType.CHAR, expr.Contents ) );

                case ExprType.Var:
                    {
                        PELROTIXValue val = env.Lookup( (string)expr.Contents );
                        // A NOT_FOUND lookup result becomes a runtime error rather than a default
                        // value.
                        if( val.m_type == PELROTIXType.NOT_FOUND )
                            throw new PELROTIXRuntimeException( "unbound name '" + expr.Contents + "'", expr.Pos );
                        return ( val );
                    }

                case ExprType.Operator:
                    return ( EvalOperator( (ExprOperator)expr.Contents, expr.Pos, env ) );

                case ExprType.Subscript:
                    {
                        ExprSubscript sub = (ExprSubscript)expr.Contents;
                        PELROTIXValue coll = Eval( sub.m_expr, env );
                        int index = Index( coll, Eval( sub.m_index, env ), expr.Pos );
                        // Subscripting a string yields a CHAR, so "abc"[1] gives 'b'; subscripting
                        // an array yields the stored element itself.
                        if( coll.m_type == PELROTIXType.STRING )
                            return ( new PELROTIXValue( PELROTIXType.CHAR, ( (string)coll.m_contents )[index] ) );
                        return ( (PELROTIXValue)( (ArrayList)coll.m_contents )[index] );
                    }

                case ExprType.AttributeRef:
                    {
                        ExprAttref attref = (ExprAttref)expr.Contents;
                        return ( Member( EvalObject( attref.m_obj, expr.Pos, env ), (string)attref.m_attr.Contents, expr.Pos, env ) );
                    }

                // Every tag not listed above is handled as a call, so Contents must then be an
                // ExprFuncCall.
                default: // ExprType.FuncCall
                    return ( EvalCall( (ExprFuncCall)expr.Contents, expr.Pos, env ) );
            }
        }

        private PELROTIXObject EvalObject( Expr expr, SrcPos pos, PELROTIXEnv env )
        {
            PELROTIXValue val = Eval( expr, env );
            // Only OBJECT values have attributes; a class value, for example, also raises this
            // error.
            if( val.m_type != PELROTIXType.OBJECT )
                throw new PELROTIXRuntimeException( "a " + val.m_type + " value has no attributes", pos );
            return ( (PELROTIXObject)val.m_contents );
        }

        private static PELROTIXValue Member( PELROTIXObject obj, string name, SrcPos pos, PELROTIXEnv env )
        {
            PELROTIXValue val = env.LookupInObject( obj, name );
            if( val.m_type == PELROTIXType.NOT_FOUND )
                throw new PELROTIXRuntimeException( "the object has no member '" + name + "'", pos );
            return ( val );
        }

        /// <summary>
        /// The index of an element of an array or a character of a string, checked to be in range.
        /// </summary>
        private static int Index( PELROTIXValue coll, PELROTIXValue index, SrcPos pos )
        {
            int count;
            // The collection type is checked before the index type, so subscripting a number
            // reports that error first.
            if( coll.m_type == PELROTIXType.PELROTIX_ARRAY )
                count = ( (ArrayList)coll.m_contents ).Count;
            else if( coll.m_type == PELROTIXType.STRING )
                count = ( (string)coll.m_contents ).Length;
            else
                throw new PELROTIXRuntimeException( "a " + coll.m_type + " value cannot be subscripted", pos );
            if( index.m_type != PELROTIXType.INT )
                throw new PELROTIXRuntimeException( "an index must be an int, not " + index.m_type, pos );
            int i = (int)index.m_contents;
            // For a three-element array, index 3 reports "index 3 is out of range 0 to 2"; an
            // empty array or string rejects every index.
            if( i < 0 || i >= count )
                throw new PELROTIXRuntimeException( String.Format( "index {0} is out of range 0 to {1}", i, count - 1 ), pos );
            return ( i );
        }

        private PELROTIXValue EvalCall( ExprFuncCall call, SrcPos pos, PELROTIXEnv env )
        {
            PELROTIXValue func;
            PELROTIXValue thisVal = null;
            // A call through an attribute evaluates the object once, looks up the function on it
            // and passes the object as $this, which makes it a method call.
            if( call.m_func.Type == ExprType.AttributeRef )
            {
                ExprAttref attref = (ExprAttref)call.m_func.Contents;
                PELROTIXObject obj = EvalObject( attref.m_obj, call.m_func.Pos, env );
                func = Member( obj, (string)attref.m_attr.Contents, call.m_func.Pos, env );
                thisVal = new PELROTIXValue( PELROTIXType.OBJECT, obj );
            }
            else
            {
                func = Eval( call.m_func, env );
                // Inside a method, a function that a bare name finds on the object (no local
                // binding hides it) is called on that same object.
                PELROTIXValue self = env.NonRecursiveLookup( "$this" );
                if( call.m_func.Type == ExprType.Var && self.m_type == PELROTIXType.OBJECT
                    && env.NonRecursiveLookup( (string)call.m_func.Contents ).m_type == PELROTIXType.NOT_FOUND
                    && env.LookupInObject( (PELROTIXObject)self.m_contents, (string)call.m_func.Contents ).m_type != PELROTIXType.NOT_FOUND )
                    thisVal = self;
            }

            ArrayList args = new ArrayList();
            // Arguments are evaluated left to right in the caller's environment, before the count
            // check, so their side effects happen even when that check then fails.
            foreach( Expr arg in call.m_args ?? new ArrayList() )
                args.Add( Eval( arg, env ) );

            switch( func.m_type )
            {
                case PELROTIXType.I_FUNC:
                    // Intrinsics receive the arguments with no count check here; each one does its
                    // own.
                    return ( ( (IntrinsicFunc)func.m_contents ).m_call( args, pos ) );

                case PELROTIXType.N_FUNC:
                    {
                        FuncDeclStmt funcDecl = (FuncDeclStmt)func.m_contents;
                        // A function without parameters has a null list, which is treated as empty
                        // so the count check demands zero arguments.
                        ArrayList paramList = funcDecl.m_paramList ?? new ArrayList();
                        CheckArgCount( args, paramList.Count, funcDecl.m_funcName, pos );
                        // The new environment is built on m_gEnv rather than on the caller's env.
                        // It holds the parameters, bound by position, and for a method call also
                        // $this.
                        PELROTIXEnv funcEnv = new PELROTIXEnv( null, m_gEnv );
                        for( int i = 0; i < paramList.Count; i++ )
                            funcEnv.Set( (string)paramList[i], (PELROTIXValue)args[i] );
                        if( thisVal != null )
                            funcEnv.Set( "$this", thisVal );
                        // Popped only when the call ends normally, so a runtime error still sees
                        // every active call.
                        m_callStack.Add( new StackTraceItem( pos, funcDecl.m_funcName ) );
                        PELROTIXValue result = ExecList( funcDecl.m_stmtList, funcEnv );
                        m_callStack.RemoveAt( m_callStack.Count - 1 );
                        // A RETURN signal is unwrapped to its value. Falling off the end, or a
                        // break or continue escaping the body, yields VOID.
                        return ( result.m_type == PELROTIXType.RETURN ? (PELROTIXValue)result.m_contents : new PELROTIXValue( PELROTIXType.VOID ) );
                    }

                case PELROTIXType.CLASS:
                    {
                        PELROTIXClass cls = (PELROTIXClass)func.m_contents;
                        // Calling a class constructs an object, and the call takes no arguments.
                        CheckArgCount( args, 0, cls.m_strName, pos );
                        return ( NewObject( cls, pos, env ) );
                    }
            }
            throw new PELROTIXRuntimeException( "a " + func.m_type + " value cannot be called", pos );
        }

        /// <summary>
        /// A new object: first one of each inherited class, in order, then the class body's
        /// assignments as its variables.
        /// </summary>
        private PELROTIXValue NewObject( PELROTIXClass cls, SrcPos pos, PELROTIXEnv env )
        {
            PELROTIXObject obj = new PELROTIXObject( cls );
            // Parent names are looked up in the caller's environment at each construction, and
            // each parent builds its own parents first. So an object of a class inheriting A gets
            // a fresh A object in m_parentObjs before its own variables are set.
            foreach( string parentName in cls.m_decl.m_inheritanceList ?? new ArrayList() )
            {
                PELROTIXValue parent = env.Lookup( parentName );
                if( parent.m_type != PELROTIXType.CLASS )
                    throw new PELROTIXRuntimeException( "'" + parentName + "' is not a class", pos );
                obj.m_parentObjs.Add( NewObject( (PELROTIXClass)parent.m_contents, pos, env ) );
            }
            foreach( Stmt member in cls.m_decl.m_stmtList ?? new LinkedList<Stmt>() )
            {
                if( member.Kind == StmtKind.Assignment )
                {
                    AssignmentStmt asg = (AssignmentStmt)member.Contents;
                    // The initializer is evaluated in the caller's environment each time, so count
                    // = n in a class body takes n's value at construction. The declaration check
                    // guarantees that the target is a name, which is used as the key.
                    obj.m_instanceVars[asg.m_target.Contents] = Eval( asg.m_expr, env );
                }
            }
            return ( new PELROTIXValue( PELROTIXType.OBJECT, obj ) );
        }

        private PELROTIXValue EvalOperator( ExprOperator op, SrcPos pos, PELROTIXEnv env )
        {
            // Every operator has at least one operand, so the first one is read up front for both
            // the unary and the binary cases.
            Expr left = (Expr)op.m_args[0];
            switch( op.m_type )
            {
                case OperatorType.NOT:
                    return ( Bool( !IsTrue( Eval( left, env ) ) ) );
                case OperatorType.AND:
                    // AND and OR short-circuit through C#'s && and ||, so the right operand is
                    // evaluated only when it is needed; both yield 1 or 0.
                    return ( Bool( IsTrue( Eval( left, env ) ) && IsTrue( Eval( (Expr)op.m_args[1], env ) ) ) );
                case OperatorType.OR:
                    return ( Bool( IsTrue( Eval( left, env ) ) || IsTrue( Eval( (Expr)op.m_args[1], env ) ) ) );
                case OperatorType.UMINUS:
                case OperatorType.UPLUS:
                    {
                        PELROTIXValue val = Eval( left, env );
                        // Unary plus keeps the value and minus negates it; -2.5 stays a double and
                        // -3 stays an int.
                        int sign = op.m_type == OperatorType.UMINUS ? -1 : 1;
                        if( val.m_type == PELROTIXType.INT )
                            return ( new PELROTIXValue( PELROTIXType.INT, sign * (int)val.m_contents ) );
                        if( val.m_type == PELROTIXType.DOUBLE )
                            return ( new PELROTIXValue( PELROTIXType.DOUBLE, sign * (double)val.m_contents ) );
                        throw new PELROTIXRuntimeException( "unary " + op.m_type + " needs a number, not " + val.m_type, pos );
                    }
            }

            // For every remaining operator both operands are evaluated, left before right.
            PELROTIXValue a = Eval( left, env );
            PELROTIXValue b = Eval( (Expr)op.m_args[1], env );
            switch( op.m_type )
            {
                case OperatorType.EQ_EQ:
                    // Equality never raises an error; values of mismatched types simply compare
                    // unequal.
                    return ( Bool( AreEqual( a, b ) ) );
                case OperatorType.DIFF:
                    return ( Bool( !AreEqual( a, b ) ) );
                case OperatorType.LT:
                case OperatorType.GT:
                case OperatorType.LT_EQ:
                case OperatorType.GT_EQ:
                    return ( Bool( Compare( op.m_type, a, b, pos ) ) );
                default:
                    // Every other binary operator is handled as arithmetic.
                    return ( Arith( op.m_type, a, b, pos ) );
            }
        }

        private static PELROTIXValue Arith( OperatorType op, PELROTIXValue a, PELROTIXValue b, SrcPos pos )
        {
            // + joins text when either side is a string, so "n=" + 3 gives "n=3" and 1 + "x" gives
            // "1x". Other operators on strings fall through to the error below.
            if( op == OperatorType.PLUS && ( a.m_type == PELROTIXType.STRING || b.m_type == PELROTIXType.STRING ) )
                return ( new PELROTIXValue( PELROTIXType.STRING, Text( a ) + Text( b ) ) );

            if( a.m_type == PELROTIXType.INT && b.m_type == PELROTIXType.INT )
            {
                int x = (int)a.m_contents, y = (int)b.m_contents;
                // A zero divisor is rejected only for int division and remainder.
                if( y == 0 && ( op == OperatorType.DIV || op == OperatorType.MOD ) )
                    throw new PELROTIXRuntimeException( "int division by zero", pos );
                switch( op )
                {
                    case OperatorType.PLUS: return ( new PELROTIXValue( PELROTIXType.INT, x + y ) );
                    case OperatorType.MINUS: return ( new PELROTIXValue( PELROTIXType.INT, x - y ) );
                    case OperatorType.MUL: return ( new PELROTIXValue( PELROTIXType.INT, x * y ) );
                    // Int division truncates toward zero as in C#, so 7 / 2 is 3 and -7 % 2 is -1.
                    case OperatorType.DIV: return ( new PELROTIXValue( PELROTIXType.INT, x / y ) );
                    default: return ( new PELROTIXValue( PELROTIXType.INT, x % y ) );
                }
            }

            // A mix of int and double becomes double, so 7 / 2.0 is 3.5. Double division by zero
            // follows IEEE rules and gives infinity or NaN instead of an error.
            if( IsNumber( a ) && IsNumber( b ) )
            {
                double x = ToDouble( a ), y = ToDouble( b );
                switch( op )
                {
                    case OperatorType.PLUS: return ( new PELROTIXValue( PELROTIXType.DOUBLE, x + y ) );
                    case OperatorType.MINUS: return ( new PELROTIXValue( PELROTIXType.DOUBLE, x - y ) );
                    case OperatorType.MUL: return ( new PELROTIXValue( PELROTIXType.DOUBLE, x * y ) );
                    case OperatorType.DIV: return ( new PELROTIXValue( PELROTIXType.DOUBLE, x / y ) );
                    default: return ( new PELROTIXValue( PELROTIXType.DOUBLE, x % y ) );
                }
            }
            throw new PELROTIXRuntimeException( String.Format( "{0} cannot take {1} and {2}", op, a.m_type, b.m_type ), pos );
        }

        /// <summary>
        /// Orders two numbers, two strings (ordinal) or two chars.
        /// </summary>
        private static bool Compare( OperatorType op, PELROTIXValue a, PELROTIXValue b, SrcPos pos )
        {
            double x, y;
            if( IsNumber( a ) && IsNumber( b ) )
            {
                x = ToDouble( a );
                y = ToDouble( b );
            }
            else if( a.m_type == PELROTIXType.STRING && b.m_type == PELROTIXType.STRING )
            {
                // The ordinal result is compared against zero, so "apple" < "banana" becomes a
                // negative number < 0, which is true.
                x = String.CompareOrdinal( (string)a.m_contents, (string)b.m_contents );
                y = 0;
            }
            else if( a.m_type == PELROTIXType.CHAR && b.m_type == PELROTIXType.CHAR )
            {
                // Chars compare by their UTF-16 code unit, so 'A' < 'a'.
                x = (char)a.m_contents;
                y = (char)b.m_contents;
            }
            else
                throw new PELROTIXRuntimeException( String.Format( "{0} cannot compare {1} and {2}", op, a.m_type, b.m_type ), pos );

            switch( op )
            {
                case OperatorType.LT: return ( x < y );
                case OperatorType.GT: return ( x > y );
                case OperatorType.LT_EQ: return ( x <= y );
                // Among the comparisons that EvalOperator and the for loop pass, only GT_EQ
                // reaches this default.
                default: return ( x >= y );
            }
        }

        private static bool AreEqual( PELROTIXValue a, PELROTIXValue b )
        {
            if( IsNumber( a ) && IsNumber( b ) )
                return ( ToDouble( a ) == ToDouble( b ) );
            if( a.m_type != b.m_type )
                return ( false );
            if( a.m_type == PELROTIXType.STRING || a.m_type == PELROTIXType.CHAR )
                return ( a.m_contents.Equals( b.m_contents ) );
            // Any other value, arrays and objects included, is equal only to the very same
            // contents object.
            return ( Object.ReferenceEquals( a.m_contents, b.m_contents ) );
        }

        private static bool IsNumber( PELROTIXValue val )
        {
            return ( val.m_type == PELROTIXType.INT || val.m_type == PELROTIXType.DOUBLE );
        }

        private static double ToDouble( PELROTIXValue val )
        {
            return ( Convert.ToDouble( val.m_contents ) );
        }

        /// <summary>
        /// False only for the int 0 and the double 0.0.
        /// </summary>
        private static bool IsTrue( PELROTIXValue val )
        {
            // An empty string, an empty array and VOID all count as true.
            return ( !( IsNumber( val ) && ToDouble( val ) == 0.0 ) );
        }

        private static PELROTIXValue Bool( bool b )
        {
            // Truth values are the ints 1 and 0, so they work in arithmetic and in IsTrue.
            return ( new PELROTIXValue( PELROTIXType.INT, b ? 1 : 0 ) );
        }

        /// <summary>
        /// The text that print writes and + joins.
        /// </summary>
        private static string Text( PELROTIXValue val )
        {
            switch( val.m_type )
            {
                case PELROTIXType.INT:
                case PELROTIXType.DOUBLE:
                case PELROTIXType.STRING:
                case PELROTIXType.CHAR:
                    // The invariant culture keeps the decimal point a dot, so 2.5 prints as 2.5
                    // under any system locale.
                    return ( Convert.ToString( val.m_contents, CultureInfo.InvariantCulture ) );

                case PELROTIXType.PELROTIX_ARRAY:
                    {
                        StringBuilder sb = new StringBuilder( "[" );
                        ArrayList elements = (ArrayList)val.m_contents;
                        for( int i = 0; i < elements.Count; i++ )
                            sb.Append( ( i > 0 ? ", " : "" ) + Text( (PELROTIXValue)elements[i] ) );
                        return ( sb.Append( "]" ).ToString() );
                    }

                default:
                    // Values without text of their own, such as functions, classes and objects,
                    // print their type name, for example VOID.
                    return ( val.m_type.ToString() );
            }
        }
    }
}
