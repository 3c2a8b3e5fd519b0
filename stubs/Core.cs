// Stands in for the quantum runtime and simulator that no registry here serves: the core types
// that the operations in src/ are written against, with only the members that they use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Microsoft.Quantum.Simulation.Core
{
    public interface IApplyData
    {
        IEnumerable<Qubit> Qubits { get; }
    }

    public interface ICallable
    {
        string Name { get; }
        string FullName { get; }
        object Apply(object args);
        O Apply<O>(object args);
    }

    public interface ICallable<I, O> : ICallable
    {
        O Apply(I args);
    }

    public interface IAdjointable : ICallable
    {
        IAdjointable Adjoint { get; }
    }

    public interface IAdjointable<I> : IAdjointable, ICallable<I, QVoid>
    {
        new IAdjointable<I> Adjoint { get; }
        IAdjointable<P> Partial<P>(Func<P, I> mapper);
    }

    public interface IUnitary<I> : IAdjointable<I>
    {
        new IUnitary<I> Adjoint { get; }
        IUnitary<(IQArray<Qubit>, I)> Controlled { get; }
        new IUnitary<P> Partial<P>(Func<P, I> mapper);
    }

    public interface IOperationFactory
    {
        T Get<T>(Type type);
        Task<O> Run<T, I, O>(I args);
    }

    public enum OperationFunctor { Body, Adjoint, Controlled, ControlledAdjoint }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class SourceLocationAttribute : Attribute
    {
        /// <summary>
        /// This stub discards its arguments, unlike the Q# runtime's attribute, which keeps the
        /// file, the functor and the start and end lines as properties.
        /// </summary>
        public SourceLocationAttribute(string file, OperationFunctor functor, int startLine, int endLine)
        {
        }
    }

    public sealed class Result
    {
        public static readonly Result Zero = new Result("Zero");
        public static readonly Result One = new Result("One");
        private readonly string name;

        private Result(string name) { this.name = name; }

        public override string ToString() => name;
    }

    public sealed class QVoid : IApplyData
    {
        public static readonly QVoid Instance = new QVoid();

        IEnumerable<Qubit> IApplyData.Qubits => null;
    }

    public class Qubit : IApplyData
    {
        // The qubit's bit in the simulator's state vector.
        internal int Index;

        IEnumerable<Qubit> IApplyData.Qubits => new[] { this };

        public static IEnumerable<Qubit> Concat(params IEnumerable<Qubit>[] parts) => parts.Where(part => part != null).SelectMany(part => part);
    }

    public class QTuple<T> : IApplyData
    {
        public QTuple(T data) { Data = data; }

        public T Data { get; }

        IEnumerable<Qubit> IApplyData.Qubits => (Data as IApplyData)?.Qubits;
    }

    public interface IQArray<T> : IEnumerable<T>, IApplyData
    {
        T this[long index] { get; }
        long Length { get; }
    }

    public class QArray<T> : IQArray<T>
    {
        private readonly T[] items;

        public QArray(params T[] items) { this.items = items; }

        public T this[long index] => items[index];

        public long Length => items.Length;

        public static QArray<T> Add(IQArray<T> first, IQArray<T> second) => new QArray<T>(first.Concat(second).ToArray());

        public QArray<T> Copy() => new QArray<T>((T[])items.Clone());

        public IEnumerator<T> GetEnumerator() => ((IEnumerable<T>)items).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        IEnumerable<Qubit> IApplyData.Qubits => items as IEnumerable<Qubit>;
    }

    public class QRange : IEnumerable<long>
    {
        public QRange(long start, long end) { Start = start; End = end; }

        public long Start { get; }
        /// <summary>
        /// Step is fixed at 1 in this stub, and no constructor sets it, unlike the runtime's
        /// QRange, which also takes a step, negative ones included.
        /// </summary>
        public long Step { get; } = 1;
        public long End { get; }

        public IEnumerator<long> GetEnumerator()
        {
            for (var i = Start; i <= End; i += Step) yield return i;
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    internal interface IInit
    {
        void __Init__();
    }

    public abstract class Operation<I, O> : ICallable<I, O>, IApplyData, IInit
    {
        protected Operation(IOperationFactory m) { __Factory__ = m; }

        public IOperationFactory __Factory__ { get; }
        public abstract Func<I, O> __Body__ { get; }
        public virtual void __Init__() { }
        public abstract IApplyData __DataIn__(I data);
        public abstract IApplyData __DataOut__(O data);

        string ICallable.Name => GetType().Name;
        string ICallable.FullName => GetType().FullName;
        IEnumerable<Qubit> IApplyData.Qubits => null;

        /// <summary>
        /// This stub calls the body directly. The runtime's Operation reports each call's start to
        /// the factory with __DataIn__ and its end with __DataOut__, so those overrides go unused
        /// here.
        /// </summary>
        public O Apply(I args) => __Body__(args);
        object ICallable.Apply(object args) => Apply((I)Rebuild(args, typeof(I)));
        R ICallable.Apply<R>(object args) => (R)(object)Apply((I)Rebuild(args, typeof(I)));

        // A value of the wanted type passes; a tuple is rebuilt element by element into the wanted
        // tuple type, as when an (IUnitary<Qubit>, IQArray<Qubit>) arrives for an
        // (ICallable<Qubit, QVoid>, IQArray<Qubit>).
        private static object Rebuild(object value, Type type)
        {
            if (value == null || type.IsInstanceOfType(value)) return value;
            var tuple = (ITuple)value;
            var types = type.GetGenericArguments();
            return Activator.CreateInstance(type, types.Select((t, i) => Rebuild(tuple[i], t)).ToArray());
        }
    }

    public abstract class Function<I, O> : Operation<I, O>
    {
        protected Function(IOperationFactory m) : base(m) { }
    }

    public abstract class Adjointable<I> : Operation<I, QVoid>, IAdjointable<I>
    {
        protected Adjointable(IOperationFactory m) : base(m) { }

        public abstract Func<I, QVoid> __AdjointBody__ { get; }
        internal virtual Func<(IQArray<Qubit>, I), QVoid> Controlled => null;
        internal virtual Func<(IQArray<Qubit>, I), QVoid> ControlledAdjoint => null;

        IAdjointable IAdjointable.Adjoint => MakeAdjoint();
        IAdjointable<I> IAdjointable<I>.Adjoint => MakeAdjoint();
        IAdjointable<P> IAdjointable<I>.Partial<P>(Func<P, I> mapper) => MakePartial(mapper);

        internal Functor<I> MakeAdjoint() => new Functor<I>(__Factory__, __AdjointBody__, __Body__, ControlledAdjoint, Controlled);

        internal Functor<P> MakePartial<P>(Func<P, I> mapper) =>
            new Functor<P>(__Factory__, p => __Body__(mapper(p)), p => __AdjointBody__(mapper(p)), Map(Controlled, mapper), Map(ControlledAdjoint, mapper));

        private static Func<(IQArray<Qubit>, P), QVoid> Map<P>(Func<(IQArray<Qubit>, I), QVoid> body, Func<P, I> mapper) =>
            body == null ? null : args => body((args.Item1, mapper(args.Item2)));
    }

    public abstract class Unitary<I> : Adjointable<I>, IUnitary<I>
    {
        protected Unitary(IOperationFactory m) : base(m) { }

        public abstract Func<(IQArray<Qubit>, I), QVoid> __ControlledBody__ { get; }
        public abstract Func<(IQArray<Qubit>, I), QVoid> __ControlledAdjointBody__ { get; }
        internal override Func<(IQArray<Qubit>, I), QVoid> Controlled => __ControlledBody__;
        internal override Func<(IQArray<Qubit>, I), QVoid> ControlledAdjoint => __ControlledAdjointBody__;

        IUnitary<I> IUnitary<I>.Adjoint => MakeAdjoint();
        IUnitary<P> IUnitary<I>.Partial<P>(Func<P, I> mapper) => MakePartial(mapper);
        IUnitary<(IQArray<Qubit>, I)> IUnitary<I>.Controlled =>
            new Functor<(IQArray<Qubit>, I)>(__Factory__, Controlled, ControlledAdjoint, Join(Controlled), Join(ControlledAdjoint));

        // Controlled of Controlled joins the two control arrays.
        private static Func<(IQArray<Qubit>, (IQArray<Qubit>, I)), QVoid> Join(Func<(IQArray<Qubit>, I), QVoid> body) =>
            args => body((QArray<Qubit>.Add(args.Item1, args.Item2.Item1), args.Item2.Item2));
    }

    // One functor class for Adjoint, Controlled and Partial: four delegates over the original bodies.
    internal sealed class Functor<I> : Unitary<I>
    {
        private readonly Func<I, QVoid> body, adjoint;
        private readonly Func<(IQArray<Qubit>, I), QVoid> controlled, controlledAdjoint;

        public Functor(IOperationFactory m, Func<I, QVoid> body, Func<I, QVoid> adjoint,
            Func<(IQArray<Qubit>, I), QVoid> controlled, Func<(IQArray<Qubit>, I), QVoid> controlledAdjoint) : base(m)
        {
            (this.body, this.adjoint, this.controlled, this.controlledAdjoint) = (body, adjoint, controlled, controlledAdjoint);
        }

        public override Func<I, QVoid> __Body__ => body;
        public override Func<I, QVoid> __AdjointBody__ => adjoint;
        public override Func<(IQArray<Qubit>, I), QVoid> __ControlledBody__ => controlled;
        public override Func<(IQArray<Qubit>, I), QVoid> __ControlledAdjointBody__ => controlledAdjoint;
        public override IApplyData __DataIn__(I data) => new QTuple<I>(data);
        public override IApplyData __DataOut__(QVoid data) => data;
    }
}
