/*
 * Tests of a group that keys presets by use case, beam type and id: adding and replacing,
 * filtering, picking the first match, and an XML round trip that keeps keys, their order and
 * values.
 */
using Xunit;

namespace Plugin.SEM.XTUIInteroperability.Tests
{
    public class PresetsGroupTests
    {
        /// <summary>
        /// xUnit builds a new test class instance for each test, so these presets, and the voltage
        /// set in the XML test, are not shared between tests.
        /// </summary>
        private readonly FakeColumnPreset imaging = ColumnPresetFactory.Create("1", "Imaging", "Electron");
        private readonly FakeColumnPreset milling = ColumnPresetFactory.Create("2", "Milling", "Ion");
        private readonly FakeColumnPreset lowVoltage = ColumnPresetFactory.Create("3", "Imaging", "Ion");

        /// <summary>
        /// Presets go in as imaging, milling, lowVoltage; the selection tests expect results in
        /// that order.
        /// </summary>
        private PresetsGroup Group()
        {
            var returnValue = new PresetsGroup();
            returnValue.AddOrModifyPreset(imaging);
            returnValue.AddOrModifyPreset(milling);
            returnValue.AddOrModifyPreset(lowVoltage);
            return returnValue;
        }

        [Fact]
        public void AddOrModifyPresetKeysReplacesAndIgnoresNull()
        {
            var group = Group();
            var replacement = ColumnPresetFactory.Create("2", "Milling", "Ion");
            // The replacement has the same key, Milling#Ion#2, so it takes the old preset's place
            // and the count stays 3; null adds nothing.
            group.AddOrModifyPreset(replacement);
            group.AddOrModifyPreset(null);

            Assert.Equal(3, group.Presets.Count);
            Assert.Same(imaging, group.Presets["Imaging#Electron#1"]);
            Assert.Same(replacement, group.Presets["Milling#Ion#2"]);
        }

        [Fact]
        public void SelectionsReturnJustTheMatchingPresets()
        {
            var group = Group();
            // lowVoltage matches both filters, being an Imaging preset on the Ion beam.
            Assert.Equal(new[] { imaging, lowVoltage }, group.SelectPresetByUsecase("Imaging").Presets.Values);
            Assert.Equal(new[] { milling, lowVoltage }, group.SelectPresetByBeamType("Ion").Presets.Values);
            Assert.Equal(new[] { milling }, group.SelectPresets(p => p.Id == "2").Presets.Values);
        }

        [Fact]
        public void SelectFirstReturnsAMatchOrNull()
        {
            var group = Group();
            Assert.Same(milling, group.SelectFirst(p => p.UseCaseName == "Milling"));
            // No preset has this use case, so null is expected rather than an exception.
            Assert.Null(group.SelectFirst(p => p.UseCaseName == "Service"));
        }

        [Fact]
        public void GroupXmlGivesBackPresetsUnderTheirKeys()
        {
            milling.HighVoltage = 30000;
            var group = Group();
            var readBack = PresetsGroup.DeserializeFromXml(group.SerializeToXml());

            Assert.Equal(group.Presets.Keys, readBack.Presets.Keys);
            Assert.Equal(30000, readBack.Presets["Milling#Ion#2"].HighVoltage);
            Assert.Equal("Imaging", readBack.Presets["Imaging#Ion#3"].UseCaseName);
            // An empty group is expected to come back from its own XML with an empty Presets
            // collection.
            Assert.Empty(PresetsGroup.DeserializeFromXml(new PresetsGroup().SerializeToXml()).Presets);
        }
    }
}
