/*
 * xUnit tests that drive the whole interpreter through Program.Run and compare what it prints and
 * its exit code with exact expected text. Each test writes its source files into a new temporary
 * folder and runs the first one. The output is captured by swapping Console.Out for the duration
 * of the call. Facts cover expressions, control flow, functions, include, objects, inheritance and
 * arrays. Theories pair a failing program with the exact parse or runtime error it must print,
 * with positions given as file(line, column), where columns count from 1.
 */
using System;
using System.IO;
using Xunit;

// Program.Run writes to the process-wide Console.Out, so tests must not run side by side.
[assembly: CollectionBehavior( DisableTestParallelization = true )]

namespace PELROTIX.Tests
{
    public class InterpreterTests
    {
        /// <summary>
        /// Writes the files into a new folder, runs the first through Program.Run and returns what
        /// it printed, with the folder left out of file names, and its exit code.
        /// </summary>
        static (string Output, int ExitCode) Run( params (string Name, string Text)[] files )
        {
            // Each call gets its own new folder, so the files of different tests never mix.
            string dir = Directory.CreateTempSubdirectory( "pelrotix" ).FullName;
            foreach( var f in files )
            {
                string path = Path.Combine( dir, f.Name );
                // A name such as "lib/a.px" needs its subfolder before the write; creating a
                // folder that already exists does nothing.
                Directory.CreateDirectory( Path.GetDirectoryName( path ) );
                File.WriteAllText( path, f.Text );
            }
            StringWriter output = new StringWriter();
            TextWriter stdout = Console.Out;
            Console.SetOut( output );
            try
            {
                // Only the first file is run; the others are reached through include statements.
                int exitCode = Program.Run( new[] { Path.Combine( dir, files[0].Name ) } );
                // Removes the folder prefix so a position printed under the temporary folder reads
                // simply as main.px(2, 7). The output is read before the finally block restores
                // the console.
                return ( output.ToString().Replace( dir + Path.DirectorySeparatorChar, "" ), exitCode );
            }
            finally
            {
                // Restoring in finally means a throwing run cannot leave later tests writing into
                // this writer.
                Console.SetOut( stdout );
            }
        }

        /// <summary>
        /// The single file is named main.px, the name the expected error texts use.
        /// </summary>
        static (string Output, int ExitCode) Run( string text )
        {
            return ( Run( ( "main.px", text ) ) );
        }

        static void AssertRuns( string expected, string text )
        {
            // Comparing the pair makes wrong output and a nonzero exit code fail through the same
            // assertion.
            Assert.Equal( ( expected, 0 ), Run( text ) );
        }

        [Fact]
        public void ExpressionsAndPrint()
        {
            // Traced values: 7 / 2 is 3 in int arithmetic, 7 % 3 is 1 and 1.5 + 1 is 2.5.
            // Comparisons print 1 or 0, so the third line gives 101111, with the string "s"
            // unequal to the char 's'. In the last line "0 and x" and "1 or x" never evaluate the
            // unbound x.
            AssertRuns( "7 3 1 -4 -2 2.5 0.5\n" + "ab1 x2.5 c\n" + "101111\n" + "101001\n",
                "print(1 + 2 * 3, \" \", 7 / 2, \" \", 7 % 3, \" \", -(2 + 2), \" \", +(1 - 3), \" \", 1.5 + 1, \" \", 1 / 2.0);\n" +
                "print(\"a\" + \"b\" + 1, \" x\" + 2.5, \" \", 'c');\n" +
                "print(1 < 2.5, \"b\" < \"a\", 'a' <= 'a', 2 == 2.0, \"s\" != 's', \"ab\" == \"a\" + \"b\");\n" +
                "print(not 0, not 2, 0 or 3, 0 and x, 1 and 0.0, 1 or x);\n" );
        }

        [Fact]
        public void StringAndCharLiteralsKeepTheirEscapes()
        {
            // Expected text: tab, escaped quote and backslash from the string, then the quote
            // char, a space, the newline char and the line break added by print. The comments in
            // the source print nothing.
            AssertRuns( "a\tb\"c\\ ' \n\n",
                "// a comment\nprint(\"a\\tb\\\"c\\\\ \", '\\'', ' ', /* inline */ '\\n');\n" );
        }

