// Stands in for the quantum runtime and simulator that no registry here serves: the library
// callables that src/ asks the factory for, and the namespaces that it only names in a using.
using System;
using System.Linq;
using Microsoft.Quantum.Simulation.Core;
using Microsoft.Quantum.Simulation.Simulators;

namespace Microsoft.Quantum.Canon
{
    public class ApplyToEach<T> : Builtin<(ICallable<T, QVoid>, IQArray<T>), QVoid>
    {
        public ApplyToEach(IOperationFactory m) : base(m) { }

        protected override QVoid Body((ICallable<T, QVoid>, IQArray<T>) args)
        {
            foreach (var item in args.Item2) args.Item1.Apply(item);
            return QVoid.Instance;
        }
    }

    public class ApplyToEachA<T> : Adjointable<(IAdjointable<T>, IQArray<T>)>
    {
        public ApplyToEachA(IOperationFactory m) : base(m) { }

        public override Func<(IAdjointable<T>, IQArray<T>), QVoid> __Body__ => args =>
        {
            foreach (var item in args.Item2) args.Item1.Apply(item);
            return QVoid.Instance;
        };

        public override Func<(IAdjointable<T>, IQArray<T>), QVoid> __AdjointBody__ => args =>
        {
            foreach (var item in args.Item2.Reverse()) args.Item1.Adjoint.Apply(item);
            return QVoid.Instance;
        };

        public override IApplyData __DataIn__((IAdjointable<T>, IQArray<T>) data) => new QTuple<(IAdjointable<T>, IQArray<T>)>(data);
        public override IApplyData __DataOut__(QVoid data) => data;
    }
}

namespace Microsoft.Quantum.Arrays
{
    public class Most<T> : Builtin<IQArray<T>, IQArray<T>>
    {
        public Most(IOperationFactory m) : base(m) { }

        protected override IQArray<T> Body(IQArray<T> array) => new QArray<T>(array.Take((int)array.Length - 1).ToArray());
    }

    public class Tail<T> : Builtin<IQArray<T>, T>
    {
        public Tail(IOperationFactory m) : base(m) { }

        protected override T Body(IQArray<T> array) => array[array.Length - 1];
    }
}

namespace Microsoft.Quantum.Convert
{
    public class ResultArrayAsInt : Builtin<IQArray<Result>, long>
    {
        public ResultArrayAsInt(IOperationFactory m) : base(m) { }

        /// <summary>
        /// Neither conversion here checks the length of the array, unlike the library, whose
        /// ResultArrayAsInt and BoolArrayAsInt fail on an array of 64 or more bits.
        /// </summary>
        protected override long Body(IQArray<Result> bits) => bits.Select((bit, i) => bit == Result.One ? 1L << i : 0).Sum();
    }

    public class BoolArrayAsInt : Builtin<IQArray<bool>, long>
    {
        public BoolArrayAsInt(IOperationFactory m) : base(m) { }

        protected override long Body(IQArray<bool> bits) => bits.Select((bit, i) => bit ? 1L << i : 0).Sum();
    }

    public class ResultArrayAsBoolArray : Builtin<IQArray<Result>, IQArray<bool>>
    {
        public ResultArrayAsBoolArray(IOperationFactory m) : base(m) { }

        protected override IQArray<bool> Body(IQArray<Result> bits) => new QArray<bool>(bits.Select(bit => bit == Result.One).ToArray());
    }

    public class IntAsDouble : Builtin<long, double>
    {
        public IntAsDouble(IOperationFactory m) : base(m) { }

        protected override double Body(long value) => value;
    }
}

namespace Microsoft.Quantum.Math
{
    public class PI : Builtin<QVoid, double>
    {
        public PI(IOperationFactory m) : base(m) { }

        protected override double Body(QVoid args) => System.Math.PI;
    }

    // The number of bits needed to write the value.
    public class BitSizeI : Builtin<long, long>
    {
        public BitSizeI(IOperationFactory m) : base(m) { }

        protected override long Body(long value)
        {
            var size = 0L;
            for (; value != 0; value >>= 1) size++;
            return size;
        }
    }
}

namespace Microsoft.Quantum.Measurement
{
    public class MultiM : Builtin<IQArray<Qubit>, IQArray<Result>>
    {
        public MultiM(IOperationFactory m) : base(m) { }

        protected override IQArray<Result> Body(IQArray<Qubit> qubits) => new QArray<Result>(qubits.Select(Simulator.Measure).ToArray());
    }
}

namespace Microsoft.Quantum.Arithmetic
{
    public class LittleEndian
    {
        public LittleEndian(IQArray<Qubit> data) { Data = data; }

        public IQArray<Qubit> Data { get; }
    }

    public class ApplyXorInPlace : Gate<(long, LittleEndian)>
    {
        public ApplyXorInPlace(IOperationFactory m) : base(m) { }

        protected override void Act(IQArray<Qubit> controls, (long, LittleEndian) args, bool adjoint) =>
            Simulator.Permute(controls, new[] { args.Item2.Data }, values => new[] { values[0] ^ args.Item1 });
    }

    // xs becomes xs mod ys and result gets xs div ys, where result starts at 0; the map swaps
    // (x, y, 0) with (x mod y, y, x div y), so it is its own inverse.
    public class DivideI : Gate<(LittleEndian, LittleEndian, LittleEndian)>
    {
        public DivideI(IOperationFactory m) : base(m) { }

        protected override void Act(IQArray<Qubit> controls, (LittleEndian, LittleEndian, LittleEndian) args, bool adjoint)
        {
            var (xs, ys, result) = args;
            Simulator.Permute(controls, new[] { xs.Data, ys.Data, result.Data }, values =>
            {
                var (x, y, q) = (values[0], values[1], values[2]);
                if (y == 0) return values;
                if (q == 0 && x / y != 0 && x / y < 1L << (int)result.Data.Length) return new[] { x % y, y, x / y };
                if (q != 0 && x < y && x + q * y < 1L << (int)xs.Data.Length) return new[] { x + q * y, y, 0L };
                return values;
            });
        }
    }
}

// Named only in a using by src/; a namespace exists for a referencing project only where it holds a type.
namespace Microsoft.Quantum.Core { internal static class Named { } }
namespace Microsoft.Quantum.Logical { internal static class Named { } }
namespace Microsoft.Quantum.Preparation { internal static class Named { } }
namespace Microsoft.Quantum.Random { internal static class Named { } }
namespace Microsoft.Quantum.Diagnostics { internal static class Named { } }
namespace Microsoft.Quantum.Characterization { internal static class Named { } }
