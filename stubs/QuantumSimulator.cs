// Stands in for the quantum runtime and simulator that no registry here serves: a state-vector
// simulator with complex amplitudes, which is also the factory that makes and runs operations.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Microsoft.Quantum.Simulation.Core;

namespace Microsoft.Quantum.Simulation.Simulators
{
    public class QuantumSimulator : IOperationFactory
    {
        private readonly Dictionary<Type, object> instances = new Dictionary<Type, object>();
        private readonly List<Qubit> qubits = new List<Qubit>();
        private Complex[] state = { Complex.One };
        internal readonly System.Random Random = new System.Random();

        public Task<O> Run<T, I, O>(I args) => Task.Run(() => Get<ICallable<I, O>>(typeof(T)).Apply(args));

        public T Get<T>(Type type)
        {
            if (type.IsGenericTypeDefinition) return (T)(object)new GenericCallable(this, type, false);
            // A type that is no callable, such as LittleEndian, is served as a function wrapping its constructor.
            if (!typeof(T).IsAssignableFrom(type)) type = typeof(Constructor<,>).MakeGenericType(typeof(T).GetGenericArguments());
            return (T)Instance(type);
        }

        // One instance per type, stored before __Init__ runs, so operations that name each other resolve.
        internal object Instance(Type type)
        {
            if (instances.TryGetValue(type, out var found)) return found;
            var made = Activator.CreateInstance(type, this);
            instances[type] = made;
            (made as IInit)?.__Init__();
            return made;
        }

        internal Qubit Allocate()
        {
            var qubit = new Qubit { Index = qubits.Count };
            qubits.Add(qubit);
            Array.Resize(ref state, state.Length * 2);
            return qubit;
        }

        // Resets the qubit, whatever was done to it, then drops its bit from the state.
        internal void Release(Qubit qubit)
        {
            Reset(qubit);
            var low = (1 << qubit.Index) - 1;
            var kept = new Complex[state.Length / 2];
            for (var i = 0; i < kept.Length; i++) kept[i] = state[(i & low) | ((i & ~low) << 1)];
            state = kept;
            qubits.RemoveAt(qubit.Index);
            for (var k = qubit.Index; k < qubits.Count; k++) qubits[k].Index = k;
        }

        internal void Reset(Qubit qubit)
        {
            if (Measure(qubit) == Result.One) Apply(Enumerable.Empty<Qubit>(), qubit, 0, 1, 1, 0);
        }

        // Applies the matrix [[u00, u01], [u10, u11]] to the target where every control is One.
        internal void Apply(IEnumerable<Qubit> controls, Qubit target, Complex u00, Complex u01, Complex u10, Complex u11)
        {
            var mask = Mask(controls);
            var bit = 1 << target.Index;
            for (var i = 0; i < state.Length; i++)
            {
                if ((i & bit) != 0 || (i & mask) != mask) continue;
                var (zero, one) = (state[i], state[i | bit]);
                state[i] = u00 * zero + u01 * one;
                state[i | bit] = u10 * zero + u11 * one;
            }
        }

        // Draws the result by its probability and collapses the state onto it.
        internal Result Measure(Qubit qubit)
        {
            var bit = 1 << qubit.Index;
            var pOne = 0.0;
            for (var i = 0; i < state.Length; i++) if ((i & bit) != 0) pOne += state[i].Magnitude * state[i].Magnitude;
            var one = Random.NextDouble() < pOne;
            var norm = System.Math.Sqrt(one ? pOne : 1 - pOne);
            for (var i = 0; i < state.Length; i++) state[i] = ((i & bit) != 0) == one ? state[i] / norm : Complex.Zero;
            return one ? Result.One : Result.Zero;
        }