        [Fact]
        public void Variables()
        {
            AssertRuns( "3\nhi\n", "x = 1; x = x + 2; print(x); x = \"hi\"; print(x);" );
        }

        [Fact]
        public void IfElse()
        {
            // 0.0 counts as false like 0, so the second line prints no, and the third line's inner
            // if reaches its else branch.
            AssertRuns( "yes\nno\nzero is false\n",
                "if 1 > 0 then print(\"yes\"); else print(\"no\"); end;\n" +
                "if 0.0 then print(\"yes\"); else print(\"no\"); end;\n" +
                "if \"\" then if 0 then print(1); else print(\"zero is false\"); end; end;\n" );
        }

        [Fact]
        public void WhileWithBreakAndContinue()
        {
            // Trace: i = 1 prints, 2 skips through continue, 3 and 4 print, and 5 breaks.
            AssertRuns( "1\n3\n4\n",
                "i = 0;\n" +
                "while 1 then\n" +
                "  i = i + 1;\n" +
                "  if i == 2 then continue; end;\n" +
                "  if i > 4 then break; end;\n" +
                "  print(i);\n" +
                "end;\n" );
        }

        [Fact]
        public void ForRunsToItsLimitAndSteps()
        {
            // The limit is inclusive and i stays bound after the loop at one past it, 4. Setting n
            // to 1 inside the body ends the second loop after one pass, so the limit is read again
            // on each pass.
            AssertRuns( "1\n3\nafter 4\nlimit 1\n",
                "for i = 1 to 3 then if i == 2 then continue; end; print(i); end;\n" +
                "print(\"after \", i);\n" +
                "n = 5; for k = 1 to n then print(\"limit \", k); n = 1; end;\n" );
        }

        [Fact]
        public void TopLevelBreakOrReturnEndsTheRun()
        {
            // A top-level return stops the run with exit code 0.
            AssertRuns( "1\n", "print(1); return; print(2);" );
        }

        [Fact]
        public void ParseErrorRunsNothing()
        {
            var result = Run( "print(1);\nprint(2) print(3);\n" );
            Assert.Equal( 1, result.ExitCode );
            Assert.StartsWith( "Parse error at main.px(2, 10), token 'print'", result.Output );
            // The first line's print has not run, so parsing the whole file comes before running
            // any of it.
            Assert.DoesNotContain( "1\n", result.Output );
        }

        [Theory]
        [InlineData( "print(\"ran\");\ny = x < ;", "Parse error at main.px(2, 9), token ';': \n" )]
        [InlineData( "print(\"ran\");\nb = a.1;", "Parse error at main.px(2, 7), token '1': \nUnexpected token '1', expecting 'IDENTIFIER'\n" )]
        [InlineData( "print(\"ran\");\nx = 3000000000;", "Parse error at main.px(2, 5), token '3000000000': \n" )]
        public void ParseErrorsAfterAFailedRuleAreReported( string text, string expected )
        {
            // The positions point at the offending token, such as ';' at column 9. 3000000000 is
            // lexed as an int literal and rejected only when parsed.
            var result = Run( text );
            Assert.Equal( 1, result.ExitCode );
            Assert.StartsWith( expected, result.Output );
            Assert.DoesNotContain( "ran", result.Output );
        }

        [Fact]
        public void MissingOrUnreadableFileExitsOne()
        {
            // These calls bypass the helper, so their messages go to the real console.
            Assert.Equal( 1, Program.Run( new string[0] ) );
            Assert.Equal( 1, Program.Run( new[] { Path.Combine( Path.GetTempPath(), "no-such-dir", "x.px" ) } ) );
        }

