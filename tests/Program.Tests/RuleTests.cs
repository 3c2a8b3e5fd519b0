/*
 * Checks the branches that the jobs depend on: how the display helpers lay out their tables and
 * wording, how the divisor oracles act, and how the driver rejects bad input. The oracle tests
 * build one QuantumSimulator by hand and fetch each callable with Get and its type. Qubits
 * allocated in that simulator keep their state from one call to the next, so each test prepares a
 * register, runs the operation and then measures in the same simulator.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Quantum.Arithmetic;
using Microsoft.Quantum.Intrinsic;
using Microsoft.Quantum.Simulation.Core;
using Microsoft.Quantum.Simulation.Simulators;
using Xunit;
using static Program.Tests.Runs;

namespace Program.Tests
{
    // The rules and branches that the jobs rest on.
    public class RuleTests
    {
        private static readonly string NewLine = Environment.NewLine;

        [Theory]
        [InlineData(4L, 6L, ".------------------.", "| trues  | 4  | 4  |")]
        [InlineData(40L, 60L, ".------------------.", "| trues  | 40 | 40 |")]
        [InlineData(400L, 600L, ".----------------------.", "| trues  | 400  | 400  |")]
        [InlineData(4000L, 6000L, ".----------------------.", "| trues  | 4000 | 4000 |")]
        public void EntanglementTableLayoutFollowsTheTotal(long trues, long falses, string frame, string line)
        {
            // Each qubit gets the same counts, so the total is trues + falses. Totals of 10 and
            // 100 give the narrow frame, and 1000 and 10000 give the wide one. Cells are padded to
            // the frame, so 4 is printed as "4  " and 400 as "400  ".
            var printed = Run(m => LogicGates.Display.Run(m, trues, trues, falses, falses)).Printed;
            Assert.StartsWith("\n" + frame + NewLine, printed);
            Assert.Contains(NewLine + line + NewLine, printed);
        }

        [Fact]
        public void EntanglementTableForAnyOtherTotalPrintsNothing()
        {
            // A total of 4 + 5 = 9 matches none of the tabled totals and prints nothing at all.
            Assert.Empty(Run(m => LogicGates.Display.Run(m, 4, 4, 5, 5)).Printed);
        }

        [Theory]
        [InlineData(9L, 37)]
        [InlineData(99L, 38)]
        [InlineData(999L, 39)]
        [InlineData(9999L, 40)]
        [InlineData(99999L, 41)]
        [InlineData(100000L, 41)]
        public void TeleportationTableWidensWithTheCount(long count, int width)
        {
            // The dash line grows by one for each digit of the count: 9 gives 37 and 99999 gives
            // 41. A sixth digit adds nothing, so 100000 stays at 41.
            Assert.StartsWith("\n" + new string('-', width) + NewLine, Run(m => Q_Teleportation.Display.Run(m, count, 0, count)).Printed);
        }

        [Fact]
        public void DisplayArrayWordingFollowsTheFirstResult()
        {
            // Only the first result decides the wording, whatever follows it. The 5 is printed as
            // the number of spots, although each array holds two results.
            Assert.Contains("Array of Ones with 5 spots:", Run(m => LogicGates.DisplayArray.Run(m, new QArray<Result>(Result.One, Result.Zero), 5)).Printed);
            Assert.Contains("Array of Zeroes with 5 spots:", Run(m => LogicGates.DisplayArray.Run(m, new QArray<Result>(Result.Zero, Result.One), 5)).Printed);
        }

        [Theory]
        [InlineData(5L, "One")]
        [InlineData(4L, "Zero")]
        public async Task MarkDivisorMarksADivisorOnly(long divisor, string marked)
        {
            var simulator = new QuantumSimulator();
            var (register, target) = Registers(simulator);
            // The register starts at 0, so XOR-ing in the divisor sets it to that value,
            // little-endian.
            simulator.Get<IUnitary<(long, LittleEndian)>>(typeof(ApplyXorInPlace)).Apply((divisor, new LittleEndian(register)));
            // With 15 as the number, 5 divides it and marks the target One, while 4 does not and
            // leaves it Zero.
            await GroverDivisor.MarkDivisor.Run(simulator, 15, register, target);
            var measure = simulator.Get<ICallable<Qubit, Result>>(typeof(M));
            Assert.Equal(marked, measure.Apply(target).ToString());
            // Rebuilding the value from the measured bits, with bit k worth 2^k, shows that
            // marking left the register as it was set.
            Assert.Equal(divisor, register.Select((qubit, k) => measure.Apply(qubit) == Result.One ? 1L << k : 0).Sum());
        }

        [Fact]
        public void PhaseOracleAndItsAdjointLeaveTheRegisterAsFound()
        {
            var simulator = new QuantumSimulator();
            var (register, _) = Registers(simulator);
            var h = simulator.Get<IUnitary<Qubit>>(typeof(H));
            // Partial fixes the number 15 as the first argument, which leaves the (register,
            // target) shape that the phase oracle is given.
            var marking = simulator.Get<IUnitary<(long, IQArray<Qubit>, Qubit)>>(typeof(GroverDivisor.MarkDivisor))
                .Partial(new Func<(IQArray<Qubit>, Qubit), (long, IQArray<Qubit>, Qubit)>(args => (15L, args.Item1, args.Item2)));
            var oracle = simulator.Get<IAdjointable<(IAdjointable, IQArray<Qubit>)>>(typeof(GroverDivisor.ApplyMarkingOracleAsPhaseOracle));
            foreach (var qubit in register) h.Apply(qubit);
            oracle.Apply((marking, register));
            // The adjoint must undo the oracle exactly. Then the second round of H returns every
            // qubit to Zero, and any leftover phase or entanglement would let a One appear.
            oracle.Adjoint.Apply((marking, register));
            foreach (var qubit in register) h.Apply(qubit);
            var measure = simulator.Get<ICallable<Qubit, Result>>(typeof(M));
            Assert.All(register, qubit => Assert.Same(Result.Zero, measure.Apply(qubit)));
        }

        [Fact]
        public void DriverRefusesAMissingOrMalformedArgument()
        {
            // A missing second number and one that is not an integer both give exit code 1.
            Assert.Equal(1, Drive("HostPython.Plus", "2").Code);
            Assert.Equal(1, Drive("HostPython.Plus", "2", "three").Code);
        }

        private static (IQArray<Qubit>, Qubit) Registers(QuantumSimulator simulator)
        {
            var allocate = simulator.Get<Allocate>(typeof(Allocate));
            // The register qubits are allocated first, so they take indices 0 to 3 and the target
            // takes index 4.
            return (allocate.Apply(4), allocate.Apply());
        }
    }
}
