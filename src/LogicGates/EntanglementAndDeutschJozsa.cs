/*
 * Runs two quantum experiments on the simulator's operation model. TestEntanglement repeats a
 * Bell-pair preparation and counts measurement outcomes. Deutsch_Jozsa runs one round of the
 * Deutsch–Jozsa circuit over n input qubits and returns their measurements. f is the oracle that
 * Deutsch_Jozsa applies between its two layers of Hadamards. Each class fetches the gates and
 * operations it calls from its IOperationFactory in __Init__, and its __Body__ delegate then uses
 * them, so __Init__ must run first. The two allocating operations release their qubits in finally
 * blocks only when no exception was thrown, and each static Run is an entry point the Driver finds
 * by reflection.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using Microsoft.Quantum.Simulation.Core;

namespace LogicGates
{
    /// <summary>
    /// # Summary
    /// Entanglement test - Bell's state
    /// It tests if qubits are entangled, by repetitive measurement of them
    /// </summary>
    public class TestEntanglement : global::Microsoft.Quantum.Simulation.Core.Operation<long, Microsoft.Quantum.Simulation.Core.QVoid>, Microsoft.Quantum.Simulation.Core.ICallable
    {
        public TestEntanglement(Microsoft.Quantum.Simulation.Core.IOperationFactory m) : base (m)
        {
        }
        
        string Microsoft.Quantum.Simulation.Core.ICallable.Name => "TestEntanglement";
        string Microsoft.Quantum.Simulation.Core.ICallable.FullName => "LogicGates.TestEntanglement";
        /// <summary>
        /// These are filled by __Init__ and stay null until it runs, so calling __Body__ before
        /// __Init__ throws a NullReferenceException.
        /// </summary>
        protected Microsoft.Quantum.Intrinsic.Allocate Allocate__ { get; set; }
        protected Microsoft.Quantum.Intrinsic.Release Release__ { get; set; }
        protected Microsoft.Quantum.Simulation.Core.IUnitary<Microsoft.Quantum.Simulation.Core.Qubit> H__ { get; set; }
        protected Microsoft.Quantum.Simulation.Core.IUnitary<(Microsoft.Quantum.Simulation.Core.Qubit, Microsoft.Quantum.Simulation.Core.Qubit)> CNOT__ { get; set; }
        protected Microsoft.Quantum.Simulation.Core.ICallable<Microsoft.Quantum.Simulation.Core.Qubit, Microsoft.Quantum.Simulation.Core.Result> M__ { get; set; }
        protected Microsoft.Quantum.Simulation.Core.ICallable<(long,long,long,long), Microsoft.Quantum.Simulation.Core.QVoid> Display__ { get; set; }
        
        /// <summary>
        /// QRange(1, n) includes both ends, so n = 3 gives trials 1, 2 and 3, and n of zero or less
        /// gives no trials, leaving Display with (0, 0, 0, 0).
        /// </summary>
        public override System.Func<long, Microsoft.Quantum.Simulation.Core.QVoid> __Body__ => (__in__) => 
        {
            var n = __in__;
            // The t counters tally One results and the f counters tally Zero results; suffix 1
            // belongs to q and suffix 2 to aux.
            var f1 = 0L;
            var t1 = 0L;
            var t2 = 0L;
            var f2 = 0L;
            foreach (var i in new Microsoft.Quantum.Simulation.Core.QRange(1L, n))
            {
                (Qubit q, Qubit aux) = (Allocate__.Apply(), Allocate__.Apply());
                bool releaseQubits = true;
                try
                {
                    // H puts q in an equal superposition and CNOT copies its basis value onto aux,
                    // giving the Bell state (|00⟩ + |11⟩)/√2, so the two qubits always measure
                    // alike.
                    H__.Apply(q);
                    CNOT__.Apply((q, aux));
                    // aux is measured twice; the first measurement collapses it, so the second
                    // reads the same value and each trial adds exactly one to either t2 or f2,
                    // keeping t2 + f2 equal to n.
                    if (M__.Apply(aux) == global::Microsoft.Quantum.Simulation.Core.Result.One)
                    {
                        t2 = t2 + 1L;
                    }
                    if (M__.Apply(aux) == global::Microsoft.Quantum.Simulation.Core.Result.Zero)
                    {
                        f2 = f2 + 1L;
                    }
                    // By now the pair has collapsed with aux, so q reads the same as aux: t1
                    // equals t2 and f1 equals f2 in every run, for example (52, 52, 48, 48) for n
                    // = 100.
                    if (M__.Apply(q) == global::Microsoft.Quantum.Simulation.Core.Result.One)
                    {
                        t1 = t1 + 1L;
                    }
                    if (M__.Apply(q) == global::Microsoft.Quantum.Simulation.Core.Result.Zero)
                    {
                        f1 = f1 + 1L;
                    }
                }
                catch
                {
                    // Marking the qubits as not to be released makes the finally block skip
                    // Release, and the exception propagates unchanged.
                    releaseQubits = false;
                    throw;
                }
                finally
                {
                    // Reached when the trial finished normally; both qubits are released before
                    // the next iteration allocates a new pair.
                    if (releaseQubits)
                    {
                        Release__.Apply(q);
                        Release__.Apply(aux);
                    }
                }
            }
        
            // The order is q's One count, aux's One count, q's Zero count, aux's Zero count.
            Display__.Apply((t1, t2, f1, f2));
        
            return Microsoft.Quantum.Simulation.Core.QVoid.Instance;
        }

        ;

        
        /// <summary>
        /// Each dependency is resolved from the factory by its type; H and CNOT come back as
        /// IUnitary, M and Display as plain ICallable of their signatures.
        /// </summary>
        public override void __Init__()
        {
            Allocate__ = this.__Factory__.Get<Microsoft.Quantum.Intrinsic.Allocate>(typeof(Microsoft.Quantum.Intrinsic.Allocate));
            Release__ = this.__Factory__.Get<Microsoft.Quantum.Intrinsic.Release>(typeof(Microsoft.Quantum.Intrinsic.Release));
            H__ = this.__Factory__.Get<Microsoft.Quantum.Simulation.Core.IUnitary<Microsoft.Quantum.Simulation.Core.Qubit>>(typeof(global::Microsoft.Quantum.Intrinsic.H));
            CNOT__ = this.__Factory__.Get<Microsoft.Quantum.Simulation.Core.IUnitary<(Microsoft.Quantum.Simulation.Core.Qubit, Microsoft.Quantum.Simulation.Core.Qubit)>>(typeof(global::Microsoft.Quantum.Intrinsic.CNOT));
            M__ = this.__Factory__.Get<Microsoft.Quantum.Simulation.Core.ICallable<Qubit, Microsoft.Quantum.Simulation.Core.Result>>(typeof(global::Microsoft.Quantum.Intrinsic.M));
            Display__ = this.__Factory__.Get<Microsoft.Quantum.Simulation.Core.ICallable<(long,long,long,long), Microsoft.Quantum.Simulation.Core.QVoid>>(typeof(global::LogicGates.Display));
        }


        /// <summary>
        /// The single long input is wrapped in a QTuple; the QVoid output is its own IApplyData.
        /// </summary>
        public override global::Microsoft.Quantum.Simulation.Core.IApplyData __DataIn__(long data) => new global::Microsoft.Quantum.Simulation.Core.QTuple<long>(data);
        public override global::Microsoft.Quantum.Simulation.Core.IApplyData __DataOut__(global::Microsoft.Quantum.Simulation.Core.QVoid data) => data;

        /// <summary>
        /// # Summary
        /// Entanglement test - Bell's state
        /// It tests if qubits are entangled, by repetitive measurement of them
        /// </summary>
        public static System.Threading.Tasks.Task<Microsoft.Quantum.Simulation.Core.QVoid> Run(global::Microsoft.Quantum.Simulation.Core.IOperationFactory __m__, global::System.Int64 n)
        {
            // Static entry point the Driver calls with the simulator as __m__; it returns the
            // factory's task for running this operation on n.
            return __m__.Run<global::LogicGates.TestEntanglement, global::System.Int64, Microsoft.Quantum.Simulation.Core.QVoid>(n);
        }
    }
}

namespace LogicGates
{
    /// <summary>
    /// # Summary
    /// Deutsch–Jozsa algorithm
    /// Algorithm takes as input the number of qubits (n) in the qubit array q and the type of the oracle. 
    /// Auxiliary qubit (q2) is flipped to 1, then Hadamard gate is applied to all qubits (q,q2). Then q, q2, n and type are set as arguments of governing gate f (oracle).
    /// Then Hadamard gate is applied to all qubits again, and the qubits of q are measured, displayed and returned. 
    /// What the oracle types mean is described in the description of 'f' gate - oracle
    /// </summary>
    public class Deutsch_Jozsa : global::Microsoft.Quantum.Simulation.Core.Operation<(long,long), Microsoft.Quantum.Simulation.Core.IQArray<Microsoft.Quantum.Simulation.Core.Result>>, Microsoft.Quantum.Simulation.Core.ICallable
    {
        public Deutsch_Jozsa(Microsoft.Quantum.Simulation.Core.IOperationFactory m) : base (m)
        {
        }
        
        string Microsoft.Quantum.Simulation.Core.ICallable.Name => "Deutsch_Jozsa";
        string Microsoft.Quantum.Simulation.Core.ICallable.FullName => "LogicGates.Deutsch_Jozsa";
        /// <summary>
        /// Filled by __Init__; null until then, like those of TestEntanglement.
        /// </summary>
        protected Microsoft.Quantum.Intrinsic.Allocate Allocate__ { get; set; }
        protected Microsoft.Quantum.Intrinsic.Release Release__ { get; set; }
        protected Microsoft.Quantum.Simulation.Core.IUnitary<Microsoft.Quantum.Simulation.Core.Qubit> X__ { get; set; }
        protected Microsoft.Quantum.Simulation.Core.IUnitary<Microsoft.Quantum.Simulation.Core.Qubit> H__ { get; set; }
        protected Microsoft.Quantum.Simulation.Core.ICallable<(long,Microsoft.Quantum.Simulation.Core.IQArray<Microsoft.Quantum.Simulation.Core.Qubit>,Microsoft.Quantum.Simulation.Core.Qubit,long), Microsoft.Quantum.Simulation.Core.QVoid> f__ { get; set; }
        protected Microsoft.Quantum.Simulation.Core.ICallable<Microsoft.Quantum.Simulation.Core.Qubit, Microsoft.Quantum.Simulation.Core.Result> M__ { get; set; }
        protected Microsoft.Quantum.Simulation.Core.ICallable<(Microsoft.Quantum.Simulation.Core.IQArray<Microsoft.Quantum.Simulation.Core.Result>,long), Microsoft.Quantum.Simulation.Core.QVoid> DisplayArray__ { get; set; }
        protected Microsoft.Quantum.Simulation.Core.ICallable<Microsoft.Quantum.Simulation.Core.IQArray<Microsoft.Quantum.Simulation.Core.Qubit>, Microsoft.Quantum.Simulation.Core.QVoid> ResetAll__ { get; set; }
        protected Microsoft.Quantum.Simulation.Core.ICallable<Microsoft.Quantum.Simulation.Core.Qubit, Microsoft.Quantum.Simulation.Core.QVoid> Reset__ { get; set; }
        
        public override System.Func<(long,long), Microsoft.Quantum.Simulation.Core.IQArray<Microsoft.Quantum.Simulation.Core.Result>> __Body__ => (__in__) => 
        {
            // n is the number of input qubits and type selects the oracle case inside f.
            var (n, type) = __in__;
            // The outer try owns q and the inner try owns q2, so on the normal path q2 is released
            // before q.
            var q = (Allocate__.Apply(n));
            bool releaseQ = true;
            try
            {
                var q2 = (Allocate__.Apply());
                bool releaseQ2 = true;
                try
                {
                    // X flips q2 to One; the Hadamard after the loop then turns it into the minus
                    // state (|0⟩ − |1⟩)/√2.
                    X__.Apply(q2);
                    // The Hadamards put the inputs in an equal superposition of all 2^n bit
                    // strings, for example 8 strings for n = 3.
                    foreach (var qubit in q)
                    {
                        H__.Apply(qubit);
                    }
                    H__.Apply(q2);
                    // Because q2 is in the minus state, every flip of q2 that f makes comes back
                    // as a −1 phase on the input strings where f gives 1, while q2 itself stays in
                    // the minus state.
                    f__.Apply((n, q, q2, type));
                    // The second Hadamard layer turns that phase pattern into measured bits. A
                    // constant oracle (type 0 or 1) adds at most a global phase and gives all
                    // Zero, such as [Zero, Zero, Zero] for n = 3. The parity oracle puts −1 on
                    // odd-weight strings and gives all One, [One, One, One].
                    foreach (var qubit in q)
                    {
                        H__.Apply(qubit);
                    }
                    // This takes q2 from the minus state back to One for every oracle type.
                    H__.Apply(q2);
                    // Results are appended as one-element arrays in the order of q, so arr[i] is
                    // the measurement of q[i].
                    var arr = new Microsoft.Quantum.Simulation.Core.QArray<Microsoft.Quantum.Simulation.Core.Result>();
                    foreach (var qubit in q)
                    {
                        arr = global::Microsoft.Quantum.Simulation.Core.QArray<Microsoft.Quantum.Simulation.Core.Result>.Add(arr, new Microsoft.Quantum.Simulation.Core.QArray<Microsoft.Quantum.Simulation.Core.Result>(new Result[]{M__.Apply(qubit)}));
                    }
                    // DisplayArray gets a copy, so whatever it does with its array leaves the
                    // returned arr as it is.
                    DisplayArray__.Apply((arr?.Copy(), n));
                    // Both registers go back to Zero before the finally blocks release them, as Q#
                    // expects released qubits to be in the Zero state; q2 is One at this point.
                    ResetAll__.Apply(q);
                    Reset__.Apply(q2);
                    // The return value is fixed before the inner finally and then the outer
                    // finally run their releases.
                    return arr;
                }
                catch
                {
                    // An exception here skips the release of q2 and, as it propagates through the
                    // outer catch, the release of q too; it is rethrown unchanged.
                    releaseQ2 = false;
                    throw;
                }
                finally
                {
                    if (releaseQ2)
                    {
                        Release__.Apply(q2);
                    }
                }
            }
            catch
            {
                releaseQ = false;
                throw;
            }
            finally
            {
                if (releaseQ)
                {
                    Release__.Apply(q);
                }
            }
        }

        ;

        
        public override void __Init__()
        {
            Allocate__ = this.__Factory__.Get<Microsoft.Quantum.Intrinsic.Allocate>(typeof(Microsoft.Quantum.Intrinsic.Allocate));
            Release__ = this.__Factory__.Get<Microsoft.Quantum.Intrinsic.Release>(typeof(Microsoft.Quantum.Intrinsic.Release));
            X__ = this.__Factory__.Get<Microsoft.Quantum.Simulation.Core.IUnitary<Microsoft.Quantum.Simulation.Core.Qubit>>(typeof(global::Microsoft.Quantum.Intrinsic.X));
            H__ = this.__Factory__.Get<Microsoft.Quantum.Simulation.Core.IUnitary<Microsoft.Quantum.Simulation.Core.Qubit>>(typeof(global::Microsoft.Quantum.Intrinsic.H));
            f__ = this.__Factory__.Get<Microsoft.Quantum.Simulation.Core.ICallable<(long,Microsoft.Quantum.Simulation.Core.IQArray<Microsoft.Quantum.Simulation.Core.Qubit>,Microsoft.Quantum.Simulation.Core.Qubit,long), Microsoft.Quantum.Simulation.Core.QVoid>>(typeof(global::LogicGates.f));
            M__ = this.__Factory__.Get<Microsoft.Quantum.Simulation.Core.ICallable<Qubit, Microsoft.Quantum.Simulation.Core.Result>>(typeof(global::Microsoft.Quantum.Intrinsic.M));
            DisplayArray__ = this.__Factory__.Get<Microsoft.Quantum.Simulation.Core.ICallable<(Microsoft.Quantum.Simulation.Core.IQArray<Microsoft.Quantum.Simulation.Core.Result>,long), Microsoft.Quantum.Simulation.Core.QVoid>>(typeof(global::LogicGates.DisplayArray));
            ResetAll__ = this.__Factory__.Get<Microsoft.Quantum.Simulation.Core.ICallable<Microsoft.Quantum.Simulation.Core.IQArray<Microsoft.Quantum.Simulation.Core.Qubit>, Microsoft.Quantum.Simulation.Core.QVoid>>(typeof(global::Microsoft.Quantum.Intrinsic.ResetAll));
            Reset__ = this.__Factory__.Get<Microsoft.Quantum.Simulation.Core.ICallable<Qubit, Microsoft.Quantum.Simulation.Core.QVoid>>(typeof(global::Microsoft.Quantum.Intrinsic.Reset));
        }


        /// <summary>
        /// The (n, type) pair holds no qubits, so Qubits is null.
        /// </summary>
        public class In : Microsoft.Quantum.Simulation.Core.QTuple<(long,long)>, Microsoft.Quantum.Simulation.Core.IApplyData
        {
            public In((long,long) data) : base(data) { }
            IEnumerable<Qubit> Microsoft.Quantum.Simulation.Core.IApplyData.Qubits => null;
        }

        public override global::Microsoft.Quantum.Simulation.Core.IApplyData __DataIn__((global::System.Int64,global::System.Int64) data) => new Deutsch_Jozsa.In(data);
        public override global::Microsoft.Quantum.Simulation.Core.IApplyData __DataOut__(Microsoft.Quantum.Simulation.Core.IQArray<Microsoft.Quantum.Simulation.Core.Result> data) => data;

        /// <summary>
        /// # Summary
        /// Deutsch–Jozsa algorithm
        /// Algorithm takes as input the number of qubits (n) in the qubit array q and the type of the oracle. 
        /// Auxiliary qubit (q2) is flipped to 1, then Hadamard gate is applied to all qubits (q,q2). Then q, q2, n and type are set as arguments of governing gate f (oracle).
        /// Then Hadamard gate is applied to all qubits again, and the qubits of q are measured, displayed and returned. 
        /// What the oracle types mean is described in the description of 'f' gate - oracle
        /// </summary>
        public static System.Threading.Tasks.Task<Microsoft.Quantum.Simulation.Core.IQArray<Microsoft.Quantum.Simulation.Core.Result>> Run(global::Microsoft.Quantum.Simulation.Core.IOperationFactory __m__, global::System.Int64 n, global::System.Int64 type)
        {
            // n and type arrive as separate parameters, since the Driver converts them from two
            // text arguments, and are packed into the tuple the body expects; for example,
            // arguments 3 and 2 run the parity oracle on three qubits.
            return __m__.Run<global::LogicGates.Deutsch_Jozsa, (global::System.Int64,global::System.Int64), Microsoft.Quantum.Simulation.Core.IQArray<Microsoft.Quantum.Simulation.Core.Result>>((n, type));
        }
    }
}

namespace LogicGates
{
    /// <summary>
    /// # Summary
    /// oracle/secret - modelling function f(x)=v_1x_1+...v_nx_n
    /// 
    /// # Input
    /// ## n
    /// bit length of input
    /// ## qarr
    /// qubit array
    /// ## q2
    /// auxialiary qubit
    /// ## type
    /// type of function: type=0 - constant 1, type=1 - constant 0, type>1 - parity of all qubits of qarr 
    /// </summary>
    public class f : global::Microsoft.Quantum.Simulation.Core.Operation<(long,Microsoft.Quantum.Simulation.Core.IQArray<Microsoft.Quantum.Simulation.Core.Qubit>,Microsoft.Quantum.Simulation.Core.Qubit,long), Microsoft.Quantum.Simulation.Core.QVoid>, Microsoft.Quantum.Simulation.Core.ICallable
    {
        public f(Microsoft.Quantum.Simulation.Core.IOperationFactory m) : base (m)
        {
        }
        
        string Microsoft.Quantum.Simulation.Core.ICallable.Name => "f";
        string Microsoft.Quantum.Simulation.Core.ICallable.FullName => "LogicGates.f";
        /// <summary>
        /// Filled by __Init__ and null until it runs.
        /// </summary>
        protected Microsoft.Quantum.Simulation.Core.IUnitary<Microsoft.Quantum.Simulation.Core.Qubit> X__ { get; set; }
        protected Microsoft.Quantum.Simulation.Core.IUnitary<Microsoft.Quantum.Simulation.Core.Qubit> I__ { get; set; }
        protected Microsoft.Quantum.Simulation.Core.IUnitary<(Microsoft.Quantum.Simulation.Core.Qubit, Microsoft.Quantum.Simulation.Core.Qubit)> CNOT__ { get; set; }
        
        public override System.Func<(long,Microsoft.Quantum.Simulation.Core.IQArray<Microsoft.Quantum.Simulation.Core.Qubit>,Microsoft.Quantum.Simulation.Core.Qubit,long), Microsoft.Quantum.Simulation.Core.QVoid> __Body__ => (__in__) => 
        {
            var (n, qarr, q2, type) = __in__;
            // type 0 flips q2, so q2 ends up XORed with the constant 1.
            if (type == 0L)
            {
                X__.Apply(q2);
            }
            else
            {
                if (type == 1L)
                {
                    // type 1 applies the identity, which leaves q2 as it is, that is, q2 XOR 0.
                    I__.Apply(q2);
                }
                else
                {
                    // Every other type, negatives included, XORs q2 with the parity of qarr: each
                    // CNOT flips q2 when its control is One. So |101⟩ flips q2 twice and leaves it
                    // unchanged, while |100⟩ flips it once, and superpositions are acted on term
                    // by term.
                    foreach (var qr in qarr)
                    {
                        CNOT__.Apply((qr, q2));
                    }
                }
            }
        
            return Microsoft.Quantum.Simulation.Core.QVoid.Instance;
        }

        ;

        
        public override void __Init__()
        {
            X__ = this.__Factory__.Get<Microsoft.Quantum.Simulation.Core.IUnitary<Microsoft.Quantum.Simulation.Core.Qubit>>(typeof(global::Microsoft.Quantum.Intrinsic.X));
            I__ = this.__Factory__.Get<Microsoft.Quantum.Simulation.Core.IUnitary<Microsoft.Quantum.Simulation.Core.Qubit>>(typeof(global::Microsoft.Quantum.Intrinsic.I));
            CNOT__ = this.__Factory__.Get<Microsoft.Quantum.Simulation.Core.IUnitary<(Microsoft.Quantum.Simulation.Core.Qubit, Microsoft.Quantum.Simulation.Core.Qubit)>>(typeof(global::Microsoft.Quantum.Intrinsic.CNOT));
        }


        /// <summary>
        /// Qubits lists the qubits of qarr followed by q2; the two longs add none.
        /// </summary>
        public class In : Microsoft.Quantum.Simulation.Core.QTuple<(long,Microsoft.Quantum.Simulation.Core.IQArray<Microsoft.Quantum.Simulation.Core.Qubit>,Microsoft.Quantum.Simulation.Core.Qubit,long)>, Microsoft.Quantum.Simulation.Core.IApplyData
        {
            public In((long,Microsoft.Quantum.Simulation.Core.IQArray<Microsoft.Quantum.Simulation.Core.Qubit>,Microsoft.Quantum.Simulation.Core.Qubit,long) data) : base(data) { }
            IEnumerable<Qubit> Microsoft.Quantum.Simulation.Core.IApplyData.Qubits => global::Microsoft.Quantum.Simulation.Core.Qubit.Concat(
                 ((IApplyData)Data.Item2)?.Qubits,
                 ((IApplyData)Data.Item3)?.Qubits);
        }

        public override global::Microsoft.Quantum.Simulation.Core.IApplyData __DataIn__((global::System.Int64,Microsoft.Quantum.Simulation.Core.IQArray<Microsoft.Quantum.Simulation.Core.Qubit>,Microsoft.Quantum.Simulation.Core.Qubit,global::System.Int64) data) => new f.In(data);
        public override global::Microsoft.Quantum.Simulation.Core.IApplyData __DataOut__(Microsoft.Quantum.Simulation.Core.QVoid data) => data;

        /// <summary>
        /// # Summary
        /// oracle/secret - modelling function f(x)=v_1x_1+...v_nx_n
        /// 
        /// # Input
        /// ## n
        /// bit length of input
        /// ## qarr
        /// qubit array
        /// ## q2
        /// auxialiary qubit
        /// ## type
        /// type of function: type=0 - constant 1, type=1 - constant 0, type>1 - parity of all qubits of qarr 
        /// </summary>
        public static System.Threading.Tasks.Task<Microsoft.Quantum.Simulation.Core.QVoid> Run(global::Microsoft.Quantum.Simulation.Core.IOperationFactory __m__, global::System.Int64 n, Microsoft.Quantum.Simulation.Core.IQArray<Microsoft.Quantum.Simulation.Core.Qubit> q, Microsoft.Quantum.Simulation.Core.Qubit q2, global::System.Int64 type)
        {
            // Its array and qubit parameters cannot be converted from text, so the Driver answers
            // with its usage message if asked to run f.
            return __m__.Run<global::LogicGates.f, (global::System.Int64,Microsoft.Quantum.Simulation.Core.IQArray<Microsoft.Quantum.Simulation.Core.Qubit>,Microsoft.Quantum.Simulation.Core.Qubit,global::System.Int64), Microsoft.Quantum.Simulation.Core.QVoid>((n, q, q2, type));
        }
    }
}

#pragma warning restore 1591
