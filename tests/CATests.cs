/*
 * Tests for the PELVADOR.CA seal plug-in, used only through ICAInterface as a host would use it.
 * The tests check its identity values and embedded icon, loading the sealed.pdf fixture, counting
 * its seals, saving a byte-identical copy, failure on a missing file, and that a second instance
 * still saves after an earlier one has saved.
 */
using System;
using System.IO;
using ICA;
using Xunit;

namespace Tests
{
    public class CATests
    {
        /// <summary>
        /// The fixture must be copied next to the test binaries, because the path is built from the
        /// application base directory.
        /// </summary>
        static readonly string Sealed = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sealed.pdf");

        /// <summary>
        /// Init is called before any other use, in the same order the example host uses.
        /// </summary>
        static ICAInterface Start()
        {
            ICAInterface ca = new PELVADOR.CA();
            ca.Init();
            return ca;
        }

        static string NewPath()
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");
        }

        [Fact]
        public void NamesItselfWithEmbeddedIcon()
        {
            ICAInterface ca = new PELVADOR.CA();

            Assert.Equal("PELVADOR", ca.Id);
            Assert.Equal("20190115", ca.Version);
            Assert.Equal(".pdf", ca.Extension);
            Assert.Equal(16, ca.Icon.Width);
        }

        [Fact]
        public void LoadsCountsSealsAndSaves()
        {
            ICAInterface ca = Start();
            string to = NewPath();

            Assert.NotNull(ca.Panel);
            Assert.True(ca.LoadDoc(Sealed));
            Assert.Equal(2, ca.GetSealCount());
            Assert.True(ca.Save(to));
            // Saving must copy the loaded document byte for byte.
            Assert.Equal(File.ReadAllBytes(Sealed), File.ReadAllBytes(to));
            // A second save to the same, now existing, path must also succeed.
            Assert.True(ca.Save(to));
        }

        [Fact]
        public void LoadDocOfMissingFileFails()
        {
            Assert.False(Start().LoadDoc(NewPath()));
        }

        /// <summary>
        /// The first instance loads and saves before the second one opens the same fixture, and the
        /// second one must still write a real output file.
        /// </summary>
        [Fact]
        public void DocumentOpenedAfterASaveIsSavedForReal()
        {
            ICAInterface first = Start();
            first.LoadDoc(Sealed);
            first.Save(NewPath());
            ICAInterface second = Start();
            string to = NewPath();

            Assert.True(second.LoadDoc(Sealed));
            Assert.True(second.Save(to));
            Assert.True(File.Exists(to));
        }
    }
}
