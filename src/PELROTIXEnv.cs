using System;
using System.Collections;

namespace PELROTIX
{
    class PELROTIXEnv
    {
        private Hashtable m_bindings;
        private PELROTIXEnv m_parent; // local parent
        private PELROTIXEnv m_gEnv;

        public PELROTIXEnv( int capacity, float loadFactor, PELROTIXEnv parent, PELROTIXEnv gEnv )
        {
            m_bindings = new Hashtable( capacity, loadFactor );
            m_parent = parent;
            m_gEnv = gEnv;
        }

        /// <summary>
        /// Uses the default Hashtable sizing of capacity 100 and load factor 0.6.
        /// </summary>
        public PELROTIXEnv( PELROTIXEnv parent, PELROTIXEnv gEnv )
        {
            m_bindings = new Hashtable( 100, .6f );
            m_parent = parent;
            m_gEnv = gEnv;
        }

        /// <summary>
        /// Resolution order is instance variables, then class functions, then parent objects
        /// depth-first in list order. The first match wins, so a child's members shadow its
        /// parents'.
        /// </summary>
        public PELROTIXValue LookupInObject( PELROTIXObject obj, string strVarName )
        {
            if( obj.m_instanceVars.ContainsKey( strVarName ) ) // lookup instanceVars first
                return ( (PELROTIXValue)obj.m_instanceVars[strVarName] );

            if( obj.m_class.m_funcTable.ContainsKey( strVarName ) ) // lookup member functions
            {
                PELROTIXValue clsFunc = (PELROTIXValue)obj.m_class.m_funcTable[strVarName];
                switch( clsFunc.m_type )
                {
                    case PELROTIXType.I_FUNC:
                        {
                            // A copy bound to this object, so that the class's shared function
                            // keeps no receiver that a later lookup on another object replaces.
                            IntrinsicFunc iFunc = (IntrinsicFunc)clsFunc.m_contents;
                            IntrinsicFunc bound = new IntrinsicFunc( iFunc.m_strName, iFunc.m_call );
                            bound.m_this = new PELROTIXValue( PELROTIXType.OBJECT, obj );
                            return ( new PELROTIXValue( PELROTIXType.I_FUNC, bound ) );
                        }

                    case PELROTIXType.N_FUNC:
                        break;

                    default:
                        // nothing needed
                        break;
                }
                return ( clsFunc );
            }
            else
            {
                // Reached only when the class has no such function. Each parent is searched fully,
                // including its own parents, before the next one.
                foreach( PELROTIXValue parentVal in obj.m_parentObjs )
                {
                    PELROTIXObject parentObj = (PELROTIXObject)parentVal.m_contents;
                    PELROTIXValue result = LookupInObject( parentObj, strVarName );
                    if( result.m_type != PELROTIXType.NOT_FOUND )
                        return ( result );
                }
                return ( new PELROTIXValue( PELROTIXType.NOT_FOUND ) );
            }
        }

        // this returns PELROTIXValue of type "NOT_FOUND" when strVarName is not present in this environment
        public PELROTIXValue Lookup( string strVarName )
        {
            // check local env first
            if( m_bindings.ContainsKey( strVarName ) )
                return ( (PELROTIXValue)m_bindings[strVarName] );

            // member function support
            if( m_bindings.ContainsKey( "$this" ) )
            {
                PELROTIXValue thisVal = (PELROTIXValue)m_bindings["$this"];
                PELROTIXObject thisObj = (PELROTIXObject)thisVal.m_contents;
                PELROTIXValue result = LookupInObject( thisObj, strVarName );

                if( result.m_type != PELROTIXType.NOT_FOUND )
                {
                    // found something inside the object
                    return ( result );
                }
            }

            // if it's a local environment, and not found, check its parent recursively..
            if( m_parent != null )
            {
                PELROTIXValue result = m_parent.Lookup( strVarName );
                if( result.m_type != PELROTIXType.NOT_FOUND )
                    return ( result );
            }

            // check global environment, if any...
            if( m_gEnv != null )
            {
                PELROTIXValue result = m_gEnv.Lookup( strVarName );
                if( result.m_type != PELROTIXType.NOT_FOUND )
                    return ( result );
            }
            return ( new PELROTIXValue( PELROTIXType.NOT_FOUND ) );
        }

