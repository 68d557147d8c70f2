using System;
using System.Collections.Generic;
using System.IO;

namespace PELROTIX
{
    class Program
    {
        static int Main( string[] args )
        {
            return ( Run( args ) );
        }

        /// <summary>
        /// Runs the PELROTIX file that args names. Returns the exit code: 0 after a run that ends
        /// normally, 1 after a missing or unreadable file, a parse error or a runtime error.
        /// </summary>
        public static int Run( string[] args )
        {
            if( args.Length < 1 )
            {
                Console.WriteLine( "Usage: PELROTIX FILE" );
                return ( 1 );
            }
            string text;
            try
            {
                text = File.ReadAllText( args[0] );
            }
            catch( Exception e )
            {
                Console.WriteLine( "Cannot read {0}: {1}", args[0], e.Message );
                return ( 1 );
            }
            LinkedList<Stmt> prog = PELROTIXInterpreter.Parse( args[0], text );
            if( prog == null )
                return ( 1 );
            return ( new PELROTIXInterpreter().Run( prog ) ? 0 : 1 );
        }
    }
}
