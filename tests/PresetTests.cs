/*
 * Tests of single presets: the factory's starting values, the key format, an XML round trip that
 * keeps scalar, flag, pair and detector values, change notification, and rejection of XML with a
 * foreign root element.
 */
using System;
using System.Collections.Generic;
using WCFBidirectionalConnection.Interfaces.Datastructures;
using Xunit;

namespace Plugin.SEM.XTUIInteroperability.Tests
{
    public class PresetTests
    {
        [Fact]
        public void CreateSetsKeyFieldsAndZeroesTheRest()
        {
            var preset = ColumnPresetFactory.Create("7", "Imaging", "Electron");
            Assert.Equal(("7", "Imaging", "Electron"), (preset.Id, preset.UseCaseName, preset.BeamType));
            // All five numeric values are expected to start at zero, checked here through their
            // sum.
            Assert.Equal(0, preset.HighVoltage + preset.ThresholdEnergy + preset.StageBias + preset.BeamShiftCorr.X + preset.Stigmator.Y);
            Assert.False(preset.BeamDecelerationIsOn || preset.ATubeIsOn || preset.CompoundLensFilterIsOn);
            // DetectorSettings is expected to exist from the start, holding empty strings rather
            // than nulls.
            Assert.Equal(("", ""), (preset.DetectorSettings.Type, preset.DetectorSettings.Mode));
        }

        [Fact]
        public void PrimaryKeyJoinsUseCaseBeamTypeAndId()
        {
            Assert.Equal("Imaging#Ion#3", ColumnPresetFactory.Create("3", "Imaging", "Ion").PrimaryKey());
        }

        [Fact]
        public void PresetXmlGivesBackItsValues()
        {
            var preset = ColumnPresetFactory.Create("1", "Imaging", "Electron");
            preset.HighVoltage = 5000;
            preset.ATubeIsOn = true;
            preset.SourceTilt = new DoubleXY(0.5, -2);
            preset.DetectorSettings = new FakeDetectorSettings() { Type = "ETD", Mode = "SE" };

            // The preset goes to XML and back into a new instance, and the asserts below compare
            // that copy with the original.
            var readBack = FakeColumnPreset.DeserializeFromXml(preset.SerializeToXml());

            Assert.Equal(preset.PrimaryKey(), readBack.PrimaryKey());
            Assert.Equal((5000.0, true), (readBack.HighVoltage, readBack.ATubeIsOn));
            // DoubleXY is a struct, so Assert.Equal compares X and Y by value here.
            Assert.Equal(new DoubleXY(0.5, -2), readBack.SourceTilt);
            Assert.Equal(("ETD", "SE"), (readBack.DetectorSettings.Type, readBack.DetectorSettings.Mode));
        }

        [Fact]
        public void SettingAPropertyRaisesPropertyChangedWithItsName()
        {
            var preset = new FakeColumnPreset();
            var names = new List<string>();
            preset.PropertyChanged += (sender, e) => names.Add(e.PropertyName);
            preset.Spotsize = 3;
            // One assignment is expected to raise exactly one event, carrying the property's name.
            Assert.Equal(new[] { "Spotsize" }, names);
        }

        [Fact]
        public void DeserializingOtherXmlThrows()
        {
            const string xml = "<Other />";
            // The same foreign root is expected to make both the preset reader and the group
            // reader throw InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => FakeColumnPreset.DeserializeFromXml(xml));
            Assert.Throws<InvalidOperationException>(() => PresetsGroup.DeserializeFromXml(xml));
        }
    }
}
