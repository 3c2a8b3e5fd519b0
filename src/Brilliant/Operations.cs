/*
 * Estimates the average spin of one qubit through repeated rotation and measurement, then prints
 * it. QuantumMain's body asks SpinOperation for the mean over 1000 shots at an angle of PI/2, then
 * passes the formatted number to Message. SpinOperation keeps one qubit for the whole run. Each
 * shot rotates the qubit about the X axis, measures it, maps Zero to -1 and One to +1, adds that
 * to a running sum, and resets the qubit. Each operation resolves its callees in __Init__, which
 * must run before __Body__ is used.
 */
using System;
using Microsoft.Quantum.Simulation.Core;
using System.Collections.Generic;

namespace Brilliant {
	/// <summary>
	/// Entry operation with no input and no output; its only effect is the printed message.
	/// </summary>
	public class QuantumMain : global::Microsoft.Quantum.Simulation.Core.Operation<global::Microsoft.Quantum.Simulation.Core.QVoid, global::Microsoft.Quantum.Simulation.Core.QVoid>, global::Microsoft.Quantum.Simulation.Core.ICallable, global::Microsoft.Quantum.Simulation.Core.IApplyData {
		public QuantumMain(global::Microsoft.Quantum.Simulation.Core.IOperationFactory m) : base(m) {
		}
		string global::Microsoft.Quantum.Simulation.Core.ICallable.Name {
			get { return "QuantumMain"; }
		}
		string global::Microsoft.Quantum.Simulation.Core.ICallable.FullName {
			get { return "Brilliant.QuantumMain"; }
		}

		/// <summary>
		/// These callee properties stay unset until __Init__ fills them from the factory.
		/// </summary>
		protected global::Microsoft.Quantum.Simulation.Core.ICallable<global::System.ValueTuple<double,long>, double> SpinOperation__ { get; set; }
		protected global::Microsoft.Quantum.Simulation.Core.ICallable<global::Microsoft.Quantum.Simulation.Core.QVoid, double> Microsoft__Quantum__Math__PI { get; set; }
		protected global::Microsoft.Quantum.Simulation.Core.ICallable<global::System.String, global::Microsoft.Quantum.Simulation.Core.QVoid> Message__ { get; set; }

		public override Func<QVoid, QVoid> __Body__ {
			get { return
			 (__in__) => {
			// A rotation of PI/2 from the reset state gives One and Zero with equal probability,
			// so the printed average should lie near 0.
			var avg = SpinOperation__.Apply((Microsoft__Quantum__Math__PI.Apply(QVoid.Instance) / 2.0, 1000L));
			Message__.Apply(String.Format("Average spin: {0}", avg));
			return QVoid.Instance;
		}
		;}
		}

		public override void __Init__() {
			SpinOperation__ = base.__Factory__.Get<global::Microsoft.Quantum.Simulation.Core.ICallable<global::System.ValueTuple<double,long>, double>>(typeof(global::Brilliant.SpinOperation));
			Microsoft__Quantum__Math__PI = base.__Factory__.Get<global::Microsoft.Quantum.Simulation.Core.ICallable<global::Microsoft.Quantum.Simulation.Core.QVoid, double>>(typeof(global::Microsoft.Quantum.Math.PI));
			Message__ = base.__Factory__.Get<global::Microsoft.Quantum.Simulation.Core.ICallable<global::System.String, global::Microsoft.Quantum.Simulation.Core.QVoid>>(typeof(global::Microsoft.Quantum.Intrinsic.Message));
		}

		/// <summary>
		/// There is no input data, so the QVoid value itself serves as the apply data.
		/// </summary>
		public override global::Microsoft.Quantum.Simulation.Core.IApplyData __DataIn__(global::Microsoft.Quantum.Simulation.Core.QVoid data) {
			return data;
		}

		public override global::Microsoft.Quantum.Simulation.Core.IApplyData __DataOut__(global::Microsoft.Quantum.Simulation.Core.QVoid data) {
			return data;
		}

