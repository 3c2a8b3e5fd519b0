/*
 * Runs each job's operation through the shared Run helper and checks what comes back: the returned
 * value, the printed text, or both, which the helper gives together. Circuits whose outcome is
 * certain are checked for exact values. Random ones are checked against a range, or are repeated
 * and judged on how often each outcome appears. The last test goes through Drive instead, which
 * selects an operation by its name and gives an exit code with the printed text.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.Quantum.Simulation.Core;
using Xunit;
using static Program.Tests.Runs;

namespace Program.Tests
{
    // One test a job of ../shared/jobs.md, each through the operation's own Run.
    public class JobTests
    {
        [Fact]
        public void AverageSpinIsNearZero()
        {
            // \S+ takes everything up to the next whitespace, so a sign and a decimal point stay
            // in the number. The average comes from random measurements, so only a band of ±0.2
            // around zero is asserted.
            var match = Regex.Match(Run(Brilliant.QuantumMain.Run).Printed, @"Average spin: (\S+)");
            Assert.True(match.Success);
            Assert.InRange(double.Parse(match.Groups[1].Value), -0.2, 0.2);
        }

        [Fact]
        public void SpinForAnAngle()
        {
            // The asserts compare exact doubles even though the simulator draws random results, so
            // they hold only if these two angles make the outcome certain.
            Assert.Equal(1.0, Run(m => Brilliant.SpinOperation.Run(m, Math.PI, 10)).Value);
            Assert.Equal(-1.0, Run(m => Brilliant.SpinOperation.Run(m, 0, 10)).Value);
        }

        [Fact]
        public void SudokuSearchFindsASolutionInMostRuns()
        {
            var solutions = new[] { "One Zero Zero One", "Zero One One Zero" };
            // Grover search succeeds only with some probability, so the 20 runs are judged
            // together. Every run must print its result line. More than 10 runs, that is at least
            // 11 of the 20, must end in one of the two valid 2×2 grids.
            var runs = Enumerable.Range(0, 20).Select(_ => Run(m => Grover.runSudokuSearch.Run(m, 2))).ToList();
            Assert.All(runs, run => Assert.Contains("Sudoku result", run.Printed));
            // The value array is joined with spaces, so the results One, Zero, Zero, One become
            // "One Zero Zero One" and can be looked up among the solutions.
            Assert.True(runs.Count(run => solutions.Contains(string.Join(" ", run.Value))) > 10);
        }

        [Fact]
        public void SudokuOracleTestGivesFourZeros()
        {
            Assert.Equal(Enumerable.Repeat(Result.Zero, 4), Run(Grover.TestSudokuOracle.Run).Value);
        }

        [Fact]
        public void GroverTestSearchFindsOneOne()
        {
            Assert.Equal(new[] { Result.One, Result.One }, Run(m => Grover.runTestSearch.Run(m, 1)).Value);
        }

        [Fact]
        public void DivisorSearchFindsADivisor()
        {
            // Each run is random, so five runs are made. Each one must land on a divisor of 15,
            // and 15 itself counts as one.
            for (var i = 0; i < 5; i++) Assert.Contains(Run(m => GroverDivisor.findDivisors.Run(m, 15, 1)).Value, new long[] { 1, 3, 5, 15 });
        }

        [Fact]
        public void Greeting()
        {
            // The leading "\n" is a literal line feed, while the trailing break is the platform's,
            // so on Windows the expected text is "\nHello, World!\r\n".
            Assert.Equal("\nHello, World!" + Environment.NewLine, Run(m => HostPython.SayHello.Run(m, "World")).Printed);
        }

        [Fact]
        public void Sum()
        {
            Assert.Contains("Sum is equal to: 5", Run(m => HostPython.Plus.Run(m, 2, 3)).Printed);
        }

        [Fact]
        public void RandomNumberLiesInRangeAndVaries()
        {
            // A 3-bit request gives the range [0,7], that is 2³ = 8 values. If a run does not
            // print the line, the group is empty and int.Parse throws, failing the test.
            var numbers = Enumerable.Range(0, 20).Select(_ =>
                Regex.Match(Run(m => HostPython.Qrng.Run(m, 3)).Printed, @"At range \[0,7\] random number generated: (\d+)").Groups[1].Value).ToList();
            Assert.All(numbers, number => Assert.InRange(int.Parse(number), 0, 7));
            // At least two distinct numbers among the 20 draws show that the generator is not
            // fixed.
            Assert.True(numbers.Distinct().Count() > 1);
        }

        [Fact]
        public void RandomBitTakesBothValues()
        {
            foreach (var draw in new Func<IOperationFactory, Task<Result>>[] { HostPython.randomBit.Run, NumberGenerator.GenerateNumber.Run })
            {
                // Each draw is random, so 30 runs are made of each operation and both outcomes
                // must appear at least once.
                var bits = Enumerable.Range(0, 30).Select(_ => Run(draw).Value).ToList();
                Assert.Contains(Result.Zero, bits);
                Assert.Contains(Result.One, bits);
            }
        }

        [Fact]
        public void EntanglementTestCountsTheSameForBothQubits()
        {
            var printed = Run(m => LogicGates.TestEntanglement.Run(m, 10)).Printed;
            // The two spaces after "trues" line it up with "falses" in the table. Each row's first
            // and second groups are the two qubits' counts.
            var trues = Regex.Match(printed, @"\| trues  \| (\d+) +\| (\d+) +\|").Groups;
            var falses = Regex.Match(printed, @"\| falses \| (\d+) +\| (\d+) +\|").Groups;
            Assert.Equal(trues[1].Value, trues[2].Value);
            Assert.Equal(falses[1].Value, falses[2].Value);
            // The first qubit's trues and falses must add up to the 10 runs requested.
            Assert.Equal(10, int.Parse(trues[1].Value) + int.Parse(falses[1].Value));
        }

        // Selectors 0 and 1 make the oracle f constant, any other selector balanced.
        [Theory]
        [InlineData(0L, "Zero", "Zeroes")]
        [InlineData(1L, "Zero", "Zeroes")]
        [InlineData(2L, "One", "Ones")]
        public void DeutschJozsaTellsConstantFromBalanced(long type, string result, string heading)
        {
            var (value, printed) = Run(m => LogicGates.Deutsch_Jozsa.Run(m, 3, type));
            Assert.Contains($"Array of {heading} with 3 spots:", printed);
            Assert.Equal(new[] { result, result, result }, value.Select(r => r.ToString()));
        }

        // The same rule for the oracle func.
        [Theory]
        [InlineData(0L, "Zero")]
        [InlineData(1L, "Zero")]
        [InlineData(2L, "One")]
        public void DeutschTellsConstantFromBalanced(long type, string result)
        {
            Assert.Contains($"Result of the simulation: {result}", Run(m => LogicGates.Deutsch.Run(m, type)).Printed);
        }

        [Theory]
        [InlineData(0L, "(Zero, Zero)")]
        [InlineData(1L, "(One, Zero)")]
        [InlineData(2L, "(One, Zero)")]
        public void OracleTest(long type, string results)
        {
            Assert.Equal(results, Run(m => LogicGates.funcTest.Run(m, type)).Value.ToString());
        }

        [Fact]
        public void TeleportationTableCountsEveryRun()
        {
            var printed = Run(m => Q_Teleportation.Main.Run(m, 10)).Printed;
            Assert.Contains("| Number of simulations         | 10 |", printed);
            // Each run is counted under exactly one message kind, so the counts summed over every
            // matching row must come to the 10 simulations.
            var sent = Regex.Matches(printed, @"Number of \w+ messages sent \| (\d+)").Select(match => int.Parse(match.Groups[1].Value));
            Assert.Equal(10, sent.Sum());
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void OneTeleportationKeepsTheMessage(bool message)
        {
            Assert.Contains($"Result of teleportation is {message}.", Run(m => Q_Teleportation.TeleportationResult.Run(m, message)).Printed);
        }

        [Fact]
        public void TeleportationRunIsAlwaysEqual()
        {
            var printed = Run(Q_Teleportation.Driver_Code.Run).Printed;
            Assert.Contains("Equal: 1000", printed);
            // The split between One and Zero is random, so the expected Zero count is derived from
            // the printed One count. For example, One: 480 requires Zero: 520.
            var one = int.Parse(Regex.Match(printed, @"One: (\d+)").Groups[1].Value);
            Assert.Contains($"Zero: {1000 - one}", printed);
        }

        [Fact]
        public void EntangledPairIsNeverMixed()
        {
            for (var i = 0; i < 10; i++)
            {
                var (first, second) = Run(QunatumEntanglement.EntangleTwoQuantums.Run).Value;
                // Assert.Same asks for the very same object. The stub's Measure returns either
                // Result.One or Result.Zero, so equal results are identical references. The check
                // is repeated because each pair is drawn at random.
                Assert.Same(first, second);
            }
        }

        [Fact]
        public void DriverRunsAnOperationByName()
        {
            // Drive gives back the exit code and the printed text. The search with argument 1
            // prints each of its two results on its own line. An unknown name gives a nonzero code
            // and printed text that starts with "Usage: ".
            Assert.Equal((0, $"One{Environment.NewLine}One{Environment.NewLine}"), Drive("Grover.runTestSearch", "1"));
            var (code, printed) = Drive("Grover.NoSuchOperation");
            Assert.NotEqual(0, code);
            Assert.StartsWith("Usage: ", printed);
        }
    }
}
