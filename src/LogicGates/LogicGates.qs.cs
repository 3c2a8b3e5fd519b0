#pragma warning disable 1591
using System;
using Microsoft.Quantum.Simulation.Core;

namespace LogicGates
{
    /// # Summary
    /// Deutsch's Algorithm
    /// Determines if f is [constant|balanced] using only one query
    /// Inputs:
    ///     1. The type of function that we want to apply.
    /// Output:
    ///     1. The type of the function (that we want to apply) given by the user [constant or balanced].
    [global::Microsoft.Quantum.Simulation.Core.SourceLocation("C:\\Users\\valvalin\\Desktop\\Fizyka-kwantowa\\LogicGates.qs", global::Microsoft.Quantum.Simulation.Core.OperationFunctor.Body, 95, 110)]
    public class Deutsch : global::Microsoft.Quantum.Simulation.Core.Operation<global::System.Int64, global::Microsoft.Quantum.Simulation.Core.QVoid>, global::Microsoft.Quantum.Simulation.Core.ICallable, global::Microsoft.Quantum.Simulation.Core.IApplyData
    {
        /// <summary>
        /// Deutsch receives only the oracle selector and owns both qubits itself. The factory
        /// passed to the base is the one __Init__ later asks for every gate and for func.
        /// </summary>
        public Deutsch(global::Microsoft.Quantum.Simulation.Core.IOperationFactory m) : base (m)
        {
        }

        /// <summary>
        /// Short and namespace-qualified names under which the runtime identifies this operation.
        /// </summary>
        String global::Microsoft.Quantum.Simulation.Core.ICallable.Name => "Deutsch";
        String global::Microsoft.Quantum.Simulation.Core.ICallable.FullName => "LogicGates.Deutsch";

        /// <summary>
        /// Allocate hands out fresh qubits and Release returns them. The body pairs each Allocate
        /// with a Release in a finally block.
        /// </summary>
        protected global::Microsoft.Quantum.Intrinsic.Allocate Allocate__ { get; set; }
        protected global::Microsoft.Quantum.Intrinsic.Release Release__ { get; set; }
        /// <summary>
        /// X__ sets q2 to |1&gt;, and H__ both creates the superpositions before the oracle and
        /// undoes them after it.
        /// </summary>
        protected global::Microsoft.Quantum.Simulation.Core.IUnitary<global::Microsoft.Quantum.Simulation.Core.Qubit> X__ { get; set; }
        protected global::Microsoft.Quantum.Simulation.Core.IUnitary<global::Microsoft.Quantum.Simulation.Core.Qubit> H__ { get; set; }
        /// <summary>
        /// The oracle is typed as a plain callable taking (q1, q2, selector), so only its body is
        /// invoked here.
        /// </summary>
        protected global::Microsoft.Quantum.Simulation.Core.ICallable<(global::Microsoft.Quantum.Simulation.Core.Qubit,global::Microsoft.Quantum.Simulation.Core.Qubit,global::System.Int64), global::Microsoft.Quantum.Simulation.Core.QVoid> func__ { get; set; }
        /// <summary>
        /// Reset__ returns q2 to |0&gt;, Message__ emits the result text, and M__ measures q1 in
        /// the computational basis.
        /// </summary>
        protected global::Microsoft.Quantum.Simulation.Core.ICallable<global::Microsoft.Quantum.Simulation.Core.Qubit, global::Microsoft.Quantum.Simulation.Core.QVoid> Reset__ { get; set; }
        protected global::Microsoft.Quantum.Simulation.Core.ICallable<global::System.String, global::Microsoft.Quantum.Simulation.Core.QVoid> Message__ { get; set; }
        protected global::Microsoft.Quantum.Simulation.Core.ICallable<global::Microsoft.Quantum.Simulation.Core.Qubit, global::Microsoft.Quantum.Simulation.Core.Result> M__ { get; set; }