        [Theory]
        [InlineData( "print(1);\nprint(y);", "1\nRuntime error at main.px(2, 7): unbound name 'y'\n" )]
        [InlineData( "x = 0;\nprint(5 / x);", "Runtime error at main.px(2, 9): int division by zero\n" )]
        [InlineData( "print(5 % 0);", "Runtime error at main.px(1, 9): int division by zero\n" )]
        [InlineData( "print(\"a\" - 1);", "Runtime error at main.px(1, 11): MINUS cannot take STRING and INT\n" )]
        [InlineData( "print('a' * 2);", "Runtime error at main.px(1, 11): MUL cannot take CHAR and INT\n" )]
        [InlineData( "print(-\"a\");", "Runtime error at main.px(1, 7): unary UMINUS needs a number, not STRING\n" )]
        [InlineData( "print(1 < \"a\");", "Runtime error at main.px(1, 11): LT cannot compare INT and STRING\n" )]
        [InlineData( "for print(1) to 2 then end;", "Runtime error at main.px(1, 1): for needs an assignment to a name\n" )]
        public void RuntimeErrors( string text, string expected )
        {
            // Binary errors point at the operator, as the '/' at column 9 of "print(5 / x)" does.
            // Output printed before the error stays in the result.
            Assert.Equal( ( expected, 1 ), Run( text ) );
        }

        [Fact]
        public void Functions()
        {
            // fact(5) = 120 and apply(square, 3) = 9. setx prints 5 while the global x stays 1, so
            // an assignment in a function binds a local name. A bare return gives a value printed
            // as VOID.
            AssertRuns( "120\n9\n5 1\nVOID\n",
                "x = 1;\n" +
                "function fact(n) if n <= 1 then return 1; end; return n * fact(n - 1); end;\n" +
                "function apply(f, v) return f(v); end;\n" +
                "function square(n) return n * n; end;\n" +
                "function setx() x = 5; return x; end;\n" +
                "function nothing() return; end;\n" +
                "print(fact(5));\n" +
                "g = square; print(apply(g, 3));\n" +
                "print(setx(), \" \", x);\n" +
                "print(nothing());\n" );
        }

        [Fact]
        public void IncludeRunsTheFileAndKeepsEarlierBindings()
        {
            // The include in lib/a.px is resolved beside that file, as lib/c.px. Output "aa 2"
            // shows that neither b.px's name = "b" nor a.px's len replaces a binding made earlier.
            var result = Run(
                ( "main.px", "include \"lib/a.px\";\ninclude \"lib/b.px\";\nprint(twice(name), \" \", len(\"ab\"));\n" ),
                ( "lib/a.px", "include \"c.px\";\nname = \"a\";\nfunction len(s) return 0; end;\nprint(\"a runs \", twice(1));\n" ),
                ( "lib/b.px", "name = \"b\";\n" ),
                ( "lib/c.px", "function twice(v) return v + v; end;\n" ) );
            Assert.Equal( ( "a runs 2\naa 2\n", 0 ), result );
        }

        [Fact]
        public void ParseErrorInIncludedFileStopsTheRun()
        {
            // The included file fails to parse before main's print(1) can run.
            var result = Run( ( "main.px", "include \"b.px\";\nprint(1);\n" ), ( "b.px", "x = ;\n" ) );
            Assert.Equal( 1, result.ExitCode );
            Assert.StartsWith( "Parse error at ", result.Output );
            Assert.DoesNotContain( "1\n", result.Output );
        }

        [Theory]
        [InlineData( "function f(a, b) return a; end;\nf(1);", "Runtime error at main.px(2, 2): f takes 2 argument(s), not 1\n" )]
        [InlineData( "x = 3;\nx(1);", "Runtime error at main.px(2, 2): a INT value cannot be called\n" )]
        [InlineData( "function inner(v) return 10 / v; end;\n" +
                     "function outer() return inner(1) + inner(0); end;\n" +
                     "print(outer());",
                     "Runtime error at main.px(1, 29): int division by zero\n" +
                     "  in inner called at main.px(2, 41)\n" +
                     "  in outer called at main.px(3, 12)\n" )]
        public void CallErrors( string text, string expected )
        {
            // Call errors point at the '(' of the call. A runtime error inside nested calls adds
            // one line per active call, innermost first, each giving the position of its call.
            Assert.Equal( ( expected, 1 ), Run( text ) );
        }