        // Moves each basis state where every control is One to the one that map gives for the
        // little-endian values of the registers; map must be reversible.
        internal void Permute(IEnumerable<Qubit> controls, IQArray<Qubit>[] registers, Func<long[], long[]> map)
        {
            var mask = Mask(controls);
            var moved = new Complex[state.Length];
            for (var i = 0; i < state.Length; i++)
            {
                var j = i;
                if ((i & mask) == mask)
                {
                    var values = map(registers.Select(register => register.Select((q, k) => (long)((i >> q.Index) & 1) << k).Sum()).ToArray());
                    for (var r = 0; r < registers.Length; r++)
                        for (var k = 0; k < registers[r].Length; k++)
                            j = ((values[r] >> k) & 1) == 1 ? j | 1 << registers[r][k].Index : j & ~(1 << registers[r][k].Index);
                }
                moved[j] = state[i];
            }
            state = moved;
        }

        private static int Mask(IEnumerable<Qubit> controls) => controls.Aggregate(0, (mask, q) => mask | 1 << q.Index);

        // An open generic library callable; on each Apply it closes over the element type of the
        // first array in its argument.
        private sealed class GenericCallable : IAdjointable
        {
            private readonly QuantumSimulator simulator;
            private readonly Type definition;
            private readonly bool adjoint;

            public GenericCallable(QuantumSimulator simulator, Type definition, bool adjoint) =>
                (this.simulator, this.definition, this.adjoint) = (simulator, definition, adjoint);

            public string Name => definition.Name;
            public string FullName => definition.FullName;
            public IAdjointable Adjoint => new GenericCallable(simulator, definition, !adjoint);

            public O Apply<O>(object args) => (O)Apply(args);

            public object Apply(object args)
            {
                var items = args is ITuple tuple ? Enumerable.Range(0, tuple.Length).Select(i => tuple[i]) : new[] { args };
                var array = items.SelectMany(item => item?.GetType().GetInterfaces() ?? Type.EmptyTypes)
                    .First(type => type.IsGenericType && type.GetGenericTypeDefinition() == typeof(IQArray<>));
                var callable = (ICallable)simulator.Instance(definition.MakeGenericType(array.GetGenericArguments()));
                return (adjoint ? ((IAdjointable)callable).Adjoint : callable).Apply(args);
            }
        }

        private sealed class Constructor<I, O> : Builtin<I, O>
        {
            public Constructor(IOperationFactory m) : base(m) { }
            protected override O Body(I args) => (O)Activator.CreateInstance(typeof(O), args);
        }
    }

    // The shape of the runtime's own callables: one body, argument and result carried as plain tuples.
    public abstract class Builtin<I, O> : Function<I, O>
    {
        protected Builtin(IOperationFactory m) : base(m) { }

        protected QuantumSimulator Simulator => (QuantumSimulator)__Factory__;
        protected abstract O Body(I args);
        public override Func<I, O> __Body__ => Body;
        public override IApplyData __DataIn__(I data) => new QTuple<I>(data);
        public override IApplyData __DataOut__(O data) => new QTuple<O>(data);
    }

    // A gate supplies one (controls, argument, adjoint) routine, from which all four bodies come.
    public abstract class Gate<I> : Unitary<I>
    {
        protected Gate(IOperationFactory m) : base(m) { }

        protected QuantumSimulator Simulator => (QuantumSimulator)__Factory__;
        protected abstract void Act(IQArray<Qubit> controls, I args, bool adjoint);
        public override Func<I, QVoid> __Body__ => args => Run(new QArray<Qubit>(), args, false);
        public override Func<I, QVoid> __AdjointBody__ => args => Run(new QArray<Qubit>(), args, true);
        public override Func<(IQArray<Qubit>, I), QVoid> __ControlledBody__ => args => Run(args.Item1, args.Item2, false);
        public override Func<(IQArray<Qubit>, I), QVoid> __ControlledAdjointBody__ => args => Run(args.Item1, args.Item2, true);
        public override IApplyData __DataIn__(I data) => new QTuple<I>(data);
        public override IApplyData __DataOut__(QVoid data) => data;

        private QVoid Run(IQArray<Qubit> controls, I args, bool adjoint)
        {
            Act(controls, args, adjoint);
            return QVoid.Instance;
        }
    }
}