        /// <summary>
        /// Example for type 2: q2 goes |0&gt;→|1&gt;, then H gives |+&gt;|-&gt;. CNOT kicks a phase
        /// back, leaving |-&gt;|-&gt;. A second pair of H gives |1&gt;|1&gt;. q2 is reset and q1 is
        /// measured as One. For types 0 and 1, q1 returns to |0&gt; and is measured as Zero.
        /// </summary>
        public override global::System.Func<global::System.Int64, global::Microsoft.Quantum.Simulation.Core.QVoid> __Body__ => (__in__) =>
        {
            // The selector is passed on to func unchanged, and no value is rejected.
            var type = __in__;
            {
                // q1 is allocated first and its try block encloses q2's, so q2 is always released
                // before q1.
                var q1 = Allocate__.Apply();
                // The flag stays true on normal exit. The catch clears it, so the finally skips
                // Release when an exception escapes.
                bool releaseQ1 = true;
                try
                {
                    // q2 gets its own flag and try block, so its release does not depend on how
                    // q1's block ends.
                    var q2 = Allocate__.Apply();
                    bool releaseQ2 = true;
                    try
                    {
                        X__.Apply(q2);
                        H__.Apply(q1);
                        H__.Apply(q2);
                        // At this point the state is |+>|->. Types 0 and 1 leave q1 in |+>; type 1
                        // adds only a global phase of −1 by flipping q2 in |->. CNOT turns q1 into
                        // |->, and that difference is what the closing H on q1 makes measurable
                        // with a single oracle call.
                        func__.Apply((q1, q2, type));
                        H__.Apply(q1);
                        H__.Apply(q2);
                        // After the second H, q2 is |1> whatever the oracle was. It carries no
                        // answer and is reset to |0> without being read.
                        Reset__.Apply(q2);
                        // The measurement of q1 runs inside the interpolated string, after the
                        // reset. It yields Zero for the constant selectors 0 and 1 and One for
                        // every other selector.
                        Message__.Apply($"\nResult of the simulation: {M__.Apply(q1)}");
                    }
                    catch
                    {
                        // Clearing the flag before the bare rethrow keeps the original exception
                        // and stack, and stops the finally from releasing q2.
                        releaseQ2 = false;
                        // The exception then reaches the outer catch, which clears q1's flag in
                        // the same way.
                        throw;
                    }
                    finally
                    {
                        if (releaseQ2)
                        {
                            // Reached only on normal completion, which returns q2 to the pool
                            // while q1 is still held.
                            Release__.Apply(q2);
                        }
                    }
                }
                catch
                {
                    // Same rule as for q2: no release of q1 once an exception has escaped.
                    releaseQ1 = false;
                    throw;
                }
                finally
                {
                    if (releaseQ1)
                    {
                        // Released last, after the message has been emitted, so q1 has already
                        // been measured.
                        Release__.Apply(q1);
                    }
                }
                // QVoid.Instance is the unit value returned by an operation that has no output.
                return QVoid.Instance;
            }
        };
        /// <summary>
        /// Fills every property the body uses. The oracle func is obtained through the same factory
        /// as the intrinsic gates and is not constructed directly.
        /// </summary>
        public override void __Init__()
        {
            Allocate__ = this.__Factory__.Get<global::Microsoft.Quantum.Intrinsic.Allocate>(typeof(global::Microsoft.Quantum.Intrinsic.Allocate));
            Release__ = this.__Factory__.Get<global::Microsoft.Quantum.Intrinsic.Release>(typeof(global::Microsoft.Quantum.Intrinsic.Release));
            X__ = this.__Factory__.Get<global::Microsoft.Quantum.Simulation.Core.IUnitary<global::Microsoft.Quantum.Simulation.Core.Qubit>>(typeof(global::Microsoft.Quantum.Intrinsic.X));
            H__ = this.__Factory__.Get<global::Microsoft.Quantum.Simulation.Core.IUnitary<global::Microsoft.Quantum.Simulation.Core.Qubit>>(typeof(global::Microsoft.Quantum.Intrinsic.H));
            func__ = this.__Factory__.Get<global::Microsoft.Quantum.Simulation.Core.ICallable<(global::Microsoft.Quantum.Simulation.Core.Qubit,global::Microsoft.Quantum.Simulation.Core.Qubit,global::System.Int64), global::Microsoft.Quantum.Simulation.Core.QVoid>>(typeof(global::LogicGates.func));
            Reset__ = this.__Factory__.Get<global::Microsoft.Quantum.Simulation.Core.ICallable<global::Microsoft.Quantum.Simulation.Core.Qubit, global::Microsoft.Quantum.Simulation.Core.QVoid>>(typeof(global::Microsoft.Quantum.Intrinsic.Reset));
            Message__ = this.__Factory__.Get<global::Microsoft.Quantum.Simulation.Core.ICallable<global::System.String, global::Microsoft.Quantum.Simulation.Core.QVoid>>(typeof(global::Microsoft.Quantum.Intrinsic.Message));
            M__ = this.__Factory__.Get<global::Microsoft.Quantum.Simulation.Core.ICallable<global::Microsoft.Quantum.Simulation.Core.Qubit, global::Microsoft.Quantum.Simulation.Core.Result>>(typeof(global::Microsoft.Quantum.Intrinsic.M));
        }

