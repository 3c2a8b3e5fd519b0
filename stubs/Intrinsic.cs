// Stands in for the quantum runtime and simulator that no registry here serves: the intrinsic
// operations, each acting on the state vector of the QuantumSimulator that made it.
using System;
using System.Linq;
using System.Numerics;
using Microsoft.Quantum.Simulation.Core;
using Microsoft.Quantum.Simulation.Simulators;

namespace Microsoft.Quantum.Intrinsic
{
    public class Allocate
    {
        private readonly QuantumSimulator simulator;

        public Allocate(IOperationFactory m) { simulator = (QuantumSimulator)m; }

        public Qubit Apply() => simulator.Allocate();

        public IQArray<Qubit> Apply(long count) => new QArray<Qubit>(Enumerable.Range(0, (int)count).Select(_ => simulator.Allocate()).ToArray());
    }

    public class Release
    {
        private readonly QuantumSimulator simulator;

        public Release(IOperationFactory m) { simulator = (QuantumSimulator)m; }

        /// <summary>
        /// In this stub, Release measures the qubit and flips it when it reads One before dropping
        /// it, so a qubit in any state can be released. The library's QuantumSimulator by default
        /// throws when a released qubit is not in the zero state.
        /// </summary>
        public void Apply(Qubit qubit) => simulator.Release(qubit);

        public void Apply(IQArray<Qubit> qubits)
        {
            foreach (var qubit in qubits) simulator.Release(qubit);
        }
    }

    public class H : Gate<Qubit>
    {
        private static readonly Complex S = 1 / System.Math.Sqrt(2);

        public H(IOperationFactory m) : base(m) { }

        protected override void Act(IQArray<Qubit> controls, Qubit target, bool adjoint) => Simulator.Apply(controls, target, S, S, S, -S);
    }

    public class X : Gate<Qubit>
    {
        public X(IOperationFactory m) : base(m) { }

        protected override void Act(IQArray<Qubit> controls, Qubit target, bool adjoint) => Simulator.Apply(controls, target, 0, 1, 1, 0);
    }

    public class Z : Gate<Qubit>
    {
        public Z(IOperationFactory m) : base(m) { }

        protected override void Act(IQArray<Qubit> controls, Qubit target, bool adjoint) => Simulator.Apply(controls, target, 1, 0, 0, -1);
    }

    public class I : Gate<Qubit>
    {
        public I(IOperationFactory m) : base(m) { }

        protected override void Act(IQArray<Qubit> controls, Qubit target, bool adjoint) { }
    }

    public class Rx : Gate<(double, Qubit)>
    {
        public Rx(IOperationFactory m) : base(m) { }

        protected override void Act(IQArray<Qubit> controls, (double, Qubit) args, bool adjoint)
        {
            var (theta, target) = args;
            var half = (adjoint ? -theta : theta) / 2;
            var (cos, sin) = (new Complex(System.Math.Cos(half), 0), new Complex(0, -System.Math.Sin(half)));
            Simulator.Apply(controls, target, cos, sin, sin, cos);
        }
    }

    public class CNOT : Gate<(Qubit, Qubit)>
    {
        public CNOT(IOperationFactory m) : base(m) { }

        protected override void Act(IQArray<Qubit> controls, (Qubit, Qubit) args, bool adjoint) =>
            Simulator.Apply(controls.Append(args.Item1), args.Item2, 0, 1, 1, 0);
    }

    public class M : Builtin<Qubit, Result>
    {
        public M(IOperationFactory m) : base(m) { }

        protected override Result Body(Qubit qubit) => Simulator.Measure(qubit);
    }

    public class Reset : Builtin<Qubit, QVoid>
    {
        public Reset(IOperationFactory m) : base(m) { }

        protected override QVoid Body(Qubit qubit)
        {
            Simulator.Reset(qubit);
            return QVoid.Instance;
        }
    }

    public class ResetAll : Builtin<IQArray<Qubit>, QVoid>
    {
        public ResetAll(IOperationFactory m) : base(m) { }

        protected override QVoid Body(IQArray<Qubit> qubits)
        {
            foreach (var qubit in qubits) Simulator.Reset(qubit);
            return QVoid.Instance;
        }
    }

    public class Message : Builtin<string, QVoid>
    {
        public Message(IOperationFactory m) : base(m) { }

        protected override QVoid Body(string line)
        {
            Console.WriteLine(line);
            return QVoid.Instance;
        }
    }

    // Draws an index with probability proportional to its weight.
    public class Random : Builtin<IQArray<double>, long>
    {
        public Random(IOperationFactory m) : base(m) { }

        protected override long Body(IQArray<double> weights)
        {
            var draw = Simulator.Random.NextDouble() * weights.Sum();
            for (var i = 0L; i < weights.Length - 1; i++)
            {
                draw -= weights[i];
                if (draw < 0) return i;
            }
            return weights.Length - 1;
        }
    }
}
