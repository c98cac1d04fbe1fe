/*
 * Reads the coefficients a, b and c of a quadratic from the console, hands them to a process
 * engine through the shared UserData of one context, and prints whatever roots the process leaves
 * there. The invoker is built from a process-flow file, a parameters file and an activity
 * assembly, prepared with the context, then run with that same context.
 */
using System;

using BM.Tools.ProcessEngine;
using BM.Tools.ProcessEngine.Invoker;

namespace QuadraticEquationSolver
{
    class Program
    {
        private static void Main(string[] args)
        {
            decimal a;
            decimal b;
            decimal c;

            ContextBase context = new ContextBase();

            Console.WriteLine("Program solves equation a*x^2+b*x+c=0");
            Console.WriteLine();

            Console.Write("Input 'a' coefficient: ");
            // decimal.Parse uses the current culture, and text that is not a number throws, ending
            // the program before the process runs.
            a = decimal.Parse(Console.ReadLine());

            Console.Write("Input 'b' coefficient: ");
            b = decimal.Parse(Console.ReadLine());

            Console.Write("Input 'c' coefficient: ");
            c = decimal.Parse(Console.ReadLine());

            context.UserData["a"] = a;
            context.UserData["b"] = b;
            context.UserData["c"] = c;

            BpeInvoker invoker = CreateAndInitializeBpeInvoker(context);

            invoker.RunInvoker(context);

            // The process signals its result by which keys it writes: x1 and x2 for two roots, x1
            // alone for one, neither for no real roots.
            if (context.UserData.ContainsKey("x1") && context.UserData.ContainsKey("x2"))
            {
                Console.WriteLine("x1 = {0}", context.UserData["x1"]);
                Console.WriteLine("x2 = {0}", context.UserData["x2"]);
            }
            else if (context.UserData.ContainsKey("x1"))
            {
                Console.WriteLine("x = {0}", context.UserData["x1"]);
            }
            else
            {
                Console.WriteLine("Equation has not roots (in real domain)");
            }

            Console.WriteLine("Press any key to finish.");
            Console.ReadKey();
        }

        /// <summary>
        ///  BPE invoker creation and preparation
        /// </summary>
        private static BpeInvoker CreateAndInitializeBpeInvoker(ContextBase context)
        {
            string userProcessPath = @"BPE\ProcessFlow.xml";
            string parametersPath = @"BPE\Parameters.xml";
            
            // Splitting on '|' lets one string name several files or assemblies; with no '|' each
            // array has one element, so "QuadraticEquation" becomes a single-entry array.
            string[] processFlowXmlPaths = userProcessPath.Split('|');
            string[] activityAssemblyNames = "QuadraticEquation".Split('|');

            BpeInvoker bpeInvoker = new BpeInvoker(parametersPath, null, processFlowXmlPaths, activityAssemblyNames,typeof(bm.tools.BPE.GlobalVariables));
            bpeInvoker.PrepareInvoker(context);
            return bpeInvoker;
        }
    }
}