        /// <summary>
        /// The single Int64 input is wrapped in a QTuple. It carries no qubits, so no custom In
        /// type is needed.
        /// </summary>
        public override global::Microsoft.Quantum.Simulation.Core.IApplyData __DataIn__(global::System.Int64 data) => new global::Microsoft.Quantum.Simulation.Core.QTuple<global::System.Int64>(data);
        /// <summary>
        /// QVoid already implements IApplyData, so the output is returned as is.
        /// </summary>
        public override global::Microsoft.Quantum.Simulation.Core.IApplyData __DataOut__(global::Microsoft.Quantum.Simulation.Core.QVoid data) => data;

        /// # Summary
        /// Deutsch's Algorithm
        /// Determines if f is [constant|balanced] using only one query
        /// Inputs:
        ///     1. The type of function that we want to apply.
        /// Output:
        ///     1. The type of the function (that we want to apply) given by the user [constant or balanced].
        public static global::System.Threading.Tasks.Task<global::Microsoft.Quantum.Simulation.Core.QVoid> Run(global::Microsoft.Quantum.Simulation.Core.IOperationFactory __m__, global::System.Int64 type)
        {
            // Runs Deutsch on the given factory, usually a simulator, and completes when the body
            // has emitted its result.
            return __m__.Run<global::LogicGates.Deutsch, global::System.Int64, global::Microsoft.Quantum.Simulation.Core.QVoid>(type);
        }
    }

    /// # Summary
    /// Apply the given oracle
    /// Input:
    ///     1. The type of function that we want to apply.
    /// Output:
    ///     1. /
    [global::Microsoft.Quantum.Simulation.Core.SourceLocation("C:\\Users\\valvalin\\Desktop\\Fizyka-kwantowa\\LogicGates.qs", global::Microsoft.Quantum.Simulation.Core.OperationFunctor.Body, 110, 126)]
    public class func : global::Microsoft.Quantum.Simulation.Core.Operation<(global::Microsoft.Quantum.Simulation.Core.Qubit,global::Microsoft.Quantum.Simulation.Core.Qubit,global::System.Int64), global::Microsoft.Quantum.Simulation.Core.QVoid>, global::Microsoft.Quantum.Simulation.Core.ICallable, global::Microsoft.Quantum.Simulation.Core.IApplyData
    {
        /// <summary>
        /// func maps |x,y&gt; to |x, y XOR f(x)&gt; with x in q1 and y in q2. Selector 0 gives
        /// f(x)=0, 1 gives f(x)=1, and any other value gives f(x)=x. It neither allocates, measures
        /// nor releases qubits, so callers own q1 and q2.
        /// </summary>
        public func(global::Microsoft.Quantum.Simulation.Core.IOperationFactory m) : base (m)
        {
        }

        /// <summary>
        /// Names used by the runtime to refer to the oracle operation.
        /// </summary>
        String global::Microsoft.Quantum.Simulation.Core.ICallable.Name => "func";
        String global::Microsoft.Quantum.Simulation.Core.ICallable.FullName => "LogicGates.func";

        /// <summary>
        /// Gates resolved in __Init__: identity and X act on q2 only, and CNOT uses q1 as control
        /// and q2 as target.
        /// </summary>
        protected global::Microsoft.Quantum.Simulation.Core.IUnitary<global::Microsoft.Quantum.Simulation.Core.Qubit> I__ { get; set; }
        protected global::Microsoft.Quantum.Simulation.Core.IUnitary<global::Microsoft.Quantum.Simulation.Core.Qubit> X__ { get; set; }
        protected global::Microsoft.Quantum.Simulation.Core.IUnitary<(global::Microsoft.Quantum.Simulation.Core.Qubit,global::Microsoft.Quantum.Simulation.Core.Qubit)> CNOT__ { get; set; }

