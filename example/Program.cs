/*
 * Builds three column presets, files them in a group, prints results of the group's selection
 * methods, then writes the group to XML, reads it back and prints each preset under its key.
 */
using System;
using Plugin.SEM.XTUIInteroperability;
using WCFBidirectionalConnection.Interfaces.Datastructures;

namespace Example
{
    public static class Program
    {
        public static void Main()
        {
            var imaging = ColumnPresetFactory.Create("1", "Imaging", "Electron");
            imaging.HighVoltage = 5000;
            imaging.BeamShiftCorr = new DoubleXY(0.5, -0.25);
            // Only the first preset gets detector settings; the others keep what Create gives
            // them, which the tests expect to be empty type and mode strings.
            imaging.DetectorSettings = new FakeDetectorSettings() { Type = "ETD", Mode = "SE" };
            var milling = ColumnPresetFactory.Create("2", "Milling", "Ion");
            milling.HighVoltage = 30000;
            var lowVoltage = ColumnPresetFactory.Create("3", "Imaging", "Ion");
            lowVoltage.HighVoltage = 1000;

            var group = new PresetsGroup();
            group.AddOrModifyPreset(imaging);
            group.AddOrModifyPreset(milling);
            group.AddOrModifyPreset(lowVoltage);

            Console.WriteLine("Imaging presets: " + group.SelectPresetByUsecase("Imaging").Presets.Count);
            Console.WriteLine("Ion presets: " + group.SelectPresetByBeamType("Ion").Presets.Count);
            // Only milling, at 30000 V, is above 10000, so this prints its key, Milling#Ion#2.
            Console.WriteLine("First above 10 kV: " + group.SelectFirst(p => p.HighVoltage > 10000).PrimaryKey());

            var xml = group.SerializeToXml();
            var readBack = PresetsGroup.DeserializeFromXml(xml);
            Console.WriteLine("Read back:");
            foreach (var pair in readBack.Presets)
            {
                var preset = pair.Value;
                Console.WriteLine(pair.Key + ": " + preset.HighVoltage + " V, beam shift (" + preset.BeamShiftCorr.X + ", "
                    + preset.BeamShiftCorr.Y + "), detector " + preset.DetectorSettings.Type + " " + preset.DetectorSettings.Mode);
            }
        }
    }
}
