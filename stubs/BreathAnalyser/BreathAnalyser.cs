// STAND-IN for the breath analyser, a device these machines lack; not the vendor's code. The
// blown reading is taken from the BA_RESULT environment variable or the BaResult app setting
// (0.000 when none is set); the record number counts the tests of the day.
using System;
using System.Configuration;

namespace BreathAnalyser
{
    public class Reading
    {
        public string Result, ResChar, SerialNo, ExhaleVolume, ExhaleTime;
        public int RecordNo;
        public DateTime Time, CalibratedOn;
    }

    public static class Analyser
    {
        static int records;

        public static Reading Test()
        {
            string value = Environment.GetEnvironmentVariable("BA_RESULT") ?? ConfigurationManager.AppSettings["BaResult"] ?? "0.000";
            double result = double.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
            return new Reading
            {
                Result = result.ToString("0.000", System.Globalization.CultureInfo.InvariantCulture),
                ResChar = result > 0 ? "P" : "N",
                RecordNo = ++records,
                SerialNo = "1",
                ExhaleVolume = "1.5",
                ExhaleTime = "3",
                Time = DateTime.Now,
                CalibratedOn = DateTime.Today,
            };
        }
    }
}
