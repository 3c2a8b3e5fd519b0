/*
 * Runs a Grover search for divisors of an integer on a quantum simulator. findDivisors fixes the
 * number inside the MarkDivisor marking oracle. It wraps that oracle with
 * ApplyMarkingOracleAsPhaseOracle, so marked states get a phase flip instead of a flipped target
 * qubit. It then hands this phase oracle to groverSearch along with a register as wide as the
 * number's bit size. groverSearch builds a uniform superposition and repeats oracle plus diffusion
 * n times, after which findDivisors measures the register and returns the bits as an integer. Each
 * class fetches its collaborators from the operation factory in __Init__, which must run before
 * any body is applied.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using Microsoft.Quantum.Intrinsic;
using Microsoft.Quantum.Simulation.Core;

namespace GroverDivisor {

    [SourceLocation("C:\\Users\\valvalin\\Desktop\\Fizyka-kwantowa\\GroverDivisor.qs", OperationFunctor.Body, 40, 50)]
    [SourceLocation("C:\\Users\\valvalin\\Desktop\\Fizyka-kwantowa\\GroverDivisor.qs", OperationFunctor.Adjoint, 40, 50)]
    public class ApplyMarkingOracleAsPhaseOracle : Adjointable<ValueTuple<IAdjointable, IQArray<Qubit>>>, ICallable {
        public ApplyMarkingOracleAsPhaseOracle (IOperationFactory m) : base (m) {
        }

        string ICallable.Name => "ApplyMarkingOracleAsPhaseOracle";

        string ICallable.FullName => "GroverDivisor.ApplyMarkingOracleAsPhaseOracle";

        /// <summary>
        /// These operation properties stay null until __Init__ fills them from the factory.
        /// </summary>
        protected Allocate Allocate__ { get; set; }

        protected Release Release__ { get; set; }

        protected IUnitary<Qubit> X__ { get; set; }

        protected IUnitary<Qubit> H__ { get; set; }

        public override Func<ValueTuple<IAdjointable, IQArray<Qubit>>, QVoid> __Body__ => (__in__) => 
            {
                var (markingOracle,q) = __in__;
                var aux = Allocate__.Apply();
                bool releaseAux = true;
                
                try {
                    // X then H takes the fresh auxiliary qubit from |0> to (|0> - |1>)/sqrt 2.
                    // When the oracle flips it for a marked state, that state picks up a factor of
                    // -1 and the auxiliary qubit itself is unchanged.
                    X__.Apply(aux);
                    H__.Apply(aux);
                    (markingOracle).Apply((q, aux));
                    // Undoing H and then X, in reverse order, returns the auxiliary qubit to |0>,
                    // which the release below relies on.
                    H__.Adjoint.Apply(aux);
                    X__.Adjoint.Apply(aux);
                }
                
                catch {
                    // If any step throws, the auxiliary qubit is left unreleased and the exception
                    // propagates. Only a normal exit releases it.
                    releaseAux = false;
                    throw;
                }
                
                finally {
                    if (releaseAux) {
                        Release__.Apply(aux);
                    }
                }
                return QVoid.Instance;
            }
        ;

        /// <summary>
        /// X and H wrap the oracle call on both sides, so the adjoint keeps the same preparation
        /// and cleanup and swaps in only the oracle's adjoint.
        /// </summary>
        public override Func<ValueTuple<IAdjointable, IQArray<Qubit>>, QVoid> __AdjointBody__ => (__in__) => 
            {
                var (markingOracle,q) = __in__;
                var aux = Allocate__.Apply();
                bool releaseAux = true;
                
                try {
                    X__.Apply(aux);
                    H__.Apply(aux);
                    (markingOracle).Adjoint.Apply((q, aux));
                    H__.Adjoint.Apply(aux);
                    X__.Adjoint.Apply(aux);
                }
                
                catch {
                    releaseAux = false;
                    throw;
                }
                
                finally {
                    if (releaseAux) {
                        Release__.Apply(aux);
                    }
                }
                return QVoid.Instance;
            }
        ;

        /// <summary>
        /// Resolves each dependency by type from the factory. The bodies call these properties
        /// directly, so this must run first.
        /// </summary>
        public override void __Init__() {
            this.Allocate__ = this.__Factory__.Get<Allocate>(typeof(Microsoft.Quantum.Intrinsic.Allocate));
            this.Release__ = this.__Factory__.Get<Release>(typeof(Microsoft.Quantum.Intrinsic.Release));
            this.X__ = this.__Factory__.Get<IUnitary<Qubit>>(typeof(Microsoft.Quantum.Intrinsic.X));
            this.H__ = this.__Factory__.Get<IUnitary<Qubit>>(typeof(Microsoft.Quantum.Intrinsic.H));
        }

        public class In : QTuple<ValueTuple<IAdjointable, IQArray<Qubit>>>, IApplyData {
            public In(ValueTuple<IAdjointable, IQArray<Qubit>> data) : base (data) {
            }

            /// <summary>
            /// Reports the qubits touched by a call: those carried by the oracle value, followed by
            /// the register. A null item adds nothing.
            /// </summary>
            IEnumerable<Qubit> IApplyData.Qubits => Qubit.Concat(new IEnumerable<Qubit>[] { ((IApplyData)Data.Item1)?.Qubits, ((IApplyData)Data.Item2)?.Qubits });
        }

        public override IApplyData __DataIn__(ValueTuple<IAdjointable, IQArray<Qubit>> data) => new In(data);

        public override IApplyData __DataOut__(QVoid data) => data;

        /// <summary>
        ///   Applies a marking oracle as a phase oracle.
        /// </summary>
        public static System.Threading.Tasks.Task<QVoid> Run(IOperationFactory __m__, IAdjointable markingOracle, IQArray<Qubit> q) {
            // Executes the operation through the given factory and returns a task that completes
            // when the run finishes.
            return __m__.Run<ApplyMarkingOracleAsPhaseOracle, ValueTuple<IAdjointable, IQArray<Qubit>>, QVoid>((markingOracle, q));
        }

    }

    [SourceLocation("C:\\Users\\valvalin\\Desktop\\Fizyka-kwantowa\\GroverDivisor.qs", OperationFunctor.Body, 50, 62)]
    public class findDivisors : Operation<ValueTuple<long, long>, long>, ICallable {
        public findDivisors (IOperationFactory m) : base (m) {
        }

        string ICallable.Name => "findDivisors";

        string ICallable.FullName => "GroverDivisor.findDivisors";

        protected IUnitary<ValueTuple<long, IQArray<Qubit>, Qubit>> MarkDivisor__ { get; set; }

        protected IAdjointable<ValueTuple<IAdjointable, IQArray<Qubit>>> ApplyMarkingOracleAsPhaseOracle__ { get; set; }

        protected ICallable<long, long> Microsoft__Quantum__Math__BitSizeI { get; set; }

        protected Allocate Allocate__ { get; set; }

        protected Release Release__ { get; set; }

        protected ICallable<ValueTuple<long, IQArray<Qubit>, IAdjointable>, QVoid> groverSearch__ { get; set; }

        protected ICallable<IQArray<Qubit>, IQArray<Result>> Microsoft__Quantum__Measurement__MultiM { get; set; }

        protected ICallable<IQArray<bool>, long> Microsoft__Quantum__Convert__BoolArrayAsInt { get; set; }

        protected ICallable<IQArray<Result>, IQArray<bool>> Microsoft__Quantum__Convert__ResultArrayAsBoolArray { get; set; }

        public override Func<ValueTuple<long, long>, long> __Body__ => (__in__) => 
            {
                var (num,n) = __in__;
                // Partial application fixes num as the first argument of MarkDivisor, leaving an
                // oracle over (register, target qubit).
                var markingOracle = MarkDivisor__.Partial(new Func<ValueTuple<IQArray<Qubit>, Qubit>, ValueTuple<long, IQArray<Qubit>, Qubit>>((oracleArgs) => (num, oracleArgs.Item1, oracleArgs.Item2)));
                // Fixes the marking oracle in the wrapper, giving an operation on a register
                // alone, which is the shape groverSearch expects.
                var applyMarkingOracleAsPhaseOracle = ApplyMarkingOracleAsPhaseOracle__.Partial(new Func<IQArray<Qubit>, ValueTuple<IAdjointable, IQArray<Qubit>>>((register) => (markingOracle, register)));
                // BitSizeI gives the bits needed for num. For example, num = 12 (binary 1100)
                // gives 4 qubits, so the register covers 0 to 15 and thus every value up to num.
                var qubitCount = Microsoft__Quantum__Math__BitSizeI.Apply(num);
                var q = Allocate__.Apply(qubitCount);
                bool releaseQ = true;
                
                try {
                    var aux = Allocate__.Apply();
                    bool releaseAux = true;
                    
                    try {
                        // n is passed through unchanged as the number of oracle-plus-diffusion
                        // rounds.
                        groverSearch__.Apply((n, q, applyMarkingOracleAsPhaseOracle));
                        var qResult = Microsoft__Quantum__Measurement__MultiM.Apply(q);
                        // BoolArrayAsInt reads the first element as the least significant bit.
                        // Measurements [One, One, Zero, Zero] become [true, true, false, false]
                        // and then 1 + 2 = 3.
                        var guess = Microsoft__Quantum__Convert__BoolArrayAsInt.Apply(Microsoft__Quantum__Convert__ResultArrayAsBoolArray.Apply(qResult));
                        // Returning from inside the try still runs both finally blocks, releasing
                        // aux first and then the register.
                        return guess;
                    }
                    
                    catch {
                        releaseAux = false;
                        throw;
                    }
                    
                    finally {
                        if (releaseAux) {
                            Release__.Apply(aux);
                        }
                    }
                }
                
                catch {
                    // As in the inner block, a failure leaves the register unreleased and
                    // rethrows.
                    releaseQ = false;
                    throw;
                }
                
                finally {
                    if (releaseQ) {
                        Release__.Apply(q);
                    }
                }
            }
        ;

        public override void __Init__() {
            this.MarkDivisor__ = this.__Factory__.Get<IUnitary<ValueTuple<long, IQArray<Qubit>, Qubit>>>(typeof(MarkDivisor));
            this.ApplyMarkingOracleAsPhaseOracle__ = this.__Factory__.Get<IAdjointable<ValueTuple<IAdjointable, IQArray<Qubit>>>>(typeof(ApplyMarkingOracleAsPhaseOracle));
            this.Microsoft__Quantum__Math__BitSizeI = this.__Factory__.Get<ICallable<long, long>>(typeof(Microsoft.Quantum.Math.BitSizeI));
            this.Allocate__ = this.__Factory__.Get<Allocate>(typeof(Microsoft.Quantum.Intrinsic.Allocate));
            this.Release__ = this.__Factory__.Get<Release>(typeof(Microsoft.Quantum.Intrinsic.Release));
            this.groverSearch__ = this.__Factory__.Get<ICallable<ValueTuple<long, IQArray<Qubit>, IAdjointable>, QVoid>>(typeof(groverSearch));
            this.Microsoft__Quantum__Measurement__MultiM = this.__Factory__.Get<ICallable<IQArray<Qubit>, IQArray<Result>>>(typeof(Microsoft.Quantum.Measurement.MultiM));
            this.Microsoft__Quantum__Convert__BoolArrayAsInt = this.__Factory__.Get<ICallable<IQArray<bool>, long>>(typeof(Microsoft.Quantum.Convert.BoolArrayAsInt));
            this.Microsoft__Quantum__Convert__ResultArrayAsBoolArray = this.__Factory__.Get<ICallable<IQArray<Result>, IQArray<bool>>>(typeof(Microsoft.Quantum.Convert.ResultArrayAsBoolArray));
        }

        public class In : QTuple<ValueTuple<long, long>>, IApplyData {
            public In(ValueTuple<long, long> data) : base (data) {
            }

            /// <summary>
            /// The inputs are two integers, so no qubits are reported.
            /// </summary>
            IEnumerable<Qubit> IApplyData.Qubits => null;
        }

        public override IApplyData __DataIn__(ValueTuple<long, long> data) => new In(data);

        /// <summary>
        /// Wraps the integer result in a tuple for the runtime's output data.
        /// </summary>
        public override IApplyData __DataOut__(long data) => new QTuple<long>(data);

        /// <summary>
        ///   Find divisors using Grover's
        /// </summary>
        public static System.Threading.Tasks.Task<long> Run(IOperationFactory __m__, long num, long n) {
            // Runs findDivisors on the given factory and returns a task yielding the measured
            // guess.
            return __m__.Run<findDivisors, ValueTuple<long, long>, long>((num, n));
        }

    }

    /// <summary>
    /// Applies the standard Grover loop to a register, with the phase oracle and round count
    /// supplied by the caller.
    /// </summary>
    [SourceLocation("C:\\Users\\valvalin\\Desktop\\Fizyka-kwantowa\\GroverDivisor.qs", OperationFunctor.Body, 62, -1)]
    public class groverSearch : Operation<ValueTuple<long, IQArray<Qubit>, IAdjointable>, QVoid>, ICallable {
        public groverSearch (IOperationFactory m) : base (m) {
        }

        string ICallable.Name => "groverSearch";

        string ICallable.FullName => "GroverDivisor.groverSearch";

        protected ICallable Microsoft__Quantum__Canon__ApplyToEach { get; set; }

        protected IUnitary<Qubit> H__ { get; set; }

        protected ICallable<IQArray<Qubit>, QVoid> groverDiffusionOperator__ { get; set; }

        public override Func<ValueTuple<long, IQArray<Qubit>, IAdjointable>, QVoid> __Body__ => (__in__) => 
            {
                var (n,q,phaseOracle) = __in__;
                // H on every qubit turns a register in |0...0> into an equal superposition of all
                // 2^k basis states, the starting point for amplitude amplification.
                Microsoft__Quantum__Canon__ApplyToEach.Apply((H__, q));
                
                // The range is inclusive, so n = 3 yields 1, 2, 3 and three rounds. With n of 0 or
                // less the range is empty, and only the superposition is prepared.
                foreach (var _ in new QRange(1L, n)) {
                    (phaseOracle).Apply(q);
                    groverDiffusionOperator__.Apply(q);
                }
                return QVoid.Instance;
            }
        ;

        public override void __Init__() {
            // ApplyToEach is generic, so it is fetched as an untyped callable and the element type
            // is settled when it is applied.
            this.Microsoft__Quantum__Canon__ApplyToEach = this.__Factory__.Get<ICallable>(typeof(Microsoft.Quantum.Canon.ApplyToEach<>));
            this.H__ = this.__Factory__.Get<IUnitary<Qubit>>(typeof(Microsoft.Quantum.Intrinsic.H));
            this.groverDiffusionOperator__ = this.__Factory__.Get<ICallable<IQArray<Qubit>, QVoid>>(typeof(groverDiffusionOperator));
        }

        public class In : QTuple<ValueTuple<long, IQArray<Qubit>, IAdjointable>>, IApplyData {
            public In(ValueTuple<long, IQArray<Qubit>, IAdjointable> data) : base (data) {
            }

            /// <summary>
            /// Item1 is only a count, so only the register and the oracle contribute qubits.
            /// </summary>
            IEnumerable<Qubit> IApplyData.Qubits => Qubit.Concat(new IEnumerable<Qubit>[] { ((IApplyData)Data.Item2)?.Qubits, ((IApplyData)Data.Item3)?.Qubits });
        }

        public override IApplyData __DataIn__(ValueTuple<long, IQArray<Qubit>, IAdjointable> data) => new In(data);

        public override IApplyData __DataOut__(QVoid data) => data;

        /// <summary>
        /// Runs groverSearch on the given factory with the round count, register and phase oracle,
        /// returning a task that completes when the loop ends.
        /// </summary>
        public static System.Threading.Tasks.Task<QVoid> Run(IOperationFactory __m__, long n, IQArray<Qubit> q, IAdjointable phaseOracle) {
            return __m__.Run<groverSearch, ValueTuple<long, IQArray<Qubit>, IAdjointable>, QVoid>((n, q, phaseOracle));
        }

    }
}
