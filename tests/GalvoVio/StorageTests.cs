/*
 * Checks the save format by writing values with Writer and reading them back with Reader, both
 * through a file and through the string a writer prepares, and checks NumberObfiscatorV1's save,
 * load and clamped add. Reader.SaveFolder is static, so each test gets its own temporary folder,
 * which is deleted afterwards.
 */
using System;
using System.IO;
using GalvoVio;
using GalvoVio.Objects;
using Xunit;

namespace Tests
{
    public class StorageTests : IDisposable
    {
        public StorageTests()
        {
            // xUnit builds a new instance for each test, so every test gets a fresh folder and
            // none sees another's Save.dat.
            Reader.SaveFolder = Path.Combine(Path.GetTempPath(), "StorageTests_" + Guid.NewGuid().ToString("N"));
        }

        public void Dispose()
        {
            if (Directory.Exists(Reader.SaveFolder))
            {
                // The delete is recursive, so it removes the folder along with any files a test
                // saved in it.
                Directory.Delete(Reader.SaveFolder, true);
            }
        }

        [Fact]
        public void ValuesWrittenToTheSaveFileReadBackInOrder()
        {
            DateTime when = new DateTime(2024, 5, 6, 7, 8, 9, DateTimeKind.Utc);
            Writer writer = new Writer("Save.dat", false);
            writer.WriteBool("a", true);
            writer.Write("a", -7);
            // 4000000000 is above int.MaxValue (2147483647), and 1L << 40 needs more than 32 bits,
            // so both catch a value narrowed on the way through.
            writer.WriteUInt("a", 4000000000u);
            writer.WriteLong("a", 1L << 40);
            writer.WriteFloat("a", 0.25f);
            writer.WriteString("a", "text");
            writer.WriteDateTime("a", when);
            writer.Close();

            Assert.True(Reader.DoesFileExist("Save.dat"));
            Reader reader = new Reader("Save.dat", false);
            // The reads follow the same order as the writes, and each is keyed by the same name as
            // its write.
            bool b = false; int i = 0; uint u = 0; long l = 0; float f = 0; string s = null;
            reader.ReadBool("a", ref b);
            reader.ReadInt("a", ref i);
            reader.ReadUInt("a", ref u);
            reader.ReadLong("a", ref l);
            reader.ReadFloat("a", ref f);
            reader.ReadString("a", ref s);
            Assert.Equal((true, -7, 4000000000u, 1L << 40, 0.25f, "text"), (b, i, u, l, f, s));
            Assert.Equal(when, reader.ReadDateTime("a"));
        }

        [Fact]
        public void ReadingOutOfStepWithTheWriterThrows()
        {
            Writer writer = new Writer("Save.dat", false);
            writer.WriteInt("p", 1);
            Reader reader = new Reader();
            // The writer is never closed and no file is read; the reader is loaded straight from
            // the prepared string.
            reader.FromString(writer.PrepareAndGetDataToWrite());

            int value = 0;
            // The value was written as "p", so reading it as "c" throws rather than returning it.
            Assert.Throws<InvalidDataException>(() => reader.ReadInt("c", ref value));
        }

        // No first-commit caller of NumberObfiscatorV1 compiles yet (they are in 001), so this goes
        // through its own save and load.
        [Fact]
        public void ObfiscatedNumberSavesAndLoads()
        {
            NumberObfiscatorV1 number = new NumberObfiscatorV1(40);
            // 40 + 2 comes back as 42 with both thresholds 0, so an upper threshold of 0 does not
            // cap the value here.
            number.SmartAddValue_MinimumThreshold(false, 2, 0, 0);
            Writer writer = new Writer("Save.dat", false);
            number.SaveObfiscator(writer);
            writer.Close();

            NumberObfiscatorV1 loaded = new NumberObfiscatorV1(new Reader("Save.dat", false));
            Assert.Equal(42, loaded.SmartGetValue(false, -1));
        }

        [Fact]
        public void AddingKeepsTheNumberBetweenItsThresholds()
        {
            NumberObfiscatorV1 number = new NumberObfiscatorV1(98);
            // 98 + 5 = 103 is held at the upper threshold 100, and 100 - 150 = -50 is held at the
            // lower threshold 0.
            number.SmartAddValue_MinimumThreshold(false, 5, 0, 100);
            Assert.Equal(100, number.SmartGetValue(false, -1));
            number.SmartAddValue_MinimumThreshold(false, -150, 0, 100);
            Assert.Equal(0, number.SmartGetValue(false, -1));
        }
    }
}