        /// <summary>
        /// Exactly one gate is applied per call. The oracle is queried once, which is the whole
        /// point of Deutsch's algorithm.
        /// </summary>
        public override global::System.Func<(global::Microsoft.Quantum.Simulation.Core.Qubit,global::Microsoft.Quantum.Simulation.Core.Qubit,global::System.Int64), global::Microsoft.Quantum.Simulation.Core.QVoid> __Body__ => (__in__) =>
        {
            // The tuple is deconstructed in the same order Deutsch and Run pass it: first qubit,
            // second qubit, selector.
            var (q1,q2,type) = __in__;
            {
                // Selector 0 applies identity. The state is unchanged, and the branch makes the
                // constant-zero oracle an explicit step.
                if ((type == 0L))
                {
                    I__.Apply(q2);
                }
                else
                {
                    // Selector 1 flips q2 regardless of q1. Every other value, including negatives
                    // and large numbers, falls through to the CNOT branch.
                    if ((type == 1L))
                    {
                        X__.Apply(q2);
                    }
                    else
                    {
                        CNOT__.Apply((q1, q2));
                    }
                }

                // The oracle has no classical output; its effect lives only in the qubits' state.
                return QVoid.Instance;
            }
        };
        /// <summary>
        /// Resolves the three gates the body uses. Calling the body before this leaves them null.
        /// </summary>
        public override void __Init__()
        {
            I__ = this.__Factory__.Get<global::Microsoft.Quantum.Simulation.Core.IUnitary<global::Microsoft.Quantum.Simulation.Core.Qubit>>(typeof(global::Microsoft.Quantum.Intrinsic.I));
            X__ = this.__Factory__.Get<global::Microsoft.Quantum.Simulation.Core.IUnitary<global::Microsoft.Quantum.Simulation.Core.Qubit>>(typeof(global::Microsoft.Quantum.Intrinsic.X));
            CNOT__ = this.__Factory__.Get<global::Microsoft.Quantum.Simulation.Core.IUnitary<(global::Microsoft.Quantum.Simulation.Core.Qubit,global::Microsoft.Quantum.Simulation.Core.Qubit)>>(typeof(global::Microsoft.Quantum.Intrinsic.CNOT));
        }


        /// # Summary
        /// Apply the given oracle
        /// Input:
        ///     1. The type of function that we want to apply.
        /// Output:
        ///     1. /
        public class In : global::Microsoft.Quantum.Simulation.Core.QTuple<(global::Microsoft.Quantum.Simulation.Core.Qubit,global::Microsoft.Quantum.Simulation.Core.Qubit,global::System.Int64)>, global::Microsoft.Quantum.Simulation.Core.IApplyData
        {
            /// <summary>
            /// Wraps the (q1, q2, selector) tuple so the runtime can inspect the call's arguments.
            /// </summary>
            public In((global::Microsoft.Quantum.Simulation.Core.Qubit,global::Microsoft.Quantum.Simulation.Core.Qubit,global::System.Int64) data) : base (data)
            {
            }

            #nullable enable
            /// <summary>
            /// Lists the qubits the call touches, in the order q1 then q2. The Int64 selector is
            /// not a qubit and is left out.
            /// </summary>
            System.Collections.Generic.IEnumerable<global::Microsoft.Quantum.Simulation.Core.Qubit>? global::Microsoft.Quantum.Simulation.Core.IApplyData.Qubits
            {
                get
                {
                    { yield return this.Data.Item1; }
                    { yield return this.Data.Item2; }
                    // Ends the sequence after exactly two qubits.
                    yield break;
                }
            }

            #nullable disable
        }
        /// <summary>
        /// Uses In rather than a bare QTuple so the qubits in the argument are exposed through
        /// Qubits.
        /// </summary>
        public override global::Microsoft.Quantum.Simulation.Core.IApplyData __DataIn__((global::Microsoft.Quantum.Simulation.Core.Qubit,global::Microsoft.Quantum.Simulation.Core.Qubit,global::System.Int64) data) => new In(data);
        /// <summary>
        /// No output, so the QVoid value is returned unchanged.
        /// </summary>
        public override global::Microsoft.Quantum.Simulation.Core.IApplyData __DataOut__(global::Microsoft.Quantum.Simulation.Core.QVoid data) => data;

        /// # Summary
        /// Apply the given oracle
        /// Input:
        ///     1. The type of function that we want to apply.
        /// Output:
        ///     1. /
        public static global::System.Threading.Tasks.Task<global::Microsoft.Quantum.Simulation.Core.QVoid> Run(global::Microsoft.Quantum.Simulation.Core.IOperationFactory __m__, global::Microsoft.Quantum.Simulation.Core.Qubit q1, global::Microsoft.Quantum.Simulation.Core.Qubit q2, global::System.Int64 type)
        {
            // Callers must pass qubits they already hold. This Run allocates nothing and leaves
            // the qubits in whatever state the oracle produces.
            return __m__.Run<global::LogicGates.func, (global::Microsoft.Quantum.Simulation.Core.Qubit,global::Microsoft.Quantum.Simulation.Core.Qubit,global::System.Int64), global::Microsoft.Quantum.Simulation.Core.QVoid>((q1, q2, type));
        }
    }

