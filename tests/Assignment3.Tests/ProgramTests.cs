using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace Assignment3.Tests {
    public class ProgramTests {
        private static string Run(string input) {
            // Starts the program as its users do, types each word of the input as a line and returns what it printed,
            // with its line ends made plain
            var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Assignment3.dll")) {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                UseShellExecute = false
            };
            using (var process = Process.Start(start)) {
                // The trailing line end lets the last word be read as a whole line.
                process.StandardInput.Write(input.Replace(" ", "\n") + "\n");
                // Closing input ends the stream, so a read past the last word gets end of input
                // instead of waiting forever.
                process.StandardInput.Close();
                // Reading starts before the wait, so a full output pipe cannot stall the program
                // and let the 30 second wait run out.
                var output = process.StandardOutput.ReadToEndAsync();
                if (!process.WaitForExit(30000)) {
                    process.Kill();
                    Assert.Fail("The program did not end on d");
                }
                Assert.Equal(0, process.ExitCode);
                // The program has already exited, so Result does not block.
                return output.Result.Replace("\r\n", "\n");
            }
        }

        private static string Slots(string items, int length) {
            // The numbered list as GetList prints it: every slot of the array, empty ones too
            var slots = Enumerable.Range(0, length).Select(i => (i + 1) + " " + (i < items.Length ? items[i].ToString() : "") + "\n");
            return string.Concat(slots);
        }

        [Fact]
        public void StartUpBuildsHelloThereThenEmptiesTheList() {
            var output = Run("c d");

            Assert.StartsWith("Item removed: l\nFalse\n" + Slots("Hello There", 15) + "\n", output);
            // The list shrank back to 5 slots once it was emptied
            Assert.EndsWith("Press d to exit program\n\n" + Slots("", 5) + "\n\n", output);
        }

        [Fact]
        public void AddPlacesItemAtIndexAndGrowsArray() {
            // Inserting at 1 shifts the rest right, an index past the end appends,
            // an index that is not a number or below 1 adds nothing, a 6th item grows the array
            var output = Run("a 1 x a 1 y a 9 z a no q a -1 q a 4 u a 5 v a 6 w c d");

            // Worked through: x, then yx, yxz; "no" and -1 add nothing; u and v fill all 5 slots
            // as yxzuv, so w grows the array to 10.
            Assert.EndsWith("\n" + Slots("yxzuvw", 10) + "\n\n", output);
        }

        [Fact]
        public void RemoveTakesItemAtIndexAndShrinksArray() {
            var output = Run("a 1 a a 2 b a 3 c a 4 d a 5 e a 6 f b 1 b 9 b 1 b 1 b 1 b 1 d");

            // The removed item is printed and the rest shift left; an index out of range removes nothing
            Assert.Contains("\na was removed.\n\n" + Slots("bcdef", 10), output);
            // The empty text before "was removed." comes from "b 9", and the list stays bcdef.
            Assert.Contains("\n was removed.\n\n" + Slots("bcdef", 10), output);
            // With 2 items left the array keeps 10 slots; the next removal shrinks it to 5
            Assert.Contains("\n" + Slots("ef", 10) + "\n\n", output);
            Assert.EndsWith("e was removed.\n\n" + Slots("f", 5) + "\n\n", output);
        }

        [Fact]
        public void UnknownChoiceIsRefusedAndMenuGoesOn() {
            var output = Run("x c d");

            Assert.EndsWith("NOT AN OPTION\n\n" + Slots("", 5) + "\n\n", output);
        }
    }
}
