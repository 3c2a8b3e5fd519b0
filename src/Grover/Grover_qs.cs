/*
 * Runs a Grover search over a qubit register as simulator operations. groverSearch puts the
 * register into superposition and then runs n rounds, each applying sudokuOracle and then
 * groverDiffusionOperator to the same array. sudokuOracle flips the sign of basis states of the
 * first four qubits whose pairs (0,1), (0,2), (1,3) and (2,3) all differ. It borrows ancilla
 * qubits for this and returns them afterwards. groverDiffusionOperator reflects the register about
 * the uniform superposition. Each class resolves the operations it calls in __Init__, which must
 * run before __Body__, and TestSudokuOracle runs the oracle on four zero qubits and measures them.
 */
#pragma warning disable 1591

namespace Grover
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.Quantum.Canon;
    using Microsoft.Quantum.Core;
    using Microsoft.Quantum.Intrinsic;
    using Microsoft.Quantum.Simulation.Core;
    
    
    /// <summary>
    /// # Summary
    /// Performs a specified number of queries on an Oracle
    /// </summary>
    [Microsoft.Quantum.Simulation.Core.SourceLocationAttribute("C:\\Users\\qdev\\Desktop\\Fizyka-kwantowa\\Grover.qs", (Microsoft.Quantum.Simulation.Core.OperationFunctor)0, 28, 38)]
    public partial class groverSearch : Operation<(IQArray<Qubit>,Int64), QVoid>, ICallable
    {
        /// <summary>
        /// The factory passed here is the one __Init__ later uses to resolve ApplyToEach, H,
        /// sudokuOracle and groverDiffusionOperator.
        /// </summary>
        public groverSearch(IOperationFactory m) : 
                base(m)
        {
        }
        
        string Microsoft.Quantum.Simulation.Core.ICallable.Name
        {
            get
            {
                // Short name reported through ICallable; FullName below prefixes it with the
                // Grover namespace.
                return "groverSearch";
            }
        }
        
        /// <summary>
        /// Fully qualified name for the callable.
        /// </summary>
        string Microsoft.Quantum.Simulation.Core.ICallable.FullName
        {
            get
            {
                return "Grover.groverSearch";
            }
        }
        
        /// <summary>
        /// Reference to the callable corresponding to Microsoft.Quantum.Canon.ApplyToEach.
        /// </summary>
        protected ICallable @Microsoft__Quantum__Canon__ApplyToEach
        {
            // Stored as an untyped ICallable because ApplyToEach is generic; its Apply takes a
            // tuple of an operation and the array to apply it to.
            get;
            set;
        }
        
        /// <summary>
        /// Reference to the callable corresponding to Microsoft.Quantum.Intrinsic.H.
        /// </summary>
        protected IUnitary<Qubit> H__
        {
            // Passed as a value to ApplyToEach in the body rather than applied to one qubit
            // directly.
            get;
            set;
        }
        
        /// <summary>
        /// Reference to the callable containing the quantum implementation of sudokuOracle__
        /// </summary>
        protected ICallable<IQArray<Qubit>, QVoid> sudokuOracle__
        {
            // Resolved in __Init__ to the sudokuOracle class in this file, so each round of the
            // search runs that oracle.
            get;
            set;
        }
        
        /// <summary>
        /// Reference to the callable containing the quantum implementation of groverDiffusionOperator__
        /// </summary>
        protected ICallable<IQArray<Qubit>, QVoid> groverDiffusionOperator__
        {
            get;
            set;
        }
        
        /// <summary>
        /// Implementation of the quantum part of the corresponding operation.
        /// </summary>
        public override Func<ValueTuple<IQArray<Qubit>,Int64>, QVoid> @__Body__
        {
            get
            {
                // The body neither allocates nor measures qubits: it only transforms the caller's
                // register, and the caller reads the outcome afterwards.
                return (__in__ => 
                {
                    var (q,n) = __in__;
                    // If q starts all zero, H on each qubit gives every basis state equal
                    // amplitude; for 4 qubits that is 16 states with amplitude 1/4 each.
                    @Microsoft__Quantum__Canon__ApplyToEach.Apply((@H__, q));
                    // QRange(1, n) includes both ends, so the loop runs n times: n = 3 visits i =
                    // 1, 2, 3, while n of 0 or less gives an empty range and only the H layer is
                    // applied. The loop variable i is not read.
                    foreach (var i in new QRange(1L, n))
                    {
                        // Oracle first, then diffusion: the oracle marks the wanted states by
                        // sign, and the reflection turns that sign into higher amplitude. The
                        // oracle indexes q[0] to q[3], so q needs at least four qubits.
                        this.sudokuOracle__.Apply(q);
                        this.groverDiffusionOperator__.Apply(q);
                    }
                    
                    return QVoid.Instance;
                });
            }
        }
        
        /// <summary>
        /// Initializes this operation.
        /// </summary>
        public override void __Init__()
        {
            // Every property read by __Body__ is assigned here; until __Init__ has run they are
            // null. ApplyToEach is looked up by its open generic type.
            this.@Microsoft__Quantum__Canon__ApplyToEach = this.__Factory__.Get<ICallable>(typeof(global::Microsoft.Quantum.Canon.ApplyToEach<>));
            this.@H__ = this.__Factory__.Get<IUnitary<Qubit>>(typeof(global::Microsoft.Quantum.Intrinsic.H));
            this.@sudokuOracle__ = this.__Factory__.Get<ICallable<IQArray<Qubit>, QVoid>>(typeof(sudokuOracle));
            this.@groverDiffusionOperator__ = this.__Factory__.Get<ICallable<IQArray<Qubit>, QVoid>>(typeof(groverDiffusionOperator));
        }
        
        /// <summary>
        /// Wraps the argument tuple in In so the simulator can find which qubits the call touches.
        /// </summary>
        public override IApplyData __DataIn__((IQArray<Qubit>,Int64) data) => new In(data);
        public override IApplyData __DataOut__(QVoid data) => data;
        
        /// <summary>
        /// Executes groverSearch.
        /// </summary>
        /// <param name="q"></param>
        /// <param name="n"></param>
        /// <returns></returns>
        public static System.Threading.Tasks.Task<QVoid> Run(global::Microsoft.Quantum.Simulation.Core.IOperationFactory __m__, IQArray<Qubit> q, Int64 n)
        {
            // Runs through the factory, which creates and initializes the operation before
            // executing the body with (q, n).
            return __m__.Run<groverSearch, (IQArray<Qubit>,Int64), QVoid>((q, n));
        }
        
        public class In : QTuple<(IQArray<Qubit>,Int64)>, Microsoft.Quantum.Simulation.Core.IApplyData
        {
            public In((IQArray<Qubit>,Int64) data) : 
                    base(data)
            {
            }
            
            System.Collections.Generic.IEnumerable<Microsoft.Quantum.Simulation.Core.Qubit> IApplyData.Qubits
            {
                get
                {
                    // Only the qubit array supplies qubits; the Int64 count has none. The ?.
                    // yields null when Item1 is null.
                    return ((Microsoft.Quantum.Simulation.Core.IApplyData)Data.Item1)?.Qubits;
                }
            }
        }
    }
    
    /// <summary>
    /// # Summary
    /// Performs the sudoku oracle
    /// </summary>
    [Microsoft.Quantum.Simulation.Core.SourceLocationAttribute("C:\\Users\\qdev\\Desktop\\Fizyka-kwantowa\\Grover.qs", (Microsoft.Quantum.Simulation.Core.OperationFunctor)0, 38, 63)]
    public partial class sudokuOracle : Operation<IQArray<Qubit>, QVoid>, ICallable
    {
        public sudokuOracle(IOperationFactory m) : 
                base(m)
        {
        }
        
        string Microsoft.Quantum.Simulation.Core.ICallable.Name
        {
            get
            {
                return "sudokuOracle";
            }
        }
        
        /// <summary>
        /// Fully qualified name for the callable.
        /// </summary>
        string Microsoft.Quantum.Simulation.Core.ICallable.FullName
        {
            get
            {
                return "Grover.sudokuOracle";
            }
        }
        
        /// <summary>
        /// Reference to the callable corresponding to Microsoft.Quantum.Intrinsic.Allocate.
        /// </summary>
        protected Allocate @Allocate__
        {
            // Called with a count to get an array of ancillas and with no argument to get a single
            // qubit.
            get;
            set;
        }
        
        /// <summary>
        /// Reference to the callable corresponding to Microsoft.Quantum.Intrinsic.Release.
        /// </summary>
        protected Release @Release__
        {
            get;
            set;
        }
        
        /// <summary>
        /// Reference to the callable corresponding to Microsoft.Quantum.Intrinsic.CNOT.
        /// </summary>
        protected IUnitary<(Qubit,Qubit)> @CNOT__
        {
            get;
            set;
        }
        
        /// <summary>
        /// Reference to the callable corresponding to Microsoft.Quantum.Intrinsic.X.
        /// </summary>
        protected IUnitary<Qubit> @X__
        {
            get;
            set;
        }
        
        /// <summary>
        /// Reference to the callable corresponding to Microsoft.Quantum.Intrinsic.H.
        /// </summary>
        protected IUnitary<Qubit> @H__
        {
            get;
            set;
        }
        
        /// <summary>
        /// Reference to the callable corresponding to Microsoft.Quantum.Intrinsic.Reset.
        /// </summary>
        protected ICallable<Qubit, QVoid> @Reset__
        {
            // Reset and ResetAll bring ancillas back to zero before they are released.
            get;
            set;
        }
        
        /// <summary>
        /// Reference to the callable corresponding to Microsoft.Quantum.Intrinsic.ResetAll.
        /// </summary>
        protected ICallable<IQArray<Qubit>, QVoid> @ResetAll__
        {
            get;
            set;
        }
        
        /// <summary>
        /// Implementation of the quantum part of the corresponding operation.
        /// </summary>
        public override Func<IQArray<Qubit>, QVoid> @__Body__
        {
            get
            {
                return (__in__ => 
                {
                    // Only f[0] to f[3] are read; extra qubits in f are left untouched.
                    var f = __in__;
                    // Four fresh ancillas, one per compared pair; they start at zero, which the
                    // XORs below rely on.
                    var m = this.@Allocate__.Apply(4L);
                    // The catch clears this flag so the finally skips Release while an exception
                    // is propagating; on normal exit the finally releases m.
                    bool releaseM = true;
                    try
                    {
                        // Each pair of CNOTs XORs two cells into one ancilla: m[0] = f0 XOR f1 and
                        // m[1] = f0 XOR f2. Example: f = 0,1,1,0 gives m[0] = 1 and m[1] = 1.
                        @CNOT__.Apply((f[0L], m[0L]));
                        @CNOT__.Apply((f[1L], m[0L]));
                        @CNOT__.Apply((f[0L], m[1L]));
                        @CNOT__.Apply((f[2L], m[1L]));
                        // m[2] = f3 XOR f1 and m[3] = f3 XOR f2. For f = 0,1,1,0 both are 1, so
                        // all four ancillas are 1; for f = 0,0,0,0 all are 0. Read row by row as a
                        // 2x2 grid, the four pairs are its two rows and two columns.
                        @CNOT__.Apply((f[3L], m[2L]));
                        @CNOT__.Apply((f[1L], m[2L]));
                        @CNOT__.Apply((f[3L], m[3L]));
                        @CNOT__.Apply((f[2L], m[3L]));
                        // A single ancilla used as the target for the phase kickback, released at
                        // the end of its own try block before m.
                        var @q = @Allocate__.Apply();
                        bool releaseQ = true;
                        try
                        {
                            // X then H turns the zero ancilla into the minus state, on which X
                            // acts only as a factor of -1.
                            @X__.Apply(@q);
                            @H__.Apply(@q);
                            // X on q fires only when all four m qubits are 1, so only those basis
                            // states of f pick up a sign of -1. For f = 0,1,1,0 the sign flips;
                            // for f = 0,0,0,0 it does not.
                            this.@X__.Controlled.Apply((m, @q));
                            // The ancilla is still in the minus state and not entangled with f or
                            // m, so X, H and the Reset below change the rest only by an overall
                            // phase and leave q at zero for release.
                            @X__.Apply(@q);
                            @H__.Apply(@q);
                            this.@Reset__.Apply(@q);
                            // Repeating the same eight CNOTs XORs the same values into m again,
                            // and x XOR x = 0, so every m returns to zero and is no longer tied to
                            // f. This has to happen before ResetAll, which would otherwise
                            // collapse f's superposition.
                            @CNOT__.Apply((f[0L], m[0L]));
                            @CNOT__.Apply((f[1L], m[0L]));
                            @CNOT__.Apply((f[0L], m[1L]));
                            @CNOT__.Apply((f[2L], m[1L]));
                            @CNOT__.Apply((f[3L], m[2L]));
                            @CNOT__.Apply((f[1L], m[2L]));
                            @CNOT__.Apply((f[3L], m[3L]));
                            @CNOT__.Apply((f[2L], m[3L]));
                            // After uncomputation m is already zero; ResetAll makes sure of it
                            // before Release in the outer finally.
                            this.@ResetAll__.Apply(m);
                            					/// remembering to reset
                        }
                        catch
                        {
                            // Same pattern as releaseM: an exception skips releasing q and is
                            // rethrown to the outer handler.
                            releaseQ = false;
                            throw;
                        }
                        finally
                        {
                            if (releaseQ)
                            {
                                @Release__.Apply(@q);
                            }
                        }
                        
                    }
                    catch
                    {
                        releaseM = false;
                        throw;
                    }
                    finally
                    {
                        if (releaseM)
                        {
                            // Released after q, in reverse order of allocation, because the inner
                            // try closes first.
                            @Release__.Apply(m);
                        }
                    }
                    
                    return QVoid.Instance;
                });
            }
        }
        
        /// <summary>
        /// Initializes this operation.
        /// </summary>
        public override void __Init__()
        {
            // Resolves every intrinsic the body uses; must run before __Body__, since the
            // properties are empty until then.
            this.@Allocate__ = this.__Factory__.Get<Allocate>(typeof(global::Microsoft.Quantum.Intrinsic.Allocate));
            this.@Release__ = this.__Factory__.Get<Release>(typeof(global::Microsoft.Quantum.Intrinsic.Release));
            this.@CNOT__ = this.__Factory__.Get<IUnitary<(Qubit,Qubit)>>(typeof(global::Microsoft.Quantum.Intrinsic.CNOT));
            this.@X__ = this.__Factory__.Get<IUnitary<Qubit>>(typeof(global::Microsoft.Quantum.Intrinsic.X));
            this.@H__ = this.__Factory__.Get<IUnitary<Qubit>>(typeof(global::Microsoft.Quantum.Intrinsic.H));
            this.@Reset__ = this.__Factory__.Get<ICallable<Qubit, QVoid>>(typeof(global::Microsoft.Quantum.Intrinsic.Reset));
            this.@ResetAll__ = this.__Factory__.Get<ICallable<IQArray<Qubit>, QVoid>>(typeof(global::Microsoft.Quantum.Intrinsic.ResetAll));
        }
        
        /// <summary>
        /// The qubit array itself serves as the apply data, so no wrapper class is needed here.
        /// </summary>
        public override IApplyData __DataIn__(IQArray<Qubit> data) => data;
        public override IApplyData __DataOut__(QVoid data) => data;
        
        /// <summary>
        /// Executes sudokuOracle.
        /// </summary>
        /// <param name="q"></param>
        /// <returns></returns>
        public static System.Threading.Tasks.Task<QVoid> Run(global::Microsoft.Quantum.Simulation.Core.IOperationFactory __m__, IQArray<Qubit> q)
        {
            // Executes the oracle on q through the factory; q must hold at least four qubits.
            return __m__.Run<sudokuOracle, IQArray<Qubit>, QVoid>(q);
        }
    }
    
    /// <summary>
    /// # Summary
    /// Performs the Grover Diffusion operator
    /// </summary>
    [Microsoft.Quantum.Simulation.Core.SourceLocationAttribute("C:\\Users\\qdev\\Desktop\\Fizyka-kwantowa\\Grover.qs", (Microsoft.Quantum.Simulation.Core.OperationFunctor)0, 63, 72)]
    public partial class groverDiffusionOperator : Operation<IQArray<Qubit>, QVoid>, ICallable
    {
        public groverDiffusionOperator(IOperationFactory m) : 
                base(m)
        {
        }
        
        string Microsoft.Quantum.Simulation.Core.ICallable.Name
        {
            get
            {
                // Short name; FullName adds the Grover namespace.
                return "groverDiffusionOperator";
            }
        }
        
        /// <summary>
        /// Fully qualified name for the callable.
        /// </summary>
        string Microsoft.Quantum.Simulation.Core.ICallable.FullName
        {
            get
            {
                return "Grover.groverDiffusionOperator";
            }
        }
        
        /// <summary>
        /// Reference to the callable corresponding to Microsoft.Quantum.Canon.ApplyToEach.
        /// </summary>
        protected ICallable @Microsoft__Quantum__Canon__ApplyToEach
        {
            get;
            set;
        }
        
        /// <summary>
        /// Reference to the callable corresponding to Microsoft.Quantum.Intrinsic.H.
        /// </summary>
        protected IUnitary<Qubit> @H__
        {
            get;
            set;
        }
        
        /// <summary>
        /// Reference to the callable corresponding to Microsoft.Quantum.Intrinsic.X.
        /// </summary>
        protected IUnitary<Qubit> @X__
        {
            get;
            set;
        }
        
        /// <summary>
        /// Reference to the callable corresponding to Microsoft.Quantum.Intrinsic.Z.
        /// </summary>
        protected IUnitary<Qubit> @Z__
        {
            get;
            set;
        }
        
        /// <summary>
        /// Reference to the callable corresponding to Microsoft.Quantum.Arrays.Most.
        /// </summary>
        protected ICallable @Microsoft__Quantum__Arrays__Most
        {
            get;
            set;
        }
        
        /// <summary>
        /// Reference to the callable corresponding to Microsoft.Quantum.Arrays.Tail.
        /// </summary>
        protected ICallable @Microsoft__Quantum__Arrays__Tail
        {
            get;
            set;
        }
        
        /// <summary>
        /// Implementation of the quantum part of the corresponding operation.
        /// </summary>
        public override Func<IQArray<Qubit>, QVoid> @__Body__
        {
            get
            {
                return (__in__ => 
                {
                    // Works on any register size; the same array is shared with the oracle in each
                    // round of groverSearch.
                    var q = __in__;
                    // H maps the uniform superposition to all zeros, then X maps all zeros to all
                    // ones, so the next step can single that state out with one controlled gate.
                    @Microsoft__Quantum__Canon__ApplyToEach.Apply((@H__, q));
                    @Microsoft__Quantum__Canon__ApplyToEach.Apply((@X__, q));
                    // Most gives every qubit but the last as controls and Tail gives the last as
                    // target, so only the all-ones state gets a -1. With 4 qubits that is 3
                    // controls, and only 1111 flips. With one qubit the control list is empty and
                    // Z is applied directly. Tail needs a non-empty array.
                    this.@Z__.Controlled.Apply((this.@Microsoft__Quantum__Arrays__Most.Apply<IQArray<Qubit>>(q), this.@Microsoft__Quantum__Arrays__Tail.Apply<Qubit>(q)));
                    // X and then H undo the earlier layers in reverse order. The net effect flips
                    // the sign of the uniform state's component, which is a reflection about it up
                    // to an overall -1.
                    @Microsoft__Quantum__Canon__ApplyToEach.Apply((@X__, q));
                    @Microsoft__Quantum__Canon__ApplyToEach.Apply((@H__, q));
                    return QVoid.Instance;
                });
            }
        }
        
        /// <summary>
        /// Initializes this operation.
        /// </summary>
        public override void __Init__()
        {
            // Most and Tail, like ApplyToEach, are generic and resolved by their open types.
            this.@Microsoft__Quantum__Canon__ApplyToEach = this.__Factory__.Get<ICallable>(typeof(global::Microsoft.Quantum.Canon.ApplyToEach<>));
            this.@H__ = this.__Factory__.Get<IUnitary<Qubit>>(typeof(global::Microsoft.Quantum.Intrinsic.H));
            this.@X__ = this.__Factory__.Get<IUnitary<Qubit>>(typeof(global::Microsoft.Quantum.Intrinsic.X));
            this.@Z__ = this.__Factory__.Get<IUnitary<Qubit>>(typeof(global::Microsoft.Quantum.Intrinsic.Z));
            this.@Microsoft__Quantum__Arrays__Most = this.__Factory__.Get<ICallable>(typeof(global::Microsoft.Quantum.Arrays.Most<>));
            this.@Microsoft__Quantum__Arrays__Tail = this.__Factory__.Get<ICallable>(typeof(global::Microsoft.Quantum.Arrays.Tail<>));
        }
        
        public override IApplyData __DataIn__(IQArray<Qubit> data) => data;
        public override IApplyData __DataOut__(QVoid data) => data;
        
        /// <summary>
        /// Executes groverDiffusionOperator.
        /// </summary>
        /// <param name="q"></param>
        /// <returns></returns>
        public static System.Threading.Tasks.Task<QVoid> Run(global::Microsoft.Quantum.Simulation.Core.IOperationFactory __m__, IQArray<Qubit> q)
        {
            // Executes the diffusion step on q through the factory.
            return __m__.Run<groverDiffusionOperator, IQArray<Qubit>, QVoid>(q);
        }
    }
    
    /// <summary>
    /// # Summary
    /// Testing to see how sudokuOracle is working
    /// 
    /// # Input
    /// nothing
    /// 
    /// # Output
    /// all false since there is no answer
    /// </summary>
    [Microsoft.Quantum.Simulation.Core.SourceLocationAttribute("C:\\Users\\qdev\\Desktop\\Fizyka-kwantowa\\Grover.qs", (Microsoft.Quantum.Simulation.Core.OperationFunctor)0, 72, 84)]
    public partial class TestSudokuOracle : Operation<QVoid, IQArray<Result>>, ICallable
    {
        public TestSudokuOracle(IOperationFactory m) : 
                base(m)
        {
        }
        
        string Microsoft.Quantum.Simulation.Core.ICallable.Name
        {
            get
            {
                return "TestSudokuOracle";
            }
        }
        
        /// <summary>
        /// Fully qualified name for the callable.
        /// </summary>
        string Microsoft.Quantum.Simulation.Core.ICallable.FullName
        {
            get
            {
                return "Grover.TestSudokuOracle";
            }
        }
        
        /// <summary>
        /// Reference to the callable corresponding to Microsoft.Quantum.Intrinsic.Allocate.
        /// </summary>
        protected Allocate @Allocate__
        {
            get;
            set;
        }
        
        /// <summary>
        /// Reference to the callable corresponding to Microsoft.Quantum.Intrinsic.Release.
        /// </summary>
        protected Release @Release__
        {
            get;
            set;
        }
        
        /// <summary>
        /// Reference to the callable containing the quantum implementation of sudokuOracle__
        /// </summary>
        protected ICallable<IQArray<Qubit>, QVoid> sudokuOracle__
        {
            get;
            set;
        }
        
        /// <summary>
        /// Reference to the callable corresponding to Microsoft.Quantum.Intrinsic.M.
        /// </summary>
        protected ICallable<Qubit, Result> @M__
        {
            get;
            set;
        }
        
        /// <summary>
        /// Implementation of the quantum part of the corresponding operation.
        /// </summary>
        public override Func<QVoid, IQArray<Result>> @__Body__
        {
            get
            {
                return (__in__ => 
                {
                    // Four fresh qubits start in state 0000, which is the only input this test
                    // sends to the oracle.
                    var q = this.@Allocate__.Apply(4L);
                    // Cleared in the catch so that Release is skipped when an exception leaves the
                    // block.
                    bool releaseQ = true;
                    try
                    {
                        // With f = 0000 every m stays 0, so no sign is applied, and after
                        // uncomputation f is still exactly 0000.
                        this.sudokuOracle__.Apply(q);
                        // Results are gathered in the order of q, so index k holds the measurement
                        // of q[k].
                        var results =
                            new QArray<Result>();
                        foreach (var qubit in q)
                        {
                            // Add returns a new array that joins the results so far with a
                            // one-element array holding this measurement.
                            results = QArray<Result>.Add(results, new QArray<Result>(@M__.Apply(qubit)));
                        }
                        
                        // The finally runs after this return, releasing q; for this input every
                        // result is Zero, so the qubits are at zero when released.
                        return results;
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
                            @Release__.Apply(q);
                        }
                    }
                    
                });
            }
        }
        
        /// <summary>
        /// Initializes this operation.
        /// </summary>
        public override void __Init__()
        {
            this.@Allocate__ = this.__Factory__.Get<Allocate>(typeof(global::Microsoft.Quantum.Intrinsic.Allocate));
            this.@Release__ = this.__Factory__.Get<Release>(typeof(global::Microsoft.Quantum.Intrinsic.Release));
            this.@sudokuOracle__ = this.__Factory__.Get<ICallable<IQArray<Qubit>, QVoid>>(typeof(sudokuOracle));
            // sudokuOracle resolves to the class in this file, so the test runs the same oracle as
            // groverSearch.
            this.@M__ = this.__Factory__.Get<ICallable<Qubit, Result>>(typeof(global::Microsoft.Quantum.Intrinsic.M));
        }
        
        public override IApplyData __DataIn__(QVoid data) => data;
        /// <summary>
        /// The measured Result array is returned as the output apply data.
        /// </summary>
        public override IApplyData __DataOut__(IQArray<Result> data) => data;
        
        /// <summary>
        /// Executes TestSudokuOracle.
        /// </summary>
        /// <returns></returns>
        public static System.Threading.Tasks.Task<IQArray<Result>> Run(global::Microsoft.Quantum.Simulation.Core.IOperationFactory __m__)
        {
            // Takes no input, so QVoid.Instance is passed; the Task yields the four measurements.
            return __m__.Run<TestSudokuOracle, QVoid, IQArray<Result>>(QVoid.Instance);
        }
    }
}