    /// <summary>
    /// funcTest applies a selector-chosen gate to basis states, with no Hadamards, and returns
    /// (q2's result, q1's result) in that order. With no superposition, the outcome is fixed for
    /// each selector. Its gate mapping is defined on its own and does not call func.
    /// </summary>
    [global::Microsoft.Quantum.Simulation.Core.SourceLocation("C:\\Users\\valvalin\\Desktop\\Fizyka-kwantowa\\LogicGates.qs", global::Microsoft.Quantum.Simulation.Core.OperationFunctor.Body, 126, 147)]
    public class funcTest : global::Microsoft.Quantum.Simulation.Core.Operation<global::System.Int64, (global::Microsoft.Quantum.Simulation.Core.Result,global::Microsoft.Quantum.Simulation.Core.Result)>, global::Microsoft.Quantum.Simulation.Core.ICallable, global::Microsoft.Quantum.Simulation.Core.IApplyData
    {
        /// <summary>
        /// Constructed by the factory like the other operations, which also supplies the gates
        /// later set in __Init__.
        /// </summary>
        public funcTest(global::Microsoft.Quantum.Simulation.Core.IOperationFactory m) : base (m)
        {
        }

        /// <summary>
        /// Names under which the runtime identifies this test operation.
        /// </summary>
        String global::Microsoft.Quantum.Simulation.Core.ICallable.Name => "funcTest";
        String global::Microsoft.Quantum.Simulation.Core.ICallable.FullName => "LogicGates.funcTest";

        /// <summary>
        /// The qubit lifecycle, the gates and measurement the body needs, all set in __Init__.
        /// </summary>
        protected global::Microsoft.Quantum.Intrinsic.Allocate Allocate__ { get; set; }
        protected global::Microsoft.Quantum.Intrinsic.Release Release__ { get; set; }
        protected global::Microsoft.Quantum.Simulation.Core.IUnitary<global::Microsoft.Quantum.Simulation.Core.Qubit> X__ { get; set; }
        protected global::Microsoft.Quantum.Simulation.Core.IUnitary<global::Microsoft.Quantum.Simulation.Core.Qubit> I__ { get; set; }
        protected global::Microsoft.Quantum.Simulation.Core.IUnitary<(global::Microsoft.Quantum.Simulation.Core.Qubit,global::Microsoft.Quantum.Simulation.Core.Qubit)> CNOT__ { get; set; }
        protected global::Microsoft.Quantum.Simulation.Core.ICallable<global::Microsoft.Quantum.Simulation.Core.Qubit, global::Microsoft.Quantum.Simulation.Core.Result> M__ { get; set; }