        [Fact]
        public void Objects()
        {
            // Assignments in a class body give each object its own variable, so d.count = 7 leaves
            // c alone. Methods use members and sibling methods by bare name: c.count = 1, then
            // add(2) twice gives 3 and then 5.
            AssertRuns( "0\n5\n7 OBJECT\n",
                "class Counter\n" +
                "  count = 0;\n" +
                "  function add(n) count = count + n; return count; end;\n" +
                "  function addTwice(n) add(n); return add(n); end;\n" +
                "end;\n" +
                "c = Counter(); d = Counter();\n" +
                "print(c.count);\n" +
                "c.count = 1; print(c.addTwice(2));\n" +
                "d.count = 7; print(d.count, \" \", c);\n" );
        }

        [Fact]
        public void Inheritance()
        {
            // Inherited talk and describe see Dog's name and speak. Dog's setLegs and the outside
            // d.legs both reach the inherited legs: 3, then 3 + 10 = 13.
            AssertRuns( "dog with 4 legs says woof\ndog with 3 legs\n13\n",
                "class Animal\n" +
                "  name = \"animal\"; legs = 4;\n" +
                "  function speak() return \"...\"; end;\n" +
                "  function describe() return name + \" with \" + legs + \" legs\"; end;\n" +
                "  function talk() return describe() + \" says \" + speak(); end;\n" +
                "end;\n" +
                "class Dog inherit {Animal}\n" +
                "  name = \"dog\";\n" +
                "  function speak() return \"woof\"; end;\n" +
                "  function setLegs(n) legs = n; end;\n" +
                "end;\n" +
                "d = Dog(); print(d.talk());\n" +
                "d.setLegs(3); print(d.describe());\n" +
                "d.legs = d.legs + 10; print(d.legs);\n" );
        }

        [Fact]
        public void Arrays()
        {
            // The loop fills 0, 1 and 4. b = a shares one array, so b[0] = 42 shows in a. A string
            // index gives the char 'b'.
            AssertRuns( "[42, 1, 4] 3\nb 3\n",
                "a = array(3);\n" +
                "for i = 0 to len(a) - 1 then a[i] = i * i; end;\n" +
                "b = a; b[0] = 42;\n" +
                "print(a, \" \", len(a));\n" +
                "s = \"abc\"; print(s[1], \" \", len(s));\n" );
        }

        [Theory]
        [InlineData( "class A x = 1; end;\na = A();\nprint(a.y);", "Runtime error at main.px(3, 9): the object has no member 'y'\n" )]
        [InlineData( "class A function f() return 1; end; end;\na = A();\na.f = 2;", "Runtime error at main.px(3, 3): the object has no variable 'f'\n" )]
        [InlineData( "x = 1;\nprint(x.y);", "Runtime error at main.px(2, 9): a INT value has no attributes\n" )]
        [InlineData( "class A print(1); end;", "Runtime error at main.px(1, 14): a class body holds only function declarations and assignments to names\n" )]
        [InlineData( "class B inherit {A} end;\nB();", "Runtime error at main.px(2, 2): 'A' is not a class\n" )]
        [InlineData( "class A end;\nA(1);", "Runtime error at main.px(2, 2): A takes 0 argument(s), not 1\n" )]
        [InlineData( "a = array(2);\nprint(a[2]);", "Runtime error at main.px(2, 8): index 2 is out of range 0 to 1\n" )]
        [InlineData( "a = array(2);\na[-1] = 0;", "Runtime error at main.px(2, 2): index -1 is out of range 0 to 1\n" )]
        [InlineData( "print(\"ab\"[\"0\"]);", "Runtime error at main.px(1, 11): an index must be an int, not STRING\n" )]
        [InlineData( "s = \"ab\";\ns[0] = 'c';", "Runtime error at main.px(2, 2): only an array element can be assigned, not a character of a string\n" )]
        [InlineData( "print(len(3));", "Runtime error at main.px(1, 10): len needs an array or a string, not INT\n" )]
        [InlineData( "function f(x) return x; end;\nf(1) = 2;", "Runtime error at main.px(2, 2): cannot assign to this expression\n" )]
        public void ObjectAndArrayErrors( string text, string expected )
        {
            // An unknown parent class is reported only when B() makes an object. Index errors
            // point at the '[', and the valid range is 0 to length - 1.
            Assert.Equal( ( expected, 1 ), Run( text ) );
        }
    }
}
