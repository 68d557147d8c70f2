using System;
using System.Collections;

namespace PELROTIX
{
    /// <summary>
    /// A runtime value. Contents by type: INT an int, DOUBLE a double, STRING a string, CHAR a
    /// char, I_FUNC an IntrinsicFunc, N_FUNC its FuncDeclStmt, CLASS a PELROTIXClass, OBJECT a
    /// PELROTIXObject, PELROTIX_ARRAY an ArrayList of values, RETURN the returned value; BREAK,
    /// CONTINUE, VOID and NOT_FOUND none.
    /// </summary>
    class PELROTIXValue
    {
        public PELROTIXType m_type;
        public object m_contents;

        public PELROTIXValue( PELROTIXType type )
        {
            m_type = type;
        }

        public PELROTIXValue( PELROTIXType type, object contents )
        {
            m_type = type;
            m_contents = contents;
        }
    }

    /// <summary>
    /// A function of the interpreter itself. The call takes the evaluated arguments and the
    /// position of the call, for its runtime errors.
    /// </summary>
    class IntrinsicFunc
    {
        public string m_strName;
        public PELROTIXValue m_this;
        public Func<ArrayList, SrcPos, PELROTIXValue> m_call;

        public IntrinsicFunc( string name, Func<ArrayList, SrcPos, PELROTIXValue> call )
        {
            m_strName = name;
            m_call = call;
        }
    }

    class PELROTIXClass
    {
        public string m_strName;
        public ClassDeclStmt m_decl;
        public Hashtable m_funcTable; // function name -> its N_FUNC value

        public PELROTIXClass( string name, ClassDeclStmt decl, Hashtable funcTable )
        {
            m_strName = name;
            m_decl = decl;
            m_funcTable = funcTable;
        }
    }

    class PELROTIXObject
    {
        public PELROTIXClass m_class;
        public Hashtable m_instanceVars = new Hashtable();
        public ArrayList m_parentObjs = new ArrayList(); // OBJECT values, one per inherited class

        public PELROTIXObject( PELROTIXClass cls )
        {
            m_class = cls;
        }
    }
}