        /// <summary>
        /// Binds in this env only, replacing any existing value, and never consults the parent,
        /// object or global scopes.
        /// </summary>
        public void Set( string strVarName, PELROTIXValue val )
        {
            m_bindings[strVarName] = val;
        }

        // if not found, return PELROTIXValue of type "NOT_FOUND". No recursive lookups in parents..
        public PELROTIXValue NonRecursiveLookup( string strVarName )
        {
            if( m_bindings.Contains( strVarName ) )
                return ( (PELROTIXValue)m_bindings[strVarName] );
            return ( new PELROTIXValue( PELROTIXType.NOT_FOUND ) );
        }

        /// <summary>
        /// Existing bindings take precedence; only names absent here are copied from e2, and e2 is
        /// left unchanged.
        /// </summary>
        public void AddEnv( PELROTIXEnv e2 )
        {
            foreach( string varName in e2.m_bindings.Keys )
            {
                if( !m_bindings.ContainsKey( varName ) )
                    m_bindings[varName] = e2.m_bindings[varName];
            }
        }

        public PELROTIXEnv GetParent()
        {
            return ( m_parent );
        }

        /// <summary>
        /// Only instance variables can be assigned through an object. Class functions are never
        /// replaced, and nothing is created on the object when the name is absent.
        /// </summary>
        public PELROTIXValue LookupAndSetInObject( PELROTIXObject obj, string strVarName, PELROTIXValue val )
        {
            if( obj.m_instanceVars.ContainsKey( strVarName ) ) // lookup instanceVars first
            {
                obj.m_instanceVars[strVarName] = val;
                return ( new PELROTIXValue( PELROTIXType.VOID ) );
            }
            else
            {
                foreach( PELROTIXValue parentVal in obj.m_parentObjs )
                {
                    PELROTIXObject parentObj = (PELROTIXObject)parentVal.m_contents;
                    PELROTIXValue result = LookupAndSetInObject( parentObj, strVarName, val );
                    if( result.m_type != PELROTIXType.NOT_FOUND )
                        return ( result );
                }
                return ( new PELROTIXValue( PELROTIXType.NOT_FOUND ) );
            }
        }

        // this returns PELROTIXValue of type "NOT_FOUND" when strVarName is not present in this environment
        // otherwise returns PELROTIXValue of type "VOID"
        public PELROTIXValue LookupAndSet( string strVarName, PELROTIXValue val )
        {
            // check local env first
            if( m_bindings.ContainsKey( strVarName ) )
            {
                m_bindings[strVarName] = val;
                return ( new PELROTIXValue( PELROTIXType.VOID ) );
            }

            // member function support
            if( m_bindings.ContainsKey( "$this" ) )
            {
                PELROTIXValue thisVal = (PELROTIXValue)m_bindings["$this"];
                PELROTIXObject thisObj = (PELROTIXObject)thisVal.m_contents;
                PELROTIXValue result = LookupAndSetInObject( thisObj, strVarName, val );

                if( result.m_type != PELROTIXType.NOT_FOUND )
                {
                    // found something inside the object
                    return ( result );
                }
            }


            // if it's a local environment, and not found, check its parent recursively..
            if( m_parent != null )
            {
                // Lookup here also searches the parent's object and global environment, so a name
                // found only there is handed to the parent chain, and the outermost env, which has
                // no parent, creates the binding.
                PELROTIXValue result = m_parent.Lookup( strVarName );
                if( result.m_type != PELROTIXType.NOT_FOUND )
                    return ( m_parent.LookupAndSet( strVarName, val ) );
            }

            // otherwise set in this environment
            // i.e. create a new variable with the same name in local env

            m_bindings[strVarName] = val;
            // NOT_FOUND here means a new local binding was created, not that the assignment
            // failed; the value is already stored.
            return ( new PELROTIXValue( PELROTIXType.NOT_FOUND ) );

        }
    }

    class StackTraceItem
    {
        public SrcPos m_srcPos;
        public string m_strName;

        public StackTraceItem( SrcPos srcPos, string name )
        {
            m_srcPos = srcPos;
            m_strName = name;
        }
    }
}