        /// <summary>
        /// Example: selector 0 sends q2 from |0&gt; to |1&gt; and back to |0&gt;, returning (Zero,
        /// Zero). Selector 1 returns (One, Zero). Any other selector returns (One, Zero) as well,
        /// because the CNOT control q1 is |0&gt;.
        /// </summary>
        public override global::System.Func<global::System.Int64, (global::Microsoft.Quantum.Simulation.Core.Result,global::Microsoft.Quantum.Simulation.Core.Result)> __Body__ => (__in__) =>
        {
            // Any Int64 is accepted. Only 0 and 1 pick their own branches.
            var type = __in__;
            {
                // Both qubits are allocated before the try block and share one flag, so they are
                // released together.
                var q1 = Allocate__.Apply();
                var q2 = Allocate__.Apply();
                // Cleared by the catch, so neither qubit is released when an exception escapes.
                bool releaseQubits = true;
                try
                {
                    X__.Apply(q2);
                    I__.Apply(q1);
                    // q2 is |1> here and q1 is |0>. Selector 0 applies X a second time, returning
                    // q2 to |0>.
                    if ((type == 0L))
                    {
                        X__.Apply(q2);
                    }
                    else
                    {
                        // Selector 1 applies identity, so q2 stays |1>. The else branch's CNOT has
                        // control q1 at |0>, so q2 also stays |1> there.
                        if ((type == 1L))
                        {
                            I__.Apply(q2);
                        }
                        else
                        {
                            CNOT__.Apply((q1, q2));
                        }
                    }

                    // Both measurements are taken before the finally releases the qubits. The
                    // first tuple item is q2's result and the second is q1's, which only ever sees
                    // identity and is always Zero.
                    return (M__.Apply(q2), M__.Apply(q1));
                }
                catch
                {
                    // Same pattern as in Deutsch: clear the flag, then rethrow without wrapping.
                    releaseQubits = false;
                    throw;
                }
                finally
                {
                    // Only on normal return. Release runs after the measured tuple has been built.
                    if (releaseQubits)
                    {
                        // q1 is released before q2, the reverse of allocation order within the
                        // same finally.
                        Release__.Apply(q1);
                        Release__.Apply(q2);
                    }
                }
            }
        };
        /// <summary>
        /// Resolves the six dependencies. X__, I__ and CNOT__ are all used by the body depending on
        /// the selector.
        /// </summary>
        public override void __Init__()
        {
            Allocate__ = this.__Factory__.Get<global::Microsoft.Quantum.Intrinsic.Allocate>(typeof(global::Microsoft.Quantum.Intrinsic.Allocate));
            Release__ = this.__Factory__.Get<global::Microsoft.Quantum.Intrinsic.Release>(typeof(global::Microsoft.Quantum.Intrinsic.Release));
            X__ = this.__Factory__.Get<global::Microsoft.Quantum.Simulation.Core.IUnitary<global::Microsoft.Quantum.Simulation.Core.Qubit>>(typeof(global::Microsoft.Quantum.Intrinsic.X));
            I__ = this.__Factory__.Get<global::Microsoft.Quantum.Simulation.Core.IUnitary<global::Microsoft.Quantum.Simulation.Core.Qubit>>(typeof(global::Microsoft.Quantum.Intrinsic.I));
            CNOT__ = this.__Factory__.Get<global::Microsoft.Quantum.Simulation.Core.IUnitary<(global::Microsoft.Quantum.Simulation.Core.Qubit,global::Microsoft.Quantum.Simulation.Core.Qubit)>>(typeof(global::Microsoft.Quantum.Intrinsic.CNOT));
            M__ = this.__Factory__.Get<global::Microsoft.Quantum.Simulation.Core.ICallable<global::Microsoft.Quantum.Simulation.Core.Qubit, global::Microsoft.Quantum.Simulation.Core.Result>>(typeof(global::Microsoft.Quantum.Intrinsic.M));
        }

        /// <summary>
        /// The Int64 selector input is wrapped in a QTuple with no qubits.
        /// </summary>
        public override global::Microsoft.Quantum.Simulation.Core.IApplyData __DataIn__(global::System.Int64 data) => new global::Microsoft.Quantum.Simulation.Core.QTuple<global::System.Int64>(data);
        /// <summary>
        /// The pair of results is wrapped in Out so it can be passed as IApplyData.
        /// </summary>
        public override global::Microsoft.Quantum.Simulation.Core.IApplyData __DataOut__((global::Microsoft.Quantum.Simulation.Core.Result,global::Microsoft.Quantum.Simulation.Core.Result) data) => new Out(data);

        public static global::System.Threading.Tasks.Task<(global::Microsoft.Quantum.Simulation.Core.Result,global::Microsoft.Quantum.Simulation.Core.Result)> Run(global::Microsoft.Quantum.Simulation.Core.IOperationFactory __m__, global::System.Int64 type)
        {
            // Callers await the Task to get the (q2, q1) result pair of one run, and repeat to
            // collect tallies.
            return __m__.Run<global::LogicGates.funcTest, global::System.Int64, (global::Microsoft.Quantum.Simulation.Core.Result,global::Microsoft.Quantum.Simulation.Core.Result)>(type);
        }

        /// <summary>
        /// Carries funcTest's (Result, Result) output through the IApplyData interface.
        /// </summary>
        public class Out : global::Microsoft.Quantum.Simulation.Core.QTuple<(global::Microsoft.Quantum.Simulation.Core.Result,global::Microsoft.Quantum.Simulation.Core.Result)>, global::Microsoft.Quantum.Simulation.Core.IApplyData
        {
            /// <summary>
            /// Stores the result pair as given, in q2-then-q1 order.
            /// </summary>
            public Out((global::Microsoft.Quantum.Simulation.Core.Result,global::Microsoft.Quantum.Simulation.Core.Result) data) : base (data)
            {
            }

            #nullable enable
            /// <summary>
            /// Results are classical values, so no qubits are reported.
            /// </summary>
            global::System.Collections.Generic.IEnumerable<global::Microsoft.Quantum.Simulation.Core.Qubit>? global::Microsoft.Quantum.Simulation.Core.IApplyData.Qubits => null;
            #nullable disable
        }
    }

