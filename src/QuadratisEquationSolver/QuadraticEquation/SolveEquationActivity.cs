/*
 * Reads coefficients a, b and c from the shared UserData and writes the real roots back into it as
 * x1 and x2.
 */
using System;

using BM.Tools.ProcessEngine;

namespace QuadraticEquation
{
    /// <summary>
    ///  Sets the real roots of a*x^2+b*x+c=0: x1 and x2, x1 alone, or none
    /// </summary>
    public class SolveEquationActivity : IActivity
    {
        public void Execute(ContextBase context)
        {
            decimal a = (decimal)context.UserData["a"];
            decimal b = (decimal)context.UserData["b"];
            decimal c = (decimal)context.UserData["c"];
            decimal discriminant = b * b - 4 * a * c;

            if (discriminant < 0)
            {
                return;
            }

            // The square root passes through double; for a=1, b=-3, c=2 the discriminant is 1,
            // giving x1=2 and x2=1.
            decimal root = (decimal)Math.Sqrt((double)discriminant);
            context.UserData["x1"] = (-b + root) / (2 * a);
            if (discriminant > 0)
            {
                context.UserData["x2"] = (-b - root) / (2 * a);
            }
        }
    }
}