		/// <summary>
		/// Runs the operation on the given factory; the task completes once the body has sent its
		/// message.
		/// </summary>
		public static global::System.Threading.Tasks.Task<global::Microsoft.Quantum.Simulation.Core.QVoid> Run(global::Microsoft.Quantum.Simulation.Core.IOperationFactory __m__) {
			return __m__.Run<global::Brilliant.QuantumMain, global::Microsoft.Quantum.Simulation.Core.QVoid, global::Microsoft.Quantum.Simulation.Core.QVoid>(global::Microsoft.Quantum.Simulation.Core.QVoid.Instance);
		}
	} // class QuantumMain

	/// <summary>
	/// Takes a rotation angle and a shot count, and returns the mean of the ±1 outcomes, which lies
	/// in [-1, 1] for a positive count.
	/// </summary>
	public class SpinOperation : global::Microsoft.Quantum.Simulation.Core.Operation<global::System.ValueTuple<double,long>, double>, global::Microsoft.Quantum.Simulation.Core.ICallable, global::Microsoft.Quantum.Simulation.Core.IApplyData {
		public SpinOperation(global::Microsoft.Quantum.Simulation.Core.IOperationFactory m) : base(m) {
		}
		string global::Microsoft.Quantum.Simulation.Core.ICallable.Name {
			get { return "SpinOperation"; }
		}
		string global::Microsoft.Quantum.Simulation.Core.ICallable.FullName {
			get { return "Brilliant.SpinOperation"; }
		}

		protected global::Microsoft.Quantum.Intrinsic.Allocate Allocate__ { get; set; }
		protected global::Microsoft.Quantum.Intrinsic.Release Release__ { get; set; }
		protected global::Microsoft.Quantum.Simulation.Core.IUnitary<global::System.ValueTuple<double,global::Microsoft.Quantum.Simulation.Core.Qubit>> Rx__ { get; set; }
		protected global::Microsoft.Quantum.Simulation.Core.ICallable<global::Microsoft.Quantum.Simulation.Core.Qubit, global::Microsoft.Quantum.Simulation.Core.Result> M__ { get; set; }
		protected global::Microsoft.Quantum.Simulation.Core.ICallable<global::Microsoft.Quantum.Simulation.Core.IQArray<global::Microsoft.Quantum.Simulation.Core.Result>, long> Microsoft__Quantum__Convert__ResultArrayAsInt { get; set; }
		protected global::Microsoft.Quantum.Simulation.Core.ICallable<global::Microsoft.Quantum.Simulation.Core.Qubit, global::Microsoft.Quantum.Simulation.Core.QVoid> Reset__ { get; set; }
		protected global::Microsoft.Quantum.Simulation.Core.ICallable<long, double> Microsoft__Quantum__Convert__IntAsDouble { get; set; }

		public override Func<(double, long), double> __Body__ {
			get { return
			 (__in__) => {
			var (
				theta,
				iterations
			) = __in__;

			// Despite its name, this holds the sum of spins, not a count of One results: shots
			// measuring One, Zero, One leave it at 1.
			var avgOneCount = 0L;

			var qubit = Allocate__.Apply();
			// This flag is cleared when the loop throws, so the finally block does not release the
			// qubit; the exception then propagates unchanged.
			var releaseQubit = true;
			try {
				try {
					// QRange(1, iterations) includes both ends, so it runs iterations times; for
					// zero or negative counts it runs no shots.
					foreach (var i in new QRange(1, iterations)) {
						Rx__.Apply((theta, qubit));
						var result = M__.Apply(qubit);
						// Wrapping the single result in an array turns it into 0 for Zero or 1 for
						// One.
						var oneCount = Microsoft__Quantum__Convert__ResultArrayAsInt.Apply(new QArray<Result>(new Result[] { result, }));
						// Maps 0 to -1 and 1 to +1.
						var spin = 2 * oneCount - 1;
						avgOneCount += spin;
						// Resetting returns the qubit to Zero, so each shot starts from the same
						// state whatever the last measurement was.
						Reset__.Apply(qubit);
					}
				} catch {
					releaseQubit = false;
					throw;
				}
			} finally {
				if (releaseQubit) {
					Release__.Apply(qubit);
				}
			}

			// Both operands are converted to double so the division keeps the fraction: a sum of
			// 40 over 1000 shots gives 0.04. With zero iterations the sum is 0, and 0.0/0.0 gives
			// NaN.
			var res = Microsoft__Quantum__Convert__IntAsDouble.Apply(avgOneCount) / Microsoft__Quantum__Convert__IntAsDouble.Apply(iterations);
			return res;
		}
		;}
		}