    /// # Summary
    /// Display measurments.
    /// Input:
    ///     1. Number of q1 single true values after measurment;
    ///     2. Number of q2 single true values after measurment;
    ///     3. Number of q1 single false values after measurment;
    ///     4. Number of q2 single false values after measurment;
    /// Output: /
    /// After execution multiple times, we should see below measurments:
    ///     q1 may be only [0|1] value.
    ///     q2 for x=1 - [0|1], for x=1 - constant function [0|1], for x=1 - balances function [1|0].
    /// Example of execution for x=0, constant function, q1 = 0 or =1, q2 = 1:
    ///  .------------------.
    /// |--------| Q1 | Q2 |
    /// |------------------|
    /// | trues  | 0  | 10 |
    /// |------------------|
    /// | falses | 10  | 0 |
    ///  .------------------.
    [global::Microsoft.Quantum.Simulation.Core.SourceLocation("C:\\Users\\valvalin\\Desktop\\Fizyka-kwantowa\\LogicGates.qs", global::Microsoft.Quantum.Simulation.Core.OperationFunctor.Body, 147, 193)]
    public class Display : global::Microsoft.Quantum.Simulation.Core.Operation<(global::System.Int64,global::System.Int64,global::System.Int64,global::System.Int64), global::Microsoft.Quantum.Simulation.Core.QVoid>, global::Microsoft.Quantum.Simulation.Core.ICallable, global::Microsoft.Quantum.Simulation.Core.IApplyData
    {
        /// <summary>
        /// Display receives four tallies and prints a framed table of them. The total of q1's
        /// counts decides which table layout is used.
        /// </summary>
        public Display(global::Microsoft.Quantum.Simulation.Core.IOperationFactory m) : base (m)
        {
        }

        /// <summary>
        /// Names under which the runtime identifies the display operation.
        /// </summary>
        String global::Microsoft.Quantum.Simulation.Core.ICallable.Name => "Display";
        String global::Microsoft.Quantum.Simulation.Core.ICallable.FullName => "LogicGates.Display";

        /// <summary>
        /// The only dependency: every table line goes out through Message.
        /// </summary>
        protected global::Microsoft.Quantum.Simulation.Core.ICallable<global::System.String, global::Microsoft.Quantum.Simulation.Core.QVoid> Message__ { get; set; }

        /// <summary>
        /// Each layout emits seven lines. Opening and closing blank lines are added through the \n
        /// in the first and last strings.
        /// </summary>
        public override global::System.Func<(global::System.Int64,global::System.Int64,global::System.Int64,global::System.Int64), global::Microsoft.Quantum.Simulation.Core.QVoid> __Body__ => (__in__) =>
        {
            // According to the documentation, t1 and t2 are true counts for q1 and q2, and f1 and
            // f2 are the matching false counts.
            var (t1,t2,f1,f2) = __in__;
            {
                // Only q1's total decides the layout. t2 and f2 are printed but never checked
                // against it.
                var result = t1 + f1;

                // For 10 runs: with t1=0, f1=10, t2=10, f2=0, the trues line reads "| trues  | 0
                // | 10  |". Two spaces follow each number for one- and two-digit counts.
                if ((result == 10L))
                {
                    Message__.Apply($"\n.------------------.");
                    Message__.Apply($"|--------| Q1 | Q2 |");
                    Message__.Apply($"|------------------|");
                    Message__.Apply($"| trues  | {t1}  | {t2}  |");
                    Message__.Apply($"|------------------|");
                    Message__.Apply($"| falses | {f1}  | {f2}  |");
                    Message__.Apply($".------------------.\n");
                    // Returning inside each branch ends the body right after its table.
                    return QVoid.Instance;
                }

                else
                {
                    // For 100 runs, one space follows each count, so a count of 100 keeps the
                    // columns roughly aligned.
                    if ((result == 100L))
                    {
                        Message__.Apply($"\n.------------------.");
                        Message__.Apply($"|--------| Q1 | Q2 |");
                        Message__.Apply($"|------------------|");
                        Message__.Apply($"| trues  | {t1} | {t2} |");
                        Message__.Apply($"|------------------|");
                        Message__.Apply($"| falses | {f1} | {f2} |");
                        Message__.Apply($".------------------.\n");
                        return QVoid.Instance;
                    }

                    else
                    {
                        // For 1000 runs, the frame widens by four characters to fit four-digit
                        // counts, with two spaces of padding.
                        if ((result == 1000L))
                        {
                            Message__.Apply($"\n.----------------------.");
                            Message__.Apply($"|--------|  Q1  |  Q2  |");
                            Message__.Apply($"|----------------------|");
                            Message__.Apply($"| trues  | {t1}  | {t2}  |");
                            Message__.Apply($"|----------------------|");
                            Message__.Apply($"| falses | {f1}  | {f2}  |");
                            Message__.Apply($".----------------------.\n");
                            return QVoid.Instance;
                        }

                        else
                        {
                            // For 10000 runs, the wide frame is used with single-space padding for
                            // five-digit counts.
                            if ((result == 10000L))
                            {
                                Message__.Apply($"\n.----------------------.");
                                Message__.Apply($"|--------|  Q1  |  Q2  |");
                                Message__.Apply($"|----------------------|");
                                Message__.Apply($"| trues  | {t1} | {t2} |");
                                Message__.Apply($"|----------------------|");
                                Message__.Apply($"| falses | {f1} | {f2} |");
                                Message__.Apply($".----------------------.\n");
                                return QVoid.Instance;
                            }

                            else
                            {
                                // Any other total, including 0, prints nothing at all.
                                return QVoid.Instance;
                            }
                        }
                    }
                }
            }
        };
        /// <summary>
        /// Resolves Message, the only operation the body calls.
        /// </summary>
        public override void __Init__()
        {
            Message__ = this.__Factory__.Get<global::Microsoft.Quantum.Simulation.Core.ICallable<global::System.String, global::Microsoft.Quantum.Simulation.Core.QVoid>>(typeof(global::Microsoft.Quantum.Intrinsic.Message));
        }

