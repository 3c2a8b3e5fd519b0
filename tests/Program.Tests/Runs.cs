using System;
using System.IO;
using System.Threading.Tasks;
using Microsoft.Quantum.Simulation.Core;
using Microsoft.Quantum.Simulation.Simulators;
using Xunit;

// What Message prints is read from the console, which all tests share.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Program.Tests
{
    internal static class Runs
    {
        // Runs an operation through its static Run on a new simulator, as the driver does, and
        // returns its value with what it printed.
        public static (T Value, string Printed) Run<T>(Func<IOperationFactory, Task<T>> run) =>
            Capture(() => run(new QuantumSimulator()).GetAwaiter().GetResult());

        public static (int Code, string Printed) Drive(params string[] args) => Capture(() => Driver.Main(args));

        private static (T, string) Capture<T>(Func<T> run)
        {
            var (output, error) = (Console.Out, Console.Error);
            var printed = new StringWriter();
            Console.SetOut(printed);
            Console.SetError(printed);
            try
            {
                return (run(), printed.ToString());
            }
            finally
            {
                Console.SetOut(output);
                Console.SetError(error);
            }
        }
    }
}
