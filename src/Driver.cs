// The host: runs one operation by its full name on a new QuantumSimulator and prints what it returns.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Quantum.Simulation.Core;
using Microsoft.Quantum.Simulation.Simulators;

public static class Driver
{
    public static int Main(string[] args)
    {
        // run is null when no argument is given, when the named type is not in this assembly, or
        // when it has no Run method.
        var run = args.Length == 0 ? null : typeof(Driver).Assembly.GetType(args[0])?.GetMethod("Run");
        // The first Run parameter is the IOperationFactory, which the host supplies itself.
        var parameters = run?.GetParameters().Skip(1).ToArray();
        object[] values;
        try
        {
            // Throwing FormatException sends a wrong name or wrong argument count to the same
            // usage message as a failed conversion.
            if (parameters == null || parameters.Length != args.Length - 1) throw new FormatException();
            // For example, LogicGates.Deutsch_Jozsa 3 2 converts the texts 3 and 2 to two longs.
            values = parameters.Select((p, i) => Convert.ChangeType(args[i + 1], p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
        }
        catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
        {
            Console.Error.WriteLine("Usage: dotnet run --project src -- <Namespace.Operation> [arguments]");
            return 1;
        }
        var task = (Task)run.Invoke(null, values.Prepend(new QuantumSimulator()).ToArray());
        task.GetAwaiter().GetResult();
        // Result is read by reflection because the task's type varies; arrays print one item per
        // line and QVoid prints nothing.
        var result = task.GetType().GetProperty("Result").GetValue(task);
        if (result is IEnumerable array)
            foreach (var item in array) Console.WriteLine(item);
        else if (!(result is QVoid))
            Console.WriteLine(result);
        return 0;
    }
}