		/// <summary>
		/// Resolves all seven callees from the factory; __Body__ uses every one of them.
		/// </summary>
		public override void __Init__() {
			Allocate__ = base.__Factory__.Get<global::Microsoft.Quantum.Intrinsic.Allocate>(typeof(global::Microsoft.Quantum.Intrinsic.Allocate));
			Release__ = base.__Factory__.Get<global::Microsoft.Quantum.Intrinsic.Release>(typeof(global::Microsoft.Quantum.Intrinsic.Release));
			Rx__ = base.__Factory__.Get<global::Microsoft.Quantum.Simulation.Core.IUnitary<global::System.ValueTuple<double,global::Microsoft.Quantum.Simulation.Core.Qubit>>>(typeof(global::Microsoft.Quantum.Intrinsic.Rx));
			M__ = base.__Factory__.Get<global::Microsoft.Quantum.Simulation.Core.ICallable<global::Microsoft.Quantum.Simulation.Core.Qubit, global::Microsoft.Quantum.Simulation.Core.Result>>(typeof(global::Microsoft.Quantum.Intrinsic.M));
			Microsoft__Quantum__Convert__ResultArrayAsInt = base.__Factory__.Get<global::Microsoft.Quantum.Simulation.Core.ICallable<global::Microsoft.Quantum.Simulation.Core.IQArray<global::Microsoft.Quantum.Simulation.Core.Result>, long>>(typeof(global::Microsoft.Quantum.Convert.ResultArrayAsInt));
			Reset__ = base.__Factory__.Get<global::Microsoft.Quantum.Simulation.Core.ICallable<global::Microsoft.Quantum.Simulation.Core.Qubit, global::Microsoft.Quantum.Simulation.Core.QVoid>>(typeof(global::Microsoft.Quantum.Intrinsic.Reset));
			Microsoft__Quantum__Convert__IntAsDouble = base.__Factory__.Get<global::Microsoft.Quantum.Simulation.Core.ICallable<long, double>>(typeof(global::Microsoft.Quantum.Convert.IntAsDouble));
		}

		/// <summary>
		/// Wraps the input tuple in In so that the input can report its qubits.
		/// </summary>
		public override global::Microsoft.Quantum.Simulation.Core.IApplyData __DataIn__((double, long) data) {
			return new SpinOperation.In(data);
		}

		public override global::Microsoft.Quantum.Simulation.Core.IApplyData __DataOut__(double data) {
			return new QTuple<double>(data);
		}

		/// <summary>
		/// Packs theta and iterations into the input tuple and runs the operation on the given
		/// factory; the task yields the average.
		/// </summary>
		public static global::System.Threading.Tasks.Task<double> Run(global::Microsoft.Quantum.Simulation.Core.IOperationFactory __m__, double theta, long iterations) {
			return __m__.Run<global::Brilliant.SpinOperation, (double,long), double>((theta,iterations));
		}
		public class In : QTuple<(double,long)>, global::Microsoft.Quantum.Simulation.Core.IApplyData {
			public In((double,long) data) : base(data) { }

			/// <summary>
			/// The input holds only a double and a long, so there are no qubits to report and null
			/// is returned.
			/// </summary>
			IEnumerable<Qubit> global::Microsoft.Quantum.Simulation.Core.IApplyData.Qubits {
				get {
					return null;
				}
			}
		}
	} // class SpinOperation
} // namespace Brilliant