        /// <summary>
        /// Wraps the four counts in Display's own In type, which reports no qubits.
        /// </summary>
        public override global::Microsoft.Quantum.Simulation.Core.IApplyData __DataIn__((global::System.Int64,global::System.Int64,global::System.Int64,global::System.Int64) data) => new In(data);
        /// <summary>
        /// No output, so the QVoid value is returned as is.
        /// </summary>
        public override global::Microsoft.Quantum.Simulation.Core.IApplyData __DataOut__(global::Microsoft.Quantum.Simulation.Core.QVoid data) => data;

        /// # Summary
        /// Display measurments.
        /// Input:
        ///     1. Number of q1 single true values after measurment;
        ///     2. Number of q2 single true values after measurment;
        ///     3. Number of q1 single false values after measurment;
        ///     4. Number of q2 single false values after measurment;
        /// Output: /
        /// After execution multiple times, we should see below measurments:
        ///     q1 may be only [0|1] value.
        ///     q2 for x=1 - [0|1], for x=1 - constant function [0|1], for x=1 - balances function [1|0].
        /// Example of execution for x=0, constant function, q1 = 0 or =1, q2 = 1:
        ///  .------------------.
        /// |--------| Q1 | Q2 |
        /// |------------------|
        /// | trues  | 0  | 10 |
        /// |------------------|
        /// | falses | 10  | 0 |
        ///  .------------------.
        public static global::System.Threading.Tasks.Task<global::Microsoft.Quantum.Simulation.Core.QVoid> Run(global::Microsoft.Quantum.Simulation.Core.IOperationFactory __m__, global::System.Int64 t1, global::System.Int64 t2, global::System.Int64 f1, global::System.Int64 f2)
        {
            // Callers pass the counts in the order t1, t2, f1, f2, which is not the q1 true/false,
            // q2 true/false order.
            return __m__.Run<global::LogicGates.Display, (global::System.Int64,global::System.Int64,global::System.Int64,global::System.Int64), global::Microsoft.Quantum.Simulation.Core.QVoid>((t1, t2, f1, f2));
        }
        /// <summary>
        /// Input wrapper for the four Int64 counts.
        /// </summary>
        public class In : global::Microsoft.Quantum.Simulation.Core.QTuple<(global::System.Int64,global::System.Int64,global::System.Int64,global::System.Int64)>, global::Microsoft.Quantum.Simulation.Core.IApplyData
        {
            /// <summary>
            /// Stores the four-tuple as given, in the order (t1, t2, f1, f2).
            /// </summary>
            public In((global::System.Int64,global::System.Int64,global::System.Int64,global::System.Int64) data) : base (data)
            {
            }

            #nullable enable
            /// <summary>
            /// The input is purely classical, so Qubits is null.
            /// </summary>
            global::System.Collections.Generic.IEnumerable<global::Microsoft.Quantum.Simulation.Core.Qubit>? global::Microsoft.Quantum.Simulation.Core.IApplyData.Qubits => null;
            #nullable disable
        }
    }
}
#pragma warning restore 1591
